using System;

namespace UpsiXXyyLibraryV2.CommonDevices.Ltc3350
{
   /// <summary>
   /// Bit flags of the 16-bit charger status word; several can be set at once.
   /// </summary>
   [Flags]
   public enum ChargeStatusRegisters : ushort
   {
      ChargerStepDown                 = 0x0001,
      ChargerStepUp                   = 0x0002,
      ChargerConstantVoltage          = 0x0004,
      ChargerUndervoltageLockout      = 0x0008,
      ChargerInputCurrentLimit        = 0x0010,
      CapacitorPowerGood              = 0x0020,
      ShuntActive                     = 0x0040,
      BalancerActive                  = 0x0080,
      ChargerDisabled                 = 0x0100,
      ChargerConstantCurrent          = 0x0200,
      RESERVED_BIT_10_DO_NOT_USE      = 0x0400,
      PowerFailOutput                 = 0x0800,
   }
}
