/*
 * Declares the settings input keys and the master and slave roles. Source limits come first, then
 * the _sink variants from 14, then the Output_2 limits from 23.
 */
using Easy_Power;

namespace Easy_Power
{
    partial class GlobalVar
    {
        // cmd for setting
        public enum SettingsInputType
        {
            Input_OVP,Input_OCP,Input_OPP,
            Input_UVD,Input_OVD,
            Input_UCD,Input_OCD,Input_OPD,
            Input_Umin,Input_Umax,
            Input_Imin,Input_Imax,
            Input_Pmax,
            Input_Rmax,
            Input_OCP_sink,Input_OPP_sink,
            Input_UCD_sink,Input_OCD_sink,Input_OPD_sink,
            Input_Imin_sink,Input_Imax_sink,Input_Pmax_sink,
            Input_Rmax_sink,
            /// <summary>
            /// C# allows the trailing comma, and it adds no member, so OCP_Output_2 is the last
            /// value at 26.
            /// </summary>
            Input_Umax_Output_2,Input_Imax_Output_2,Input_OVP_Output_2,Input_OCP_Output_2,
        };

        public enum MasterSlaveType { OFF, MASTER, SLAVE };

    }
}
