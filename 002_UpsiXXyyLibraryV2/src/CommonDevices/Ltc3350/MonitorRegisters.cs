/*
 * Bit flags for a 16-bit monitor status word, one bit per member, so a read value can be masked or
 * tested with HasFlag; for example, 0x0118 holds CapDone, EsrDone and PowerFailed.
 */
using System;

namespace UpsiXXyyLibraryV2.CommonDevices.Ltc3350
{
    [Flags]
    public enum MonitorRegisters : ushort
    {
        CapEsrActive                    = 0x0001,
        CapEsrScheduled                 = 0x0002,
        CapEsrPending                   = 0x0004,
        CapDone                         = 0x0008,
        EsrDone                         = 0x0010,
        CapFailed                       = 0x0020,
        EsrFailed                       = 0x0040,
        /// <summary>
        /// Bit 7 separates the capacitor and ESR bits from the power bits, and bits 10 to 15 are
        /// reserved.
        /// </summary>
        RESERVED_BIT_7_DO_NOT_USE       = 0x0080,
        PowerFailed                     = 0x0100,
        PowerReturned                   = 0x0200,
        RESERVED_BIT_10_DO_NOT_USE      = 0x0400,
        RESERVED_BIT_11_DO_NOT_USE      = 0x0800,
        RESERVED_BIT_12_DO_NOT_USE      = 0x1000,
        RESERVED_BIT_13_DO_NOT_USE      = 0x2000,
        RESERVED_BIT_14_DO_NOT_USE      = 0x4000,
        RESERVED_BIT_15_DO_NOT_USE      = 0x8000,
    }
}
