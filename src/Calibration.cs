/*
 * Holds the private state of the Calibration form and declares no methods. The state is a few
 * helper and configuration-reader references, string and integer constants, and a long list of
 * Windows Forms controls that the class's own code reads and writes. The controls fall into named
 * groups: basic, PSB 9k and device 10k step-by-step calibration panels; set and actual value
 * panels; numbered calibration tables; and device-data, analog, variant, debug, setup, state and
 * communication pages. Most controls come as a caption label next to a text box, button or panel
 * with a matching name suffix.
 */
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Each helper field holds one reference of its type at a time, so a second instance held
        /// in the same field replaces the first. The type names are kept exactly as spelled,
        /// including MessageOkCancal.
        /// </summary>
        private Calibration_Warning mCalibration_Warning;
        private Calibration_Wait mCalibration_Wait;
        private MessageOkCancal mMessageOkCancal;

        /// <summary>
        /// These are display strings with a space before the percent sign. Because they are const,
        /// the compiler copies the literal into every place that uses them, so editing one here
        /// changes every use after a rebuild. Comparisons against them are exact string matches, so
        /// "1.0%" without the space would not match.
        /// </summary>
        private const string calib_device_10k_percent_001 = "1.0 %";
        private const string calib_device_10k_percent_100 = "100.0 %";

        /// <summary>
        /// Holds the configuration reader used by the form. The field is private and not readonly,
        /// so the class can replace the reader at any time.
        /// </summary>
        private INIHelper iniReader_config;

        /// <summary>
        /// Each of these six constants spells the identifier of a TabPage field declared below. For
        /// example, calib_tabPage_name_psb10k holds "tabPage_calibration_device_10k", which names
        /// the device 10k page field, not a PSB page. A string literal is not linked to an
        /// identifier, so renaming a page field leaves these strings unchanged. The analog, variant
        /// data, debug, setup, state and Com pages have no name constant in this list.
        /// </summary>
        private const string calib_tabPage_name_basic = "tabPage_calibration_basic";
        private const string calib_tabPage_name_psb9k = "tabPage_calibration_psb_9k";
        private const string calib_tabPage_name_psb10k = "tabPage_calibration_device_10k";
        private const string calib_tabPage_name_trouble_shoot = "tabPage_calibration_trouble_shoot";
        private const string calib_tabPage_name_data = "tabPage_calibration_data";
        private const string calib_tabPage_name_device_data = "tabPage_calibration_device_data";
        /// <summary>
        /// The code gives this value no unit. As an int const it is compiled into each use and
        /// cannot be changed at run time.
        /// </summary>
        private const int CALIBRATION_SEARCH_TIMEOUT_MAX = 70;

        /// <summary>
        /// These three value labels each pair with a *_title label declared just below: label_Error
        /// with label_Error_title, label_Access with label_Access_title, and label_Mode with
        /// label_Mode_title.
        /// </summary>
        private System.Windows.Forms.Label label_Error;
        private System.Windows.Forms.Label label_Access;
        private System.Windows.Forms.Label label_Mode;
        private System.Windows.Forms.Label label_Mode_title;
        private System.Windows.Forms.Label label_Access_title;
        private System.Windows.Forms.Label label_Error_title;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. A
        /// Tick handler can therefore update the controls in this class directly without Invoke. A
        /// slow handler also stalls the whole form, and ticks are only delivered while the message
        /// loop runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        #region default layout
        /// <summary>
        /// These four controls make up the form's common frame: one panel, the labSpec and
        /// labDevice labels, and the status panel.
        /// </summary>
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label labSpec;
        private System.Windows.Forms.Label labDevice;
        private System.Windows.Forms.Panel panel_status;
        #endregion

        /// <summary>
        /// This TabControl holds the calibration tab pages. A page's order and visibility come from
        /// its place in this control's TabPages collection, not from the order of the field
        /// declarations here.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_calibration;
        private System.Windows.Forms.TabPage tabPage_calibration_device_data;
        private System.Windows.Forms.TabPage tabPage_calibration_data;
        private System.Windows.Forms.TabPage tabPage_calibration_basic;
        /// <summary>
        /// The device-data page has four actions, each a caption label paired with a button:
        /// download, save, upload and open. The calibration-data page has a second set of four with
        /// the same verbs, declared further down.
        /// </summary>
        private System.Windows.Forms.Label label_data_download;
        private System.Windows.Forms.Button button_data_download;
        private System.Windows.Forms.Label label_data_save;
        private System.Windows.Forms.Button button_data_save;
        private System.Windows.Forms.Label label_data_upload;
        private System.Windows.Forms.Button button_data_upload;
        private System.Windows.Forms.Label label_data_open;
        private System.Windows.Forms.Button button_data_open;
        /// <summary>
        /// Device identity and rating fields, declared out of visual order. They cover manufacturer
        /// name, address, zip code, phone number and website; device class and type; article and
        /// serial number; nominal voltage, current and power; minimum and maximum internal
        /// resistance; three dr_*_select_filter values; adjustable OVP, OCP and OPP times; and the
        /// LAN MAC address. label_menufacturer keeps its spelling, so search for it as written.
        /// </summary>
        private System.Windows.Forms.Label label_manufacturer_phone_number;
        private System.Windows.Forms.Label label_device_class;
        private System.Windows.Forms.TextBox textBox_device_type;
        private System.Windows.Forms.Label label_lan_mac_address;
        private System.Windows.Forms.Label label_adjustable_opp_time;
        private System.Windows.Forms.Label label_adjustable_ocp_time;
        private System.Windows.Forms.Label label_adjustable_ovp_time;
        private System.Windows.Forms.TextBox textBox_dr_power_select_filter;
        private System.Windows.Forms.TextBox textBox_dr_voltage_select_filter;
        private System.Windows.Forms.TextBox textBox_dr_current_select_filter;
        private System.Windows.Forms.Label label_dr_power_select_filter;
        private System.Windows.Forms.Label label_dr_voltage_select_filter;
        private System.Windows.Forms.Label label_dr_current_select_filter;
        private System.Windows.Forms.TextBox textBox_serial_number;
        private System.Windows.Forms.TextBox textBox_article_number;
        private System.Windows.Forms.Label label_serial_number;
        private System.Windows.Forms.Label label_article_number;
        private System.Windows.Forms.TextBox textBox_min_internal_resistance;
        private System.Windows.Forms.TextBox textBox_max_internal_resistance;
        private System.Windows.Forms.Label label_min_internal_resistance;
        private System.Windows.Forms.Label label_max_internal_resistance;
        private System.Windows.Forms.TextBox textBox_nominal_power;
        private System.Windows.Forms.TextBox textBox_nominal_current;
        private System.Windows.Forms.TextBox textBox_nominal_voltage;
        private System.Windows.Forms.Label label_nominal_power;
        private System.Windows.Forms.Label label_nominal_current;
        private System.Windows.Forms.Label label_nominal_voltage;
        private System.Windows.Forms.TextBox textBox_manufacturer_website;
        private System.Windows.Forms.Label label_manufacturer_website;
        private System.Windows.Forms.TextBox textBox_manufacturer_phone_number;
        private System.Windows.Forms.TextBox textBox_manufacturer_zipcode;
        private System.Windows.Forms.Label label_manufacturer_zipcode;
        private System.Windows.Forms.TextBox textBox_manufacturer_address;
        private System.Windows.Forms.Label label_manufacturer_address;
        private System.Windows.Forms.TextBox textBox_manufacturer;
        private System.Windows.Forms.Label label_menufacturer;
        private System.Windows.Forms.TextBox textBox_lan_mac_address;
        private System.Windows.Forms.TextBox textBox_adjustable_opp_time;
        private System.Windows.Forms.TextBox textBox_adjustable_ocp_time;
        private System.Windows.Forms.TextBox textBox_adjustable_ovp_time;
        /// <summary>
        /// Caption label placed among the device data fields. Its name is its only description
        /// here.
        /// </summary>
        private System.Windows.Forms.Label label_not_support_by_all;
        /// <summary>
        /// Each calibration channel is a block of five consecutive numbers on textBox_calib_
        /// fields. The labels name the five roles in order: threshold, offset small, offset large,
        /// gain small, gain large. This first block, under label_voltage_select, uses 730 to 734,
        /// so label_offset_large_732 captions textBox_calib_732. Declaration order does not follow
        /// the numbers (734 comes before 731), so find a box by its full name.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_734;
        private System.Windows.Forms.TextBox textBox_calib_733;
        private System.Windows.Forms.TextBox textBox_calib_732;
        private System.Windows.Forms.Label label_gain_large_734;
        private System.Windows.Forms.Label label_gain_small_733;
        private System.Windows.Forms.Label label_offset_large_732;
        private System.Windows.Forms.Label label_offset_small_731;
        private System.Windows.Forms.TextBox textBox_calib_731;
        private System.Windows.Forms.Label label_threshold_730;
        private System.Windows.Forms.Label label_voltage_select;
        private System.Windows.Forms.TextBox textBox_calib_730;
        /// <summary>
        /// This block, captioned by label_voltage_monitor_se, uses 720 to 724: 720 threshold, 721
        /// offset small, 722 offset large, 723 gain small, 724 gain large.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_724;
        private System.Windows.Forms.TextBox textBox_calib_723;
        private System.Windows.Forms.TextBox textBox_calib_722;
        private System.Windows.Forms.Label label_gain_large_724;
        private System.Windows.Forms.Label label_gain_small_723;
        private System.Windows.Forms.Label label_offset_large_722;
        private System.Windows.Forms.Label label_offset_small_721;
        private System.Windows.Forms.TextBox textBox_calib_721;
        private System.Windows.Forms.Label label_threshold_720;
        private System.Windows.Forms.Label label_voltage_monitor_se;
        private System.Windows.Forms.TextBox textBox_calib_720;
        /// <summary>
        /// This block is captioned by label_current_monitor and uses 710 to 714. Together the seven
        /// five-number blocks starting at 710, 715, 720, 725, 730, 735 and 740 cover 710 to 744
        /// with no gap or overlap.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_714;
        private System.Windows.Forms.TextBox textBox_calib_713;
        private System.Windows.Forms.TextBox textBox_calib_712;
        private System.Windows.Forms.Label label_gain_large_714;
        private System.Windows.Forms.Label label_gain_small_713;
        private System.Windows.Forms.Label label_offset_large_712;
        private System.Windows.Forms.Label label_offset_small_711;
        private System.Windows.Forms.TextBox textBox_calib_711;
        private System.Windows.Forms.Label label_threshold_710;
        private System.Windows.Forms.Label label_current_monitor;
        private System.Windows.Forms.TextBox textBox_calib_710;
        /// <summary>
        /// This block is captioned by label_voltage_monitor and uses 715 to 719, with
        /// label_threshold_715 through label_gain_large_719 in the usual role order.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_719;
        private System.Windows.Forms.TextBox textBox_calib_718;
        private System.Windows.Forms.TextBox textBox_calib_717;
        private System.Windows.Forms.Label label_gain_large_719;
        private System.Windows.Forms.Label label_gain_small_718;
        private System.Windows.Forms.Label label_offset_large_717;
        private System.Windows.Forms.Label label_offset_small_716;
        private System.Windows.Forms.TextBox textBox_calib_716;
        private System.Windows.Forms.Label label_threshold_715;
        private System.Windows.Forms.Label label_voltage_monitor;
        private System.Windows.Forms.TextBox textBox_calib_715;
        /// <summary>
        /// The calibration-data page's actions are open, upload, save and download, each a label
        /// and button pair. They work on the numbered calibration text boxes; the device-data page
        /// has its own set of four.
        /// </summary>
        private System.Windows.Forms.Label label_calibration_data_open;
        private System.Windows.Forms.Button button_calibration_data_open;
        private System.Windows.Forms.Label label_calibration_data_upload;
        private System.Windows.Forms.Button button_calibration_data_upload;
        private System.Windows.Forms.Label label_calibration_data_save;
        private System.Windows.Forms.Button button_calibration_data_save;
        private System.Windows.Forms.Label label_calibration_data_download;
        private System.Windows.Forms.Button button_calibration_data_download;
        /// <summary>
        /// This block is captioned by label_power_select and uses 740 to 744, the highest of the
        /// seven consecutive blocks.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_744;
        private System.Windows.Forms.TextBox textBox_calib_743;
        private System.Windows.Forms.TextBox textBox_calib_742;
        private System.Windows.Forms.Label label_gain_large_744;
        private System.Windows.Forms.Label label_gain_small_743;
        private System.Windows.Forms.Label label_offset_large_742;
        private System.Windows.Forms.Label label_offset_small_741;
        private System.Windows.Forms.TextBox textBox_calib_741;
        private System.Windows.Forms.Label label_threshold_740;
        private System.Windows.Forms.Label label_power_select;
        private System.Windows.Forms.TextBox textBox_calib_740;
        /// <summary>
        /// This block is captioned by label_current_select and uses 725 to 729, sitting between the
        /// voltage-monitor-se block and the voltage-select block in numbering.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_729;
        private System.Windows.Forms.TextBox textBox_calib_728;
        private System.Windows.Forms.TextBox textBox_calib_727;
        private System.Windows.Forms.Label label_gain_large_729;
        private System.Windows.Forms.Label label_gain_small_728;
        private System.Windows.Forms.Label label_offset_large_727;
        private System.Windows.Forms.Label label_offset_small_726;
        private System.Windows.Forms.TextBox textBox_calib_726;
        private System.Windows.Forms.Label label_threshold_725;
        private System.Windows.Forms.Label label_current_select;
        private System.Windows.Forms.TextBox textBox_calib_725;
        /// <summary>
        /// This block is captioned by label_voltage_select_se and uses 735 to 739, in the same
        /// threshold, offset small, offset large, gain small, gain large order.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_calib_739;
        private System.Windows.Forms.TextBox textBox_calib_738;
        private System.Windows.Forms.TextBox textBox_calib_737;
        private System.Windows.Forms.Label label_gain_large_739;
        private System.Windows.Forms.Label label_gain_small_738;
        private System.Windows.Forms.Label label_offset_large_737;
        private System.Windows.Forms.Label label_offset_small_736;
        private System.Windows.Forms.TextBox textBox_calib_736;
        private System.Windows.Forms.Label label_threshold_735;
        private System.Windows.Forms.Label label_voltage_select_se;
        private System.Windows.Forms.TextBox textBox_calib_735;
        /// <summary>
        /// These controls belong to the basic calibration flow. There is a measured-value text box,
        /// caption labels for calibration date, count and level, and separate *_value labels that
        /// show the date and count.
        /// </summary>
        private System.Windows.Forms.Label label_basic_measured_value;
        private System.Windows.Forms.TextBox textBox_basic_measured_value;
        private System.Windows.Forms.Label label_calibration_date;
        private System.Windows.Forms.Label label_calibration_count;
        private System.Windows.Forms.Label label_level;
        /// <summary>
        /// There are two save and two open dialogs: a calibration pair and an _ini pair. ShowDialog
        /// returns DialogResult.OK only when the user confirms, so FileName should be read only in
        /// that case. A cancelled dialog returns Cancel and leaves FileName as it was.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog_calibration;
        private System.Windows.Forms.TextBox textBox_device_class;
        private System.Windows.Forms.OpenFileDialog openFileDialog_calibration;
        private System.Windows.Forms.OpenFileDialog openFileDialog_calibration_ini;
        /// <summary>
        /// This block holds the basic page's save button, the level ComboBox, the panel for
        /// entering a measurement, and the previous, next and start buttons. It also holds
        /// label_basic_point, which sits between the navigation buttons. A ComboBox SelectedIndex
        /// of -1 means nothing is selected.
        /// </summary>
        private System.Windows.Forms.Button button_basic_save;
        private System.Windows.Forms.ComboBox comboBox_basic_level;
        private System.Windows.Forms.Panel panel_basic_enter_measure;
        private System.Windows.Forms.Button button_basic_previous;
        private System.Windows.Forms.Button button_basic_next;
        private System.Windows.Forms.Label label_basic_point;
        private System.Windows.Forms.Button button_basic_start;
        /// <summary>
        /// Seven panels named after the seven channel blocks from 710 to 744. Each one frames one
        /// block's label and its five text boxes. Hiding a panel hides everything inside it with
        /// one Visible change.
        /// </summary>
        private System.Windows.Forms.Panel panel_current_monitor;
        private System.Windows.Forms.Panel panel_power_select;
        private System.Windows.Forms.Panel panel_voltage_select_se;
        private System.Windows.Forms.Panel panel_voltage_select;
        private System.Windows.Forms.Panel panel_current_select;
        private System.Windows.Forms.Panel panel_voltage_monitor_se;
        private System.Windows.Forms.Panel panel_voltage_monitor;
        private System.Windows.Forms.Label label_device_type;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_calibration_ini;
        /// <summary>
        /// This block, under label_actual_current_dc, breaks from the 710 to 744 run and uses 776
        /// to 780: 776 threshold, 777 offset small, 778 offset large, 779 gain small, 780 gain
        /// large.
        /// </summary>
        private System.Windows.Forms.Panel panel_actual_current_dc;
        private System.Windows.Forms.Label label_actual_current_dc;
        private System.Windows.Forms.TextBox textBox_calib_776;
        private System.Windows.Forms.Label label_threshold_776;
        private System.Windows.Forms.TextBox textBox_calib_777;
        private System.Windows.Forms.Label label_offset_small_777;
        private System.Windows.Forms.Label label_offset_large_778;
        private System.Windows.Forms.Label label_gain_small_779;
        private System.Windows.Forms.Label label_gain_large_780;
        private System.Windows.Forms.TextBox textBox_calib_778;
        private System.Windows.Forms.TextBox textBox_calib_780;
        private System.Windows.Forms.TextBox textBox_calib_779;
        /// <summary>
        /// This block, under label_preset_current_dc, uses 781 to 785, directly after the
        /// actual-current-dc block.
        /// </summary>
        private System.Windows.Forms.Panel panel_preset_current_dc;
        private System.Windows.Forms.Label label_preset_current_dc;
        private System.Windows.Forms.TextBox textBox_calib_781;
        private System.Windows.Forms.Label label_threshold_781;
        private System.Windows.Forms.TextBox textBox_calib_782;
        private System.Windows.Forms.Label label_offset_small_782;
        private System.Windows.Forms.Label label_offset_large_783;
        private System.Windows.Forms.Label label_gain_small_784;
        private System.Windows.Forms.Label label_gain_large_785;
        private System.Windows.Forms.TextBox textBox_calib_783;
        private System.Windows.Forms.TextBox textBox_calib_785;
        private System.Windows.Forms.TextBox textBox_calib_784;
        /// <summary>
        /// The c_control_sink block uses 793 to 797 in the usual five roles. It is declared before
        /// the c_control_supply block, even though that block has the lower numbers.
        /// </summary>
        private System.Windows.Forms.Panel panel_c_control_sink;
        private System.Windows.Forms.Label label_c_control_sink;
        private System.Windows.Forms.TextBox textBox_calib_793;
        private System.Windows.Forms.Label label_threshold_793;
        private System.Windows.Forms.TextBox textBox_calib_794;
        private System.Windows.Forms.Label label_offset_small_794;
        private System.Windows.Forms.Label label_offset_large_795;
        private System.Windows.Forms.Label label_gain_small_796;
        private System.Windows.Forms.Label label_gain_large_797;
        private System.Windows.Forms.TextBox textBox_calib_795;
        private System.Windows.Forms.TextBox textBox_calib_797;
        private System.Windows.Forms.TextBox textBox_calib_796;
        /// <summary>
        /// The c_control_supply block uses 788 to 792. Between 785 and 788 only 786 is used, by the
        /// i_monitor box declared further down.
        /// </summary>
        private System.Windows.Forms.Panel panel_c_control_supply;
        private System.Windows.Forms.Label label_c_control_supply;
        private System.Windows.Forms.TextBox textBox_calib_788;
        private System.Windows.Forms.Label label_threshold_788;
        private System.Windows.Forms.TextBox textBox_calib_789;
        private System.Windows.Forms.Label label_offset_small_789;
        private System.Windows.Forms.Label label_offset_large_790;
        private System.Windows.Forms.Label label_gain_small_791;
        private System.Windows.Forms.Label label_gain_large_792;
        private System.Windows.Forms.TextBox textBox_calib_790;
        private System.Windows.Forms.TextBox textBox_calib_792;
        private System.Windows.Forms.TextBox textBox_calib_791;
        /// <summary>
        /// Each of these six buttons names a quantity for the basic flow: preset voltage, preset
        /// voltage sense, actual current, preset current, actual voltage sense and actual voltage.
        /// A seventh, preset power, is declared a few fields below.
        /// </summary>
        private System.Windows.Forms.Button button_basic_preset_voltage;
        private System.Windows.Forms.Button button_basic_preset_voltage_sense;
        private System.Windows.Forms.Button button_basic_actual_current;
        private System.Windows.Forms.Button button_basic_preset_current;
        private System.Windows.Forms.Button button_basic_actual_voltage_sense;
        private System.Windows.Forms.Button button_basic_actual_voltage;
        /// <summary>
        /// Open and save actions, each a label and button pair, separate from the calibration-data
        /// and device-data sets.
        /// </summary>
        private System.Windows.Forms.Label label_open;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Label label_save;
        private System.Windows.Forms.Button button_save;
        /// <summary>
        /// The basic page's instruction RichTextBox sits in its own group box next to the
        /// calibration, select-type and save group boxes. RichTextBox can show formatted text, but
        /// plain Text assignment replaces any formatting.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox_basic_instruction;
        private System.Windows.Forms.GroupBox groupBox_basic_calibration;
        private System.Windows.Forms.GroupBox groupBox_basic_instruction;
        private System.Windows.Forms.GroupBox groupBox_basic_select_type;
        private System.Windows.Forms.GroupBox groupBox_basic_save;
        private System.Windows.Forms.Button button_basic_preset_power;
        /// <summary>
        /// The state of this check box is a plain boolean in Checked. Its name describes turning a
        /// range check off, so Checked true is the disabling state.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_basic_disable_range_check;
        /// <summary>
        /// The value labels for calibration count and date pair with label_calibration_count and
        /// label_calibration_date declared above.
        /// </summary>
        private System.Windows.Forms.Label label_calibration_count_value;
        private System.Windows.Forms.Label label_calibration_date_value;
        private System.Windows.Forms.Label label_basic_actual;
        /// <summary>
        /// Two picture boxes named for an on/green and an off/red state, with the on/off and remote
        /// buttons. With two separate pictures, showing one state means setting the other one's
        /// Visible as well.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_on_green;
        private System.Windows.Forms.PictureBox pictureBox_off_red;
        private System.Windows.Forms.Button button_OnOff;
        private System.Windows.Forms.Button button_remote;
        /// <summary>
        /// The PSB variant of the set and actual display has separate source and sink
        /// NumericUpDowns for current and power, and a single preset for voltage. Assigning a Value
        /// outside Minimum to Maximum throws ArgumentOutOfRangeException, so a value taken from the
        /// device must be in range before it is assigned. Value is a decimal.
        /// </summary>
        private System.Windows.Forms.Panel panel_set_actual_psb;
        private System.Windows.Forms.Panel panel_current_psb;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_current_psb_source;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_current_psb_sink;
        private System.Windows.Forms.Label label_set_current_source;
        private System.Windows.Forms.Label label_set_current_sink;
        private System.Windows.Forms.Label label_A_preset_psb;
        private System.Windows.Forms.Label label_A_sink_psb;
        private System.Windows.Forms.Label label_A_actual_psb;
        private System.Windows.Forms.Label labActualCurrent_psb;
        private System.Windows.Forms.Panel panel_voltage_psb;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_voltage_psb;
        private System.Windows.Forms.Label label_V_preset_psb;
        private System.Windows.Forms.Label label_V_actual_psb;
        private System.Windows.Forms.Label labActualVoltage_psb;
        private System.Windows.Forms.Label label_voltage_psb;
        private System.Windows.Forms.Label label_current_psb;
        /// <summary>
        /// The non-PSB variant has one preset NumericUpDown each for current, voltage and power,
        /// with labActual* labels for readings. The same NumericUpDown range rule applies. Each
        /// preset has a unit caption label for its preset and actual value.
        /// </summary>
        private System.Windows.Forms.Panel panel_set_actual;
        private System.Windows.Forms.Label label_voltage_name;
        private System.Windows.Forms.Label label_current_name;
        private System.Windows.Forms.Panel panel_current;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_current;
        private System.Windows.Forms.Label label_A_preset;
        private System.Windows.Forms.Label label_A_actual;
        private System.Windows.Forms.Label labActualCurrent;
        private System.Windows.Forms.Panel panel_voltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_voltage;
        private System.Windows.Forms.Label label_V_preset;
        private System.Windows.Forms.Label label_V_actual;
        private System.Windows.Forms.Label labActualVoltage;
        /// <summary>
        /// The PSB 9k calibration page has start, next, stop and save buttons, a measured-value
        /// text box with its prompt, and a step label. Plus and minus buttons step by a size chosen
        /// in comboBox_psb9k_scaler, all inside their own panel.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_calibration_psb_9k;
        private System.Windows.Forms.Button button_psb9k_save;
        private System.Windows.Forms.RichTextBox richTextBox_psb9k_instruction;
        private System.Windows.Forms.Panel panel_psb9k_enter_measure;
        private System.Windows.Forms.Label label_psb9k_step;
        private System.Windows.Forms.Button button_psb9k_next;
        private System.Windows.Forms.Label label_psb9k_please_enter;
        private System.Windows.Forms.TextBox textBox_psb9k_measured_value;
        private System.Windows.Forms.Button button_psb9k_start;
        private System.Windows.Forms.Button button_psb9k_plus;
        private System.Windows.Forms.Button button_psb9k_minus;
        private System.Windows.Forms.ComboBox comboBox_psb9k_scaler;
        private System.Windows.Forms.Label label_psb9k_step_size;
        private System.Windows.Forms.Label label_psb9k_actual;
        private System.Windows.Forms.Panel panel_psb9k_plus_minus;
        /// <summary>
        /// The PSB power panel mirrors the PSB current panel, with source and sink preset
        /// NumericUpDowns, unit labels and labActualPower_psb for the reading.
        /// </summary>
        private System.Windows.Forms.Panel panel_power_psb;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_power_psb_source;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_power_psb_sink;
        private System.Windows.Forms.Label label_set_power_source;
        private System.Windows.Forms.Label label_set_power_sink;
        private System.Windows.Forms.Label label_W_preset_psb;
        private System.Windows.Forms.Label label_W_sink_psb;
        private System.Windows.Forms.Label label_W_actual_psb;
        private System.Windows.Forms.Label labActualPower_psb;
        private System.Windows.Forms.Label label_power_psb;
        /// <summary>
        /// The single-preset power panel matches the current and voltage panels of the non-PSB set
        /// and actual display.
        /// </summary>
        private System.Windows.Forms.Panel panel_power;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_power;
        private System.Windows.Forms.Label label_W_preset;
        private System.Windows.Forms.Label label_W_actual;
        private System.Windows.Forms.Label labActualPower;
        private System.Windows.Forms.Label label_power_name;
        /// <summary>
        /// The device 10k TabPage field. The controls placed on this page are declared near the end
        /// of the class.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_calibration_device_10k;
        /// <summary>
        /// label_psb9k_adjust and label_psb9k_actual_value sit on the PSB 9k page next to its
        /// calibration and instruction group boxes.
        /// </summary>
        private System.Windows.Forms.Label label_psb9k_adjust;
        private System.Windows.Forms.Label label_psb9k_actual_value;
        private System.Windows.Forms.GroupBox groupBox_psb9k_calibration;
        private System.Windows.Forms.GroupBox groupBox_psb9k_instruction;
        /// <summary>
        /// A second instruction box for the basic page, named for text shown before the flow
        /// starts. It is separate from richTextBox_basic_instruction, so each can hold different
        /// text.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox_basic_instruction_before_start;
        /// <summary>
        /// The trouble-shooting page holds only one label and restore-button pair among these
        /// fields.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_calibration_trouble_shoot;
        private System.Windows.Forms.Label label_trouble_restore;
        private System.Windows.Forms.Button button_trouble_restore;
        private System.Windows.Forms.Button button_psb9k_stop;
        /// <summary>
        /// A second WinForms Timer, independent of timer1. Each timer has its own Interval and
        /// Enabled, and both raise Tick on the UI thread, so their handlers never run at the same
        /// time.
        /// </summary>
        private System.Windows.Forms.Timer timer_auto_search;
        /// <summary>
        /// A group box with a headline label, and panel_others for the single values outside the
        /// five-number blocks: textBox_calib_786 under the i_monitor label and textBox_calib_798
        /// under the c_control label.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_calib_data;
        private System.Windows.Forms.Label label_psb9k_calib_headline;
        private System.Windows.Forms.Panel panel_others;
        private System.Windows.Forms.Label label_others;
        private System.Windows.Forms.TextBox textBox_calib_786;
        private System.Windows.Forms.Label label_i_monitor_786;
        private System.Windows.Forms.TextBox textBox_calib_798;
        private System.Windows.Forms.Label label_c_control_798;
        /// <summary>
        /// A free-text field with its label. Its content is the user's own text.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_user_text;
        private System.Windows.Forms.Label label_user_text;
        /// <summary>
        /// 775 is a single zero-current value, numbered just before the 776 to 780
        /// actual-current-dc block.
        /// </summary>
        private System.Windows.Forms.Label label_zero_current_775;
        private System.Windows.Forms.TextBox textBox_calib_775;
        /// <summary>
        /// An output selector. As with any ComboBox, SelectedIndex is -1 until an item is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_output_select;
        /// <summary>
        /// The analog page has seven group boxes, each with two text boxes numbered on odd values
        /// in steps of two. groupBox6 holds 745 and 747, groupBox20 749 and 751, groupBox19 753 and
        /// 755, groupBox22 757 and 759, groupBox23 761 and 763, groupBox24 765 and 767, and
        /// groupBox21 769 and 771. That gives fourteen boxes from 745 to 771.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_calibration_analog;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.TextBox textBox_calib_767;
        private System.Windows.Forms.TextBox textBox_calib_765;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.TextBox textBox_calib_763;
        private System.Windows.Forms.TextBox textBox_calib_761;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.TextBox textBox_calib_759;
        private System.Windows.Forms.TextBox textBox_calib_757;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.TextBox textBox_calib_771;
        private System.Windows.Forms.TextBox textBox_calib_769;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TextBox textBox_calib_755;
        private System.Windows.Forms.TextBox textBox_calib_753;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TextBox textBox_calib_751;
        private System.Windows.Forms.TextBox textBox_calib_749;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox_calib_747;
        private System.Windows.Forms.TextBox textBox_calib_745;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// The variant data page has textBox_55000_ fields with even suffixes: 0, then 4 through
        /// 38. textBox_57561 stands on its own with label22. Numbered label fields such as label41
        /// carry no meaning in their names, so check placement before relabelling.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_variant_data;
        private System.Windows.Forms.TextBox textBox_55000_38;
        private System.Windows.Forms.TextBox textBox_55000_36;
        private System.Windows.Forms.TextBox textBox_55000_34;
        private System.Windows.Forms.TextBox textBox_55000_32;
        private System.Windows.Forms.TextBox textBox_55000_30;
        private System.Windows.Forms.TextBox textBox_55000_28;
        private System.Windows.Forms.TextBox textBox_55000_26;
        private System.Windows.Forms.TextBox textBox_55000_24;
        private System.Windows.Forms.TextBox textBox_55000_22;
        private System.Windows.Forms.TextBox textBox_55000_20;
        private System.Windows.Forms.TextBox textBox_55000_18;
        private System.Windows.Forms.TextBox textBox_55000_16;
        private System.Windows.Forms.TextBox textBox_55000_14;
        private System.Windows.Forms.TextBox textBox_55000_12;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_55000_10;
        private System.Windows.Forms.TextBox textBox_55000_8;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox_55000_6;
        private System.Windows.Forms.TextBox textBox_55000_4;
        private System.Windows.Forms.TextBox textBox_55000_0;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_57561;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// The debug page has a DataGridView for system events with an index text column, plus
        /// counters. A DataGridView with AllowUserToAddRows set adds an extra empty row, which
        /// counts in Rows.Count.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_debug;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.DataGridView dataGridView_systemEvents;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Index;
        /// <summary>
        /// Event counters, each a text box with a caption label: fovp, sf, pf, ot, ov, oc_ps,
        /// oc_el, op_ps and op_el.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox textBox_fovp_count;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox textBox_sf_count;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBox_pf_count;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox textBox_ot_count;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox_ov_count;
        private System.Windows.Forms.TextBox textBox_oc_ps_count;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox textBox_op_el_count;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox textBox_op_ps_count;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox textBox_oc_el_count;
        /// <summary>
        /// groupBox7 holds seven text boxes numbered 63002 to 63008, declared out of numeric order
        /// and paired with numbered labels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBox_63008;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox_63007;
        private System.Windows.Forms.TextBox textBox_63002;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox textBox_63003;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox_63006;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBox_63005;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox_63004;
        /// <summary>
        /// The setup page begins with a group for pin and ai_* bit values (pin6, pin9_10, pin14,
        /// pin15, vref, remsb level and action). Later groups hold dc-after and power-on settings,
        /// each named as it stands, including the double underscore in textBox_dc_after_pf__bit.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_setup;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox textBox_pin9_10;
        private System.Windows.Forms.TextBox textBox_ai_remsb_action_bit;
        private System.Windows.Forms.TextBox textBox_pin15;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox textBox_ai_vref_bit;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox textBox_ai_remsb_level_bit;
        private System.Windows.Forms.TextBox textBox_pin6;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox textBox_pin14;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TextBox textBox_dc_after_ot_577;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.TextBox textBox_dc_after_pf__bit;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox textBox_dc_after_remote_bit;
        private System.Windows.Forms.TextBox textBox_dc_power_on_408;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label131;
        /// <summary>
        /// Bit fields named vpid, local, uir, menu, remote, stby and shdn. textBox_uir__bit keeps
        /// its double underscore, so search for it as written.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox textBox_vpid_bit;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox textBox_local_bit;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox textBox_uir__bit;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox textBox_menu_bit;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox textBox_remote_bit;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox textBox_stby_bit;
        private System.Windows.Forms.TextBox textBox_shdn_bit;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        /// <summary>
        /// Bit fields pv, wave_start, table_xy and fg.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox textBox_pv_bit;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox textBox_wave_start_bit;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox textBox_table_xy_bit;
        private System.Windows.Forms.TextBox textBox_fg_bit;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        /// <summary>
        /// The ms_* group has enabled, mode and type bits, bus bias and termination, slaves, power,
        /// current, voltage and condition fields, each with a numbered label.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBox_ms_enabled_bit;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox textBox_ms_mode_bit;
        private System.Windows.Forms.TextBox textBox_ms_type_bit;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox textBox_ms_bus_bias;
        private System.Windows.Forms.TextBox textBox_ms_bus_term;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox textBox_ms_slaves;
        private System.Windows.Forms.TextBox textBox_ms_power;
        private System.Windows.Forms.TextBox textBox_ms_current;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox textBox_ms_voltage;
        private System.Windows.Forms.TextBox textBox_ms_condition;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        /// <summary>
        /// Each limit box (uvd, ovd, ucd, ocd and opd, split into _ps and _el where named) has a
        /// matching *_event text box. That makes eight limit and event pairs.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_opd_el_event;
        private System.Windows.Forms.TextBox textBox_opd_ps_event;
        private System.Windows.Forms.TextBox textBox_ocd_el_event;
        private System.Windows.Forms.TextBox textBox_ucd_el_event;
        private System.Windows.Forms.TextBox textBox_ocd_ps_event;
        private System.Windows.Forms.TextBox textBox_ucd_ps_event;
        private System.Windows.Forms.TextBox textBox_ovd_event;
        private System.Windows.Forms.TextBox textBox_uvd_event;
        private System.Windows.Forms.TextBox textBox_opd_el;
        private System.Windows.Forms.TextBox textBox_opd_ps;
        private System.Windows.Forms.TextBox textBox_ocd_el;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox textBox_ucd_el;
        private System.Windows.Forms.TextBox textBox_ocd_ps;
        private System.Windows.Forms.TextBox textBox_ucd_ps;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox textBox_ovd;
        private System.Windows.Forms.TextBox textBox_uvd;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        /// <summary>
        /// Range fields: umin and umax, imin and imax for _ps and _el, pmax for _ps and _el, and
        /// rmax for _ps and _el.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_rmax_el;
        private System.Windows.Forms.TextBox textBox_rmax_ps;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBox_pmax_el;
        private System.Windows.Forms.TextBox textBox_pmax_ps;
        private System.Windows.Forms.TextBox textBox_imin_el;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox textBox_imax_el;
        private System.Windows.Forms.TextBox textBox_imin_ps;
        private System.Windows.Forms.TextBox textBox_imax_ps;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBox_umin;
        private System.Windows.Forms.TextBox textBox_umax;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        /// <summary>
        /// Protection fields: ovp once, ocp and opp each for _ps and _el.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_opp_el;
        private System.Windows.Forms.TextBox textBox_opp_ps;
        private System.Windows.Forms.TextBox textBox_ocp_el;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBox_ocp_ps;
        private System.Windows.Forms.TextBox textBox_ovp;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        /// <summary>
        /// Setting fields: volt once, and curr, pow and res each for _ps and _el.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_res_el;
        private System.Windows.Forms.TextBox textBox_pow_el;
        private System.Windows.Forms.TextBox textBox_pow_ps;
        private System.Windows.Forms.TextBox textBox_res_ps;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox textBox_curr_el;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox_curr_ps;
        private System.Windows.Forms.TextBox textBox_volt;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        /// <summary>
        /// The state page shows six EEPROM bit boxes (Bit0 to Bit5) and five Self bit boxes (Bit0
        /// to Bit4), each with a numbered label.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_state;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.TextBox textBox_EEPROM_Bit5;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox textBox_EEPROM_Bit4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_EEPROM_Bit3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_EEPROM_Bit2;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox_EEPROM_Bit1;
        private System.Windows.Forms.TextBox textBox_EEPROM_Bit0;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.TextBox textBox_Self_Bit4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_Self_Bit3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Self_Bit2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Self_Bit1;
        private System.Windows.Forms.TextBox textBox_Self_Bit0;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Error fields, split over groupBox17 (oxpload, aio, mss, opd, ocd, ucd, ovd, uvd) and
        /// groupBox16 (pf1 to pf3, otpre, ot, opp, ocp, ovp).
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox textBox_error_oxpload;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.TextBox textBox_error_aio;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.TextBox textBox_error_mss;
        private System.Windows.Forms.TextBox textBox_error_opd;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.TextBox textBox_error_ocd;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox textBox_error_ucd;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.TextBox textBox_error_ovd;
        private System.Windows.Forms.TextBox textBox_error_uvd;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox textBox_error_pf3;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.TextBox textBox_error_pf2;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.TextBox textBox_error_pf1;
        private System.Windows.Forms.TextBox textBox_error_otpre;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox textBox_error_ot;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TextBox textBox_error_opp;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.TextBox textBox_error_ocp;
        private System.Windows.Forms.TextBox textBox_error_ovp;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label146;
        /// <summary>
        /// State fields: alarm, sense, fgmode, opmode, remote, reg, cal, stby, mst, encfg and
        /// interface. groupBox12 follows with unr, cte, sf and fovp.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox textBox_state_alarm;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox textBox_state_sense;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox textBox_state_fgmode;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox textBox_state_opmode;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox textBox_state_remote;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox textBox_state_reg;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox textBox_state_cal;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox textBox_state_stby;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox textBox_state_mst;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox textBox_state_encfg;
        private System.Windows.Forms.TextBox textBox_state_interface;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox textBox_state_unr;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox textBox_state_cte;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TextBox textBox_state_sf;
        private System.Windows.Forms.TextBox textBox_state_fovp;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        /// <summary>
        /// Actual power, current and voltage are shown as text boxes on the state page, separate
        /// from the labActual* labels on the set and actual panels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox textBox_actual_pow;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.TextBox textBox_actual_curr;
        private System.Windows.Forms.TextBox textBox_actual_volt;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label128;
        /// <summary>
        /// The Com page starts with the Profi_* fields: station, description, install, location,
        /// function, node and id.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_Com;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.TextBox textBox_Profi_Station;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.TextBox textBox_Profi_Desc;
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.TextBox textBox_Profi_Inst;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.TextBox textBox_Profi_Loc;
        private System.Windows.Forms.Label label218;
        private System.Windows.Forms.TextBox textBox_Profi_Func;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.TextBox textBox_Profi_Node;
        private System.Windows.Forms.TextBox textBox_Profi_Id;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.Label label221;
        /// <summary>
        /// Interface settings: Anybus type, the NoScpi and NoModBus flags, compliance, CTO with its
        /// timeout, and USB timeout.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.TextBox textBox_If_AnybusTyp;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.TextBox textBox_IF_NoScpi;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.TextBox textBox_IF_NoModBus;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.TextBox textBox_IF_Compliance;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.TextBox textBox_IF_CTO_Timeout;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.TextBox textBox_IF_CTO;
        private System.Windows.Forms.TextBox textBox_IF_UsbTimeout;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Label label210;
        /// <summary>
        /// Network fields for the Intern_* interface: DHCP, keep-alive, port, timeout, MAC, DNS,
        /// domain, host, gateway, subnet and IP. The Anybus_* group that follows has two speed and
        /// two DNS fields.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.TextBox textBox_Intern_Dhcp;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.TextBox textBox_Intern_KeepAlive;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.TextBox textBox_Intern_Port;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.TextBox textBox_Intern_Timeout;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.TextBox textBox_Intern_Mac;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.TextBox textBox_Intern_DNS;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.TextBox textBox_Intern_Domain;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.TextBox textBox_Intern_Host;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.TextBox textBox_Intern_Gateway;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.TextBox textBox_Intern_Subnet;
        private System.Windows.Forms.TextBox textBox_Intern_IP;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.TextBox textBox_Anybus_Dhcp;
        private System.Windows.Forms.TextBox textBox_Anybus_Port;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.TextBox textBox_Anybus_KeepAlive;
        private System.Windows.Forms.TextBox textBox_Anybus_Speed2;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.TextBox textBox_Anybus_Timeout;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.TextBox textBox_Anybus_Speed1;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.TextBox textBox_Anybus_Mac;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.TextBox textBox_Anybus_Dns2;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.TextBox textBox_Anybus_Dns1;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.TextBox textBox_Anybus_Domain;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.TextBox textBox_Anybus_Host;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.TextBox textBox_Anybus_Gateway;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.TextBox textBox_Anybus_Subnet;
        private System.Windows.Forms.TextBox textBox_Anybus_IP;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label191;
        /// <summary>
        /// The CAN fields are Time1 to Time7, cyclic send and read IDs, length, broadcast and base
        /// IDs, termination, format and baud rate. Four firmware text boxes follow for ke, hmi, dr
        /// and can.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.TextBox textBox_Can_Time7;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.TextBox textBox_Can_Time6;
        private System.Windows.Forms.TextBox textBox_Can_Time3;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.TextBox textBox_Can_Time5;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.TextBox textBox_Can_Time2;
        private System.Windows.Forms.TextBox textBox_Can_Time4;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox textBox_Can_Time1;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.TextBox textBox_Can_CycSendId;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.TextBox textBox_Can_CycReadId;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.TextBox textBox_Can_Len;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.TextBox textBox_Can_BroadId;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.TextBox textBox_Can_BaseId;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.TextBox textBox_Can_Term;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.TextBox textBox_Can_Format;
        private System.Windows.Forms.TextBox textBox_Can_Baud;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox textBox_can_fw;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox_dr_fw;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox_hmi_fw;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBox_ke_fw;
        private System.Windows.Forms.Label label50;
        /// <summary>
        /// Controls for the device 10k tab page. There is a save button, a mode ComboBox inside the
        /// calibration group box, a measurement-entry panel with step label, prompt, value box and
        /// next button, start and stop buttons, and an instruction RichTextBox.
        /// </summary>
        private System.Windows.Forms.Button button_device_10k_save;
        private System.Windows.Forms.GroupBox groupBox_device_10k_calibration;
        private System.Windows.Forms.ComboBox comboBox_device_10k_select_mode;
        private System.Windows.Forms.Label label_device_10k_select_mode;
        private System.Windows.Forms.Panel panel_device_10k_enter_measure;
        private System.Windows.Forms.Label label_device_10k_step;
        private System.Windows.Forms.Button button_device_10k_next;
        private System.Windows.Forms.Label label_device_10k_please_enter;
        private System.Windows.Forms.TextBox textBox_device_10k_measured_value;
        private System.Windows.Forms.Button button_device_10k_start;
        private System.Windows.Forms.GroupBox groupBox_device_10k_instruction;
        private System.Windows.Forms.RichTextBox richTextBox_device_10k_instruction;
        private System.Windows.Forms.Button button_device_10k_stop;
        /// <summary>
        /// A LinkLabel raises LinkClicked rather than opening anything itself, so any action on
        /// click comes from a handler.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel_calib_device_10k;
        /// <summary>
        /// The error panel shows an error code caption and value label, with buttons to read and
        /// clear the error. The value label is separate from its caption, so clearing the display
        /// means resetting only the value label.
        /// </summary>
        private System.Windows.Forms.Panel panel_device_10k_error_handle;
        private System.Windows.Forms.Label label_device_10k_error_code;
        private System.Windows.Forms.Button button_device_10k_clear_error;
        private System.Windows.Forms.Button button_device_10k_read_error;
        private System.Windows.Forms.Label label_device_10k_error_code_value;
        /// <summary>
        /// The remote-output panel and the basic page's stop button, which pairs with
        /// button_basic_start declared earlier.
        /// </summary>
        private System.Windows.Forms.Panel panel_remote_output;
        private System.Windows.Forms.Button button_basic_stop;
    }
}
