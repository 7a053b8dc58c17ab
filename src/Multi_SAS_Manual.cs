/*
 * Shows seven curve parameters (FFu, FFi, Cu, Cr, Cg, alpha, beta) for one device and, when
 * editing is allowed, writes each edited value back to that device on its own. The constructor
 * arguments choose the device index, the static or dynamic parameter set, the PV technology and
 * the feature type, and the Load handler uses them to fill the multi_50530_sas_* fields from
 * GlobalVar.mDeviceInfo or from a fixed preset before formatting them into the text boxes. An edit
 * goes from a Return key or a Leave event, through fg_din_en_50530_set_user_input (parse,
 * validate, redraw), to fg_din_en_50530_set_one_sequence_parameter, which stores the value and
 * sends it to the device. The seven fields are the state that every text box is redrawn from, so a
 * value shows as accepted only after the matching field has been changed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Permissions;

namespace Easy_Power
{
    public partial class Multi_SAS_Manual : System.Windows.Forms.Form
    {
        /// <summary>
        /// Which device in GlobalVar.mDeviceInfo is read in Load and written by the setter. The
        /// parameterless constructor leaves it at 0.
        /// </summary>
        private int device_index = 0;

        /// <summary>
        /// True selects the *_static members of FgSasParameters and the static sequence indices
        /// (2–8); false selects the *_dynamic members and indices 22–28. The constructor that takes
        /// a feature type leaves this at true.
        /// </summary>
        private Boolean multi_sas_static_or_dynamic = true;
        /// <summary>
        /// Chooses the branch in Load: 0 reads editable values from the device, 1 and 2 load fixed
        /// presets and lock the panel, and any other value keeps the field defaults.
        /// </summary>
        private int multi_sas_pv_tech = 0;
        /// <summary>
        /// Starts as true and is cleared only in the pv_tech 0 branch of Load, so every other
        /// branch ends with the parameter panel disabled.
        /// </summary>
        private Boolean multi_sas_para_read_only = true;
        /// <summary>
        /// The value 13 sends both loading and saving through the EN50530 parameter structure and
        /// the device calls for it. Any other value uses the SAS structure with static or dynamic
        /// members.
        /// </summary>
        private int multi_feature_type = 0;

        #region "device settings"
        /// <summary>
        /// These starting values match the pv_tech 1 preset in Load, so a form whose Load falls
        /// into the default branch shows these numbers.
        /// </summary>
        private float multi_50530_sas_ffu = 0.8F;
        private float multi_50530_sas_ffi = 0.9F;
        private float multi_50530_sas_cu = 0.08593F;
        private float multi_50530_sas_cr = 0.0001088F;
        private float multi_50530_sas_cg = 0.002514F;
        private float multi_50530_sas_alpha = 0.0004F;
        private float multi_50530_sas_beta = -0.004F;

        /// <summary>
        /// Form-local buffer passed whole to fg_en50530_set_one_parameter. It starts as a new
        /// instance, and only the member for the edited parameter is assigned before each send.
        /// </summary>
        private FgEn50530Parameters fg_en50530_struct = new FgEn50530Parameters();
        /// <summary>
        /// Form-local buffer passed whole to fg_sas_set_one_sequence_parameter. Only the member for
        /// the edited parameter and set (static or dynamic) is assigned before each send.
        /// </summary>
        private FgSasParameters fg_sas_struct = new FgSasParameters();
        #endregion

        /// <summary>
        /// Uses every field default: device 0, static set, pv_tech 0 and feature 0, so Load reads
        /// the static SAS parameters of device 0.
        /// </summary>
        public Multi_SAS_Manual()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the device and the parameter set before InitializeComponent. Load reads these
        /// fields later, so they are in place before any event can fire.
        /// </summary>
        public Multi_SAS_Manual(int index, Boolean static_or_dynamic)
        {
            this.device_index = index;
            multi_sas_static_or_dynamic = static_or_dynamic;
            InitializeComponent();
        }

        public Multi_SAS_Manual(int index, Boolean static_or_dynamic, int pv_tech)
        {
            this.device_index = index;
            multi_sas_static_or_dynamic = static_or_dynamic;
            multi_sas_pv_tech = pv_tech;
            InitializeComponent();
        }

        /// <summary>
        /// Used for the feature-type path. Because multi_sas_static_or_dynamic is not passed, a
        /// non-13 feature here always uses the static SAS members.
        /// </summary>
        public Multi_SAS_Manual(int index, int feature, int pv_tech)
        {
            this.device_index = index;
            multi_feature_type = feature;
            multi_sas_pv_tech = pv_tech;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the seven fields according to pv_tech and the feature type, shows each with seven
        /// decimals, and disables the panel for preset technologies. If anything in the try block
        /// throws, the catch only logs, the boxes keep their designer text ("1", "0", "-0.5") and
        /// the panel stays enabled.
        /// </summary>
        private void Multi_SAS_Manual_Load(object sender, System.EventArgs e)
        {
            this.Text = "DRASANEX Power Control";
            String str;

            try
            {
                // Only case 0 takes values from the device and allows edits. Cases 1 and 2
                // overwrite all seven fields with constants and keep the panel read-only.
                switch (multi_sas_pv_tech)
                {
                    case 0:
                        // Must use the same test as fg_din_en_50530_set_one_sequence_parameter, so
                        // that values are read from and written to the same structure.
                        if (13 == multi_feature_type)
                        {
                            // Copies the device's current EN50530 values into the fields. They are
                            // what later failed parses and rejected inputs fall back to.
                            FgEn50530Parameters parameter = GlobalVar.mDeviceInfo.fg_en50530_get_parameter_structure(device_index);
                            multi_50530_sas_ffu = parameter.ffu;
                            multi_50530_sas_ffi = parameter.ffi;
                            multi_50530_sas_cu = parameter.cu;
                            multi_50530_sas_cr = parameter.cr;
                            multi_50530_sas_cg = parameter.cg;
                            multi_50530_sas_alpha = parameter.alpha;
                            multi_50530_sas_beta = parameter.beta;
                        }
                        else
                        {
                            FgSasParameters parameter = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(device_index);
                            // Chooses which half of the SAS structure is shown. The setter makes
                            // the same choice for writes, so a form edits only the set it was
                            // opened for.
                            if (multi_sas_static_or_dynamic)
                            {
                                multi_50530_sas_ffu = parameter.ffu_static;
                                multi_50530_sas_ffi = parameter.ffi_static;
                                multi_50530_sas_cu = parameter.cu_static;
                                multi_50530_sas_cr = parameter.cr_static;
                                multi_50530_sas_cg = parameter.cg_static;
                                multi_50530_sas_alpha = parameter.alpha_static;
                                multi_50530_sas_beta = parameter.beta_static;
                            }
                            else
                            {
                                multi_50530_sas_ffu = parameter.ffu_dynamic;
                                multi_50530_sas_ffi = parameter.ffi_dynamic;
                                multi_50530_sas_cu = parameter.cu_dynamic;
                                multi_50530_sas_cr = parameter.cr_dynamic;
                                multi_50530_sas_cg = parameter.cg_dynamic;
                                multi_50530_sas_alpha = parameter.alpha_dynamic;
                                multi_50530_sas_beta = parameter.beta_dynamic;
                            }
                        }

                        // Leaving this false keeps panel_sas_pv_para enabled, so the text box
                        // event handlers can change device values.
                        multi_sas_para_read_only = false;
                        break;

                    // The same constants as the field initializers, applied again so the shown
                    // values don't depend on what was there before.
                    case 1:
                        multi_50530_sas_ffu = 0.8F;
                        multi_50530_sas_ffi = 0.9F;
                        multi_50530_sas_cu = 0.08593F;
                        multi_50530_sas_cr = 0.0001088F;
                        multi_50530_sas_cg = 0.002514F;
                        multi_50530_sas_alpha = 0.0004F;
                        multi_50530_sas_beta = -0.004F;
                        multi_sas_para_read_only = true;
                        break;

                    // Second fixed preset. Like case 1, it marks the form read-only, so these
                    // values are shown but never sent.
                    case 2:
                        multi_50530_sas_ffu = 0.72F;
                        multi_50530_sas_ffi = 0.80F;
                        multi_50530_sas_cu = 0.08419F;
                        multi_50530_sas_cr = 0.0001476F;
                        multi_50530_sas_cg = 0.001252F;
                        multi_50530_sas_alpha = 0.0002F;
                        multi_50530_sas_beta = -0.002F;
                        multi_sas_para_read_only = true;
                        break;

                    // An unknown technology only logs. The fields keep their current values, and
                    // multi_sas_para_read_only stays true, so the panel is disabled.
                    default:
                        Debug.WriteLine("### Multi_SAS_Manual ### Multi_SAS_Manual() type error!");
                        break;
                }

                // Each box is drawn from its field using seven decimals, the same format that
                // fg_din_en_50530_set_user_input uses when it redraws a box after an edit.
                str = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_ffu);
                this.textBox_din_en_50530_ffu.Text = str;

                str = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_ffi);
                this.textBox_din_en_50530_ffi.Text = str;

                str = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cu);
                this.textBox_din_en_50530_cu.Text = str;

                str = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cr);
                this.textBox_din_en_50530_cr.Text = str;

                str = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cg);
                this.textBox_din_en_50530_cg.Text = str;

                str = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_alpha);
                this.textBox_din_en_50530_alpha.Text = str;

                str = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_beta);
                this.textBox_din_en_50530_beta.Text = str;

                // Disabling the panel also disables the seven text boxes inside it, so their
                // KeyDown and Leave handlers cannot send values. The labels sit on the form itself
                // and stay as they are.
                if (multi_sas_para_read_only)
                    panel_sas_pv_para.Enabled = false;
            }
            catch
            {
                Debug.WriteLine("### Multi_SAS_Manual ### Can not show logging file name exception!");
            }
        }

        /// <summary>
        /// KeyPress filter for six of the boxes (all except beta): it lets through control
        /// characters such as Backspace, digits, '.' and ','. Setting Handled to true drops any
        /// other character. The filter only acts on typed keys, so pasted text is checked when it
        /// is parsed.
        /// </summary>
        private void textBox_din_en_50530_ffu_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) 
                && !Char.IsDigit(e.KeyChar) 
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                e.Handled = true;
        }

        /// <summary>
        /// Beta's filter, the same as the shared one except that it also lets through '-'.
        /// </summary>
        private void textBox_din_en_50530_beta_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Parses the text box chosen by type, checks the number with
        /// GlobalVar.fg_din_en_50530_check_manually_input, and sends it only if the check passes.
        /// The box is then redrawn from its field in every case, so an accepted value shows in the
        /// seven-decimal format, and a rejected or unparsable one is replaced by the last value
        /// that was kept.
        /// </summary>
        private void fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType type)
        {
            String sz_src = "";
            String sz_dest = "";
            Boolean flag_valid = true;
            String szBuffer = "";
            float fUserInput = (float)0.0;

            try
            {
                // The seven cases differ only in which text box and which field they use. A change
                // to one case is usually needed in all seven.
                switch (type)
                {
                    case GlobalVar.DinEn50530UserInputType.FFu:
                        sz_src = textBox_din_en_50530_ffu.Text;
                        // Swaps GlobalVar.os_wrong_decimal_point for
                        // GlobalVar.os_right_decimal_point before parsing, so either separator the
                        // KeyPress filter allows can be read.
                        sz_dest = sz_src.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            fUserInput = (float)Convert.ToDouble(sz_dest);
                        }
                        catch
                        {
                            // On a parse failure the box reverts to the stored field and the
                            // method returns without checking or sending anything.
                            szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_ffu);
                            textBox_din_en_50530_ffu.Text = szBuffer;
                            return;
                        }

                        // Range check from GlobalVar. When it returns false, the field is left
                        // unchanged and the redraw below puts the old value back.
                        flag_valid = GlobalVar.fg_din_en_50530_check_manually_input(type, fUserInput);

                        if (flag_valid)
                        {
                            // Passes 0 as the integer argument. This call assigns the field before
                            // it contacts the device, so the redraw below shows the new value even
                            // if the device call throws and is caught inside it.
                            fg_din_en_50530_set_one_sequence_parameter(type, fUserInput, 0);
                        }

                        // Redraws from the field, not from the typed text. For example, typing
                        // "0.75" and having it accepted shows 0.75 in the seven-decimal format,
                        // while a rejected value shows the previous number again.
                        szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_ffu);
                        textBox_din_en_50530_ffu.Text = szBuffer;
                        break;

                    // Same sequence as FFu, using the FFi box and field.
                    case GlobalVar.DinEn50530UserInputType.FFi:
                        sz_src = textBox_din_en_50530_ffi.Text;
                        sz_dest = sz_src.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            fUserInput = (float)Convert.ToDouble(sz_dest);
                        }
                        catch
                        {
                            szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_ffi);
                            textBox_din_en_50530_ffi.Text = szBuffer;
                            return;
                        }

                        flag_valid = GlobalVar.fg_din_en_50530_check_manually_input(type, fUserInput);

                        if (flag_valid)
                        {
                            fg_din_en_50530_set_one_sequence_parameter(type, fUserInput, 0);
                        }

                        szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_ffi);
                        textBox_din_en_50530_ffi.Text = szBuffer;

                        break;

                    // Same sequence as FFu, using the Cu box and field.
                    case GlobalVar.DinEn50530UserInputType.Cu:
                        sz_src = textBox_din_en_50530_cu.Text;
                        sz_dest = sz_src.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            fUserInput = (float)Convert.ToDouble(sz_dest);
                        }
                        catch
                        {
                            szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cu);
                            textBox_din_en_50530_cu.Text = szBuffer;
                            return;
                        }

                        flag_valid = GlobalVar.fg_din_en_50530_check_manually_input(type, fUserInput);

                        if (flag_valid)
                        {
                            fg_din_en_50530_set_one_sequence_parameter(type, fUserInput, 0);
                        }

                        szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cu);
                        textBox_din_en_50530_cu.Text = szBuffer;

                        break;

                    // Same sequence as FFu, using the Cr box and field.
                    case GlobalVar.DinEn50530UserInputType.Cr:
                        sz_src = textBox_din_en_50530_cr.Text;
                        sz_dest = sz_src.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            fUserInput = (float)Convert.ToDouble(sz_dest);
                        }
                        catch
                        {
                            szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cr);
                            textBox_din_en_50530_cr.Text = szBuffer;
                            return;
                        }

                        flag_valid = GlobalVar.fg_din_en_50530_check_manually_input(type, fUserInput);

                        if (flag_valid)
                        {
                            fg_din_en_50530_set_one_sequence_parameter(type, fUserInput, 0);
                        }

                        szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cr);
                        textBox_din_en_50530_cr.Text = szBuffer;
                        break;


                    // Same sequence as FFu, using the Cg box and field.
                    case GlobalVar.DinEn50530UserInputType.Cg:
                        sz_src = textBox_din_en_50530_cg.Text;
                        sz_dest = sz_src.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            fUserInput = (float)Convert.ToDouble(sz_dest);
                        }
                        catch
                        {
                            szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cg);
                            textBox_din_en_50530_cg.Text = szBuffer;
                            return;
                        }

                        flag_valid = GlobalVar.fg_din_en_50530_check_manually_input(type, fUserInput);

                        if (flag_valid)
                        {
                            fg_din_en_50530_set_one_sequence_parameter(type, fUserInput, 0);
                        }

                        szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_cg);
                        textBox_din_en_50530_cg.Text = szBuffer;
                        break;

                    // Same sequence as FFu, using the alpha box and field.
                    case GlobalVar.DinEn50530UserInputType.Alpha:
                        sz_src = textBox_din_en_50530_alpha.Text;
                        sz_dest = sz_src.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            fUserInput = (float)Convert.ToDouble(sz_dest);
                        }
                        catch
                        {
                            szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_alpha);
                            textBox_din_en_50530_alpha.Text = szBuffer;
                            return;
                        }

                        flag_valid = GlobalVar.fg_din_en_50530_check_manually_input(type, fUserInput);

                        if (flag_valid)
                        {
                            fg_din_en_50530_set_one_sequence_parameter(type, fUserInput, 0);
                        }

                        szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_alpha);
                        textBox_din_en_50530_alpha.Text = szBuffer;
                        break;

                    // Same sequence as FFu, using the beta box and field. The text can start with
                    // '-', because beta's KeyPress filter lets it through.
                    case GlobalVar.DinEn50530UserInputType.Beta:
                        sz_src = textBox_din_en_50530_beta.Text;
                        sz_dest = sz_src.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            fUserInput = (float)Convert.ToDouble(sz_dest);
                        }
                        catch
                        {
                            szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_beta);
                            textBox_din_en_50530_beta.Text = szBuffer;
                            return;
                        }

                        flag_valid = GlobalVar.fg_din_en_50530_check_manually_input(type, fUserInput);

                        if (flag_valid)
                        {
                            fg_din_en_50530_set_one_sequence_parameter(type, fUserInput, 0);
                        }

                        szBuffer = GlobalVar.get_string_with_specific_decimal_point(7, multi_50530_sas_beta);
                        textBox_din_en_50530_beta.Text = szBuffer;
                        break;

                    default:
                        Debug.WriteLine("### Multi_SAS_Manual ### fg_din_en_50530_set_user_input() error!");
                        break;
                }
            }
            catch
            {
                // Catches anything the parse-specific catches don't, such as an exception from the
                // range check, and only logs it. In that case the box may be left holding the
                // unparsed text.
                Debug.WriteLine("### Multi_SAS_Manual ### fg_din_en_50530_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Stores value_f in the field for type, copies it into the matching member of the form's
        /// EN50530 or SAS buffer, and sends that buffer to the device for device_index. The feature
        /// type selects the structure, and for SAS the static or dynamic flag selects both the
        /// member and the sequence index.
        /// </summary>
        private void fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType type, float value_f, int value_i)
        {
            int index_one_sequence = 0;

            try
            {
                // The same feature-type test as in Load, so a value is written back to the
                // structure it was read from.
                if (13 == multi_feature_type)
                {
                    switch (type)
                    {
                        case GlobalVar.DinEn50530UserInputType.FFu:
                            multi_50530_sas_ffu = value_f;
                            fg_en50530_struct.ffu = multi_50530_sas_ffu;
                            break;

                        case GlobalVar.DinEn50530UserInputType.FFi:
                            multi_50530_sas_ffi = value_f;
                            fg_en50530_struct.ffi = multi_50530_sas_ffi;
                            break;

                        case GlobalVar.DinEn50530UserInputType.Cu:
                            multi_50530_sas_cu = value_f;
                            fg_en50530_struct.cu = multi_50530_sas_cu;
                            break;

                        case GlobalVar.DinEn50530UserInputType.Cr:
                            multi_50530_sas_cr = value_f;
                            fg_en50530_struct.cr = multi_50530_sas_cr;
                            break;

                        case GlobalVar.DinEn50530UserInputType.Cg:
                            multi_50530_sas_cg = value_f;
                            fg_en50530_struct.cg = multi_50530_sas_cg;
                            break;

                        case GlobalVar.DinEn50530UserInputType.Alpha:
                            multi_50530_sas_alpha = value_f;
                            fg_en50530_struct.alpha = multi_50530_sas_alpha;
                            break;

                        case GlobalVar.DinEn50530UserInputType.Beta:
                            multi_50530_sas_beta = value_f;
                            fg_en50530_struct.beta = multi_50530_sas_beta;
                            break;

                        default:
                            Debug.WriteLine("### Multi_SAS_Manual ### En50530 set one parameter error!");
                            break;
                    }

                    // For EN50530 the enum value of type itself, cast to int, is the index of the
                    // parameter passed to the device.
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)type, fg_en50530_struct);
                }
                else
                {
                    // For SAS the device index of the parameter comes from the table below, not
                    // from the enum: FFu, FFi, Cu, Cr, Cg, alpha and beta map to 2–8 in the static
                    // set and to 22–28 in the dynamic set. A dynamic index is always the static
                    // index plus 20.
                    switch (type)
                    {
                        case GlobalVar.DinEn50530UserInputType.FFu:
                            multi_50530_sas_ffu = value_f;

                            // The flag set by the constructor decides which member of the buffer
                            // is written and which of the two index ranges is sent.
                            if (multi_sas_static_or_dynamic)
                            {
                                fg_sas_struct.ffu_static = multi_50530_sas_ffu;
                                index_one_sequence = 2;
                            }
                            else
                            {
                                fg_sas_struct.ffu_dynamic = multi_50530_sas_ffu;
                                index_one_sequence = 22;
                            }

                            break;

                        case GlobalVar.DinEn50530UserInputType.FFi:
                            multi_50530_sas_ffi = value_f;

                            if (multi_sas_static_or_dynamic)
                            {
                                fg_sas_struct.ffi_static = multi_50530_sas_ffi;
                                index_one_sequence = 3;
                            }
                            else
                            {
                                fg_sas_struct.ffi_dynamic = multi_50530_sas_ffi;
                                index_one_sequence = 23;
                            }
                            break;

                        case GlobalVar.DinEn50530UserInputType.Cu:
                            multi_50530_sas_cu = value_f;

                            if (multi_sas_static_or_dynamic)
                            {
                                fg_sas_struct.cu_static = multi_50530_sas_cu;
                                index_one_sequence = 4;
                            }
                            else
                            {
                                fg_sas_struct.cu_dynamic = multi_50530_sas_cu;
                                index_one_sequence = 24;
                            }
                            break;

                        case GlobalVar.DinEn50530UserInputType.Cr:
                            multi_50530_sas_cr = value_f;

                            if (multi_sas_static_or_dynamic)
                            {
                                fg_sas_struct.cr_static = multi_50530_sas_cr;
                                index_one_sequence = 5;
                            }
                            else
                            {
                                fg_sas_struct.cr_dynamic = multi_50530_sas_cr;
                                index_one_sequence = 25;
                            }
                            break;


                        case GlobalVar.DinEn50530UserInputType.Cg:
                            multi_50530_sas_cg = value_f;

                            if (multi_sas_static_or_dynamic)
                            {
                                fg_sas_struct.cg_static = multi_50530_sas_cg;
                                index_one_sequence = 6;
                            }
                            else
                            {
                                fg_sas_struct.cg_dynamic = multi_50530_sas_cg;
                                index_one_sequence = 26;
                            }
                            break;

                        case GlobalVar.DinEn50530UserInputType.Alpha:
                            multi_50530_sas_alpha = value_f;

                            if (multi_sas_static_or_dynamic)
                            {
                                fg_sas_struct.alpha_static = multi_50530_sas_alpha;
                                index_one_sequence = 7;
                            }
                            else
                            {
                                fg_sas_struct.alpha_dynamic = multi_50530_sas_alpha;
                                index_one_sequence = 27;
                            }
                            break;

                        case GlobalVar.DinEn50530UserInputType.Beta:
                            multi_50530_sas_beta = value_f;

                            if (multi_sas_static_or_dynamic)
                            {
                                fg_sas_struct.beta_static = multi_50530_sas_beta;
                                index_one_sequence = 8;
                            }
                            else
                            {
                                fg_sas_struct.beta_dynamic = multi_50530_sas_beta;
                                index_one_sequence = 28;
                            }
                            break;

                        default:
                            Debug.WriteLine("### Multi_SAS_Manual ### SAS set one parameter error!");
                            break;
                    }

                    // Sends the whole SAS buffer with the index of the one parameter that changed.
                    // Members other than the one just assigned hold whatever this form last put
                    // there.
                    GlobalVar.mDeviceInfo.fg_sas_set_one_sequence_parameter(device_index, index_one_sequence, fg_sas_struct);
                }
            }
            catch
            {
                // Exceptions from the device call are only logged. The field was already updated
                // above, so the form keeps showing the new value.
                Debug.WriteLine("### Multi_SAS_Manual ### fg_din_en_50530_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// Return sends the FFu box through the same path as leaving the box. Handled and
        /// SuppressKeyPress keep the key from reaching KeyPress and from adding a line break to the
        /// multiline box.
        /// </summary>
        private void textBox_din_en_50530_ffu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.FFu);
            }
        }

        /// <summary>
        /// Leaving the box sends it as well. After a Return, leaving the box re-parses the redrawn
        /// text and, if the check passes, sends the same value again.
        /// </summary>
        private void textBox_din_en_50530_ffu_Leave(object sender, System.EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.FFu);
        }

        /// <summary>
        /// Return handler for FFi, the same as for FFu.
        /// </summary>
        private void textBox_din_en_50530_ffi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.FFi);
            }
        }

        /// <summary>
        /// Sends FFi when focus leaves the box, the same path as Return.
        /// </summary>
        private void textBox_din_en_50530_ffi_Leave(object sender, System.EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.FFi);
        }

        /// <summary>
        /// Return handler for Cu, the same as for FFu.
        /// </summary>
        private void textBox_din_en_50530_cu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Cu);
            }
        }

        /// <summary>
        /// Sends Cu when focus leaves the box.
        /// </summary>
        private void textBox_din_en_50530_cu_Leave(object sender, System.EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Cu);
        }

        /// <summary>
        /// Return handler for Cr, the same as for FFu.
        /// </summary>
        private void textBox_din_en_50530_cr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Cr);
            }
        }

        /// <summary>
        /// Sends Cr when focus leaves the box.
        /// </summary>
        private void textBox_din_en_50530_cr_Leave(object sender, System.EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Cr);
        }

        /// <summary>
        /// Return handler for Cg, the same as for FFu.
        /// </summary>
        private void textBox_din_en_50530_cg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Cg);
            }
        }

        /// <summary>
        /// Sends Cg when focus leaves the box.
        /// </summary>
        private void textBox_din_en_50530_cg_Leave(object sender, System.EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Cg);
        }

        /// <summary>
        /// Return handler for alpha, the same as for FFu.
        /// </summary>
        private void textBox_din_en_50530_alpha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Alpha);
            }
        }

        /// <summary>
        /// Sends alpha when focus leaves the box.
        /// </summary>
        private void textBox_din_en_50530_alpha_Leave(object sender, System.EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Alpha);
        }

        /// <summary>
        /// Return handler for beta, the same as for FFu.
        /// </summary>
        private void textBox_din_en_50530_beta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Beta);
            }
        }

        /// <summary>
        /// Sends beta when focus leaves the box, the same path as Return.
        /// </summary>
        private void textBox_din_en_50530_beta_Leave(object sender, System.EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Beta);
        }
    }
}
