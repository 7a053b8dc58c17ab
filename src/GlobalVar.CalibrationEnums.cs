/*
 * Declares calibration enums: device group and model selectors, page choices, level and step keys
 * for several device families, source and sink support, and two lists of calibration data entries.
 * The step and data enums use implicit numbering, so the number inside a name is not the member's
 * value.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {

        public enum CALIB_GROUP_TYPE { ELR_EL_PSI_PS, PSB9K, PSB10K,EL3K,PSI10K,ELR10K};

        public enum CalibrationSelectType { CALIBRATION, CALIBRATION_ADVANCED, CALIBRATION_DATA, DEVICE_DATA };

        public enum CalibrationModel { BASIC, PSB_9K, Device_10K, PS_2K};

        public enum CalibrationBasicType
        {
            Voltage_Preset, Voltage_Actual, Voltage_Preset_Sense, Voltage_Actual_Sense,
            Current_Preset, Current_Actual, Power_Preset            
        };        

        public enum Calibration10kModelType { PSB, PSI, ELR };

        public enum Calibration_Level { Level_P1, Level_P2, Level_P3, Level_P4, Level_P5, Level_P6};

        public enum Calibration10kMode {Full= 0,Actual_Voltage,Actual_Voltage_Sense,Current};

        public enum CalibrationPsb9kStep
        {
            /// <summary>
            /// Each value is one less than its name suffix: Cal_I_Zero_PWM_1 is 0 and PSEL_11 is
            /// 10. CalibrationPsb10kStep follows the same rule, with Default_Values_1 as 0.
            /// </summary>
            Cal_I_Zero_PWM_1,VMON_2,VMON_Sense_3,
            VSEL_4,VSEL_Sense_5,
            CSEL_PS_6,CSEL_EL_7,
            IMON_ZERO_POINT_8,CMON_PS_9,CMON_EL_10,PSEL_11
        };

        public enum CalibrationPsb10kStep
        {
            Default_Values_1,IMON_Zero_Point_2,VMON_Clamp_3,VMON_Sense_4,
            CMON_PS_5,CMON_EL_6,I_Cal_Zero_7,
            C_Control_PS_8,C_Control_EL_9
        };

        public enum CalibrationSourceSinkType 
        {
            SOURCE,SINK,BI_DIRECTION,NOT_SUPPORT
        }

        public enum CalibDataType
        {
            /// <summary>
            /// Basic, Advanced, 10K
            /// </summary>
            Addr_710,Addr_711,Addr_712,Addr_713,Addr_714,Addr_715,Addr_716,Addr_717,Addr_718,Addr_719,
            /// <summary>
            /// Addr_710 to Addr_744 run from 0 to 34, so here the value equals the suffix minus
            /// 710. After that Addr_775 is 35, and because there is no Addr_787, Addr_788 is 47.
            /// </summary>
            Addr_720, Addr_721, Addr_722, Addr_723, Addr_724, Addr_725, Addr_726, Addr_727, Addr_728, Addr_729,
            Addr_730, Addr_731, Addr_732, Addr_733, Addr_734, Addr_735, Addr_736, Addr_737, Addr_738, Addr_739,
            Addr_740, Addr_741, Addr_742, Addr_743, Addr_744,
            /// <summary>
            /// PSB 9K
            /// </summary>
            Addr_775, Addr_776, Addr_777, Addr_778, Addr_779, Addr_780, Addr_781, Addr_782,
            Addr_783, Addr_784, Addr_785, Addr_786, Addr_788, Addr_789, Addr_790, Addr_791,
            Addr_792, Addr_793, Addr_794, Addr_795, Addr_796, Addr_797, Addr_798            
        };

        public enum CalibDataPs2kType
        {
            /// <summary>
            /// Basic, Advanced, 10K
            /// </summary>
            Addr_710,Addr_712,Addr_714,Addr_716,Addr_718,Addr_720, Addr_722, Addr_724, Addr_726, Addr_728,
            Addr_730, Addr_732, Addr_734, Addr_736, Addr_738, Addr_740, Addr_742, Addr_744,
            /// <summary>
            /// Each half steps the suffix by 2. Addr_710 to Addr_744 are 0 to 17 and Addr_1710 to
            /// Addr_1744 are 18 to 35, so a shared name such as Addr_712 is 1 here but 2 in
            /// CalibDataType.
            /// </summary>
            Addr_1710, Addr_1712, Addr_1714, Addr_1716, Addr_1718, Addr_1720, Addr_1722, Addr_1724,
            Addr_1726, Addr_1728, Addr_1730, Addr_1732, Addr_1734, Addr_1736, Addr_1738, Addr_1740,
            Addr_1742, Addr_1744
        };
    }
}
