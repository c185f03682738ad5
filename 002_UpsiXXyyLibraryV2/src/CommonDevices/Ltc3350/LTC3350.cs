/*
 * Keeps an in-memory copy of an LTC3350's register values as typed properties and fills them from
 * raw byte arrays. ValueHandler takes a register identifier and its bytes, converts them with
 * BitConverter to the matching unsigned, signed or enum type, and assigns the result through a
 * property setter that calls the base class's SetField. RoundRobin_GetNextRegister steps through
 * register numbers 0x00 to 0x2A, skipping those listed in TableOf_UnusedRegister by asking
 * IsUnusedRegister, and keeps its position in a per-instance counter. ResetAllProperties zeroes
 * every property and that position, and Clone returns a memberwise copy.
 */
using System;
using UpsiXXyyLibraryV2.BaseClasses;

namespace UpsiXXyyLibraryV2.CommonDevices.Ltc3350
{
   /// <summary>
   /// Marked serializable with no field excluded, so the poll position in RoundRobinRegisterCounter
   /// is saved along with the register values.
   /// </summary>
   [Serializable]
   public class LTC3350 : AbstractNotifyPropertyChanged, ICloneable
   {
      public static readonly byte I2CAdress = 0x09;
      /// <summary>
      /// Register numbers that RoundRobin_GetNextRegister skips. The array is static and shared by
      /// every instance, and readonly only stops the array from being replaced: changing an element
      /// changes the skipping for all objects.
      /// </summary>
      public static readonly byte[] TableOf_UnusedRegister = { 0x03, 0x18, 0x19 };

      /// <summary>
      /// Position of the last register handed out by RoundRobin_GetNextRegister. Only that method
      /// and ResetAllProperties change it, each instance keeps its own, and Clone copies the
      /// current position.
      /// </summary>
      private byte RoundRobinRegisterCounter = 0; // used as internal counter for round robin register selecting
      #region Register definition

      // Registers (Factory Settings)
      private AlarmRegisters clearAlarmRegister;
      /// <summary>
      /// Alarm and monitor masks use the same flag enums as the live alarm and monitor status
      /// fields, so the raw 16-bit value passes straight through the cast in ValueHandler.
      /// </summary>
      private AlarmRegisters maskAlarmRegister;
      private MonitorRegisters maskMonitorStatusRegister;

      /// <summary>
      /// Threshold and setting fields are ushort and are filled with BitConverter.ToUInt16, so a
      /// raw 0xFFFF reads as 65535 here, not as -1.
      /// </summary>
      private ushort capacitanceAndEsrMeasPeriod;

      private ushort vcapVoltageReferencDacSetting;
      private ushort vshuntCapacitorVoltageSetting;
      private ushort capacitorUndervoltageLevel;
      private ushort capacitorOvervoltageLevel;
      private ushort gpiUndervoltageLevel;
      private ushort gpiOvervoltageLevel;

      private ushort vinUndervoltageLevel;
      private ushort vinOvervoltageLevel;
      private ushort vcapUndervoltageLevel;
      private ushort vcapOvervoltageLevel;
      private ushort voutUndervoltageLevel;
      private ushort voutOvervoltageLevel;

      private ushort inputOvercurrentLevel;
      private ushort chargeUndercurrentLevel;
      private ushort dieTemperaturColdLevel;
      private ushort dieTemperatureHotLevel;
      private ushort esrHighLevel;
      private ushort capacitanceLowLevel;

      /// <summary>
      /// Control, charger-status, monitor-status and alarm values are kept as enum types cast from
      /// the raw 16-bit word, so bits with no named member are still stored.
      /// </summary>
      private ControlRegisters controlRegister;
      private ushort numberOfCapacitorsInstalled;

      private ChargeStatusRegisters chargerStatusRegister;
      private MonitorRegisters monitorStatusRegister;
      private AlarmRegisters alarmsRegister;

      /// <summary>
      /// The only 32-bit field. Its ValueHandler case reads four bytes, while every other case
      /// reads two.
      /// </summary>
      private uint measuredCapacitorStackCapacitance;
      private ushort measuredCapacitorEsr;

      /// <summary>
      /// Measured voltages, currents and die temperature are signed and read with ToInt16, so bytes
      /// {0xFF, 0xFF} give -1 where the threshold fields would give 65535.
      /// </summary>
      private short measuredCap1Voltage;
      private short measuredCap2Voltage;
      private short measuredCap3Voltage;
      private short measuredCap4Voltage;
      private short measuredGpiVoltage;
      private short measuredVinVoltage;
      private short measuredVcapVoltage;
      private short measuredVoutVoltage;

      private short measuredInputCurrent;
      private short measuredChargeCurrent;
      private short measuredDieTemperature;

      #endregion

      /// <summary>
      /// Starts the poll position at 0, so the first call to RoundRobin_GetNextRegister returns 1.
      /// </summary>
      public LTC3350()
      {
         ResetAllProperties();
      }

      #region Register Properties

      /// <summary>
      /// Each property below returns its backing field and passes every assignment to SetField.
      /// ValueHandler and ResetAllProperties assign through these properties, not the fields, so
      /// whatever SetField does on a write applies to both.
      /// </summary>
      public AlarmRegisters ClearAlarmRegister
      {
         get { return clearAlarmRegister; }
         set { SetField(ref clearAlarmRegister, value); }
      }

      public AlarmRegisters MaskAlarmRegister
      {
         get { return maskAlarmRegister; }
         set { SetField(ref maskAlarmRegister, value); }
      }

      public MonitorRegisters MaskMonitorStatusRegister
      {
         get { return maskMonitorStatusRegister; }
         set { SetField(ref maskMonitorStatusRegister, value); }
      }

      public ushort CapacitanceAndEsrMeasPeriod
      {
         get { return capacitanceAndEsrMeasPeriod; }
         set { SetField(ref capacitanceAndEsrMeasPeriod, value); }
      }

      public ushort VcapVoltageReferencDacSetting
      {
         get { return vcapVoltageReferencDacSetting; }
         set { SetField(ref vcapVoltageReferencDacSetting, value); }
      }

      public ushort VshuntCapacitorVoltageSetting
      {
         get { return vshuntCapacitorVoltageSetting; }
         set { SetField(ref vshuntCapacitorVoltageSetting, value); }
      }

      public ushort CapacitorUndervoltageLevel
      {
         get { return capacitorUndervoltageLevel; }
         set { SetField(ref capacitorUndervoltageLevel, value); }
      }

      public ushort CapacitorOvervoltageLevel
      {
         get { return capacitorOvervoltageLevel; }
         set { SetField(ref capacitorOvervoltageLevel, value); }
      }

      public ushort GpiUndervoltageLevel
      {
         get { return gpiUndervoltageLevel; }
         set { SetField(ref gpiUndervoltageLevel, value); }
      }

      public ushort GpiOvervoltageLevel
      {
         get { return gpiOvervoltageLevel; }
         set { SetField(ref gpiOvervoltageLevel, value); }
      }

      public ushort VinUndervoltageLevel
      {
         get { return vinUndervoltageLevel; }
         set { SetField(ref vinUndervoltageLevel, value); }
      }

      public ushort VinOvervoltageLevel
      {
         get { return vinOvervoltageLevel; }
         set { SetField(ref vinOvervoltageLevel, value); }
      }

      public ushort VcapUndervoltageLevel
      {
         get { return vcapUndervoltageLevel; }
         set { SetField(ref vcapUndervoltageLevel, value); }
      }

      public ushort VcapOvervoltageLevel
      {
         get { return vcapOvervoltageLevel; }
         set { SetField(ref vcapOvervoltageLevel, value); }
      }

      public ushort VoutUndervoltageLevel
      {
         get { return voutUndervoltageLevel; }
         set { SetField(ref voutUndervoltageLevel, value); }
      }

      public ushort VoutOvervoltageLevel
      {
         get { return voutOvervoltageLevel; }
         set { SetField(ref voutOvervoltageLevel, value); }
      }

      public ushort InputOvercurrentLevel
      {
         get { return inputOvercurrentLevel; }
         set { SetField(ref inputOvercurrentLevel, value); }
      }

      public ushort ChargeUndercurrentLevel
      {
         get { return chargeUndercurrentLevel; }
         set { SetField(ref chargeUndercurrentLevel, value); }
      }

      public ushort DieTemperaturColdLevel
      {
         get { return dieTemperaturColdLevel; }
         set { SetField(ref dieTemperaturColdLevel, value); }
      }

      public ushort DieTemperatureHotLevel
      {
         get { return dieTemperatureHotLevel; }
         set { SetField(ref dieTemperatureHotLevel, value); }
      }

      public ushort EsrHighLevel
      {
         get { return esrHighLevel; }
         set { SetField(ref esrHighLevel, value); }
      }

      public ushort CapacitanceLowLevel
      {
         get { return capacitanceLowLevel; }
         set { SetField(ref capacitanceLowLevel, value); }
      }

      public ControlRegisters ControlRegister
      {
         get { return controlRegister; }
         set { SetField(ref controlRegister, value); }
      }

      public ushort NumberOfCapacitorsInstalled
      {
         get { return numberOfCapacitorsInstalled; }
         set { SetField(ref numberOfCapacitorsInstalled, value); }
      }

      public ChargeStatusRegisters ChargerStatusRegister
      {
         get { return chargerStatusRegister; }
         set { SetField(ref chargerStatusRegister, value); }
      }

      public MonitorRegisters MonitorStatusRegister
      {
         get { return monitorStatusRegister; }
         set { SetField(ref monitorStatusRegister, value); }
      }

      public AlarmRegisters AlarmsRegister
      {
         get { return alarmsRegister; }
         set { SetField(ref alarmsRegister, value); }
      }

      /// <summary>
      /// Set only from a four-byte conversion in ValueHandler, or to zero in ResetAllProperties.
      /// </summary>
      public uint MeasuredCapacitorStackCapacitance
      {
         get { return measuredCapacitorStackCapacitance; }
         set { SetField(ref measuredCapacitorStackCapacitance, value); }
      }

      public ushort MeasuredCapacitorEsr
      {
         get { return measuredCapacitorEsr; }
         set { SetField(ref measuredCapacitorEsr, value); }
      }

      public short MeasuredCap1Voltage
      {
         get { return measuredCap1Voltage; }
         set { SetField(ref measuredCap1Voltage, value); }
      }

      public short MeasuredCap2Voltage
      {
         get { return measuredCap2Voltage; }
         set { SetField(ref measuredCap2Voltage, value); }
      }

      public short MeasuredCap3Voltage
      {
         get { return measuredCap3Voltage; }
         set { SetField(ref measuredCap3Voltage, value); }
      }

      public short MeasuredCap4Voltage
      {
         get { return measuredCap4Voltage; }
         set { SetField(ref measuredCap4Voltage, value); }
      }

      public short MeasuredGpiVoltage
      {
         get { return measuredGpiVoltage; }
         set { SetField(ref measuredGpiVoltage, value); }
      }

      public short MeasuredVinVoltage
      {
         get { return measuredVinVoltage; }
         set { SetField(ref measuredVinVoltage, value); }
      }

      public short MeasuredVcapVoltage
      {
         get { return measuredVcapVoltage; }
         set { SetField(ref measuredVcapVoltage, value); }
      }

      public short MeasuredVoutVoltage
      {
         get { return measuredVoutVoltage; }
         set { SetField(ref measuredVoutVoltage, value); }
      }

      public short MeasuredInputCurrent
      {
         get { return measuredInputCurrent; }
         set { SetField(ref measuredInputCurrent, value); }
      }

      public short MeasuredChargeCurrent
      {
         get { return measuredChargeCurrent; }
         set { SetField(ref measuredChargeCurrent, value); }
      }

      public short MeasuredDieTemperature
      {
         get { return measuredDieTemperature; }
         set { SetField(ref measuredDieTemperature, value); }
      }
      #endregion

      /// <summary>
      /// This method stores a raw register value in the property that belongs to the given register
      /// </summary>
      public void ValueHandler(Ltc3350Registers cmd, ref byte[] rawValue)
      {
         // An identifier with no case, including any that only RoundRobin_GetNextRegister's
         // numbering would reach, falls through the switch and leaves every property unchanged.
         switch (cmd)
         {
            case Ltc3350Registers.CLEAR_ALARMS:
               // BitConverter reads bytes in the machine's byte order and ignores bytes past the
               // ones it needs. On a little-endian machine, rawValue {0x34, 0x12} gives 0x1234 =
               // 4660. A null array throws ArgumentNullException, and fewer than two bytes from
               // index 0 throws ArgumentException.
               ClearAlarmRegister = (AlarmRegisters)BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.MASK_ALARMS:
               MaskAlarmRegister = (AlarmRegisters)BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.MASK_MONITOR_STATUS:
               MaskMonitorStatusRegister = (MonitorRegisters)BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAPACITANCE_ESR_PERIOD:
               CapacitanceAndEsrMeasPeriod = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VCAP_DAC_REFERENCE:
               VcapVoltageReferencDacSetting = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAP_VOLTAGE_SHUNT_SETTING:
               VshuntCapacitorVoltageSetting = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAP_UNDERVOLTAGE_ALARM_LEVEL:
               CapacitorUndervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAP_OVERVOLTAGE_ALARM_LEVEL:
               CapacitorOvervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.GPI_UNDERVOLTAGE_ALARM_LEVEL:
               GpiUndervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.GPI_OVERVOLTAGE_ALARM_LEVEL:
               GpiOvervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VIN_UNDERVOLTAGE_ALARM_LEVEL:
               VinUndervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VIN_OVERVOLTAGE_ALARM_LEVEL:
               VinOvervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VCAP_UNDERVOLTAGE_ALARM_LEVEL:
               VcapUndervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VCAP_OVERVOLTAGE_ALARM_LEVEL:
               VcapOvervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VOUT_UNDERVOLTAGE_ALARM_LEVEL:
               VoutUndervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VOUT_OVERVOLTAGE_ALARM_LEVEL:
               VoutOvervoltageLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.INPUT_OVERCURRENT_ALARM_LEVEL:
               InputOvercurrentLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CHARGE_UNDERCURRENT_ALARM_LEVEL:
               ChargeUndercurrentLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.DIE_TEMPERATURE_COLD_ALARM_LEVEL:
               DieTemperaturColdLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.DIE_TEMPERATURE_HOT_ALARM_LEVEL:
               DieTemperatureHotLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.ESR_HIGH_ALARM_LEVEL:
               EsrHighLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAPACITANCE_LOW_ALARM_LEVEL:
               CapacitanceLowLevel = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CONTROL_REGISTER:
               // The raw word goes into ControlRegister unchecked, so a bit pattern with no
               // matching enum member is kept as it is.
               ControlRegister = (ControlRegisters)BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.NUMBER_OF_CAPS_CONFIGURED:
               NumberOfCapacitorsInstalled = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CHARGER_STATUS_REGISTER:
               ChargerStatusRegister = (ChargeStatusRegisters)BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.MONITOR_STATUS_REGISTER:
               MonitorStatusRegister = (MonitorRegisters)BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.ACTIVE_ALARMS_REGISTER:
               AlarmsRegister = (AlarmRegisters)BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.MEASURED_CAPACITANCE_VALUE:
               // Needs at least four bytes from index 0. With only two, BitConverter throws before
               // the property is written, so the old capacitance stays.
               MeasuredCapacitorStackCapacitance = BitConverter.ToUInt32(rawValue, 0);
               break;
            case Ltc3350Registers.MEASURED_ESR_VALUE:
               // ESR is the one measured value read as unsigned, unlike the signed voltage,
               // current and temperature cases that follow.
               MeasuredCapacitorEsr = BitConverter.ToUInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAP1_VOLTAGE_VALUE:
               // Signed conversion: on a little-endian machine, {0x00, 0x80} gives -32768 rather
               // than 32768.
               MeasuredCap1Voltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAP2_VOLTAGE_VALUE:
               MeasuredCap2Voltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAP3_VOLTAGE_VALUE:
               MeasuredCap3Voltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CAP4_VOLTAGE_VALUE:
               MeasuredCap4Voltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.GPI_VOLTAGE_VALUE:
               MeasuredGpiVoltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VIN_VOLTAGE_VALUE:
               MeasuredVinVoltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VCAP_VOLTAGE_VALUE:
               MeasuredVcapVoltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.VOUT_VOLTAGE_VALUE:
               MeasuredVoutVoltage = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.IN_CURRENT_VALUE:
               MeasuredInputCurrent = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.CHARGE_CURRENT_VALUE:
               MeasuredChargeCurrent = BitConverter.ToInt16(rawValue, 0);
               break;
            case Ltc3350Registers.DIE_TEMPERATUR_VALUE:
               MeasuredDieTemperature = BitConverter.ToInt16(rawValue, 0);
               break;
         }
      }

      /// <summary>
      /// Returns the next register number in a fixed cycle: 1, 2, 4 through 0x17, 0x1A through
      /// 0x2A, then 0, then 1 again. Entries in TableOf_UnusedRegister are never returned, and 0x2B
      /// is never returned.
      /// </summary>
      public byte RoundRobin_GetNextRegister()
      {
         // Increment first, then repeat while the new number is listed as unused. From 2 the
         // counter becomes 3, which is listed, so it moves on to 4. From 0x17 it passes 0x18 and
         // 0x19 and stops at 0x1A.
         do
         {
            RoundRobinRegisterCounter++;
         } while (IsUnusedRegister(RoundRobinRegisterCounter));

         // The wrap check runs after the skip loop. Reaching 0x2B sets the counter to 0, and that
         // 0 is returned without being checked against the unused table. The reset also keeps the
         // byte counter from passing 0x2B and overflowing.
         if (RoundRobinRegisterCounter >= 0x2B)
         {
            RoundRobinRegisterCounter = 0;
         }

         // Returns the counter itself, so the next call continues from the value just returned.
         return RoundRobinRegisterCounter;
      }

      /// <summary>
      /// Linear search of TableOf_UnusedRegister. It returns true on the first match and false when
      /// nothing matches or the table is empty.
      /// </summary>
      public bool IsUnusedRegister(byte reg)
      {
         bool resultFound = false;

         for (int i = 0; i < TableOf_UnusedRegister.Length; i++)
         {
            // The flag is overwritten on every pass. Breaking out right after a match is what
            // keeps a true result from being reset by later entries.
            resultFound = TableOf_UnusedRegister[i] == reg;
            if (resultFound == true)
            {
               break;
            }
         }

         return resultFound;
      }

      /// <summary>
      /// After this call RoundRobin_GetNextRegister starts the cycle again and returns 1.
      /// </summary>
      public void ResetAllProperties()
      {
         RoundRobinRegisterCounter = 0; // used as internal counter for round robin register selecting

         // Literal 0 converts implicitly to any enum type, so the enum-typed properties can be
         // cleared with the same assignment as the numeric ones.
         ClearAlarmRegister = 0;
         MaskAlarmRegister = 0;
         MaskMonitorStatusRegister = 0;
         CapacitanceAndEsrMeasPeriod = 0;
         VcapVoltageReferencDacSetting = 0;
         VshuntCapacitorVoltageSetting = 0;
         CapacitorUndervoltageLevel = 0;
         CapacitorOvervoltageLevel = 0;
         GpiUndervoltageLevel = 0;
         GpiOvervoltageLevel = 0;
         VinUndervoltageLevel = 0;
         VinOvervoltageLevel = 0;
         VcapUndervoltageLevel = 0;
         VcapOvervoltageLevel = 0;
         VoutUndervoltageLevel = 0;
         VoutOvervoltageLevel = 0;
         InputOvercurrentLevel = 0;
         ChargeUndercurrentLevel = 0;
         DieTemperaturColdLevel = 0;
         DieTemperatureHotLevel = 0;
         EsrHighLevel = 0;
         CapacitanceLowLevel = 0;
         ControlRegister = 0;
         NumberOfCapacitorsInstalled = 0;
         ChargerStatusRegister = 0;
         MonitorStatusRegister = 0;
         AlarmsRegister = 0;
         // Measured values are zeroed as well, so after a reset a reading of 0 cannot be told
         // apart from a register that has not been read yet.
         MeasuredCapacitorStackCapacitance = 0;
         MeasuredCapacitorEsr = 0;
         MeasuredCap1Voltage = 0;
         MeasuredCap2Voltage = 0;
         MeasuredCap3Voltage = 0;
         MeasuredCap4Voltage = 0;
         MeasuredGpiVoltage = 0;
         MeasuredVinVoltage = 0;
         MeasuredVcapVoltage = 0;
         MeasuredVoutVoltage = 0;
         MeasuredInputCurrent = 0;
         MeasuredChargeCurrent = 0;
         MeasuredDieTemperature = 0;
      }

      // shallow copy
      public object Clone()
      {
         // MemberwiseClone copies every field, including base-class fields, one by one. All the
         // fields declared in this class are value types, so later writes to the copy's registers
         // or poll position do not affect the original. The static TableOf_UnusedRegister is not
         // copied and stays shared.
         return MemberwiseClone();
      }
   }
}
