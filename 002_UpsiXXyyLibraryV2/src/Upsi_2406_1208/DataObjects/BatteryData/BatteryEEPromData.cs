using System;
using System.ComponentModel;
using Mirotec.BatteryDataStructure;
using UpsiXXyyLibraryV2.BaseClasses;
using UpsiXXyyLibraryV2.Protocols.BinaryProtocol;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects
{
    /// <summary>
    /// The battery record read from the device's EEPROM, shown and edited through three views,
    /// and the status of the last write.
    /// </summary>
    [Serializable]
    public class BatteryEEPromData : AbstractNotifyPropertyChanged
    {
        private byte status_WriteEEPROM;

        public BatteryFlashInformationView BatteryInfoView { get; } = new BatteryFlashInformationView();
        public BatteryLimitValuesView BatteryLimitValuesView { get; } = new BatteryLimitValuesView();
        public BatteryCountersStructView BatteryCountersView { get; } = new BatteryCountersStructView();

        /// <summary>
        /// Status byte the device answered on the last write or failed read; 0 is success.
        /// </summary>
        public byte Status_WriteEEPROM { get => status_WriteEEPROM; set => SetField(ref status_WriteEEPROM, value); }

        /// <summary>
        /// Loads a whole record; data must hold at least its size.
        /// </summary>
        public void LoadFromByteArray(byte[] data)
        {
            BatteryDataStructures record = BinaryProtocol.ConvertBytesToStruct<BatteryDataStructures>(data);
            BatteryInfoView.Load(record.FlashInformation);
            BatteryLimitValuesView.Load(record.LimitValues);
            BatteryCountersView.Load(record.Counters);
        }

        /// <summary>
        /// The record as the views hold it now, in wire form.
        /// </summary>
        public byte[] ToByteArray()
        {
            BatteryDataStructures record = new BatteryDataStructures
            {
                FlashInformation = BatteryInfoView.Data,
                LimitValues = BatteryLimitValuesView.Data,
                Counters = BatteryCountersView.Data,
            };
            return BinaryProtocol.ConvertStructToBytes(record);
        }
    }

    /// <summary>
    /// Notifying view of one part of the record. Load raises a change for every property, so
    /// bound controls show the new record.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class BatteryRecordView<T> : AbstractNotifyPropertyChanged where T : struct
    {
        protected T data;

        [Browsable(false)]
        public T Data => data;

        public void Load(T record)
        {
            data = record;
            // Reflection, not TypeDescriptor: this runs on the port's thread, and TypeDescriptor
            // is for the window's thread, whose bindings use it at the same time.
            foreach (System.Reflection.PropertyInfo property in GetType().GetProperties())
            {
                OnPropertyChanged(property.Name);
            }
        }
    }

    [Serializable]
    public class BatteryFlashInformationView : BatteryRecordView<BatteryFlashInformation>
    {
        public BatteryFlashInformationView()
        {
            data.BatteryName = data.SerialNumber = data.TypeOfBattery = string.Empty;
        }

        public string BatteryName { get => data.BatteryName; set => SetField(ref data.BatteryName, value); }
        public string SerialNumber { get => data.SerialNumber; set => SetField(ref data.SerialNumber, value); }
        public string TypeOfBattery { get => data.TypeOfBattery; set => SetField(ref data.TypeOfBattery, value); }
        public ushort Version_Data { get => data.Version_Data; set => SetField(ref data.Version_Data, value); }
    }

    [Serializable]
    public class BatteryLimitValuesView : BatteryRecordView<BatteryLimitValues>
    {
        public ushort NominalVoltage { get => data.NominalVoltage; set => SetField(ref data.NominalVoltage, value); }
        public ushort NominalCapacity { get => data.NominalCapacity; set => SetField(ref data.NominalCapacity, value); }
    }

    [Serializable]
    public class BatteryCountersStructView : BatteryRecordView<BatteryCountersStruct>
    {
        public uint NumOfTempMeasurements { get => data.NumOfTempMeasurements; set => SetField(ref data.NumOfTempMeasurements, value); }
        public int SumOfTemperatures { get => data.SumOfTemperatures; set => SetField(ref data.SumOfTemperatures, value); }
        public uint OperatingTimeInSeconds { get => data.OperatingTimeInSeconds; set => SetField(ref data.OperatingTimeInSeconds, value); }
        public byte SoH { get => data.SoH; set => SetField(ref data.SoH, value); }
    }
}
