/*
 * Shows the window a user works from to request a license code. On load it builds the title, reads
 * the computer's hardware ID through the licensing library, shows it read-only and records it in a
 * text file under the public documents folder. It also labels each feature locked or unlocked from
 * the global license state. Two package checkboxes tint their group boxes, and their state goes
 * into the e-mail text. Clicking the e-mail link builds a mailto request whose subject carries the
 * hardware ID set during load, and whose body names any validated license and the chosen packages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Easy_Power
{
    /// <summary>
    /// The form has a fixed single border and no minimize or maximize buttons. Handlers share state
    /// only through current_hw_id and the two package flags, while license data comes from
    /// GlobalVar.
    /// </summary>
    public class License_Get : System.Windows.Forms.Form
    {
        public License_Get()
        {
            InitializeComponent();
        }

        private void linkLabel_web_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            linkLabel_web.LinkVisited = true;
            // The link's own text, taken from resources, is handed to the shell, which picks the
            // program that opens it.
            System.Diagnostics.Process.Start(linkLabel_web.Text);
        }

        private void linkLabel_email_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            String Subject = "";
            String Body = "";
            linkLabel_email.LinkVisited = true;

            // current_hw_id is filled in by the load handler; if that lookup threw, it stays empty
            // and the subject ends right after 'CID: '.
            Subject = "Obtaining a License Code for CID: " + current_hw_id;

            // The existing keys are quoted only for a validated license, joined with a dash:
            // product key AAA and activation key BBB give 'AAA-BBB'.
            if(GlobalVar.license_valid)
            {
                String license = GlobalVar.validated_productKey + "-" + GlobalVar.validated_activationKey;
                Body = "PS: With valid license code: " + license + " .";
            }

            String license_pa_package = "";
            // Both boxes checked is tested first so that case is not taken by a single-package
            // branch; with none checked the text stays empty.
            if ((checkBox_package_1.Checked) && (checkBox_package_2.Checked))
                license_pa_package = "You select package 1 and 2.";
            else if (checkBox_package_1.Checked)
                license_pa_package = "You select package 1.";
            else if (checkBox_package_2.Checked)
                license_pa_package = "You select package 2.";

            // %0D%0A is the URL-encoded CR LF pair, so the body opens with three line breaks
            // before the license and package text.
            Body = "%0D%0A %0D%0A %0D%0A" + Body + license_pa_package;

            // The shell opens the default mail program with recipient, subject and body filled in
            // from this mailto URI.
            System.Diagnostics.Process.Start("mailto:" + linkLabel_email.Text + "?subject=" + Subject + "&body=" + Body);
        }

        private void License_Get_Load(object sender, System.EventArgs e)
        {
            try
            {
                String title = GlobalVar.language_general_lic_obtain_code;
                // Beta builds get an extra build tag after the version part of the title.
                String version = " - V2.25";

                if (GlobalVar.beta_release)
                    version = version + " - B012";

                this.Text = "Power Control" + version + " - " + title;

                // This is the default recipient; the configurator branch below overwrites it, so
                // this assignment must stay before that branch.
                linkLabel_email.Text = "licensing@vendor.example";

                if (GlobalVar.update_production_mode)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                // The ID must be read before write_hardware_id_to_file runs, because that method
                // compares against and stores current_hw_id.
                current_hw_id = SoftActivate.Licensing.KeyHelper.GetCurrentHardwareId();
                System.Diagnostics.Debug.WriteLine("Current computer's hardware ID is: " + current_hw_id);

                textBox_hardware_id.Text = current_hw_id;
                write_hardware_id_to_file();

                // license_enabled_features is read as a bit mask. 0x01 covers multi-control, 0x02
                // the function generator, 0x04 the graph and 0x10 calibration, as the tests below
                // show.
                if (GlobalVar.license_valid)
                {
                    // multi-function feature
                    if ((GlobalVar.license_enabled_features & 0x01) > 0)
                    {
                        // Bit 0x01 unlocks all three package 1 rows at once, so the 0x02 and 0x04
                        // tests run only when it is clear. Mask 0x01 shows all three unlocked;
                        // mask 0x04 shows only the graph unlocked.
                        label_multi.Text = GlobalVar.language_general_multi_control + " (" + GlobalVar.language_lic_unlocked + ")";
                        label_fg.Text = GlobalVar.language_general_function_gen + " (" + GlobalVar.language_lic_unlocked + ")";
                        label_graph.Text = GlobalVar.language_general_graph + " (" + GlobalVar.language_lic_unlocked + ")";
                    }
                    else
                    {
                        label_multi.Text = GlobalVar.language_general_multi_control + " (" + GlobalVar.language_lic_locked + ")";

                        // function generator feature
                        if ((GlobalVar.license_enabled_features & 0x02) > 0)    // 第2位为 xxx0 0000 0010
                        {
                            label_fg.Text = GlobalVar.language_general_function_gen + " (" + GlobalVar.language_lic_unlocked + ")";
                        }
                        else
                        {
                            label_fg.Text = GlobalVar.language_general_function_gen + " (" + GlobalVar.language_lic_locked + ")";
                        }

                        // power graph feature
                        if ((GlobalVar.license_enabled_features & 0x04) > 0)    // 第3位为 xxxx 0000 0100
                        {
                            label_graph.Text = GlobalVar.language_general_graph + " (" + GlobalVar.language_lic_unlocked + ")";
                        }
                        else
                        {
                            label_graph.Text = GlobalVar.language_general_graph + " (" + GlobalVar.language_lic_locked + ")";
                        }
                    }

                    // Calibration needs bit 0x10 set and the whole mask not equal to 0xFF. Mask
                    // 0x13 unlocks it, while 0xFF, which also has 0x10 set, leaves it locked.
                    bool calibration_unlock = false;
                    if ((GlobalVar.license_enabled_features & 0x10) > 0)
                    {
                        if (GlobalVar.license_enabled_features != 0xFF)
                            calibration_unlock = true;
                    }

                    if(calibration_unlock)
                        label_calibration.Text = GlobalVar.language_general_calibration + " (" + GlobalVar.language_lic_unlocked + ")";
                    else
                        label_calibration.Text = GlobalVar.language_general_calibration + " (" + GlobalVar.language_lic_locked + ")";
                }
                else
                {
                    // Without a valid license every feature label shows locked, whatever the mask
                    // holds.
                    label_multi.Text = GlobalVar.language_general_multi_control + " (" + GlobalVar.language_lic_locked + ")";
                    label_fg.Text = GlobalVar.language_general_function_gen + " (" + GlobalVar.language_lic_locked + ")";
                    label_graph.Text = GlobalVar.language_general_graph + " (" + GlobalVar.language_lic_locked + ")";
                    label_calibration.Text = GlobalVar.language_general_calibration + " (" + GlobalVar.language_lic_locked + ")";
                }

                // if it is PI configurator bundle
                if (GlobalVar.pi_configurator_open)
                {
                    // The configurator bundle turns label_multi into a single regulator-adjustment
                    // state driven only by license_valid. It hides the function generator and
                    // graph rows with their icons and replaces the recipient set earlier.
                    label_addr1.Text = "Click on the displayed e-mail address (blue link) to open your default e-mail software and to send us a request for a license.";
                    String pi_lic_state = "";
                    if (GlobalVar.license_valid)
                        pi_lic_state = "Regulator adjustment feature is unlocked.";
                    else
                        pi_lic_state = "Regulator adjustment feature is locked.";

                    label_multi.Text = pi_lic_state;
                    label_graph.Visible = false;
                    label_fg.Visible = false;
                    pictureBox2.Visible = false;
                    pictureBox3.Visible = false;
                    linkLabel_email.Text = "contact.person@vendor.example";
                }

            }
            catch
            {
                // A failure in any step above skips the remaining steps, and labels not yet set
                // keep their resource text.
                System.Diagnostics.Debug.WriteLine("### License_Get ### License_Get_Load() exception!");
            }
        }

        /// <summary>
        /// Keeps a one-per-line list of hardware IDs in license\hardware_id.txt under the public
        /// documents path. The current ID is added only when no existing line matches it exactly.
        /// </summary>
        private void write_hardware_id_to_file()
        {
            String license_path = GlobalVar.USER_PUBLIC_DOC + "\\license";

            try
            {
                if (System.IO.Directory.Exists(license_path))
                {
                    System.Diagnostics.Debug.WriteLine("### License Get ### That folder exists already.");

                }
                else
                {
                    // A failure to create the folder is only logged; the file step below has its
                    // own try, so a failure there is also just logged.
                    System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(license_path);
                }

            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("### License Get ### Create file folder exception : {0}", e.ToString());
            }

            String file_path = license_path + "\\hardware_id.txt"; 

            try
            {
                if (System.IO.File.Exists(file_path))
                {
                    System.Diagnostics.Debug.WriteLine("### License Get ### Hardware id file exists");

                    String line;

                    // same_id stays true when no line matches, and then the ID is appended. It
                    // turns false on the first exact, case-sensitive match.
                    bool same_id = true;
                    System.IO.StreamReader file = new System.IO.StreamReader(file_path);
                    while ((line = file.ReadLine()) != null)
                    {
                        if (line == current_hw_id)
                        {
                            same_id = false;
                            System.Diagnostics.Debug.WriteLine("### License Get ### Find same hardware id = " + line);
                            break;
                        }
                    }
                    // The reader is closed before AppendText reopens the same file.
                    file.Close();

                    if (same_id)
                    {
                        System.Diagnostics.Debug.WriteLine("### License Get ### Add new hardware id = " + current_hw_id);
                        using (StreamWriter sw = System.IO.File.AppendText(file_path))
                        {
                            sw.WriteLine(current_hw_id);
                            sw.Close();
                        }
                    }
                       
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### License Get ### Hardware id file does not exist!");

                    // This creates the empty file and releases its handle before StreamWriter
                    // opens the same path.
                    System.IO.File.Create(file_path).Dispose();
                     using (TextWriter tw = new StreamWriter(file_path))
                    {
                        tw.WriteLine(current_hw_id);
                        tw.Close();
                    }
                }
                

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### License Get ### write_license_info_to_ini() exception!");
            }
        }

        private void label_multi_MouseHover(object sender, System.EventArgs e)
        {
            // Shows the localized explanation beside label_multi while the pointer rests on it.
            tt_multi.Show(GlobalVar.language_lic_multi_control_explain, label_multi);
        }

        private void checkBox_package_1_CheckedChanged(object sender, System.EventArgs e)
        {
            // The flag mirrors the checkbox, and the group box takes the active caption gradient
            // colour while selected. The e-mail handler reads the checkboxes directly rather than
            // this flag.
            license_selected_package_1 = checkBox_package_1.Checked;
            if (license_selected_package_1)
                groupBox_package1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            else
                groupBox_package1.BackColor = System.Drawing.SystemColors.Control;
        }

        private void checkBox_package_2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Works like package 1, but for the second group box, which holds the calibration row.
            license_selected_package_2 = checkBox_package_2.Checked;
            if (license_selected_package_2)
                groupBox_package2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            else
                groupBox_package2.BackColor = System.Drawing.SystemColors.Control;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so this check skips it and base
            // disposal handles the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their layout and text from the form's resources. It
        /// also wires the link, checkbox, hover and Load handlers. groupBox_package1 holds the
        /// multi-control, function generator and graph rows; groupBox_package2 holds the
        /// calibration row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(License_Get));
            this.linkLabel_email = new System.Windows.Forms.LinkLabel();
            this.linkLabel_web = new System.Windows.Forms.LinkLabel();
            this.label_email = new System.Windows.Forms.Label();
            this.label_for_more_info = new System.Windows.Forms.Label();
            this.label_addr2 = new System.Windows.Forms.Label();
            this.label_addr1 = new System.Windows.Forms.Label();
            this.label_cid = new System.Windows.Forms.Label();
            this.textBox_hardware_id = new System.Windows.Forms.TextBox();
            this.label_multi = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_fg = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label_graph = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label_calibration = new System.Windows.Forms.Label();
            this.groupBox_package2 = new System.Windows.Forms.GroupBox();
            this.groupBox_package1 = new System.Windows.Forms.GroupBox();
            this.checkBox_package_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_package_2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox_package2.SuspendLayout();
            this.groupBox_package1.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabel_email
            // 
            resources.ApplyResources(this.linkLabel_email, "linkLabel_email");
            this.linkLabel_email.Name = "linkLabel_email";
            this.linkLabel_email.TabStop = true;
            this.linkLabel_email.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_email_LinkClicked);
            // 
            // linkLabel_web
            // 
            resources.ApplyResources(this.linkLabel_web, "linkLabel_web");
            this.linkLabel_web.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_web.Name = "linkLabel_web";
            this.linkLabel_web.TabStop = true;
            this.linkLabel_web.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_web_LinkClicked);
            // 
            // label_email
            // 
            resources.ApplyResources(this.label_email, "label_email");
            this.label_email.Name = "label_email";
            // 
            // label_for_more_info
            // 
            resources.ApplyResources(this.label_for_more_info, "label_for_more_info");
            this.label_for_more_info.Name = "label_for_more_info";
            // 
            // label_addr2
            // 
            resources.ApplyResources(this.label_addr2, "label_addr2");
            this.label_addr2.Name = "label_addr2";
            // 
            // label_addr1
            // 
            resources.ApplyResources(this.label_addr1, "label_addr1");
            this.label_addr1.Name = "label_addr1";
            // 
            // label_cid
            // 
            resources.ApplyResources(this.label_cid, "label_cid");
            this.label_cid.BackColor = System.Drawing.Color.Transparent;
            this.label_cid.Name = "label_cid";
            // 
            // textBox_hardware_id
            // 
            resources.ApplyResources(this.textBox_hardware_id, "textBox_hardware_id");
            this.textBox_hardware_id.Name = "textBox_hardware_id";
            this.textBox_hardware_id.ReadOnly = true;
            // 
            // label_multi
            // 
            resources.ApplyResources(this.label_multi, "label_multi");
            this.label_multi.BackColor = System.Drawing.Color.Transparent;
            this.label_multi.Name = "label_multi";
            this.label_multi.MouseHover += new System.EventHandler(this.label_multi_MouseHover);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Easy_Power.Properties.Resources._16574_black_circle;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Easy_Power.Properties.Resources._16574_black_circle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label_fg
            // 
            resources.ApplyResources(this.label_fg, "label_fg");
            this.label_fg.BackColor = System.Drawing.Color.Transparent;
            this.label_fg.Name = "label_fg";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Easy_Power.Properties.Resources._16574_black_circle;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label_graph
            // 
            resources.ApplyResources(this.label_graph, "label_graph");
            this.label_graph.BackColor = System.Drawing.Color.Transparent;
            this.label_graph.Name = "label_graph";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Easy_Power.Properties.Resources._16574_black_circle;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // label_calibration
            // 
            resources.ApplyResources(this.label_calibration, "label_calibration");
            this.label_calibration.BackColor = System.Drawing.Color.Transparent;
            this.label_calibration.Name = "label_calibration";
            // 
            // groupBox_package2
            // 
            this.groupBox_package2.Controls.Add(this.label_calibration);
            this.groupBox_package2.Controls.Add(this.pictureBox4);
            resources.ApplyResources(this.groupBox_package2, "groupBox_package2");
            this.groupBox_package2.Name = "groupBox_package2";
            this.groupBox_package2.TabStop = false;
            // 
            // groupBox_package1
            // 
            this.groupBox_package1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_package1.Controls.Add(this.label_multi);
            this.groupBox_package1.Controls.Add(this.pictureBox2);
            this.groupBox_package1.Controls.Add(this.pictureBox3);
            this.groupBox_package1.Controls.Add(this.label_fg);
            this.groupBox_package1.Controls.Add(this.label_graph);
            this.groupBox_package1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.groupBox_package1, "groupBox_package1");
            this.groupBox_package1.Name = "groupBox_package1";
            this.groupBox_package1.TabStop = false;
            // 
            // checkBox_package_1
            // 
            resources.ApplyResources(this.checkBox_package_1, "checkBox_package_1");
            this.checkBox_package_1.Name = "checkBox_package_1";
            this.checkBox_package_1.UseVisualStyleBackColor = true;
            this.checkBox_package_1.CheckedChanged += new System.EventHandler(this.checkBox_package_1_CheckedChanged);
            // 
            // checkBox_package_2
            // 
            resources.ApplyResources(this.checkBox_package_2, "checkBox_package_2");
            this.checkBox_package_2.Name = "checkBox_package_2";
            this.checkBox_package_2.UseVisualStyleBackColor = true;
            this.checkBox_package_2.CheckedChanged += new System.EventHandler(this.checkBox_package_2_CheckedChanged);
            // 
            // License_Get
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBox_package_2);
            this.Controls.Add(this.checkBox_package_1);
            this.Controls.Add(this.groupBox_package1);
            this.Controls.Add(this.groupBox_package2);
            this.Controls.Add(this.label_cid);
            this.Controls.Add(this.textBox_hardware_id);
            this.Controls.Add(this.label_for_more_info);
            this.Controls.Add(this.label_addr2);
            this.Controls.Add(this.label_addr1);
            this.Controls.Add(this.label_email);
            this.Controls.Add(this.linkLabel_web);
            this.Controls.Add(this.linkLabel_email);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License_Get";
            this.Load += new System.EventHandler(this.License_Get_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox_package2.ResumeLayout(false);
            this.groupBox_package2.PerformLayout();
            this.groupBox_package1.ResumeLayout(false);
            this.groupBox_package1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.LinkLabel linkLabel_email;
        private System.Windows.Forms.LinkLabel linkLabel_web;
        private System.Windows.Forms.Label label_email;
        private System.Windows.Forms.Label label_for_more_info;
        private System.Windows.Forms.Label label_addr2;
        private System.Windows.Forms.Label label_addr1;
        private System.Windows.Forms.Label label_cid;
        private System.Windows.Forms.TextBox textBox_hardware_id;
        private System.Windows.Forms.Label label_multi;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_fg;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label_graph;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label_calibration;
        private System.Windows.Forms.GroupBox groupBox_package2;
        private System.Windows.Forms.GroupBox groupBox_package1;
        private System.Windows.Forms.CheckBox checkBox_package_1;
        private System.Windows.Forms.CheckBox checkBox_package_2;
        /// <summary>
        /// Set by the load handler and read by the file writer and the e-mail subject; it stays
        /// empty until then.
        /// </summary>
        private string current_hw_id = "";
        /// <summary>
        /// Written and read only by the matching checkbox handler for its colour choice.
        /// </summary>
        private bool license_selected_package_1 = false;
        private bool license_selected_package_2 = false;

        /// <summary>
        /// Created with the form rather than in InitializeComponent, so it is not added to
        /// components.
        /// </summary>
        ToolTip tt_multi = new ToolTip();
        private System.ComponentModel.IContainer components = null;
    }
}
