using System;

namespace Easy_Power
{
    public partial class Calibration
    {
        // Source or sink, as kept in calibration_source_sink (deviceclass.ini's calibration component: 0 : Source, 1 : Sink).
        enum Power_Type
        {
            Power_Source = 0,
            Power_Sink = 1
        }

        // The basic calibration types, as calibration_basic_type_index (register 708) numbers them.
        enum CalibrationType : ushort
        {
            PresetVoltage = 0,
            ActualVoltage = 1,
            PresetVoltageSense = 2,
            ActualVoltageSense = 3,
            PresetCurrent = 4,
            ActualCurrent = 5,
            PresetPower = 6
        }

        // Bits of the device state word (registers 505-506).
        [Flags]
        enum DeviceState : uint
        {
            // Alarm that needs the master init (coil 654) after its acknowledge.
            BMS_Alarm = 0x20000000
        }

        // Bits of the second device state word (10k devices, register 511).
        [Flags]
        enum DeviceState_2 : uint
        {
            ALARM_DC_MINUS_FAULT_INT = 0x1,
            ALARM_UVP_MINUS_FAULT_INT = 0x2
        }

        // Device class ids (register 0). Class 24 is the one with two outputs (output select).
        enum DeviceClassID
        {
            ID_PSB10000_3U = 24
        }

        // Events of calibration_psb9k_enable_buttons.
        enum Calibration_Button
        {
            ENABLE_NEXT = 2
        }

        // PSB 9000 calibration types (calibration_psb9k_type_index). The types adjusted with
        // plus/minus against the live actual value in step 1 are 1, 2, 7 and 10.
        static class PSB9k_Calibration_index
        {
            public const ushort uint_off = 0;   // Cal_I_Zero_PWM_1
            public const ushort uout_uset = 1;  // VMON
            public const ushort uout_rmax = 2;  // VMON_HS
            public const ushort iint_off = 3;   // V_SEL
            public const ushort iout_low = 4;   // V_SEL_HS
            public const ushort iout_high = 5;  // C_SEL
            public const ushort pout = 6;       // C_SEL_HS
            public const ushort u_in_out = 7;   // I_ZERO_POINT
            public const ushort i_in_out = 8;   // I_MON
            public const ushort res_recip = 9;  // I_MON_HS
            public const ushort res_vref = 10;  // PMON or PSEL
        }

        // PSB 9000 steps (calibration_psb9k_step_index); step 0 is before the first Next.
        static class PSB9k_calibration_step_index
        {
            public const ushort step_1 = 1;
        }
    }
}
