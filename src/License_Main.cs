using System;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Licence management. Shows this computer's hardware ID (CID) and the installed licence, and takes
    /// a licence code (LIC): the product key and the activation key joined by "-", as the licence
    /// certificate gives it. The keys are checked with GlobalVar.is_license_valid for this hardware ID;
    /// only a valid licence is written to license\license.ini and reported by LicenseCompleteEvent.
    /// </summary>
    public partial class License_Main : Form
    {
        public delegate void LicenseEventHandler(object sender, CompleteLicenseEventArgs e);
        public event LicenseEventHandler LicenseCompleteEvent;

        // A key has 7 groups of 5 characters joined by "-": 41 characters.
        private const int KEY_STR_LEN = 41;

        private string current_hw_id = "";

        public License_Main()
        {
            InitializeComponent();
        }

        private void License_Main_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Contoso Power Control - " + GlobalVar.language_general_lic_manage;
                if (GlobalVar.update_production_mode)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                button_obtain_code.Text = GlobalVar.language_general_lic_obtain_code;

                current_hw_id = SoftActivate.Licensing.KeyHelper.GetCurrentHardwareId();
                textBox_hardware_id.Text = current_hw_id;

                if (GlobalVar.license_valid)
                    textBox_lic_info.Text = license_info_string(GlobalVar.validated_productKey, GlobalVar.validated_activationKey,
                                                                GlobalVar.license_enabled_features, GlobalVar.licenseExpirationDate);
                else
                    textBox_lic_info.Text = GlobalVar.language_lic_locked;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### License_Main ### License_Main_Load() exception!");
            }
        }

        /// <summary>
        /// The registered code, the functions its feature bits unlock and the expiration date.
        /// </summary>
        private string license_info_string(string product_key, string activation_key, int features, string expiration_date)
        {
            string info = GlobalVar.language_lic_registered_code + Environment.NewLine;
            info = info + product_key + "-" + activation_key + Environment.NewLine;
            info = info + GlobalVar.language_lic_activated_functions + Environment.NewLine;
            for (int feature_bit = 0; feature_bit < 32; feature_bit++)
            {
                if ((features & (1 << feature_bit)) != 0)
                {
                    string feature_name = GlobalVar.lic_get_feature_name(1 << feature_bit);
                    if ("Unknown" == feature_name)
                        break;
                    info = info + feature_name + Environment.NewLine;
                }
            }
            info = info + "Expiration Date: " + expiration_date + Environment.NewLine;
            return info;
        }

        private void button_activate_Click(object sender, EventArgs e)
        {
            try
            {
                // Separate the product key and the activation key
                string lic_str = textBox_license_code.Text.Trim();
                if (lic_str.Length != (KEY_STR_LEN * 2 + 1))
                {
                    MessageBox.Show(GlobalVar.language_lic_activate_ng_lic_len);
                    return;
                }
                string product_key = lic_str.Substring(0, KEY_STR_LEN);
                string activation_key = lic_str.Substring(lic_str.Length - KEY_STR_LEN);

                if (GlobalVar.license_valid && product_key == GlobalVar.validated_productKey && activation_key == GlobalVar.validated_activationKey)
                {
                    MessageBox.Show(GlobalVar.language_lic_already_install);
                    return;
                }

                // is_license_valid checks the validated_* keys and stores the key's feature bits. The
                // installed licence stays as it was unless the new one is valid; the feature bits are
                // handed on by the event, whose handlers compare them with the installed ones.
                string old_product_key = GlobalVar.validated_productKey;
                string old_hardware_id = GlobalVar.validated_hardwareId;
                string old_activation_key = GlobalVar.validated_activationKey;
                int old_features = GlobalVar.license_enabled_features;

                GlobalVar.validated_productKey = product_key;
                GlobalVar.validated_hardwareId = current_hw_id;
                GlobalVar.validated_activationKey = activation_key;
                GlobalVar.lic_invalid_info = "";

                bool valid = GlobalVar.is_license_valid();
                int new_features = GlobalVar.license_enabled_features;
                GlobalVar.license_enabled_features = old_features;

                if (!valid)
                {
                    GlobalVar.validated_productKey = old_product_key;
                    GlobalVar.validated_hardwareId = old_hardware_id;
                    GlobalVar.validated_activationKey = old_activation_key;

                    string reason = GlobalVar.lic_invalid_info;
                    if (string.IsNullOrEmpty(reason))
                        reason = GlobalVar.language_lic_activate_ng_lic;
                    textBox_lic_info.Text = reason;
                    MessageBox.Show(reason);
                    return;
                }

                string license_folder = GlobalVar.USER_PUBLIC_DOC + "\\license";
                if (!Directory.Exists(license_folder))
                    Directory.CreateDirectory(license_folder);
                INIHelper ini = new INIHelper(license_folder + "\\license.ini");
                ini.Write("LICENSE", GlobalVar.LICENSE_PRODUCT_KEY, product_key);
                ini.Write("LICENSE", GlobalVar.LICENSE_HW_ID, current_hw_id);
                ini.Write("LICENSE", GlobalVar.LICENSE_ACTIVATION_KEY, activation_key);

                textBox_lic_info.Text = license_info_string(product_key, activation_key, new_features, GlobalVar.licenseExpirationDate);

                CompleteLicenseEventArgs args = new CompleteLicenseEventArgs();
                args.enabled_features = new_features;
                args.productKey = product_key;
                args.activationKey = activation_key;
                args.expirationDate = GlobalVar.licenseExpirationDate;
                if (LicenseCompleteEvent != null)
                    LicenseCompleteEvent(this, args);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### License_Main ### button_activate_Click() exception!");
            }
        }

        private void button_obtain_code_Click(object sender, EventArgs e)
        {
            License_Get mLicense_Get = new License_Get();
            mLicense_Get.ShowDialog();
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
