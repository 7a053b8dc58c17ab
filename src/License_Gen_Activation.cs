/*
 * Windows Forms tool for generating and recording licenses. On load it reads two record-file
 * locations from fixed ini files and closes itself if either ini or CSV file is missing. The first
 * tab turns the checked feature boxes into a bit mask and builds a signed product key with the
 * SoftActivate template. It then asks a licensing server for an activation key bound to the typed
 * computer ID, shows both keys joined, appends a semicolon-separated row to the record CSV, and
 * can render a PdfSharp certificate. The second tab downloads a trial file to the desktop and logs
 * the customer in its own CSV. A validation handler re-parses a combined key offline.
 */
using SoftActivate.Licensing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace Easy_Power
{
	/// <summary>
	/// The form is only usable after License_Gen_Activation_Load has resolved both record paths.
	/// Every error path inside Load calls Close(), so none of the handlers below can run with
	/// unresolved paths unless the load succeeds.
	/// </summary>
	public class License_Gen_Activation : Form
	{
        private TextBox textBox_input_hw_info;
        private Button btn_gen_activation;
        private TextBox textBox_key_output;
        private Label label_computer_id;
        private Label label_name;
        private Label label_company;
        private Label label_country;
        private TextBox textBox_customer_name;
        private TextBox textBox_customer_company;
        private TextBox textBox_customer_country;
        private GroupBox groupBox_please_enter_customer;
        private TextBox textBox_customer_email;
        private Label label_email;
        private Label label_please_select_feature;
        private CheckBox checkBox_multi;
        private Label label_lic_record_path;
        private Label label_license_records;
        private Label label_output_license;
        private Button button_view;
        private Button button_new;
        private Button button_open;
        private OpenFileDialog openFileDialog_lic_rec;
        private SaveFileDialog saveFileDialog_lic_rec;
        private Label label_note;
        private TextBox textBox_customer_note;
        private TextBox textBox_saled_by;
        private Label label_sold_by;
        private Button button_create_pdf;
        private Label label_create_lic;
        private CheckBox checkBox_auto_gen;
        private ComboBox comboBox_company;
        private SaveFileDialog saveFileDialog_create;
        private CheckBox checkBox_fg;
        private CheckBox checkBox_graph;
        private CheckBox checkBox_trial;
        private TabControl tabControl_license;
        private TabPage tabPage_eapc;
        private TabPage tabPage_fendarex;
        private Label label_license_records_fendarex;
        private Label label_lic_record_path_fendarex;
        private GroupBox groupBox_fendarex;
        private TextBox textBox_sold_by_fendarex;
        private Label label_sold_by_fendarex;
        private TextBox textBox_note_fendarex;
        private Label label_note_fendarex;
        private TextBox textBox_email_fendarex;
        private Label label_email_fendarex;
        private TextBox textBox_name_fendarex;
        private TextBox textBox_country_fendarex;
        private Label label_name_fendarex;
        private Button button_download_1day;
        private TextBox textBox_company_fendarex;
        private Label label_company_fendarex;
        private Label label_country_fendarex;
        private Button button_open_fendarex;
        private Button button_new_fendarex;
        private Button button_view_fendarex;
        private Button button_download_14days;
        private CheckBox checkBox_pi_config;
        private CheckBox checkBox_internal;
        private Label label_internal_license;
        private TabPage tabPage_eapc_validation;
        private TextBox textBox_lic_be_validated;
        private Label label_lic_be_validated;
        private Button btn_lic_validate;
        private TextBox textBox_lic_info;
        private Label label_lic_info;
        private Label label_cid_be_validated;
        private TextBox textBox_cid_be_validated;
        private Button button_clear;
        private CheckBox checkBox_calibration;

        /// <summary>
        /// Shared between generation, validation and vCreatePDF. The PDF prints whatever these
        /// fields hold last: either the keys from the latest generation or the keys split out by
        /// the latest validation.
        /// </summary>
        private string current_productKey = "";
        private string current_activationKey = "";
        /// <summary>
        /// Raw validation data queried back from the KeyValidator after a key is checked. It is
        /// passed to LicensingClient, which expects the same bytes that were mixed into the key
        /// signature.
        /// </summary>
        private byte[] licenseKeyValidationData = null;
        /// <summary>
        /// Ordinals 0 to 4 are compared with comboBox_company.SelectedIndex in vCreatePDF, so their
        /// order must match the order of the five combo items added in InitializeComponent.
        /// </summary>
        private enum enOEM { EA, EPS, RALNERIO, SELLERO, APS }
        /// <summary>
        /// Default paths only. Load overwrites all four record paths from the ini files before any
        /// handler can use them.
        /// </summary>
        private string license_records_file_name_csv = GlobalVar.USER_PUBLIC_DOC + "\\license_records.csv";
        private string license_records_file_name_xls = GlobalVar.USER_PUBLIC_DOC + "\\license_records.xlsx";

        private string license_records_file_name_csv_fendarex = GlobalVar.USER_PUBLIC_DOC + "\\license_records_fendarex.csv";
        private string license_records_file_name_xls_fendarex = GlobalVar.USER_PUBLIC_DOC + "\\license_records_fendarex.xlsx";

        /// <summary>
        /// Mirrors checkBox_internal. When true, customer fields are not required and no CSV row is
        /// written, for either tab.
        /// </summary>
        private bool internal_license = false;
        /// <summary>
        /// Re-entrancy guard for the feature check boxes. Setting Checked in code raises the other
        /// boxes' CheckedChanged handlers, and this flag makes them return at once instead of
        /// cascading.
        /// </summary>
        private bool lic_checkbox_is_frozen = false;

        /// <summary>
        /// Computer ID taken from the validation tab. It is only written by btn_lic_validate_Click.
        /// </summary>
        private string current_hardwareId = "";

        private IContainer components = null;

        public License_Gen_Activation()
        {
            // Fixes the UI culture to German before InitializeComponent, so the ApplyResources
            // calls made there pick up the matching localized resources.
            Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("De");
            InitializeComponent();
        }

        // 在載入時會呼叫此 callback function
        private void License_Gen_Activation_Load(object sender, EventArgs e)
        {
            // Loads the message strings used by the MessageBox calls in this form into GlobalVar.
            // It has to run before any of those messages can be shown, including the ini and
            // record-file errors below.
            ResourceManager rm = new ResourceManager("Easy_Power.MessageStrings", typeof(License_Gen_Activation).Assembly);
            string ver_str = " - V2.25";
            if (GlobalVar.beta_release) ver_str += " - B012";
            this.Text = "EA Power Control" + ver_str;

            // Appends the production-mode marker to the window title when that global flag is set.
            if (GlobalVar.update_production_mode)   this.Text = this.Text + " - " + GlobalVar.language_production_mode;



            GlobalVar.language_lic_gen_select_feature = rm.GetString("StringLicGenSelectFeature");
            GlobalVar.language_lic_gen_enter_ok_hw_id = rm.GetString("StringLicGenEnterOkHwId");
            GlobalVar.language_lic_gen_enter_customer_info = rm.GetString("StringLicGenEnterCustomerInfo");
            GlobalVar.language_lic_gen_close_lic_record = rm.GetString("StringLicGenCloseLicRecord");
            GlobalVar.language_lic_gen_select_lic_record = rm.GetString("StringLicGenSelectLicRecord");
            GlobalVar.language_lic_gen_record_not_exist = rm.GetString("StringLicGenLicRecordNotExist");
            GlobalVar.language_lic_gen_ini_not_exist = rm.GetString("StringLicGenLicIniNotExist");

            GlobalVar.read_translation_strings();
            // The validation tab is built by the designer but removed here, so it is not reachable
            // from the UI after load.
            tabControl_license.TabPages.Remove(tabPage_eapc_validation);

            // 讀取 command ini 記錄的檔名&位置
            try
            {
                // Fixed ini that names the directory and base file name of the first tab's record
                // file. If it is absent, the form closes immediately.
                string lic_ini_file = @"H:\dos\vertrieb\lizenzen\EAPC\eapc_path.ini";
                Debug.WriteLine("### License Gen ### lic_ini_file = " + lic_ini_file);
                if ( ! File.Exists(lic_ini_file) )
                {
                    MessageBox.Show(GlobalVar.language_lic_gen_ini_not_exist);
                    Close();
                    return;
                }

                INIHelper lic_ini = new INIHelper(lic_ini_file);
                // Both keys come from the LICENSE section. An absent key gives whatever
                // INIHelper.Read returns, and the later File.Exists check then decides.
                string lic_path_str = lic_ini.Read("LICENSE", "LIC_RECORD_PATH");
                string lic_filename_str = lic_ini.Read("LICENSE", "LIC_RECORD_FILENAME");
                // The record name is built as directory + "\\" + base name + ".xlsx", then mapped
                // to .csv. Example: path "R" and name "rec" give "R\rec.xlsx" and then
                // "R\rec.csv".
                license_records_file_name_xls = lic_path_str + "\\" + lic_filename_str + ".xlsx";
                license_records_file_name_csv = license_records_file_name_xls.Replace(".xlsx", ".csv");
                Debug.WriteLine("### License Gen ### license_records_file_name_csv = " + license_records_file_name_csv);
                // Only the CSV must exist. The .xlsx path is kept as a name but is never opened by
                // this form.
                if (File.Exists(license_records_file_name_csv))
                {
                    label_lic_record_path.Text = license_records_file_name_csv;
                }
                else
                {
                    Debug.WriteLine("### License Gen ### License records file does not exist: " + license_records_file_name_csv);
                    MessageBox.Show(GlobalVar.language_lic_gen_record_not_exist);
                    Close();
                    return;
                }

                // 讀取 FENDAREX license ini 記錄的檔名&位置
                string lic_ini_file_fendarex = @"H:\dos\vertrieb\lizenzen\FENDAREX\fendarex_path.ini";
                // Same procedure for the second tab, using its own ini file and the *_FENDAREX
                // keys.
                Debug.WriteLine("### License Gen ### lic_ini_file_fendarex = " + lic_ini_file_fendarex);
                if (!File.Exists(lic_ini_file_fendarex))
                {
                    MessageBox.Show(GlobalVar.language_lic_gen_ini_not_exist);
                    Close();
                    return;
                }

                INIHelper lic_ini_fendarex = new INIHelper(lic_ini_file_fendarex);
                string lic_path_str_fendarex = lic_ini_fendarex.Read("LICENSE", "LIC_RECORD_PATH_FENDAREX");
                string lic_filename_str_fendarex = lic_ini_fendarex.Read("LICENSE", "LIC_RECORD_FILENAME_FENDAREX");
                // Example: path "F" and name "log" give "F\log.xlsx", and the Replace below gives
                // "F\log.csv".
                license_records_file_name_xls_fendarex = lic_path_str_fendarex + "\\" + lic_filename_str_fendarex + ".xlsx";
                Debug.WriteLine("### License Gen ### license_records_file_name_xls_fendarex = " + license_records_file_name_xls_fendarex);
                license_records_file_name_csv_fendarex = license_records_file_name_xls_fendarex.Replace(".xlsx", ".csv");
                if (File.Exists(license_records_file_name_csv_fendarex))
                {
                    label_lic_record_path_fendarex.Text = license_records_file_name_csv_fendarex;
                }
                else
                {
                    Debug.WriteLine("### License Gen ### FENDAREX license records file does not exist: " + license_records_file_name_csv_fendarex);
                    MessageBox.Show(GlobalVar.language_lic_gen_record_not_exist);
                    Close();
                    return;
                }
            }
            catch
            {
                // Any exception while reading the inis (for example an unreachable drive) closes
                // the form without a message.
                Debug.WriteLine("### License Gen ### License file path exception!");
                Close();
                return;
            }

            // Preselects the first company, which is enOEM ordinal 0, for file names and the PDF
            // logo.
            comboBox_company.SelectedIndex = 0;
            // Puts the caret in the company box, the first customer field.
            this.ActiveControl = textBox_customer_company as Control;

            // Registers the SDK key with the licensing library. This line is only reached when
            // every path check above succeeded.
            SDKRegistration.SetLicenseKey("YOUR-SDK-LICENSE-KEY");
        }

        /// <summary>
        /// Parses a record CSV into a DataTable with a running ID. It returns null if the file
        /// cannot be read or if any line has fewer than nine fields.
        /// </summary>
        private DataTable make_datatable_for_excel(string csv_file)
        {
            try
            {
                // The reader is closed only on the success path. On an exception it is left to the
                // garbage collector.
                StreamReader sr_lic_rec = new StreamReader(File.OpenRead(csv_file));

                DataTable dt_lic_rec = new DataTable();
                // Twelve columns: a running ID followed by the eleven fields written by
                // generate_license_records_excel, in the same order.
                dt_lic_rec.Columns.Add("ID", typeof(int));
                dt_lic_rec.Columns.Add("Date Time", typeof(string));
                dt_lic_rec.Columns.Add("Company", typeof(string));
                dt_lic_rec.Columns.Add("Name", typeof(string));
                dt_lic_rec.Columns.Add("Email", typeof(string));
                dt_lic_rec.Columns.Add("Country", typeof(string));
                dt_lic_rec.Columns.Add("Sold By", typeof(string));
                dt_lic_rec.Columns.Add("Note", typeof(string));
                dt_lic_rec.Columns.Add("Computer ID", typeof(string));
                dt_lic_rec.Columns.Add("License ID Code", typeof(string) );
                dt_lic_rec.Columns.Add("New Feature", typeof(string));
                dt_lic_rec.Columns.Add("Status of Entry (Valid/Void)", typeof(string));

                // IDs count every line, including a header line if the file has one. So the first
                // data row of a file made by button_new_Click gets ID 2.
                int id = 1;
                while (!sr_lic_rec.EndOfStream)
                {
                    var line = sr_lic_rec.ReadLine();
                    // Rows written by generate_license_records_excel end with ';', so Split
                    // returns 12 parts, with an empty last part. Indices 0 to 10 are used.
                    var values = line.Split(';');
                    string date_str = values[0];
                    string company = values[1];
                    string name = values[2];
                    string email = values[3];
                    string country = values[4];
                    string sold_by_str = values[5];
                    string note_str = values[6];
                    string cid_str = values[7];
                    string lic_str = values[8];
                    string feature_str = "";
                    string status_str = "";
                    try
                    {
                        // A line with exactly 10 parts (such as the header from button_new_Click)
                        // fills feature_str. Reading values[10] then throws, the inner catch keeps
                        // status_str empty, and the row is still added.
                        if (values.Length > 9)
                        {
                            feature_str = values[9];
                            status_str = values[10];
                        }
                    }
                    catch
                    {
                        Debug.WriteLine("### License Gen ### Parsing exception!");
                    }
                    // The arguments follow the column order declared above. The first one fills
                    // the int ID column.
                    dt_lic_rec.Rows.Add(id, date_str, company, name, email, country, sold_by_str, note_str, cid_str, lic_str, feature_str, status_str);
                    id++;
                }
                // Because of the outer catch, a short line anywhere in the file loses the whole
                // table, not just that row.
                sr_lic_rec.Close();

                return dt_lic_rec;
            }
            catch
            {
                Debug.WriteLine("### License Gen ### make_datatable_for_excel() exception!");
                return null;
            }
        }

        /// <summary>
        /// Builds the EnabledFeatures bit mask stored in the key: multi=1, fg=2, graph=4,
        /// pi_config=8, calibration=16. Example: multi, fg, graph and calibration give 1|2|4|16 =
        /// 23 (0x17).
        /// </summary>
        private int get_enabled_feature_data()
        {
            int enabled_data = 0;
            try
            {
                if (checkBox_multi.Checked) enabled_data |= 1;
                if (checkBox_fg.Checked)    enabled_data |= 2;
                if (checkBox_graph.Checked) enabled_data |= 4;
                if (checkBox_pi_config.Checked) enabled_data |= 8;
                if (checkBox_calibration.Checked) enabled_data |= 16;
                // Trial replaces the whole mask with 0xFF (255) instead of adding a bit.
                // btn_lic_validate_Click relies on exactly 255 to recognize a trial key.
                if (checkBox_trial.Checked) enabled_data = 0xFF;
                Debug.WriteLine("### enabled_data =  {0:X}", enabled_data);
                return enabled_data;
            }
            catch
            {
                Debug.WriteLine("### License Gen ### get_enabled_feature_data() exception!");
                return enabled_data;
            }
        }

        /// <summary>
        /// True when any of the six feature boxes is checked. Both the generate click and the
        /// button-enable logic gate on this.
        /// </summary>
        private bool check_one_feature_at_least()
        {
            bool selected = false;
            try
            {
                if (checkBox_multi.Checked) selected = true;
                if (checkBox_fg.Checked)    selected = true;
                if (checkBox_graph.Checked) selected = true;
                if (checkBox_trial.Checked) selected = true;
                if (checkBox_pi_config.Checked) selected = true;
                if (checkBox_calibration.Checked) selected = true;
                return selected;
            }
            catch
            {
                Debug.WriteLine("### License Gen ### check_one_feature_at_least() exception!");
                return selected;
            }
        }

        /// <summary>
        /// Generates the key pair. The order is: validate the inputs, build the template, sign the
        /// product key, self-check it, get the activation key from the server, display it, record
        /// it, and optionally write the PDF. Every failure returns early and leaves the previous
        /// output text or an error text.
        /// </summary>
        private void btn_gen_activation_Click(object sender, EventArgs e)
        {
            try
            {
                // 檢查是否至少選擇了一個功能
                bool is_feature_one_at_least_checked = check_one_feature_at_least();
                // Checked first, so an empty feature selection is reported even when the other
                // fields are also empty.
                if (!is_feature_one_at_least_checked)
                {
                    MessageBox.Show(GlobalVar.language_lic_gen_select_feature);
                    return;
                }

                // 檢查是否輸入合法的 Hardware info
                if (	("" == textBox_input_hw_info.Text)
                    ||	(29 != textBox_input_hw_info.Text.Length)
                    )
                {
                    // The computer ID must be exactly 29 characters long. Any other length,
                    // including empty, stops here before any key work.
                    MessageBox.Show(GlobalVar.language_lic_gen_enter_ok_hw_id);
                    return;
                }

                // 檢查 customer 的資訊是否有輸入
                string customer_name_str = textBox_customer_name.Text;
                string customer_email_str = textBox_customer_email.Text;
                string customer_company_str = textBox_customer_company.Text;
                string customer_note_str = textBox_customer_note.Text;
                // Internal licenses skip both the customer-field check and the record-file checks,
                // because they never write a CSV row.
                if (!internal_license)
                {
                    // Country, note and sold-by stay optional. Only name, email and company are
                    // required.
                    if ( ("" == customer_name_str) || ("" == customer_email_str) || ("" == customer_company_str) )
                    {
                        MessageBox.Show(GlobalVar.language_lic_gen_enter_customer_info);
                        return;
                    }

                    // 執行檔名是否已經被開啟
                    if (File.Exists(license_records_file_name_csv))
                    {
                        // Refuses to continue while another program holds the record CSV open.
                        // Otherwise the append after generation would fail and only write a debug
                        // line.
                        System.IO.FileInfo fi = new System.IO.FileInfo(license_records_file_name_csv);
                        // The record file must already exist here. generate_license_records_excel
                        // can create a missing file, but this check stops the flow before that
                        // point.
                        if (GlobalVar.IsFileLocked(fi))
                        {
                            MessageBox.Show(GlobalVar.language_lic_gen_close_lic_record);
                            return;
                        }
                    }
                    else
                    {
                        Debug.WriteLine("### License Gen ### record file does not exist!");
                        MessageBox.Show(GlobalVar.language_lic_gen_select_lic_record);
                        return;
                    }

                }

                // DoEvents lets the form repaint this text before the blocking key generation and
                // server call below.
                textBox_key_output.Text = "Generating LIC, please standby.";
                Application.DoEvents();

            }
            catch
            {
                // Any exception during validation aborts the whole click. No key is generated.
                Debug.WriteLine("### License Gen ### License record file causes exception!");
                return;
            }

            // The template settings below must match btn_lic_validate_Click and the client that
            // checks these keys. A change to any size, encoding, field layout or key on one side
            // makes keys from the other side invalid.
            try {
                // https://softactivate.com/licensing/tutorial-intermediate-setup-adjust-key-size-and-add-your-custom-data-fields-613.html
                LicenseTemplate LT = new LicenseTemplate();
                // 7 groups of 5 Base32X characters with "-" between them make a 35 + 6 =
                // 41-character product key. The validation handler hard-codes this 41.
                LT.NumberOfGroups = 7;
                LT.CharactersPerGroup = 5;
                LT.Encoding = LicenseKeyEncoding.Base32X;
                LT.GroupSeparator = "-";
                // 46 data bits hold the two data fields below: 32 bits of features at offset 0
                // plus 14 bits of date at offset 32.
                LT.DataSize = 46;
                LT.SignatureSize = 129;
                // 800 bits of validation data. They are not stored in the key but mixed into its
                // signature, so generator and validator must be given the same CustomerName value.
                LT.ValidationDataSize = 800;

                // The private key is needed only to sign new keys. The validation handler sets
                // just the public certificate.
                LT.SetPrivateKey("YOUR_PRIVATE_KEY");
                // Public certificate used by the KeyValidator below to verify the freshly
                // generated key.
                LT.SetPublicKeyCertificate("AEMPDQELSCD6QCbWH8Iwsh+SAHWMIsqov20TPBq2xtQCX8o18AE=");

                // Bits 0 to 31 carry the feature mask from get_enabled_feature_data.
                LT.AddDataField("EnabledFeatures", LicenseKeyFieldType.Integer, 32, 0);
                // Bits 32 to 45 carry the expiry in the library's Date14 format. 32 + 14 = 46
                // fills DataSize exactly.
                LT.AddDataField("ExpiredDate", LicenseKeyFieldType.Date14, 14, 32);
                // CustomerName spans all 800 validation bits. Its value must be identical wherever
                // this key is generated or validated.
                LT.AddValidationField("CustomerName", LicenseKeyFieldType.String, 800, 0);

                // The generator takes its layout and signing key from the template, so every
                // template setting must be made before this line.
                KeyGenerator KG = new KeyGenerator(LT);
                // The mask is read from the check boxes at click time. Changing a box after
                // generation does not alter the key already shown.
                int enabled_feature_data = get_enabled_feature_data();
                KG.SetKeyData("EnabledFeatures", enabled_feature_data);
                Debug.WriteLine("### License Gen ### enabled_feature_data = {0}", enabled_feature_data);

                // Non-trial keys get a fixed far-future expiry, so full licenses do not lapse in
                // practice.
                if (!checkBox_trial.Checked)    // 一般授權不需要設定授權有效期間，則將有效日期設定到 2041/12/31
                {
                    // The Date14 field has limited range, so a different fixed date must still fit
                    // into 14 bits.
                    DateTime license_expired_date = new DateTime(2041, 12, 31);
                    Debug.WriteLine("### License Gen ### Set expired_date to " + license_expired_date.ToString());
                    KG.SetKeyData("ExpiredDate", license_expired_date);
                }
                else
                {
                    Debug.WriteLine("### License Gen ### Set EXPIRED_DAYS = {0}", 14);
                    // Trial keys expire 14 days after today's local date.
                    KG.SetKeyData("ExpiredDate", DateTime.Today.AddDays(14));
                }
                // Fixed validation value shared by all keys. The identical string is set on the
                // validators below and in btn_lic_validate_Click.
                KG.SetValidationData("CustomerName", "Example Labs;Max Sample;licensing@vendor.example");


                // 使用 KeyGenerator 產生 license key
                current_productKey = KG.GenerateKey();

                // 檢查 license key 使否正確
                KeyValidator Kvalid = new KeyValidator(LT);
                // Self-check: the new key is read back through a validator built from the same
                // template before anyone receives it.
                Kvalid.SetKey(current_productKey);
                // Without this call the signature check would not include the validation data and
                // would fail.
                Kvalid.SetValidationData("CustomerName", "Example Labs;Max Sample;licensing@vendor.example");

                int EnabledFeatures_data = 0;
                // On success, the expiry and mask are read back from the key itself, not from the
                // UI, so the activation request uses exactly what was encoded.
                if (true == Kvalid.IsKeyValid())
                {
                    Debug.WriteLine("### License Gen ### The generated license key is: " + current_productKey);
                    // The expiry is stored globally as MM/dd/yyyy. The trial note in the record
                    // CSV then reads it back.
                    DateTime dx = Kvalid.QueryDateKeyData("ExpiredDate");
                    Debug.WriteLine("### License Gen ### The expiration date is: " + dx.ToString("MM/dd/yyyy"));
                    EnabledFeatures_data = Kvalid.QueryIntKeyData("EnabledFeatures");
                    // For full licenses this holds the fixed far-future date. The record line only
                    // uses it for trials.
                    GlobalVar.licenseExpirationDate = dx.ToString("MM/dd/yyyy");
                }
                else
                {
                    Debug.WriteLine("### License Gen ### Error creating/validating license key !\n");
                    textBox_key_output.Text = "Generating license key error!";
                    return;
                }

                // The validation data is queried back in the form the LicensingClient needs,
                // instead of being rebuilt by hand.
                licenseKeyValidationData = Kvalid.QueryValidationData(null);

                // 使用 LicensingClient 產生 activation key
                int enabled_features_data = EnabledFeatures_data;
                // Online activation: the client is built with the server address, the template,
                // the product key, the validation data, the typed computer ID and the feature mask
                // decoded from the key.
                LicensingClient Lclient = new LicensingClient("http://license-server.example/LicenseServer/", LT, current_productKey, licenseKeyValidationData, textBox_input_hw_info.Text, enabled_features_data);
                // Time checks use the local clock rather than a network time source.
                Lclient.TimeValidationMethod = TIME_VALIDATION_METHOD.USE_LOCAL_TIME;
                try
                {
                    // AcquireLicense contacts the server. Network or server errors land in the
                    // catch, which leaves an error text and writes no record.
                    Lclient.AcquireLicense();
                }
                catch (Exception ex)
                {
                    Debug.Write("### License Gen ### AcquireLicense() Exception!" + ex.Message);
                    textBox_key_output.Text = "Generating activation key error!";
                    return;
                }

                Debug.WriteLine("### License Gen ### Get Activation Key = " + Lclient.ActivationKey);
                // Stored for vCreatePDF, which joins it with current_productKey.
                current_activationKey = Lclient.ActivationKey;
                Debug.WriteLine("### License Gen ### Get Hardware Id = " + Lclient.HardwareId);
                // The displayed code is product key + "-" + activation key. With 41 characters
                // each this gives the 83 characters that btn_lic_validate_Click expects.
                textBox_key_output.Text = current_productKey + "-" + Lclient.ActivationKey;
                Debug.WriteLine("### License Gen ### Key output :" + current_productKey + "-" + Lclient.ActivationKey);

                // Internal licenses are shown but not logged. For customers, the returned
                // HardwareId and activation key go into the CSV row.
                if (!internal_license)
                    generate_license_records_excel(current_productKey, Lclient.HardwareId, Lclient.ActivationKey);

                // 產生授權碼後可以產生 pdf 檔
                button_create_pdf.Enabled = true;
                // 如果有勾選自動產生 pdf 的選項
                if (checkBox_auto_gen.Checked)
                {
                    // The file name is the company label + "_Power_Control_" + the typed computer
                    // ID + ".pdf". Example: label "A" and ID "X" give "A_Power_Control_X.pdf".
                    string pdf_file_name = comboBox_company.Text + "_Power_Control_" + textBox_input_hw_info.Text + ".pdf";
                    string license_csv_path = Path.GetDirectoryName(license_records_file_name_csv);
                    String destination_path = license_csv_path + "\\" + pdf_file_name;
                    vCreatePDF(destination_path);

                }

            }
            catch
            {
                Debug.Write("### License Gen ### btn_gen_acti_key_Click() Exception!");
                textBox_key_output.Text = "Generating license error!";
            } 

            return;
        }

        /// <summary>
        /// Appends one semicolon-separated row for the first tab. The license_key and
        /// activation_key arguments are only checked for null; the key column is taken from
        /// textBox_key_output instead.
        /// </summary>
        private void generate_license_records_excel(string license_key, string computer_id, string activation_key)
        {
            // A null argument silently writes nothing. Callers get no signal.
            if ((null == license_key) || (null == computer_id) || (null == activation_key))
                return;
            string date_time = GlobalVar.get_date_time();
            string customer_name_str = textBox_customer_name.Text;
            string customer_email_str = textBox_customer_email.Text;
            string customer_company_str = textBox_customer_company.Text;
            string customer_country_str = textBox_customer_country.Text;
            string sold_by_str = textBox_saled_by.Text;
            string customer_note_str = textBox_customer_note.Text;
            string feature_note_str = "";
            // The status defaults to "Full". It is replaced for PID config or trial, and ",
            // Calibration" may be appended below.
            string status_str = "Full";
            // PID config is tested first. The check-box handlers keep it exclusive of trial, so at
            // most one of these two branches applies.
            if (checkBox_pi_config.Checked)
            {
                feature_note_str = "PID Config";
                status_str = "PID Config";
            }
            else if (checkBox_trial.Checked)
            {
                feature_note_str = "Trial version! Expiration date is: " + GlobalVar.licenseExpirationDate;
                status_str = "Trial";
            }
            else if (checkBox_multi.Checked)
                feature_note_str = checkBox_multi.Text + ", " + checkBox_fg.Text + ", " + checkBox_graph.Text;
            else
            {
                // Only reached when multi is unchecked. Since the multi/fg/graph boxes toggle
                // together, this usually leaves the note empty.
                if (checkBox_fg.Checked) feature_note_str = checkBox_fg.Text;
                if (checkBox_graph.Checked) feature_note_str = feature_note_str + ", " + checkBox_graph.Text;
            }

            // Example: a full license with calibration gives the status "Full, Calibration".
            if (checkBox_calibration.Checked) status_str += ", Calibration";

            // Field order: date, company, name, email, country, sold by, note, computer ID,
            // combined key, feature note, status. make_datatable_for_excel reads them back by
            // these positions.
            string record_data_str = "";
            record_data_str = record_data_str + date_time + ";";
            record_data_str = record_data_str + customer_company_str + ";";
            record_data_str = record_data_str + customer_name_str + ";";
            record_data_str = record_data_str + customer_email_str + ";";
            record_data_str = record_data_str + customer_country_str + ";";
            record_data_str = record_data_str + sold_by_str + ";";
            record_data_str = record_data_str + customer_note_str + ";";
            record_data_str = record_data_str + computer_id + ";";
            // The combined product-activation text is logged, so a row holds the full code exactly
            // as given to the customer.
            record_data_str = record_data_str + textBox_key_output.Text + ";";
            record_data_str = record_data_str + feature_note_str + ";";
            // Every field, including the last, is followed by ';'. A row therefore splits into 12
            // parts.
            record_data_str = record_data_str + status_str + ";";

            try
            {
                // If the file is missing, it is created and the row becomes its first line, with
                // no header. Otherwise the row is appended.
                if (!File.Exists(license_records_file_name_csv))
                {
                    // Create returns an open stream. It is disposed at once so the StreamWriter on
                    // the next line can open the same path.
                    File.Create(license_records_file_name_csv).Dispose();
                    using (TextWriter tw = new StreamWriter(license_records_file_name_csv))
                    {
                        tw.WriteLine(record_data_str);
                        tw.Close();
                    }
                }
                else
                {
                    // AppendText keeps the existing rows and adds this one at the end.
                    using (StreamWriter sw = File.AppendText(license_records_file_name_csv))
                    {
                        sw.WriteLine(record_data_str);
                        sw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### License Gen ### Write license csv records exception!");
            }
            return;
        }

        /// <summary>
        /// Opens the record CSV with the program associated with .csv files.
        /// </summary>
        private void button_view_Click(object sender, EventArgs e)
        {
            if (File.Exists(license_records_file_name_csv))
                System.Diagnostics.Process.Start(license_records_file_name_csv);
            else
                MessageBox.Show(GlobalVar.language_lic_gen_record_not_exist);
        }

        /// <summary>
        /// Lets the user pick a different existing record file for the first tab.
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            try
            {
                // The three branches only choose the dialog's starting folder: the public
                // documents folder for an empty path, otherwise the current file's directory.
                if ("" == license_records_file_name_csv)
                {
                    openFileDialog_lic_rec.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_lic_rec.FileName = "";
                }
                else if (File.Exists(license_records_file_name_csv))
                {
                    openFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv);
                    openFileDialog_lic_rec.FileName = Path.GetFileName(license_records_file_name_csv);
                }
                else
                {
                    openFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv);
                    openFileDialog_lic_rec.FileName = "";
                }
                // The file name is cleared after the branches, so the dialog always opens with an
                // empty name field. Only InitialDirectory carries over from above.
                openFileDialog_lic_rec.FileName = "";
                if (openFileDialog_lic_rec.ShowDialog() == DialogResult.OK)
                {
                    // The selection takes effect immediately for later generations in this
                    // session.
                    set_new_record_file_name(openFileDialog_lic_rec.FileName);
                    return;
                }

            }
            catch
            {
                Debug.WriteLine("### License Gen ### button_open_Click() exception!");
            }
            return;
        }

        /// <summary>
        /// Switches the active record file of the first tab and stores the choice in cmd.ini under
        /// the public documents folder.
        /// </summary>
        private void set_new_record_file_name(string file_name)
        {
            label_lic_record_path.Text = file_name;
            // If the chosen file already ends in .csv, the Replace leaves it unchanged, and the
            // xls and csv fields then hold the same path.
            license_records_file_name_xls = file_name;
            // Example: "R\rec.xlsx" becomes "R\rec.csv". A path with no ".xlsx" is used as given.
            license_records_file_name_csv = license_records_file_name_xls.Replace(".xlsx", ".csv");
            try
            {
                // Load reads its paths from the fixed ini, not from this cmd.ini, so this entry
                // does not change where Load looks next time.
                INIHelper ini_command = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                ini_command.Write("LICENSE", "LIC_RECORD_PATH", file_name);
            }
            catch
            {
                Debug.WriteLine("### License Gen ### set_new_record_file_name() exception!");
            }
        }

        /// <summary>
        /// Creates a new record file and makes it the active one. An existing file chosen in the
        /// dialog is overwritten with just a header line.
        /// </summary>
        private void button_new_Click(object sender, EventArgs e)
        {

            try
            {
                if ("" == license_records_file_name_csv)
                {
                    saveFileDialog_lic_rec.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_lic_rec.FileName = "";
                }
                else if (File.Exists(license_records_file_name_csv))
                {
                    saveFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv);
                    saveFileDialog_lic_rec.FileName = Path.GetFileName(license_records_file_name_csv);
                }
                else
                {
                    saveFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv);
                    saveFileDialog_lic_rec.FileName = "";
                }

                // On cancel nothing changes and the current record file stays active.
                if (saveFileDialog_lic_rec.ShowDialog() == DialogResult.OK)
                {
                    Stream fileStream;
                    // OpenFile creates or truncates the chosen file. It is closed straight away
                    // because only its creation is needed.
                    if ((fileStream = saveFileDialog_lic_rec.OpenFile()) != null)
                    {
                        fileStream.Close();
                    }
                    else Debug.WriteLine("### License Gen ### Creaet record file error!");
                    // The file name is taken after the dialog closes and becomes the active path
                    // before the header is written.
                    string filename = saveFileDialog_lic_rec.FileName;
                    // 將檔名存到 user 資料夾中的 cmd.ini
                    set_new_record_file_name(filename);

                    // Truncates the file again and releases the handle, then writes the header as
                    // its only line.
                    File.Create(filename).Dispose();
                    using (TextWriter tw = new StreamWriter(filename))
                    {
                        // Header of 10 semicolon-separated names with no trailing ';'. When parsed
                        // by make_datatable_for_excel it fills the feature column and leaves the
                        // status empty.
                        tw.WriteLine("Date/Time;Customer name;Customer email;Customer company;Customer country;Customer note;Computer ID;Output License ID Code;New Feature;Status of Entry (valid/void)");
                        tw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### License Gen ### button_new_Click() exception!");
            }
        }

        /// <summary>
        /// Decides whether the generate button is enabled. The click handler repeats these checks
        /// and also the 29-character ID length.
        /// </summary>
        private bool check_all_necessary_input()
        {
            bool fg = check_one_feature_at_least();
            if (fg == false) return false;

            if (!internal_license)
            {
                if ("" == textBox_customer_company.Text) return false;
                if ("" == textBox_customer_name.Text) return false;
                if ("" == textBox_customer_email.Text) return false;
            }
            // Only emptiness is checked here. An ID of the wrong length still enables the button
            // and is rejected on click.
            if ("" == textBox_input_hw_info.Text) return false;

            return true;
        }

        /// <summary>
        /// Each required customer field re-evaluates the button on every keystroke.
        /// </summary>
        private void textBox_customer_company_TextChanged(object sender, EventArgs e)
        {
            btn_gen_activation.Enabled = check_all_necessary_input();
        }
        private void textBox_customer_name_TextChanged(object sender, EventArgs e)
        {
            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        private void textBox_customer_email_TextChanged(object sender, EventArgs e)
        {
            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        /// <summary>
        /// Country is optional, so its change event does not affect the button.
        /// </summary>
        private void textBox_customer_country_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBox_input_hw_info_TextChanged(object sender, EventArgs e)
        {
            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        /// <summary>
        /// Manual PDF export. The user picks the location, and the dialog suggests the standard
        /// certificate file name.
        /// </summary>
        private void button_create_pdf_Click(object sender, EventArgs e)
        {
            try
            {
                string pdf_file_name = comboBox_company.Text + "_Power_Control_" + textBox_input_hw_info.Text + ".pdf";
                string destination_path = "";
                if ("" == license_records_file_name_csv)
                {
                    saveFileDialog_create.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_create.FileName = "";
                }
                else if (File.Exists(license_records_file_name_csv))
                {
                    saveFileDialog_create.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv);
                    saveFileDialog_create.FileName = Path.GetFileName(license_records_file_name_csv);
                }
                else
                {
                    saveFileDialog_create.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv);
                    saveFileDialog_create.FileName = "";
                }
                // Overrides the name set in the branches above. Only the starting folder from them
                // is kept.
                saveFileDialog_create.FileName = pdf_file_name;

                if (saveFileDialog_create.ShowDialog() == DialogResult.OK)
                {
                    destination_path = saveFileDialog_create.FileName;
                    vCreatePDF(destination_path);
                }
            }
            catch
            {
                Debug.WriteLine("### License Gen ### button_create_pdf_Click() exception!");
            }
        }

        /// <summary>
        /// Renders a one-page certificate from the current keys, the typed computer ID, today's
        /// date and the chosen company. It saves the page to the given path and opens it with the
        /// default PDF viewer. Errors are only written to debug output.
        /// </summary>
        private void vCreatePDF(string Filename_Text)
        {
            try
            {
                // Day-month-year date printed in the bottom area of the certificate.
                string date_str = DateTime.Today.ToString("dd-MM-yyyy");
                string hardware_id = textBox_input_hw_info.Text;
                // The PDF joins the keys with "- " (with a space). This gives XTextFormatter a
                // break point, so the code can wrap inside the narrow box drawn further below.
                string LIC_str = current_productKey + "- " + current_activationKey;

                // Create a new PDF document
                PdfDocument document = new PdfDocument();
                // The font options are created but not passed to any XFont below.
                XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Default);

                // Set the document title (which will be visible in the window title)
                document.Info.Title = "Power Control license certificate";

                // Create an empty page
                PdfPage page = document.AddPage();

                // Create a XGraphics object for drawing on this page
                XGraphics gfx = XGraphics.FromPdfPage(page);

                // Set up two fonts for different text elements
                XFont font = new XFont("Times New Roman", 16, XFontStyleEx.Regular);
                // The bold font is used for the feature titles, the key block and the computer ID.
                XFont fontT = new XFont("Arial", 18, XFontStyleEx.Bold);

                // Write the text
                gfx.DrawString("Für die von Ihnen erstandenen erweiterten Funktionen", font, XBrushes.Black,
                    new XRect(0, 210, page.Width, page.Height),
                    XStringFormats.TopCenter);

                // Write the text in English as well
                gfx.DrawString("For your purchased advanced functions", font, XBrushes.Black,
                    new XRect(0, 230, page.Width, page.Height),
                    XStringFormats.TopCenter);

                // The visible combo text is inserted into the sentences, while the logo below is
                // chosen by index. Both come from the same selection.
                string oem_name = comboBox_company.Text;
                gfx.DrawString("lautet der Lizenzcode (LIC) zur Nutzung in der Software " + oem_name + " Power Control:", font, XBrushes.Black,
                    new XRect(0, 370, page.Width, page.Height),
                    XStringFormats.TopCenter);
                gfx.DrawString("the licence code (LIC) for the software " + oem_name + " Power Control is:", font, XBrushes.Black,
                    new XRect(0, 390, page.Width, page.Height),
                    XStringFormats.TopCenter);

                gfx.DrawString("Kopieren Sie den Lizenzcode aus der PDF und fügen Sie ihn im Lizenzmanager ein.", font, XBrushes.Black,
                    new XRect(0, 510, page.Width, page.Height),
                    XStringFormats.TopCenter);
                gfx.DrawString("Copy and paste the license code from the PDF into the license manager.", font, XBrushes.Black,
                    new XRect(0, 530, page.Width, page.Height),
                    XStringFormats.TopCenter);

                gfx.DrawString("Der Lizenzcode ist nur gültig für die Nutzung an dem Computer", font, XBrushes.Black,
                    new XRect(0, 570, page.Width, page.Height),
                    XStringFormats.TopCenter);
                gfx.DrawString("mit der Computer-ID (CID):", font, XBrushes.Black,
                    new XRect(0, 590, page.Width, page.Height),
                    XStringFormats.TopCenter);
                gfx.DrawString("The license code is valid for the computer with the computer ID number (CID):", font, XBrushes.Black,
                    new XRect(0, 610, page.Width, page.Height),
                    XStringFormats.TopCenter);
                // A negative rectangle origin with BottomCenter alignment places text 60 points up
                // from the page bottom. The -38 here and the +38 for the date put the two strings
                // side by side.
                gfx.DrawString("Musterstadt, ", font, XBrushes.Black,
                    new XRect(-38, -60, page.Width, page.Height),
                    XStringFormats.BottomCenter);

                // Trial certificates show only the trial title. Otherwise, each checked feature
                // gets its own line at y 280, 300 and 320.
                if (checkBox_trial.Checked)
                {
                    gfx.DrawString("Trial version", fontT, XBrushes.Black,
                        new XRect(0, 280, page.Width, page.Height),
                        XStringFormats.TopCenter);
                }
                else
                {
                    // PID config and calibration have no title line on the certificate.
                    if (checkBox_multi.Checked) gfx.DrawString("Multi Control", fontT, XBrushes.Black,
                        new XRect(0, 280, page.Width, page.Height),
                        XStringFormats.TopCenter);
                    if (checkBox_fg.Checked)
                    {
                        gfx.DrawString("Function Generator", fontT, XBrushes.Black,
                        new XRect(0, 300, page.Width, page.Height),
                        XStringFormats.TopCenter);
                    }
                    if (checkBox_graph.Checked)
                    {
                        gfx.DrawString("Graph", fontT, XBrushes.Black,
                        new XRect(0, 320, page.Width, page.Height),
                        XStringFormats.TopCenter);
                    }

                }
                
                // XTextFormatter wraps text within a rectangle, which the plain DrawString calls
                // do not.
                var layoutA = new XTextFormatter(gfx);
                // A 250 by 232 point box starting at x 65, y 440. The 83-character code wraps
                // inside it.
                var rectA = new XRect(65, 440, Convert.ToDouble(250), Convert.ToDouble(232));
                layoutA.Alignment = XParagraphAlignment.Center;
                layoutA.DrawString(LIC_str, fontT, XBrushes.Black, rectA, XStringFormats.TopLeft);
                
                // The computer ID is printed under the sentence that binds the license to that
                // computer.
                gfx.DrawString(hardware_id, fontT, XBrushes.Black,
                new XRect(0, 660, page.Width, page.Height),
                XStringFormats.TopCenter);
                // The date sits 38 points right of center, mirroring the text at -38.
                gfx.DrawString(date_str, font, XBrushes.Black,
                new XRect(38, -60, page.Width, page.Height),
                XStringFormats.BottomCenter);

                // Add the logo image
                XImage image = XImage.FromFile("EA_PIC.jpg");
                // Centers a 250-point-wide logo. For example, on a 595-point-wide page x_pos is
                // 297.5 - 125 = 172.5.
                double x_pos = (page.Width / 2) - 125;
                // The logo files are loaded by relative name, so they must be present in the
                // process's current directory. The first one is loaded before the switch even when
                // a later case replaces it.
                switch (comboBox_company.SelectedIndex)
                {
                    // Any index outside 0 to 4 falls through to the first logo's layout.
                    default:
                    case (int)enOEM.EA:
                        gfx.DrawImage(image, x_pos, 50, 250, 140);
                        break;
                    case (int)enOEM.EPS:
                        image = XImage.FromFile("EPS_PIC.png");
                        gfx.DrawImage(image, x_pos, 50, 250, 130);
                        break;
                    case (int)enOEM.RALNERIO:
                        image = XImage.FromFile("RALNERIO_PIC.jpg");
                        gfx.DrawImage(image, x_pos, 100, 250, 40);
                        break;
                    case (int)enOEM.SELLERO:
                        image = XImage.FromFile("SELLERO_PIC.png");
                        gfx.DrawImage(image, x_pos, 70, 250, 80);
                        break;
                    case (int)enOEM.APS:
                        image = XImage.FromFile("APS_PIC.png");
                        gfx.DrawImage(image, x_pos, 50, 250, 130);
                        break;
                }

                // Save overwrites an existing file at this path. The viewer opens afterwards and
                // is not waited for.
                document.Save(Filename_Text);

                // Open the document using the default window associated with the .pdf extension
                System.Diagnostics.Process.Start(Filename_Text);
            }
            catch
            {
                Debug.WriteLine("### LIC Gen ### vCreatePDF() exception!");
            }
        }

        /// <summary>
        /// One-day and fourteen-day downloads share one routine, which is selected by the flag.
        /// </summary>
        private void button_download_1day_Click(object sender, EventArgs e)
        {
            license_download_trial(false);
        }

        private void button_download_14days_Click(object sender, EventArgs e)
        {
            license_download_trial(true);
        }

        /// <summary>
        /// Downloads a trial file from a WebDAV share to the current user's desktop. If the file is
        /// then present and the license is not internal, it logs a row to the second tab's CSV.
        /// </summary>
        private void license_download_trial(bool trial_14days)
        {
            try
            {
                string file_time_str = "";
                string desktopPath = "";
                // The prefix chooses the saved file's name. Both download addresses are set in
                // this method.
                string trial_file_prefix = "Trial_14days_";
                string download_link = "https://files.example/public.php/webdav";
                if (!trial_14days)
                {
                    trial_file_prefix = "Trial_1day_";
                    download_link = "https://files.example/public.php/webdav";
                }
                Debug.WriteLine("### LIC Gen ### URL = " + download_link);

                // WebClient is disposed when the block ends, before the file check below.
                using (WebClient client = new WebClient())
                {
                    // Sets the allowed TLS versions process-wide before the request is made. Other
                    // web requests in the same process are affected as well.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // Basic credentials for the share. The user name and password fields hold the
                    // share's token and password.
                    client.Credentials = new NetworkCredential("YOUR_SHARE_TOKEN", "YOUR_SHARE_PASSWORD");
                    DateTime now = DateTime.Now;
                    // The local date is formatted as four-digit year, underscore, then month and
                    // day digits, and inserted into the file name.
                    file_time_str = string.Format("{0:yyyy_MMdd}", now);
                    desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    // The final name is prefix + date + ".WibuCmRaU", placed on the desktop. A
                    // download on the same day overwrites the earlier file.
                    trial_file_prefix = trial_file_prefix + file_time_str + ".WibuCmRaU";
                    trial_file_prefix = desktopPath + "\\" + trial_file_prefix;
                    // DownloadFile blocks the UI thread until the transfer ends or throws. Errors
                    // go to the catch, which shows "Download error!".
                    client.DownloadFile(download_link, trial_file_prefix);
                }
                // The file's existence is used as the success signal. The record row is written
                // only after this check.
                if (File.Exists(trial_file_prefix))
                {
                    // As on the first tab, internal downloads are not logged.
                    if (!internal_license)
                        generate_license_records_excel_fendarex();
                    MessageBox.Show("Download OK: "+ trial_file_prefix);
                }
                else
                {
                    Debug.WriteLine("### LIC Gen ### Desktop file does not exist!");
                    MessageBox.Show("Download error!");
                }
            }
            catch
            {
                Debug.WriteLine("### LIC Gen ### license_download_trial() exception!");
                MessageBox.Show("Download error!");
            }
        }

        /// <summary>
        /// The three required fields of the second tab recompute both download buttons on each
        /// change.
        /// </summary>
        private void textBox_company_fendarex_TextChanged(object sender, EventArgs e)
        {
            check_input_and_enable_buttons_fendarex();
        }

        private void textBox_name_fendarex_TextChanged(object sender, EventArgs e)
        {
            check_input_and_enable_buttons_fendarex();
        }

        private void textBox_email_fendarex_TextChanged(object sender, EventArgs e)
        {
            check_input_and_enable_buttons_fendarex();
        }

        /// <summary>
        /// Both download buttons share one enable state.
        /// </summary>
        private void check_input_and_enable_buttons_fendarex()
        {
            bool fg = check_all_necessary_input_fendarex();
            button_download_1day.Enabled = fg;
            button_download_14days.Enabled = fg;
        }

        /// <summary>
        /// No feature or computer-ID input exists on this tab, so internal mode enables the buttons
        /// with all fields empty.
        /// </summary>
        private bool check_all_necessary_input_fendarex()
        {
            if (!internal_license)
            {
                if ("" == textBox_company_fendarex.Text) return false;
                if ("" == textBox_name_fendarex.Text) return false;
                if ("" == textBox_email_fendarex.Text) return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the second tab's record CSV with the associated program, or reports that it is
        /// missing.
        /// </summary>
        private void button_view_fendarex_Click(object sender, EventArgs e)
        {
            if (File.Exists(license_records_file_name_csv_fendarex))
                System.Diagnostics.Process.Start(license_records_file_name_csv_fendarex);
            else
                MessageBox.Show(GlobalVar.language_lic_gen_record_not_exist);
        }

        /// <summary>
        /// Same as button_new_Click, but for the second tab's record file and with its own header
        /// line. It reuses the first tab's save dialog.
        /// </summary>
        private void button_new_fendarex_Click(object sender, EventArgs e)
        {

            try
            {
                if ("" == license_records_file_name_csv_fendarex)
                {
                    saveFileDialog_lic_rec.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_lic_rec.FileName = "";
                }
                else if (File.Exists(license_records_file_name_csv_fendarex))
                {
                    saveFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv_fendarex);
                    saveFileDialog_lic_rec.FileName = Path.GetFileName(license_records_file_name_csv_fendarex);
                }
                else
                {
                    saveFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv_fendarex);
                    saveFileDialog_lic_rec.FileName = "";
                }

                if (saveFileDialog_lic_rec.ShowDialog() == DialogResult.OK)
                {
                    Stream fileStream;
                    if ((fileStream = saveFileDialog_lic_rec.OpenFile()) != null)
                    {
                        fileStream.Close();
                    }
                    else Debug.WriteLine("### License Gen ### Creaet FENDAREX record file error!");
                    string filename = saveFileDialog_lic_rec.FileName;
                    // 將檔名存到 user 資料夾中的 cmd.ini
                    set_new_record_file_name_fendarex(filename);

                    // Truncates the freshly chosen file before writing the header.
                    File.Create(filename).Dispose();
                    using (TextWriter tw = new StreamWriter(filename))
                    {
                        // The header begins with a tab marker so the two record files can be told
                        // apart.
                        tw.WriteLine("FENDAREX Date/Time;Customer name;Customer email;Customer company;Customer country;Customer note;Computer ID;Output License ID Code;New Feature;Status of Entry (valid/void)");
                        tw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### License Gen ### button_new_fendarex_Click() exception!");
            }
        }

        /// <summary>
        /// Second-tab counterpart of set_new_record_file_name. It stores the choice under its own
        /// ini key in the same cmd.ini.
        /// </summary>
        private void set_new_record_file_name_fendarex(string file_name)
        {
            label_lic_record_path_fendarex.Text = file_name;
            license_records_file_name_xls_fendarex = file_name;
            license_records_file_name_csv_fendarex = license_records_file_name_xls_fendarex.Replace(".xlsx", ".csv");
            try
            {
                INIHelper ini_command = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                // A separate key keeps the first tab's stored path untouched.
                ini_command.Write("LICENSE", "LIC_RECORD_PATH_FENDAREX", file_name);
            }
            catch
            {
                Debug.WriteLine("### License Gen ### set_new_record_file_name_fendarex() exception!");
            }
        }

        /// <summary>
        /// Second-tab counterpart of button_open_Click, sharing the same open dialog.
        /// </summary>
        private void button_open_fendarex_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" == license_records_file_name_csv_fendarex)
                {
                    openFileDialog_lic_rec.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_lic_rec.FileName = "";
                }
                else if (File.Exists(license_records_file_name_csv_fendarex))
                {
                    openFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv_fendarex);
                    openFileDialog_lic_rec.FileName = Path.GetFileName(license_records_file_name_csv_fendarex);
                }
                else
                {
                    openFileDialog_lic_rec.InitialDirectory = Path.GetDirectoryName(license_records_file_name_csv_fendarex);
                    openFileDialog_lic_rec.FileName = "";
                }
                // As on the first tab, the name is cleared, so only the starting folder survives
                // from the branches above.
                openFileDialog_lic_rec.FileName = "";
                if (openFileDialog_lic_rec.ShowDialog() == DialogResult.OK)
                {
                    set_new_record_file_name_fendarex(openFileDialog_lic_rec.FileName);
                    return;
                }

            }
            catch
            {
                Debug.WriteLine("### License Gen ### button_open_Click() exception!");
            }
            return;
        }

        /// <summary>
        /// Writes one row for a trial download in the same 11-field order as the first tab.
        /// </summary>
        private void generate_license_records_excel_fendarex()
        {
            string date_time = GlobalVar.get_date_time();
            string customer_name_str = textBox_name_fendarex.Text;
            string customer_email_str = textBox_email_fendarex.Text;
            string customer_company_str = textBox_company_fendarex.Text;
            string customer_country_str = textBox_country_fendarex.Text;
            string sold_by_str = textBox_sold_by_fendarex.Text;
            string customer_note_str = textBox_note_fendarex.Text;
            string feature_note_str = "";
            // Feature and status stay empty, since a trial download has no feature selection.
            string status_str = "";


            string record_data_str = "";
            record_data_str = record_data_str + date_time + ";";
            record_data_str = record_data_str + customer_company_str + ";";
            record_data_str = record_data_str + customer_name_str + ";";
            record_data_str = record_data_str + customer_email_str + ";";
            record_data_str = record_data_str + customer_country_str + ";";
            record_data_str = record_data_str + sold_by_str + ";";
            record_data_str = record_data_str + customer_note_str + ";";
            // The computer-ID and key columns are written together as one extra ';'. Along with
            // the empty feature and status, the row still has 11 fields and 12 split parts.
            record_data_str = record_data_str + ";";
            record_data_str = record_data_str + feature_note_str + ";";
            record_data_str = record_data_str + status_str + ";";

            try
            {
                // Same create-or-append logic as generate_license_records_excel, against the
                // second tab's CSV.
                if (!File.Exists(license_records_file_name_csv_fendarex))
                {
                    File.Create(license_records_file_name_csv_fendarex).Dispose();
                    using (TextWriter tw = new StreamWriter(license_records_file_name_csv_fendarex))
                    {
                        tw.WriteLine(record_data_str);
                        tw.Close();
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(license_records_file_name_csv_fendarex))
                    {
                        sw.WriteLine(record_data_str);
                        sw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### License Gen ### FENDAREX Write license csv records exception!");
            }
            return;
        }

        /// <summary>
        /// Internal mode relaxes the required fields on both tabs, so both button states are
        /// recomputed when it flips.
        /// </summary>
        private void checkBox_internal_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is read by the input checks, the generate click and both record writers.
            internal_license = checkBox_internal.Checked;
            btn_gen_activation.Enabled = check_all_necessary_input();
            check_input_and_enable_buttons_fendarex();
        }

        /// <summary>
        /// Offline check of a combined code against a computer ID. It splits the 83-character text
        /// into two 41-character keys, verifies the product key's signature, then lets
        /// LicensingClient verify the activation key and computer ID. It lists the decoded features
        /// and expiry, or the reason for failure.
        /// </summary>
        private void btn_lic_validate_Click(object sender, EventArgs e)
        {
            int license_feature = 0;
            try
            {
                // The ID is stored in a field only so the debug lines can print it. An empty ID
                // stops here.
                current_hardwareId = textBox_cid_be_validated.Text;
                if ("" == current_hardwareId)
                {
                    MessageBox.Show("Please enter CID!");
                    return;
                }
                // Separate the productKey and activationKey
                string lic_str = textBox_lic_be_validated.Text;
                // 41 = 7 groups × 5 characters + 6 separators. The full text must be 41 + "-" + 41
                // = 83 characters.
                int key_str_len = 41;
                if (lic_str.Length != (key_str_len * 2 + 1))
                {
                    MessageBox.Show(GlobalVar.language_lic_activate_ng_lic_len);
                    return;
                }
                // The first 41 characters are the product key.
                current_productKey = lic_str.Substring(0, key_str_len);
                // The last 41 characters are the activation key. The single character between the
                // two keys is not checked.
                current_activationKey = lic_str.Substring(lic_str.Length - key_str_len);

                // Must match the generator's template in every setting except the private key,
                // which validation does not need.
                LicenseTemplate licTemplate = new LicenseTemplate();    // Create a License Template (same values as used by the Key Generator)
                licTemplate.NumberOfGroups = 7;
                licTemplate.CharactersPerGroup = 5;
                licTemplate.Encoding = LicenseKeyEncoding.Base32X;
                licTemplate.GroupSeparator = "-";
                licTemplate.DataSize = 46;
                licTemplate.SignatureSize = 129;
                licTemplate.ValidationDataSize = 800;

                // The public certificate alone is enough to verify signatures.
                licTemplate.SetPublicKeyCertificate("AEMPDQELSCD6QCbWH8Iwsh+SAHWMIsqov20TPBq2xtQCX8o18AE=");

                licTemplate.AddDataField("EnabledFeatures", LicenseKeyFieldType.Integer, 32, 0);
                licTemplate.AddDataField("ExpiredDate", LicenseKeyFieldType.Date14, 14, 32);
                licTemplate.AddValidationField("CustomerName", LicenseKeyFieldType.String, 800, 0);


                // check if the productKey is correct.   KeyValidator.IsKeyValid() will check only productKey if the activation key is not set
                KeyValidator v = new KeyValidator(licTemplate);
                // This validator sees only the product key, so IsKeyValid checks that key's
                // signature and data.
                v.SetKey(current_productKey);
                // The same fixed validation value as at generation. Any difference makes
                // IsKeyValid fail.
                v.SetValidationData("CustomerName", "Example Labs;Max Sample;licensing@vendor.example");

                bool key_valid = false;
                if (true == v.IsKeyValid())
                {
                    key_valid = true;
                    // The feature mask is decoded from bits 0 to 31 of the key and used below for
                    // the feature list and the trial test.
                    license_feature = v.QueryIntKeyData("EnabledFeatures");
                }
                else
                {
                    MessageBox.Show(GlobalVar.language_lic_activate_ng_lic);
                    return;
                }
                // The validation bytes are required by the LicensingClient constructor below.
                licenseKeyValidationData = v.QueryValidationData(null);


                // This constructor takes the activation key directly, and no server address is
                // given, so the check happens locally.
                LicensingClient client = new LicensingClient(licTemplate, current_productKey, licenseKeyValidationData, current_hardwareId, current_activationKey);
                Debug.WriteLine("### License Gen ### Current License Key: " + current_productKey);
                Debug.WriteLine("### License Gen ### Current Hardware Id: " + current_hardwareId);
                Debug.WriteLine("### License Gen ### Current Activation Key: " + current_activationKey);
                // The expiry is compared against the local clock. This is why the trial branch
                // also runs a clock-manipulation check.
                client.TimeValidationMethod = TIME_VALIDATION_METHOD.USE_LOCAL_TIME;

                // False for a wrong activation key, a mismatched computer ID, an expired license
                // or an unspecified invalid state. Each case is mapped to text below.
                bool licValid = client.IsLicenseValid();
                if (!licValid)
                {
                    string strError, ff, k;
                    // Only the four listed statuses get specific text. Any other status value is
                    // shown by its enum name.
                    if ((client.LicenseStatus == LICENSE_STATUS.LS_INVALID_ACTIVATION_KEY)) strError = "Invalid activation key!";
                    else if ((client.LicenseStatus == LICENSE_STATUS.LS_INVALID_HARDWARE_ID)) strError = "Invalid hardware id!";
                    else if ((client.LicenseStatus == LICENSE_STATUS.LS_LICENSE_EXPIRED))
                    {
                        DateTime expired_date = client.LicenseExpirationDate;
                        strError = "License expired date: " + expired_date.Month + "/" + expired_date.Day + "/" + expired_date.Year + ")";
                    }
                    else if ((client.LicenseStatus == LICENSE_STATUS.LS_INVALID_LICENSE))
                    {
                        // Also sets the global invalid-license marker, which is the only global
                        // state this handler changes.
                        GlobalVar.lic_invalid = GlobalVar.License_Invalid_Type.Lic_Invalid;
                        strError = "Invalid for unknown reason.";
                    }
                    else strError = "Unknown license status: " + client.LicenseStatus.ToString();
                    // Adds the product-key verdict and the raw decimal feature mask below the
                    // error, so the cause can be narrowed down.
                    ff = ""; k = "License key is valid."; if (!key_valid) k = "License key is NOT valid!";
                    ff = k + " Enable feature = " + license_feature.ToString();
                    textBox_lic_info.Text = "License error: " + strError + Environment.NewLine + ff;
                    return;
                }

                // The success text lists the registered code, each enabled feature name, and the
                // expiry.
                string license_message_str = GlobalVar.language_lic_registered_code + Environment.NewLine;
                license_message_str = license_message_str + current_productKey + "-" + current_activationKey + Environment.NewLine;
                license_message_str = license_message_str + GlobalVar.language_lic_activated_functions + Environment.NewLine;
                string license_str = "";
                // Each of the 32 bits is tested in turn. For trial mask 255, bits 0 to 7 are set,
                // and their names come from GlobalVar.lic_get_feature_name.
                for (int feature_bit = 0; feature_bit < 32; feature_bit++)
                {
                    // 1 << 31 is negative as an int, but the AND test still detects bit 31
                    // correctly.
                    if ((license_feature & (1 << feature_bit)) != 0)
                    {
                        license_str = GlobalVar.lic_get_feature_name(1 << feature_bit);
                        // The listing stops at the first set bit that has no known name, so any
                        // higher set bits are not shown.
                        if ("Unknown" == license_str)
                            break;
                        else
                            license_message_str = license_message_str + license_str + Environment.NewLine;
                    }
                }

                DateTime expiration_time = client.LicenseExpirationDate;
                Debug.WriteLine("### License Gen ### licenseExpirationDate = " + expiration_time.ToString("MM/dd/yyyy"));
                // 255 (0xFF) is the value get_enabled_feature_data writes for trials. Any other
                // mask is treated as a full license.
                if (255 == license_feature)
                {   // for trial 
                    license_message_str = license_message_str + "Trial version!! Expiration Date: " + expiration_time.ToString("dd/MM/yyyy") + Environment.NewLine;
                    // For trials, a detected clock manipulation aborts with a message and leaves
                    // textBox_lic_info unchanged.
                    if (KeyHelper.DetectClockManipulation(expiration_time))
                    {
                        Debug.WriteLine("### License Gen ### CLOCK MANIPULATION DETECTED!");
                        MessageBox.Show(GlobalVar.language_lic_invalid_clock_manipulate);
                        return;
                    }
                }
                else    // full feature license
                    license_message_str = license_message_str + "Expiration Date: " + expiration_time.ToString("dd/MM/yyyy") + Environment.NewLine;

                textBox_lic_info.Text = license_message_str;
            }
            catch
            {
                Debug.WriteLine("### License ### btn_activate_Click() exception!");
            }
        }

        /// <summary>
        /// Resets the validation tab's inputs and result. The fields holding the last keys keep
        /// their values.
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            textBox_cid_be_validated.Text = "";
            textBox_lic_be_validated.Text = "";
            textBox_lic_info.Text = "";
        }

        /// <summary>
        /// Trial excludes every other feature. Checking it clears the other five boxes, while
        /// unchecking it leaves them as they are.
        /// </summary>
        private void checkBox_trial_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores events raised by another handler's programmatic changes, which happen while
            // the flag is set.
            if (lic_checkbox_is_frozen) return;

            lic_checkbox_is_frozen = true;
            // The five assignments each raise CheckedChanged. Those handlers return at the guard
            // instead of re-checking fg/graph or clearing trial again.
            if (checkBox_trial.Checked)
            {
                checkBox_multi.Checked = false;
                checkBox_fg.Checked = false;
                checkBox_graph.Checked = false;
                checkBox_pi_config.Checked = false;
                checkBox_calibration.Checked = false;
            }
            // The guard is released before the button update, so the next user click is handled
            // normally.
            lic_checkbox_is_frozen = false;
            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        /// <summary>
        /// PID config is exclusive in the same way as trial: checking it clears the other five
        /// boxes.
        /// </summary>
        private void checkBox_pi_config_CheckedChanged(object sender, EventArgs e)
        {
            if (lic_checkbox_is_frozen) return;
            lic_checkbox_is_frozen = true;
            if (checkBox_pi_config.Checked)
            {
                checkBox_multi.Checked = false;
                checkBox_fg.Checked = false;
                checkBox_graph.Checked = false;
                checkBox_trial.Checked = false;
                checkBox_calibration.Checked = false;
            }
            lic_checkbox_is_frozen = false;
            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        /// <summary>
        /// Multi, fg and graph are kept in lockstep: toggling any one sets the other two to the
        /// same state.
        /// </summary>
        private void checkBox_multi_CheckedChanged(object sender, EventArgs e)
        {
            if (lic_checkbox_is_frozen) return;

            lic_checkbox_is_frozen = true;
            // Example: checking multi with all boxes clear leaves multi, fg and graph checked,
            // which is a mask of 1|2|4 = 7.
            if (checkBox_multi.Checked)
            {
                checkBox_fg.Checked = true;
                checkBox_graph.Checked = true;
            }
            else
            {
                checkBox_fg.Checked = false;
                checkBox_graph.Checked = false;
            }
            // Trial and PID config are cleared on any change here, even on unchecking, because
            // they exclude the combined features.
            checkBox_trial.Checked = false;
            checkBox_pi_config.Checked = false;
            lic_checkbox_is_frozen = false;

            btn_gen_activation.Enabled = check_all_necessary_input();
        }


        /// <summary>
        /// Same lockstep rule as the multi handler, triggered from the fg box.
        /// </summary>
        private void checkBox_fg_CheckedChanged(object sender, EventArgs e)
        {
            if (lic_checkbox_is_frozen) return;

            lic_checkbox_is_frozen = true;
            if (checkBox_fg.Checked)
            {
                checkBox_multi.Checked = true;
                checkBox_graph.Checked = true;
            }
            else
            {
                checkBox_multi.Checked = false;
                checkBox_graph.Checked = false;
            }
            checkBox_trial.Checked = false;
            checkBox_pi_config.Checked = false;
            lic_checkbox_is_frozen = false;

            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        /// <summary>
        /// Same lockstep rule, triggered from the graph box.
        /// </summary>
        private void checkBox_graph_CheckedChanged(object sender, EventArgs e)
        {
            if (lic_checkbox_is_frozen) return;

            lic_checkbox_is_frozen = true;
            if (checkBox_graph.Checked)
            {
                checkBox_fg.Checked = true;
                checkBox_multi.Checked = true;
            }
            else
            {
                checkBox_fg.Checked = false;
                checkBox_multi.Checked = false;
            }
            checkBox_trial.Checked = false;
            checkBox_pi_config.Checked = false;
            lic_checkbox_is_frozen = false;

            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        /// <summary>
        /// Calibration can combine with the multi/fg/graph group but not with trial or PID config.
        /// Any change to it clears those two.
        /// </summary>
        private void checkBox_calibration_CheckedChanged(object sender, EventArgs e)
        {
            if (lic_checkbox_is_frozen) return;

            lic_checkbox_is_frozen = true;
            checkBox_trial.Checked = false;
            checkBox_pi_config.Checked = false;
            lic_checkbox_is_frozen = false;

            btn_gen_activation.Enabled = check_all_necessary_input();
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit dispose, then lets the Form
            // base class release the controls and the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 此為 Designer 支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(License_Gen_Activation));
            this.textBox_input_hw_info = new System.Windows.Forms.TextBox();
            this.btn_gen_activation = new System.Windows.Forms.Button();
            this.textBox_key_output = new System.Windows.Forms.TextBox();
            this.label_computer_id = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_company = new System.Windows.Forms.Label();
            this.label_country = new System.Windows.Forms.Label();
            this.textBox_customer_name = new System.Windows.Forms.TextBox();
            this.textBox_customer_company = new System.Windows.Forms.TextBox();
            this.textBox_customer_country = new System.Windows.Forms.TextBox();
            this.groupBox_please_enter_customer = new System.Windows.Forms.GroupBox();
            this.comboBox_company = new System.Windows.Forms.ComboBox();
            this.checkBox_auto_gen = new System.Windows.Forms.CheckBox();
            this.button_create_pdf = new System.Windows.Forms.Button();
            this.textBox_saled_by = new System.Windows.Forms.TextBox();
            this.label_create_lic = new System.Windows.Forms.Label();
            this.label_sold_by = new System.Windows.Forms.Label();
            this.textBox_customer_note = new System.Windows.Forms.TextBox();
            this.label_note = new System.Windows.Forms.Label();
            this.textBox_customer_email = new System.Windows.Forms.TextBox();
            this.label_email = new System.Windows.Forms.Label();
            this.label_please_select_feature = new System.Windows.Forms.Label();
            this.checkBox_multi = new System.Windows.Forms.CheckBox();
            this.label_lic_record_path = new System.Windows.Forms.Label();
            this.label_license_records = new System.Windows.Forms.Label();
            this.label_output_license = new System.Windows.Forms.Label();
            this.button_view = new System.Windows.Forms.Button();
            this.button_new = new System.Windows.Forms.Button();
            this.button_open = new System.Windows.Forms.Button();
            this.openFileDialog_lic_rec = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_lic_rec = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog_create = new System.Windows.Forms.SaveFileDialog();
            this.checkBox_fg = new System.Windows.Forms.CheckBox();
            this.checkBox_graph = new System.Windows.Forms.CheckBox();
            this.checkBox_trial = new System.Windows.Forms.CheckBox();
            this.tabControl_license = new System.Windows.Forms.TabControl();
            this.tabPage_eapc = new System.Windows.Forms.TabPage();
            this.checkBox_pi_config = new System.Windows.Forms.CheckBox();
            this.tabPage_fendarex = new System.Windows.Forms.TabPage();
            this.button_open_fendarex = new System.Windows.Forms.Button();
            this.button_new_fendarex = new System.Windows.Forms.Button();
            this.button_view_fendarex = new System.Windows.Forms.Button();
            this.label_license_records_fendarex = new System.Windows.Forms.Label();
            this.label_lic_record_path_fendarex = new System.Windows.Forms.Label();
            this.groupBox_fendarex = new System.Windows.Forms.GroupBox();
            this.button_download_14days = new System.Windows.Forms.Button();
            this.textBox_sold_by_fendarex = new System.Windows.Forms.TextBox();
            this.label_sold_by_fendarex = new System.Windows.Forms.Label();
            this.textBox_note_fendarex = new System.Windows.Forms.TextBox();
            this.label_note_fendarex = new System.Windows.Forms.Label();
            this.textBox_email_fendarex = new System.Windows.Forms.TextBox();
            this.label_email_fendarex = new System.Windows.Forms.Label();
            this.textBox_name_fendarex = new System.Windows.Forms.TextBox();
            this.textBox_country_fendarex = new System.Windows.Forms.TextBox();
            this.label_name_fendarex = new System.Windows.Forms.Label();
            this.button_download_1day = new System.Windows.Forms.Button();
            this.textBox_company_fendarex = new System.Windows.Forms.TextBox();
            this.label_company_fendarex = new System.Windows.Forms.Label();
            this.label_country_fendarex = new System.Windows.Forms.Label();
            this.tabPage_eapc_validation = new System.Windows.Forms.TabPage();
            this.button_clear = new System.Windows.Forms.Button();
            this.label_cid_be_validated = new System.Windows.Forms.Label();
            this.textBox_cid_be_validated = new System.Windows.Forms.TextBox();
            this.label_lic_info = new System.Windows.Forms.Label();
            this.textBox_lic_info = new System.Windows.Forms.TextBox();
            this.btn_lic_validate = new System.Windows.Forms.Button();
            this.textBox_lic_be_validated = new System.Windows.Forms.TextBox();
            this.label_lic_be_validated = new System.Windows.Forms.Label();
            this.checkBox_internal = new System.Windows.Forms.CheckBox();
            this.label_internal_license = new System.Windows.Forms.Label();
            this.checkBox_calibration = new System.Windows.Forms.CheckBox();
            this.groupBox_please_enter_customer.SuspendLayout();
            this.tabControl_license.SuspendLayout();
            this.tabPage_eapc.SuspendLayout();
            this.tabPage_fendarex.SuspendLayout();
            this.groupBox_fendarex.SuspendLayout();
            this.tabPage_eapc_validation.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_input_hw_info
            // 
            resources.ApplyResources(this.textBox_input_hw_info, "textBox_input_hw_info");
            this.textBox_input_hw_info.Name = "textBox_input_hw_info";
            this.textBox_input_hw_info.TextChanged += new System.EventHandler(this.textBox_input_hw_info_TextChanged);
            // 
            // btn_gen_activation
            // 
            this.btn_gen_activation.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btn_gen_activation, "btn_gen_activation");
            this.btn_gen_activation.Name = "btn_gen_activation";
            this.btn_gen_activation.TabStop = false;
            this.btn_gen_activation.UseVisualStyleBackColor = false;
            this.btn_gen_activation.Click += new System.EventHandler(this.btn_gen_activation_Click);
            // 
            // textBox_key_output
            // 
            resources.ApplyResources(this.textBox_key_output, "textBox_key_output");
            this.textBox_key_output.Name = "textBox_key_output";
            this.textBox_key_output.ReadOnly = true;
            this.textBox_key_output.TabStop = false;
            // 
            // label_computer_id
            // 
            resources.ApplyResources(this.label_computer_id, "label_computer_id");
            this.label_computer_id.BackColor = System.Drawing.Color.Transparent;
            this.label_computer_id.Name = "label_computer_id";
            // 
            // label_name
            // 
            resources.ApplyResources(this.label_name, "label_name");
            this.label_name.BackColor = System.Drawing.Color.Transparent;
            this.label_name.Name = "label_name";
            // 
            // label_company
            // 
            resources.ApplyResources(this.label_company, "label_company");
            this.label_company.BackColor = System.Drawing.Color.Transparent;
            this.label_company.Name = "label_company";
            // 
            // label_country
            // 
            resources.ApplyResources(this.label_country, "label_country");
            this.label_country.BackColor = System.Drawing.Color.Transparent;
            this.label_country.Name = "label_country";
            // 
            // textBox_customer_name
            // 
            resources.ApplyResources(this.textBox_customer_name, "textBox_customer_name");
            this.textBox_customer_name.Name = "textBox_customer_name";
            this.textBox_customer_name.TextChanged += new System.EventHandler(this.textBox_customer_name_TextChanged);
            // 
            // textBox_customer_company
            // 
            resources.ApplyResources(this.textBox_customer_company, "textBox_customer_company");
            this.textBox_customer_company.Name = "textBox_customer_company";
            this.textBox_customer_company.TextChanged += new System.EventHandler(this.textBox_customer_company_TextChanged);
            // 
            // textBox_customer_country
            // 
            resources.ApplyResources(this.textBox_customer_country, "textBox_customer_country");
            this.textBox_customer_country.Name = "textBox_customer_country";
            this.textBox_customer_country.TextChanged += new System.EventHandler(this.textBox_customer_country_TextChanged);
            // 
            // groupBox_please_enter_customer
            // 
            this.groupBox_please_enter_customer.Controls.Add(this.comboBox_company);
            this.groupBox_please_enter_customer.Controls.Add(this.checkBox_auto_gen);
            this.groupBox_please_enter_customer.Controls.Add(this.button_create_pdf);
            this.groupBox_please_enter_customer.Controls.Add(this.textBox_saled_by);
            this.groupBox_please_enter_customer.Controls.Add(this.label_create_lic);
            this.groupBox_please_enter_customer.Controls.Add(this.label_sold_by);
            this.groupBox_please_enter_customer.Controls.Add(this.textBox_customer_note);
            this.groupBox_please_enter_customer.Controls.Add(this.label_note);
            this.groupBox_please_enter_customer.Controls.Add(this.textBox_customer_email);
            this.groupBox_please_enter_customer.Controls.Add(this.label_email);
            this.groupBox_please_enter_customer.Controls.Add(this.textBox_customer_name);
            this.groupBox_please_enter_customer.Controls.Add(this.textBox_customer_country);
            this.groupBox_please_enter_customer.Controls.Add(this.label_computer_id);
            this.groupBox_please_enter_customer.Controls.Add(this.label_name);
            this.groupBox_please_enter_customer.Controls.Add(this.btn_gen_activation);
            this.groupBox_please_enter_customer.Controls.Add(this.textBox_customer_company);
            this.groupBox_please_enter_customer.Controls.Add(this.textBox_input_hw_info);
            this.groupBox_please_enter_customer.Controls.Add(this.label_company);
            this.groupBox_please_enter_customer.Controls.Add(this.label_country);
            resources.ApplyResources(this.groupBox_please_enter_customer, "groupBox_please_enter_customer");
            this.groupBox_please_enter_customer.Name = "groupBox_please_enter_customer";
            this.groupBox_please_enter_customer.TabStop = false;
            // 
            // comboBox_company
            // 
            this.comboBox_company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_company, "comboBox_company");
            this.comboBox_company.FormattingEnabled = true;
            this.comboBox_company.Items.AddRange(new object[] {
            resources.GetString("comboBox_company.Items"),
            resources.GetString("comboBox_company.Items1"),
            resources.GetString("comboBox_company.Items2"),
            resources.GetString("comboBox_company.Items3"),
            resources.GetString("comboBox_company.Items4")});
            this.comboBox_company.Name = "comboBox_company";
            this.comboBox_company.TabStop = false;
            // 
            // checkBox_auto_gen
            // 
            resources.ApplyResources(this.checkBox_auto_gen, "checkBox_auto_gen");
            this.checkBox_auto_gen.Name = "checkBox_auto_gen";
            this.checkBox_auto_gen.TabStop = false;
            this.checkBox_auto_gen.UseVisualStyleBackColor = true;
            // 
            // button_create_pdf
            // 
            this.button_create_pdf.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_create_pdf, "button_create_pdf");
            this.button_create_pdf.Name = "button_create_pdf";
            this.button_create_pdf.TabStop = false;
            this.button_create_pdf.UseVisualStyleBackColor = false;
            this.button_create_pdf.Click += new System.EventHandler(this.button_create_pdf_Click);
            // 
            // textBox_saled_by
            // 
            resources.ApplyResources(this.textBox_saled_by, "textBox_saled_by");
            this.textBox_saled_by.Name = "textBox_saled_by";
            // 
            // label_create_lic
            // 
            resources.ApplyResources(this.label_create_lic, "label_create_lic");
            this.label_create_lic.Name = "label_create_lic";
            // 
            // label_sold_by
            // 
            resources.ApplyResources(this.label_sold_by, "label_sold_by");
            this.label_sold_by.BackColor = System.Drawing.Color.Transparent;
            this.label_sold_by.Name = "label_sold_by";
            // 
            // textBox_customer_note
            // 
            resources.ApplyResources(this.textBox_customer_note, "textBox_customer_note");
            this.textBox_customer_note.Name = "textBox_customer_note";
            // 
            // label_note
            // 
            resources.ApplyResources(this.label_note, "label_note");
            this.label_note.BackColor = System.Drawing.Color.Transparent;
            this.label_note.Name = "label_note";
            // 
            // textBox_customer_email
            // 
            resources.ApplyResources(this.textBox_customer_email, "textBox_customer_email");
            this.textBox_customer_email.Name = "textBox_customer_email";
            this.textBox_customer_email.TextChanged += new System.EventHandler(this.textBox_customer_email_TextChanged);
            // 
            // label_email
            // 
            resources.ApplyResources(this.label_email, "label_email");
            this.label_email.BackColor = System.Drawing.Color.Transparent;
            this.label_email.Name = "label_email";
            // 
            // label_please_select_feature
            // 
            resources.ApplyResources(this.label_please_select_feature, "label_please_select_feature");
            this.label_please_select_feature.BackColor = System.Drawing.Color.Transparent;
            this.label_please_select_feature.Name = "label_please_select_feature";
            // 
            // checkBox_multi
            // 
            resources.ApplyResources(this.checkBox_multi, "checkBox_multi");
            this.checkBox_multi.Name = "checkBox_multi";
            this.checkBox_multi.TabStop = false;
            this.checkBox_multi.UseVisualStyleBackColor = true;
            this.checkBox_multi.CheckedChanged += new System.EventHandler(this.checkBox_multi_CheckedChanged);
            // 
            // label_lic_record_path
            // 
            this.label_lic_record_path.BackColor = System.Drawing.Color.White;
            this.label_lic_record_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_lic_record_path, "label_lic_record_path");
            this.label_lic_record_path.Name = "label_lic_record_path";
            // 
            // label_license_records
            // 
            resources.ApplyResources(this.label_license_records, "label_license_records");
            this.label_license_records.Name = "label_license_records";
            // 
            // label_output_license
            // 
            resources.ApplyResources(this.label_output_license, "label_output_license");
            this.label_output_license.Name = "label_output_license";
            // 
            // button_view
            // 
            this.button_view.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_view, "button_view");
            this.button_view.Name = "button_view";
            this.button_view.TabStop = false;
            this.button_view.UseVisualStyleBackColor = false;
            this.button_view.Click += new System.EventHandler(this.button_view_Click);
            // 
            // button_new
            // 
            this.button_new.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_new, "button_new");
            this.button_new.Name = "button_new";
            this.button_new.TabStop = false;
            this.button_new.UseVisualStyleBackColor = false;
            this.button_new.Click += new System.EventHandler(this.button_new_Click);
            // 
            // button_open
            // 
            this.button_open.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_open, "button_open");
            this.button_open.Name = "button_open";
            this.button_open.TabStop = false;
            this.button_open.UseVisualStyleBackColor = false;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // openFileDialog_lic_rec
            // 
            this.openFileDialog_lic_rec.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog_lic_rec, "openFileDialog_lic_rec");
            // 
            // saveFileDialog_lic_rec
            // 
            resources.ApplyResources(this.saveFileDialog_lic_rec, "saveFileDialog_lic_rec");
            // 
            // checkBox_fg
            // 
            resources.ApplyResources(this.checkBox_fg, "checkBox_fg");
            this.checkBox_fg.Name = "checkBox_fg";
            this.checkBox_fg.TabStop = false;
            this.checkBox_fg.UseVisualStyleBackColor = true;
            this.checkBox_fg.CheckedChanged += new System.EventHandler(this.checkBox_fg_CheckedChanged);
            // 
            // checkBox_graph
            // 
            resources.ApplyResources(this.checkBox_graph, "checkBox_graph");
            this.checkBox_graph.Name = "checkBox_graph";
            this.checkBox_graph.TabStop = false;
            this.checkBox_graph.UseVisualStyleBackColor = true;
            this.checkBox_graph.CheckedChanged += new System.EventHandler(this.checkBox_graph_CheckedChanged);
            // 
            // checkBox_trial
            // 
            resources.ApplyResources(this.checkBox_trial, "checkBox_trial");
            this.checkBox_trial.Name = "checkBox_trial";
            this.checkBox_trial.TabStop = false;
            this.checkBox_trial.UseVisualStyleBackColor = true;
            this.checkBox_trial.CheckedChanged += new System.EventHandler(this.checkBox_trial_CheckedChanged);
            // 
            // tabControl_license
            // 
            this.tabControl_license.Controls.Add(this.tabPage_eapc);
            this.tabControl_license.Controls.Add(this.tabPage_fendarex);
            this.tabControl_license.Controls.Add(this.tabPage_eapc_validation);
            resources.ApplyResources(this.tabControl_license, "tabControl_license");
            this.tabControl_license.Name = "tabControl_license";
            this.tabControl_license.SelectedIndex = 0;
            // 
            // tabPage_eapc
            // 
            this.tabPage_eapc.Controls.Add(this.checkBox_calibration);
            this.tabPage_eapc.Controls.Add(this.checkBox_pi_config);
            this.tabPage_eapc.Controls.Add(this.label_please_select_feature);
            this.tabPage_eapc.Controls.Add(this.checkBox_trial);
            this.tabPage_eapc.Controls.Add(this.groupBox_please_enter_customer);
            this.tabPage_eapc.Controls.Add(this.checkBox_graph);
            this.tabPage_eapc.Controls.Add(this.label_license_records);
            this.tabPage_eapc.Controls.Add(this.checkBox_fg);
            this.tabPage_eapc.Controls.Add(this.label_lic_record_path);
            this.tabPage_eapc.Controls.Add(this.button_open);
            this.tabPage_eapc.Controls.Add(this.checkBox_multi);
            this.tabPage_eapc.Controls.Add(this.button_new);
            this.tabPage_eapc.Controls.Add(this.textBox_key_output);
            this.tabPage_eapc.Controls.Add(this.button_view);
            this.tabPage_eapc.Controls.Add(this.label_output_license);
            resources.ApplyResources(this.tabPage_eapc, "tabPage_eapc");
            this.tabPage_eapc.Name = "tabPage_eapc";
            this.tabPage_eapc.UseVisualStyleBackColor = true;
            // 
            // checkBox_pi_config
            // 
            resources.ApplyResources(this.checkBox_pi_config, "checkBox_pi_config");
            this.checkBox_pi_config.Name = "checkBox_pi_config";
            this.checkBox_pi_config.TabStop = false;
            this.checkBox_pi_config.UseVisualStyleBackColor = true;
            this.checkBox_pi_config.CheckedChanged += new System.EventHandler(this.checkBox_pi_config_CheckedChanged);
            // 
            // tabPage_fendarex
            // 
            this.tabPage_fendarex.Controls.Add(this.button_open_fendarex);
            this.tabPage_fendarex.Controls.Add(this.button_new_fendarex);
            this.tabPage_fendarex.Controls.Add(this.button_view_fendarex);
            this.tabPage_fendarex.Controls.Add(this.label_license_records_fendarex);
            this.tabPage_fendarex.Controls.Add(this.label_lic_record_path_fendarex);
            this.tabPage_fendarex.Controls.Add(this.groupBox_fendarex);
            resources.ApplyResources(this.tabPage_fendarex, "tabPage_fendarex");
            this.tabPage_fendarex.Name = "tabPage_fendarex";
            this.tabPage_fendarex.UseVisualStyleBackColor = true;
            // 
            // button_open_fendarex
            // 
            this.button_open_fendarex.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_open_fendarex, "button_open_fendarex");
            this.button_open_fendarex.Name = "button_open_fendarex";
            this.button_open_fendarex.TabStop = false;
            this.button_open_fendarex.UseVisualStyleBackColor = false;
            this.button_open_fendarex.Click += new System.EventHandler(this.button_open_fendarex_Click);
            // 
            // button_new_fendarex
            // 
            this.button_new_fendarex.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_new_fendarex, "button_new_fendarex");
            this.button_new_fendarex.Name = "button_new_fendarex";
            this.button_new_fendarex.TabStop = false;
            this.button_new_fendarex.UseVisualStyleBackColor = false;
            this.button_new_fendarex.Click += new System.EventHandler(this.button_new_fendarex_Click);
            // 
            // button_view_fendarex
            // 
            this.button_view_fendarex.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_view_fendarex, "button_view_fendarex");
            this.button_view_fendarex.Name = "button_view_fendarex";
            this.button_view_fendarex.TabStop = false;
            this.button_view_fendarex.UseVisualStyleBackColor = false;
            this.button_view_fendarex.Click += new System.EventHandler(this.button_view_fendarex_Click);
            // 
            // label_license_records_fendarex
            // 
            resources.ApplyResources(this.label_license_records_fendarex, "label_license_records_fendarex");
            this.label_license_records_fendarex.Name = "label_license_records_fendarex";
            // 
            // label_lic_record_path_fendarex
            // 
            this.label_lic_record_path_fendarex.BackColor = System.Drawing.Color.White;
            this.label_lic_record_path_fendarex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_lic_record_path_fendarex, "label_lic_record_path_fendarex");
            this.label_lic_record_path_fendarex.Name = "label_lic_record_path_fendarex";
            // 
            // groupBox_fendarex
            // 
            this.groupBox_fendarex.Controls.Add(this.button_download_14days);
            this.groupBox_fendarex.Controls.Add(this.textBox_sold_by_fendarex);
            this.groupBox_fendarex.Controls.Add(this.label_sold_by_fendarex);
            this.groupBox_fendarex.Controls.Add(this.textBox_note_fendarex);
            this.groupBox_fendarex.Controls.Add(this.label_note_fendarex);
            this.groupBox_fendarex.Controls.Add(this.textBox_email_fendarex);
            this.groupBox_fendarex.Controls.Add(this.label_email_fendarex);
            this.groupBox_fendarex.Controls.Add(this.textBox_name_fendarex);
            this.groupBox_fendarex.Controls.Add(this.textBox_country_fendarex);
            this.groupBox_fendarex.Controls.Add(this.label_name_fendarex);
            this.groupBox_fendarex.Controls.Add(this.button_download_1day);
            this.groupBox_fendarex.Controls.Add(this.textBox_company_fendarex);
            this.groupBox_fendarex.Controls.Add(this.label_company_fendarex);
            this.groupBox_fendarex.Controls.Add(this.label_country_fendarex);
            resources.ApplyResources(this.groupBox_fendarex, "groupBox_fendarex");
            this.groupBox_fendarex.Name = "groupBox_fendarex";
            this.groupBox_fendarex.TabStop = false;
            // 
            // button_download_14days
            // 
            this.button_download_14days.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_download_14days, "button_download_14days");
            this.button_download_14days.Name = "button_download_14days";
            this.button_download_14days.TabStop = false;
            this.button_download_14days.UseVisualStyleBackColor = false;
            this.button_download_14days.Click += new System.EventHandler(this.button_download_14days_Click);
            // 
            // textBox_sold_by_fendarex
            // 
            resources.ApplyResources(this.textBox_sold_by_fendarex, "textBox_sold_by_fendarex");
            this.textBox_sold_by_fendarex.Name = "textBox_sold_by_fendarex";
            // 
            // label_sold_by_fendarex
            // 
            resources.ApplyResources(this.label_sold_by_fendarex, "label_sold_by_fendarex");
            this.label_sold_by_fendarex.BackColor = System.Drawing.Color.Transparent;
            this.label_sold_by_fendarex.Name = "label_sold_by_fendarex";
            // 
            // textBox_note_fendarex
            // 
            resources.ApplyResources(this.textBox_note_fendarex, "textBox_note_fendarex");
            this.textBox_note_fendarex.Name = "textBox_note_fendarex";
            // 
            // label_note_fendarex
            // 
            resources.ApplyResources(this.label_note_fendarex, "label_note_fendarex");
            this.label_note_fendarex.BackColor = System.Drawing.Color.Transparent;
            this.label_note_fendarex.Name = "label_note_fendarex";
            // 
            // textBox_email_fendarex
            // 
            resources.ApplyResources(this.textBox_email_fendarex, "textBox_email_fendarex");
            this.textBox_email_fendarex.Name = "textBox_email_fendarex";
            this.textBox_email_fendarex.TextChanged += new System.EventHandler(this.textBox_email_fendarex_TextChanged);
            // 
            // label_email_fendarex
            // 
            resources.ApplyResources(this.label_email_fendarex, "label_email_fendarex");
            this.label_email_fendarex.BackColor = System.Drawing.Color.Transparent;
            this.label_email_fendarex.Name = "label_email_fendarex";
            // 
            // textBox_name_fendarex
            // 
            resources.ApplyResources(this.textBox_name_fendarex, "textBox_name_fendarex");
            this.textBox_name_fendarex.Name = "textBox_name_fendarex";
            this.textBox_name_fendarex.TextChanged += new System.EventHandler(this.textBox_name_fendarex_TextChanged);
            // 
            // textBox_country_fendarex
            // 
            resources.ApplyResources(this.textBox_country_fendarex, "textBox_country_fendarex");
            this.textBox_country_fendarex.Name = "textBox_country_fendarex";
            // 
            // label_name_fendarex
            // 
            resources.ApplyResources(this.label_name_fendarex, "label_name_fendarex");
            this.label_name_fendarex.BackColor = System.Drawing.Color.Transparent;
            this.label_name_fendarex.Name = "label_name_fendarex";
            // 
            // button_download_1day
            // 
            this.button_download_1day.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_download_1day, "button_download_1day");
            this.button_download_1day.Name = "button_download_1day";
            this.button_download_1day.TabStop = false;
            this.button_download_1day.UseVisualStyleBackColor = false;
            this.button_download_1day.Click += new System.EventHandler(this.button_download_1day_Click);
            // 
            // textBox_company_fendarex
            // 
            resources.ApplyResources(this.textBox_company_fendarex, "textBox_company_fendarex");
            this.textBox_company_fendarex.Name = "textBox_company_fendarex";
            this.textBox_company_fendarex.TextChanged += new System.EventHandler(this.textBox_company_fendarex_TextChanged);
            // 
            // label_company_fendarex
            // 
            resources.ApplyResources(this.label_company_fendarex, "label_company_fendarex");
            this.label_company_fendarex.BackColor = System.Drawing.Color.Transparent;
            this.label_company_fendarex.Name = "label_company_fendarex";
            // 
            // label_country_fendarex
            // 
            resources.ApplyResources(this.label_country_fendarex, "label_country_fendarex");
            this.label_country_fendarex.BackColor = System.Drawing.Color.Transparent;
            this.label_country_fendarex.Name = "label_country_fendarex";
            // 
            // tabPage_eapc_validation
            // 
            this.tabPage_eapc_validation.Controls.Add(this.button_clear);
            this.tabPage_eapc_validation.Controls.Add(this.label_cid_be_validated);
            this.tabPage_eapc_validation.Controls.Add(this.textBox_cid_be_validated);
            this.tabPage_eapc_validation.Controls.Add(this.label_lic_info);
            this.tabPage_eapc_validation.Controls.Add(this.textBox_lic_info);
            this.tabPage_eapc_validation.Controls.Add(this.btn_lic_validate);
            this.tabPage_eapc_validation.Controls.Add(this.textBox_lic_be_validated);
            this.tabPage_eapc_validation.Controls.Add(this.label_lic_be_validated);
            resources.ApplyResources(this.tabPage_eapc_validation, "tabPage_eapc_validation");
            this.tabPage_eapc_validation.Name = "tabPage_eapc_validation";
            this.tabPage_eapc_validation.UseVisualStyleBackColor = true;
            // 
            // button_clear
            // 
            this.button_clear.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_clear, "button_clear");
            this.button_clear.Name = "button_clear";
            this.button_clear.UseVisualStyleBackColor = false;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // label_cid_be_validated
            // 
            resources.ApplyResources(this.label_cid_be_validated, "label_cid_be_validated");
            this.label_cid_be_validated.BackColor = System.Drawing.Color.Transparent;
            this.label_cid_be_validated.Name = "label_cid_be_validated";
            // 
            // textBox_cid_be_validated
            // 
            resources.ApplyResources(this.textBox_cid_be_validated, "textBox_cid_be_validated");
            this.textBox_cid_be_validated.Name = "textBox_cid_be_validated";
            // 
            // label_lic_info
            // 
            resources.ApplyResources(this.label_lic_info, "label_lic_info");
            this.label_lic_info.BackColor = System.Drawing.Color.Transparent;
            this.label_lic_info.Name = "label_lic_info";
            // 
            // textBox_lic_info
            // 
            resources.ApplyResources(this.textBox_lic_info, "textBox_lic_info");
            this.textBox_lic_info.Name = "textBox_lic_info";
            this.textBox_lic_info.ReadOnly = true;
            // 
            // btn_lic_validate
            // 
            this.btn_lic_validate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btn_lic_validate, "btn_lic_validate");
            this.btn_lic_validate.Name = "btn_lic_validate";
            this.btn_lic_validate.UseVisualStyleBackColor = false;
            this.btn_lic_validate.Click += new System.EventHandler(this.btn_lic_validate_Click);
            // 
            // textBox_lic_be_validated
            // 
            resources.ApplyResources(this.textBox_lic_be_validated, "textBox_lic_be_validated");
            this.textBox_lic_be_validated.Name = "textBox_lic_be_validated";
            // 
            // label_lic_be_validated
            // 
            resources.ApplyResources(this.label_lic_be_validated, "label_lic_be_validated");
            this.label_lic_be_validated.BackColor = System.Drawing.Color.Transparent;
            this.label_lic_be_validated.Name = "label_lic_be_validated";
            // 
            // checkBox_internal
            // 
            resources.ApplyResources(this.checkBox_internal, "checkBox_internal");
            this.checkBox_internal.Name = "checkBox_internal";
            this.checkBox_internal.TabStop = false;
            this.checkBox_internal.UseVisualStyleBackColor = true;
            this.checkBox_internal.CheckedChanged += new System.EventHandler(this.checkBox_internal_CheckedChanged);
            // 
            // label_internal_license
            // 
            resources.ApplyResources(this.label_internal_license, "label_internal_license");
            this.label_internal_license.Name = "label_internal_license";
            // 
            // checkBox_calibration
            // 
            resources.ApplyResources(this.checkBox_calibration, "checkBox_calibration");
            this.checkBox_calibration.Name = "checkBox_calibration";
            this.checkBox_calibration.TabStop = false;
            this.checkBox_calibration.UseVisualStyleBackColor = true;
            this.checkBox_calibration.CheckedChanged += new System.EventHandler(this.checkBox_calibration_CheckedChanged);
            // 
            // License_Gen_Activation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_internal_license);
            this.Controls.Add(this.checkBox_internal);
            this.Controls.Add(this.tabControl_license);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License_Gen_Activation";
            this.Load += new System.EventHandler(this.License_Gen_Activation_Load);
            this.groupBox_please_enter_customer.ResumeLayout(false);
            this.groupBox_please_enter_customer.PerformLayout();
            this.tabControl_license.ResumeLayout(false);
            this.tabPage_eapc.ResumeLayout(false);
            this.tabPage_eapc.PerformLayout();
            this.tabPage_fendarex.ResumeLayout(false);
            this.tabPage_fendarex.PerformLayout();
            this.groupBox_fendarex.ResumeLayout(false);
            this.groupBox_fendarex.PerformLayout();
            this.tabPage_eapc_validation.ResumeLayout(false);
            this.tabPage_eapc_validation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion 
    }
}
