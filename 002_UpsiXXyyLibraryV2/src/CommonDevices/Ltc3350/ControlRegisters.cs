/*
 * Bit flags for a 16-bit control word. Each member is one distinct bit, so members combine with |
 * and test with HasFlag; for example, StartCapEsrMeasurement | EnableGpiBuffer gives 0x0003. The
 * ushort base keeps any combination within 16 bits.
 */
using System;

namespace UpsiXXyyLibraryV2.CommonDevices.Ltc3350
{
    [Flags]
    public enum ControlRegisters : ushort
    {
        StartCapEsrMeasurement                  = 0x0001,
        EnableGpiBuffer                         = 0x0002,
        StopCapEsrMeasurement                   = 0x0004,
        IncreaseCapacitorMeasurementScale       = 0x0008,
        /// <summary>
        /// Bits 4 to 15 are named as reserved, and a value built from these members only sets them
        /// if they are OR-ed in.
        /// </summary>
        RESERVED_BIT_4_DO_NOT_USE               = 0x0010,
        RESERVED_BIT_5_DO_NOT_USE               = 0x0020,
        RESERVED_BIT_6_DO_NOT_USE               = 0x0040,
        RESERVED_BIT_7_DO_NOT_USE               = 0x0080,
        RESERVED_BIT_8_DO_NOT_USE               = 0x0100,
        RESERVED_BIT_9_DO_NOT_USE               = 0x0200,
        RESERVED_BIT_10_DO_NOT_USE              = 0x0400,
        RESERVED_BIT_11_DO_NOT_USE              = 0x0800,
        RESERVED_BIT_12_DO_NOT_USE              = 0x1000,
        RESERVED_BIT_13_DO_NOT_USE              = 0x2000,
        RESERVED_BIT_14_DO_NOT_USE              = 0x4000,
        RESERVED_BIT_15_DO_NOT_USE              = 0x8000,
    }
}
