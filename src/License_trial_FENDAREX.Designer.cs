namespace Easy_Power
{
    partial class License_trial_FENDAREX
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(License_trial_FENDAREX));
            this.label_license_info = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_lead_acid = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_lithium = new System.Windows.Forms.Label();
            this.label_for_more_info = new System.Windows.Forms.Label();
            this.label_available_features = new System.Windows.Forms.Label();
            this.label_email = new System.Windows.Forms.Label();
            this.linkLabel_web = new System.Windows.Forms.LinkLabel();
            this.linkLabel_email = new System.Windows.Forms.LinkLabel();
            this.button_browse = new System.Windows.Forms.Button();
            this.label_import_trial = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label_license_info
            // 
            resources.ApplyResources(this.label_license_info, "label_license_info");
            this.label_license_info.Name = "label_license_info";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Easy_Power.Properties.Resources._16574_black_circle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label_lead_acid
            // 
            resources.ApplyResources(this.label_lead_acid, "label_lead_acid");
            this.label_lead_acid.BackColor = System.Drawing.Color.Transparent;
            this.label_lead_acid.Name = "label_lead_acid";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Easy_Power.Properties.Resources._16574_black_circle;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label_lithium
            // 
            resources.ApplyResources(this.label_lithium, "label_lithium");
            this.label_lithium.BackColor = System.Drawing.Color.Transparent;
            this.label_lithium.Name = "label_lithium";
            // 
            // label_for_more_info
            // 
            resources.ApplyResources(this.label_for_more_info, "label_for_more_info");
            this.label_for_more_info.Name = "label_for_more_info";
            // 
            // label_available_features
            // 
            resources.ApplyResources(this.label_available_features, "label_available_features");
            this.label_available_features.Name = "label_available_features";
            // 
            // label_email
            // 
            resources.ApplyResources(this.label_email, "label_email");
            this.label_email.Name = "label_email";
            // 
            // linkLabel_web
            // 
            resources.ApplyResources(this.linkLabel_web, "linkLabel_web");
            this.linkLabel_web.LinkColor = System.Drawing.Color.Black;
            this.linkLabel_web.Name = "linkLabel_web";
            this.linkLabel_web.TabStop = true;
            this.linkLabel_web.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_web_LinkClicked);
            // 
            // linkLabel_email
            // 
            resources.ApplyResources(this.linkLabel_email, "linkLabel_email");
            this.linkLabel_email.Name = "linkLabel_email";
            this.linkLabel_email.TabStop = true;
            this.linkLabel_email.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_email_LinkClicked);
            // 
            // button_browse
            // 
            resources.ApplyResources(this.button_browse, "button_browse");
            this.button_browse.Name = "button_browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // label_import_trial
            // 
            resources.ApplyResources(this.label_import_trial, "label_import_trial");
            this.label_import_trial.Name = "label_import_trial";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // License_trial_FENDAREX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_import_trial);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_lead_acid);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label_lithium);
            this.Controls.Add(this.label_for_more_info);
            this.Controls.Add(this.label_available_features);
            this.Controls.Add(this.label_email);
            this.Controls.Add(this.linkLabel_web);
            this.Controls.Add(this.linkLabel_email);
            this.Controls.Add(this.label_license_info);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License_trial_FENDAREX";
            this.Load += new System.EventHandler(this.License_trial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_license_info;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_lead_acid;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_lithium;
        private System.Windows.Forms.Label label_for_more_info;
        private System.Windows.Forms.Label label_available_features;
        private System.Windows.Forms.Label label_email;
        private System.Windows.Forms.LinkLabel linkLabel_web;
        private System.Windows.Forms.LinkLabel linkLabel_email;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Label label_import_trial;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
