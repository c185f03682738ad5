/*
 * Holds four switch states as notifying booleans: battery A present, battery B present, output
 * enable and charger enable. Each is false until it is set.
 */
using System;
using UpsiXXyyLibraryV2.BaseClasses;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects
{
    /// <summary>
    /// Switch states the service commands set, as the device last reported them.
    /// </summary>
    [Serializable]
    public class UpsServiceStruct : AbstractNotifyPropertyChanged
    {
        private bool batteryA_SystemPresent;
        private bool batteryB_SystemPresent;
        private bool upsOutputEnable;
        private bool upsLoaderEnable;

        public bool BatteryA_SystemPresent { get => batteryA_SystemPresent; set => SetField(ref batteryA_SystemPresent, value); }
        public bool BatteryB_SystemPresent { get => batteryB_SystemPresent; set => SetField(ref batteryB_SystemPresent, value); }
        public bool UpsOutputEnable { get => upsOutputEnable; set => SetField(ref upsOutputEnable, value); }
        /// <summary>
        /// UpsLoaderEnable is the charger switch, and the tests see it follow SendUpsCharger_Cmd.
        /// </summary>
        public bool UpsLoaderEnable { get => upsLoaderEnable; set => SetField(ref upsLoaderEnable, value); }
    }
}
