using UpsiXXyyLibraryV2.CommonDevices.Batteries;
using UpsiXXyyLibraryV2.CommonDevices.Ltc3350;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.LpcAdcs;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects
{
    /// <summary>
    /// Every value read from the device, one object per part of it. The objects live as long as
    /// this one, so bindings to them stay valid across reconnects.
    /// </summary>
    public class Upsi_DataObjects
    {
        public UpsDeviceInformation DeviceInformation { get; } = new UpsDeviceInformation();
        public LpcAdc Adc { get; } = new LpcAdc();
        public LTC3350 LTC3350 { get; } = new LTC3350();
        public StdSBS Battery_A { get; } = new StdSBS();
        public UpsServiceStruct UpsService { get; } = new UpsServiceStruct();
        public BatteryEEPromData EEPromBatteryData { get; } = new BatteryEEPromData();
        public UpsParameters UpsParamter { get; } = new UpsParameters();
    }
}
