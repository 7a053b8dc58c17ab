/*
 * Declares data holders for calibration values, private enums for the Calibration form, and two
 * small dialogs. CalibSupportFlag holds one bool per name, CalibDataValue holds 16-bit signed and
 * unsigned values, and CalibDataPs2k holds 32-bit pairs. Calibration_Wait and Calibration_Warning
 * both build their title from global language strings and add the production-mode text when that
 * flag is set. The warning dialog saves its "do not show" choice to an INI file and to a global
 * flag.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Each field starts as false when an instance is constructed and stays false until something
    /// assigns it.
    /// </summary>
    public class CalibSupportFlag
    {
        public bool addr_710;
        public bool addr_715;
        public bool addr_720;
        public bool addr_725;
        public bool addr_730;
        public bool addr_735;
        public bool addr_740;
        public bool addr_774;
        public bool addr_775;
        public bool addr_776;
        public bool addr_781;
        public bool addr_786;
        public bool addr_788;
        public bool addr_793;
        public bool addr_798;
    }

    /// <summary>
    /// From 710 to 744 the types repeat in groups of five: ushort, short, short, ushort, ushort.
    /// Signed fields can hold negatives down to -32768, while unsigned fields reach 65535.
    /// Assigning an int to either needs an explicit cast.
    /// </summary>
    public class CalibDataValue
    {
        public ushort addr_710;
        public short addr_711;
        public short addr_712;
        public ushort addr_713;
        public ushort addr_714;
        public ushort addr_715;
        public short addr_716;
        public short addr_717;
        public ushort addr_718;
        public ushort addr_719;
        public ushort addr_720;
        public short addr_721;
        public short addr_722;
        public ushort addr_723;
        public ushort addr_724;
        public ushort addr_725;
        public short addr_726;
        public short addr_727;
        public ushort addr_728;
        public ushort addr_729;
        public ushort addr_730;
        public short addr_731;
        public short addr_732;
        public ushort addr_733;
        public ushort addr_734;
        public ushort addr_735;
        public short addr_736;
        public short addr_737;
        public ushort addr_738;
        public ushort addr_739;
        public ushort addr_740;
        public short addr_741;
        public short addr_742;
        public ushort addr_743;
        public ushort addr_744;
        /// <summary>
        /// From 775 on, the signed/unsigned order no longer follows the five-field pattern (776 to
        /// 778 are all short), so check each field's type before copying values in.
        /// </summary>
        public ushort addr_775;
        public short addr_776;
        public short addr_777;
        public short addr_778;
        public ushort addr_779;
        public ushort addr_780;
        public ushort addr_781;
        public short addr_782;
        public short addr_783;
        public ushort addr_784;
        public ushort addr_785;
        public short addr_786;
        public short addr_788;
        public short addr_789;
        public short addr_790;
        public ushort addr_791;
        public ushort addr_792;
        public short addr_793;
        public short addr_794;
        public short addr_795;
        public ushort addr_796;
        public ushort addr_797;
        public short addr_798;
    }

    /// <summary>
    /// Every Int32 is followed by a UInt32 whose name is two higher, so the names step by two.
    /// </summary>
    public class CalibDataPs2k
    {
        public Int32 addr_710;
        public UInt32 addr_712;
        public Int32 addr_714;
        public UInt32 addr_716;

        public Int32 addr_718;
        public UInt32 addr_720;
        public Int32 addr_722;
        public UInt32 addr_724;

        public Int32 addr_726;
        public UInt32 addr_728;
        public Int32 addr_730;
        public UInt32 addr_732;

        public Int32 addr_734;
        public UInt32 addr_736;
        public Int32 addr_738;
        public UInt32 addr_740;

        public Int32 addr_742;
        public UInt32 addr_744;

        /// <summary>
        /// This block repeats the 710 to 744 names plus 1000, with the same Int32/UInt32 order.
        /// </summary>
        public Int32 addr_1710;
        public UInt32 addr_1712;
        public Int32 addr_1714;
        public UInt32 addr_1716;

        public Int32 addr_1718;
        public UInt32 addr_1720;
        public Int32 addr_1722;
        public UInt32 addr_1724;

        public Int32 addr_1726;
        public UInt32 addr_1728;
        public Int32 addr_1730;
        public UInt32 addr_1732;

        public Int32 addr_1734;
        public UInt32 addr_1736;
        public Int32 addr_1738;
        public UInt32 addr_1740;

        public Int32 addr_1742;
        public UInt32 addr_1744;
    }

    public partial class Calibration : Form
    {
        // -- Defines for Device Setup Register -- //
        enum CalibrationDataInputType
        {
            /// <summary>
            /// Members take implicit values 0 to 21 in declaration order, so inserting one shifts
            /// the numeric value of every later member wherever these are cast to int.
            /// </summary>
            DEVICE_CLASS,
            DEVICE_TYPE,
            MANUFACTURER,
            MANUFACTURER_ADDRESS,
            MANUFACTURER_ZIP,
            MANUFACTURER_PHONE,
            MANUFACTURER_WEBSITE,
            NOMINAL_V,
            NOMINAL_A,
            NOMINAL_W,
            NOMINAL_R_MAX,
            NOMINAL_R_MIN,
            ARTICLE_NUMBER,
            SERIAL_NUMBER,
            USER_TEXT,
            DR_CSF,
            DR_VSF,
            DR_PSF,
            DR_OVP_ADJ_TIME,
            DR_OCP_ADJ_TIME,
            DR_OPP_ADJ_TIME,
            MAC_ADDRESS
        };

        // -- Defines for Calibration Sequencer -- //
        enum CalibrationDeviceVAWType
        {
            /// <summary>
            /// VOLTAGE is 0, CURRENT is 1 and POWER is 2.
            /// </summary>
            VOLTAGE,
            CURRENT,
            POWER
        }

        enum CalibrationDevicePresetActual
        {
            PRESET,
            ACTUAL
        }

        enum CalibrationInputType
        {
            MEASURED_VALUE_BASIC,
            MEASURED_VALUE_PSB9K,
            MEASURED_VALUE_DEVICE_10K,
            CALIB_DATE
        }

        enum CalibrationEventType
        {
            /// <summary>
            /// This COMPLETE is a different type from CalibrationSearchState.COMPLETE, so the two
            /// can't be compared without casting.
            /// </summary>
            START,
            STOP,
            NEXT,
            COMPLETE
        }

        enum CalibrationStepSize
        {
            MAXIMUM,
            MIDDLE,
            MINIMUM
        }

        enum CalibrationSearchState
        {
            /// <summary>
            /// The values run from 0 for FIND_DIR to 6 for TIMEOUT, with the three stepping states
            /// in between.
            /// </summary>
            FIND_DIR,
            STEP_MAX,
            STEP_MID,
            STEP_MIN,
            COMPLETE,
            ERROR,
            TIMEOUT
        }
    }

    public partial class Calibration_Wait : Form
    {
        /// <summary>
        /// The designer-side Dispose override disposes this only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        public Calibration_Wait()
        {
            // InitializeComponent applies the resources and hooks Load to Calibration_Wait_Load,
            // so the title is set when the form loads, not in the constructor.
            InitializeComponent();
        }

        private void Calibration_Wait_Load(object sender, EventArgs e)
        {
            string mode = GlobalVar.language_general_calibration;
            this.Text = "Power Control - " + mode;

            // With production mode on, the title becomes "Power Control - " + calibration text + "
            // - " + production-mode text.
            if (GlobalVar.update_production_mode) this.Text = this.Text + " - " + GlobalVar.language_production_mode;
        }
    }

    public partial class Calibration_Warning : Form
    {
        /// <summary>
        /// This is created only in the Load handler, so the checkbox handler relies on Load having
        /// run before the user can toggle the box.
        /// </summary>
        INIHelper iniReader;

        System.ComponentModel.IContainer components = null;

        public Calibration_Warning()
        {
            InitializeComponent();
        }

        private void Calibration_Warning_Load(object sender, EventArgs e)
        {
            string mode = GlobalVar.language_general_calibration;
            this.Text = "Power Control - " + mode;

            if (GlobalVar.update_production_mode) this.Text = this.Text + " - " + GlobalVar.language_production_mode;

            // The path is the USER_PUBLIC_DOC folder with \device_info\cmd.ini appended.
            iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // ControlBox is off in the designer, so this button is the visible way to close the
            // dialog. The caller of ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void checkBox_do_not_show_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle writes SHOW_CALIB_WARNING under SETUP right away, "0" when checked and
            // "1" when unchecked, whether or not OK is pressed later. It also mirrors the choice
            // into the global flag, so the current session and the saved setting agree.
            if (checkBox_do_not_show.Checked)
            {
                iniReader.Write("SETUP", "SHOW_CALIB_WARNING", "0");
                GlobalVar.show_calibration_warning = false;
            }
            else
            {
                iniReader.Write("SETUP", "SHOW_CALIB_WARNING", "1");
                GlobalVar.show_calibration_warning = true;
            }
        }
    }
}
