using System;

namespace UpsiXXyyLibraryV2.CommonDevices.Ltc3350
{
   /// <summary>
   /// Bit flags of the 16-bit alarm words (clear, mask and active alarms); one bit per alarm
   /// level register, in the same order.
   /// </summary>
   [Flags]
   public enum AlarmRegisters : ushort
   {
      CapUndervoltage                 = 0x0001,
      CapOvervoltage                  = 0x0002,
      GpiUndervoltage                 = 0x0004,
      GpiOvervoltage                  = 0x0008,
      VinUndervoltage                 = 0x0010,
      VinOvervoltage                  = 0x0020,
      VcapUndervoltage                = 0x0040,
      VcapOvervoltage                 = 0x0080,
      VoutUndervoltage                = 0x0100,
      VoutOvervoltage                 = 0x0200,
      InputOvercurrent                = 0x0400,
      ChargeUndercurrent              = 0x0800,
      DieTemperatureCold              = 0x1000,
      DieTemperatureHot               = 0x2000,
      EsrHigh                         = 0x4000,
      CapacitanceLow                  = 0x8000,
   }
}
