/*
 * Declares two private enums nested in the Battery_Simulator form, each member with an explicit
 * integer value.
 */
namespace Easy_Power
{
    using System.Windows.Forms;

    public partial class Battery_Simulator : Form
    {
        private enum FgMode
        {
            ARB_U = 0,
            ARB_I = 1,
            /// <summary>
            /// The three TABLE_ members match FgTableMode's UI, IU and PV in order, offset by two.
            /// </summary>
            TABLE_UI = 2,
            TABLE_IU = 3,
            TABLE_PV = 4
        }

        private enum FgTableMode
        {
            UI = 0,
            IU = 1,
            PV = 2
        }
    }
}
