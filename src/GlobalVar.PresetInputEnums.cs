/*
 * Declares the preset selectors for source and sink and the keys of the multi-control input
 * fields.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Source Selection for PSI and ELR
        /// </summary>       
        public enum Preset_Source_Sink_VAWR
        {
            Preset_Voltage_Source, //psi
            Preset_Current_Source,
            Preset_Power_Source,
            Preset_Resistance_Source,
            /// <summary>
            /// The explicit 4 equals what the implicit count gives after the four source members,
            /// so the sink presets are 4, 5 and 6 either way.
            /// </summary>
            Preset_Current_Sink = 4, //elr
            Preset_Power_Sink,
            Preset_Resistance_Sink
        };

        public enum MultiInputType
        {
            P_VOL, P_CUR, P_POW, P_RES, OVP, OCP, OPP,
            P_VOL_psb,P_CUR_source_psb,P_CUR_sink_psb,P_POW_source_psb,P_POW_sink_psb,P_RES_source_psb,P_RES_sink_psb,OVP_psb,OCP_source_psb,OPP_source_psb,OCP_sink_psb,OPP_sink_psb
        };
    }
}
