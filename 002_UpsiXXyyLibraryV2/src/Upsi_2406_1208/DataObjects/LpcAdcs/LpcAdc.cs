using System;
using UpsiXXyyLibraryV2.BaseClasses;
using UpsiXXyyLibraryV2.Protocols.BinaryProtocol;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.LpcAdcs
{
    /// <summary>
    /// Описывает структуры, которые читаются из UPS
    /// </summary>
    /// 
    [Serializable]
    public class LpcAdc : AbstractNotifyPropertyChanged, ICloneable
    {
        // Round robin counter
        private byte RoundRobinRegisterCounter;

        // LPC ADC values 
        private int cpuTemperature;
        private int outputCurrent;
        private int inputVoltage;
        private int analogReadVoltage;

        /// <summary>
        /// Each setter goes through SetField, so bindings are notified only through these
        /// properties.
        /// </summary>
        public int CpuTemperature { get => cpuTemperature; set => SetField(ref cpuTemperature, value); }
        public int OutputCurrent { get => outputCurrent; set => SetField(ref outputCurrent, value); }
        public int InputVoltage { get => inputVoltage; set => SetField(ref inputVoltage, value); }
        public int AnalogReadVoltage { get => analogReadVoltage; set => SetField(ref analogReadVoltage, value); }

        /// <summary>
        /// Constructor
        /// </summary>
        public LpcAdc() => Reset();

        /// <summary>
        /// Called by the constructor as well. It does not reset the round-robin counter.
        /// </summary>
        public void Reset()
        {
            CpuTemperature = 0;
            OutputCurrent = 0;
            InputVoltage = 0;
            AnalogReadVoltage = 0;
        }

        /// <summary>
        /// Get new selector for next LPC ADC device
        /// </summary>
        /// <returns></returns>
        public byte GetNextAdcDevice()
        {
            // The selector cycles 1, 2, 3, 0, 1 and so on, so the first call after construction
            // returns 1. It never returns a value above 3.
            RoundRobinRegisterCounter++;
            if (RoundRobinRegisterCounter > 3)
                RoundRobinRegisterCounter = 0;
            return RoundRobinRegisterCounter;
        }

        /// <summary>
        /// Clone the object
        /// </summary>
        /// <returns></returns>
        public object Clone() => this.MemberwiseClone();
    }
}
