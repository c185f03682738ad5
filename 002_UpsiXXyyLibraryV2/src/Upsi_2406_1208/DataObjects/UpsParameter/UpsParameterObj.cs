/*
 * Holds one device parameter as notifying properties: its Id, Min and Max limits, standard value,
 * enable flag and current value. None of the setters here compare Value against Min or Max.
 */
using UpsiXXyyLibraryV2.BaseClasses;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter
{
    /// <summary>
    /// One device parameter as the controls bind it: its limits, standard value, enable flag and
    /// value.
    /// </summary>
    public class UpsParameterObj : AbstractNotifyPropertyChanged
    {
        private UpsParametersId id;
        private ushort min;
        private ushort max;
        private ushort stdValue;
        private bool isEnabled;
        private ushort value;

        public UpsParametersId Id { get => id; set => SetField(ref id, value); }
        public ushort Min { get => min; set => SetField(ref min, value); }
        public ushort Max { get => max; set => SetField(ref max, value); }
        public ushort StdValue { get => stdValue; set => SetField(ref stdValue, value); }
        public bool IsEnabled { get => isEnabled; set => SetField(ref isEnabled, value); }
        /// <summary>
        /// this.value names the field, because value alone is the setter's parameter.
        /// </summary>
        public ushort Value { get => this.value; set => SetField(ref this.value, value); }
    }
}
