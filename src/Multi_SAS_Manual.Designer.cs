namespace Easy_Power
{
    partial class Multi_SAS_Manual
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Multi_SAS_Manual));
            this.textBox_din_en_50530_beta = new System.Windows.Forms.TextBox();
            this.label_beta = new System.Windows.Forms.Label();
            this.textBox_din_en_50530_alpha = new System.Windows.Forms.TextBox();
            this.label_alpha = new System.Windows.Forms.Label();
            this.textBox_din_en_50530_cg = new System.Windows.Forms.TextBox();
            this.label_Cg = new System.Windows.Forms.Label();
            this.textBox_din_en_50530_cr = new System.Windows.Forms.TextBox();
            this.label_Cr = new System.Windows.Forms.Label();
            this.textBox_din_en_50530_cu = new System.Windows.Forms.TextBox();
            this.label_Cu = new System.Windows.Forms.Label();
            this.textBox_din_en_50530_ffi = new System.Windows.Forms.TextBox();
            this.label_FFi = new System.Windows.Forms.Label();
            this.textBox_din_en_50530_ffu = new System.Windows.Forms.TextBox();
            this.label_FFu = new System.Windows.Forms.Label();
            this.panel_sas_pv_para = new System.Windows.Forms.Panel();
            this.panel_sas_pv_para.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_din_en_50530_beta
            // 
            this.textBox_din_en_50530_beta.BackColor = System.Drawing.Color.White;
            this.textBox_din_en_50530_beta.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.textBox_din_en_50530_beta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_beta.Location = new System.Drawing.Point(12, 157);
            this.textBox_din_en_50530_beta.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_din_en_50530_beta.MaxLength = 10;
            this.textBox_din_en_50530_beta.Multiline = true;
            this.textBox_din_en_50530_beta.Name = "textBox_din_en_50530_beta";
            this.textBox_din_en_50530_beta.Size = new System.Drawing.Size(100, 22);
            this.textBox_din_en_50530_beta.TabIndex = 6;
            this.textBox_din_en_50530_beta.Text = "-0.5";
            this.textBox_din_en_50530_beta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_din_en_50530_beta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_beta_KeyDown);
            this.textBox_din_en_50530_beta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_beta_KeyPress);
            this.textBox_din_en_50530_beta.Leave += new System.EventHandler(this.textBox_din_en_50530_beta_Leave);
            // 
            // label_beta
            // 
            this.label_beta.AutoSize = true;
            this.label_beta.BackColor = System.Drawing.Color.Transparent;
            this.label_beta.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label_beta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_beta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_beta.Location = new System.Drawing.Point(20, 170);
            this.label_beta.Name = "label_beta";
            this.label_beta.Size = new System.Drawing.Size(40, 18);
            this.label_beta.TabIndex = 122;
            this.label_beta.Text = "beta:";
            // 
            // textBox_din_en_50530_alpha
            // 
            this.textBox_din_en_50530_alpha.BackColor = System.Drawing.Color.White;
            this.textBox_din_en_50530_alpha.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.textBox_din_en_50530_alpha.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_alpha.Location = new System.Drawing.Point(12, 132);
            this.textBox_din_en_50530_alpha.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_din_en_50530_alpha.MaxLength = 10;
            this.textBox_din_en_50530_alpha.Multiline = true;
            this.textBox_din_en_50530_alpha.Name = "textBox_din_en_50530_alpha";
            this.textBox_din_en_50530_alpha.Size = new System.Drawing.Size(100, 22);
            this.textBox_din_en_50530_alpha.TabIndex = 5;
            this.textBox_din_en_50530_alpha.Text = "0";
            this.textBox_din_en_50530_alpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_din_en_50530_alpha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_alpha_KeyDown);
            this.textBox_din_en_50530_alpha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_ffu_KeyPress);
            this.textBox_din_en_50530_alpha.Leave += new System.EventHandler(this.textBox_din_en_50530_alpha_Leave);
            // 
            // label_alpha
            // 
            this.label_alpha.AutoSize = true;
            this.label_alpha.BackColor = System.Drawing.Color.Transparent;
            this.label_alpha.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label_alpha.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_alpha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_alpha.Location = new System.Drawing.Point(20, 145);
            this.label_alpha.Name = "label_alpha";
            this.label_alpha.Size = new System.Drawing.Size(46, 18);
            this.label_alpha.TabIndex = 120;
            this.label_alpha.Text = "alpha:";
            // 
            // textBox_din_en_50530_cg
            // 
            this.textBox_din_en_50530_cg.BackColor = System.Drawing.Color.White;
            this.textBox_din_en_50530_cg.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.textBox_din_en_50530_cg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_cg.Location = new System.Drawing.Point(12, 107);
            this.textBox_din_en_50530_cg.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_din_en_50530_cg.MaxLength = 10;
            this.textBox_din_en_50530_cg.Multiline = true;
            this.textBox_din_en_50530_cg.Name = "textBox_din_en_50530_cg";
            this.textBox_din_en_50530_cg.Size = new System.Drawing.Size(100, 22);
            this.textBox_din_en_50530_cg.TabIndex = 4;
            this.textBox_din_en_50530_cg.Text = "0";
            this.textBox_din_en_50530_cg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_din_en_50530_cg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_cg_KeyDown);
            this.textBox_din_en_50530_cg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_ffu_KeyPress);
            this.textBox_din_en_50530_cg.Leave += new System.EventHandler(this.textBox_din_en_50530_cg_Leave);
            // 
            // label_Cg
            // 
            this.label_Cg.AutoSize = true;
            this.label_Cg.BackColor = System.Drawing.Color.Transparent;
            this.label_Cg.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label_Cg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Cg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Cg.Location = new System.Drawing.Point(20, 120);
            this.label_Cg.Name = "label_Cg";
            this.label_Cg.Size = new System.Drawing.Size(27, 18);
            this.label_Cg.TabIndex = 118;
            this.label_Cg.Text = "Cg:";
            // 
            // textBox_din_en_50530_cr
            // 
            this.textBox_din_en_50530_cr.BackColor = System.Drawing.Color.White;
            this.textBox_din_en_50530_cr.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.textBox_din_en_50530_cr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_cr.Location = new System.Drawing.Point(12, 82);
            this.textBox_din_en_50530_cr.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_din_en_50530_cr.MaxLength = 10;
            this.textBox_din_en_50530_cr.Multiline = true;
            this.textBox_din_en_50530_cr.Name = "textBox_din_en_50530_cr";
            this.textBox_din_en_50530_cr.Size = new System.Drawing.Size(100, 22);
            this.textBox_din_en_50530_cr.TabIndex = 3;
            this.textBox_din_en_50530_cr.Text = "0";
            this.textBox_din_en_50530_cr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_din_en_50530_cr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_cr_KeyDown);
            this.textBox_din_en_50530_cr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_ffu_KeyPress);
            this.textBox_din_en_50530_cr.Leave += new System.EventHandler(this.textBox_din_en_50530_cr_Leave);
            // 
            // label_Cr
            // 
            this.label_Cr.AutoSize = true;
            this.label_Cr.BackColor = System.Drawing.Color.Transparent;
            this.label_Cr.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label_Cr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Cr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Cr.Location = new System.Drawing.Point(20, 95);
            this.label_Cr.Name = "label_Cr";
            this.label_Cr.Size = new System.Drawing.Size(25, 18);
            this.label_Cr.TabIndex = 116;
            this.label_Cr.Text = "Cr:";
            // 
            // textBox_din_en_50530_cu
            // 
            this.textBox_din_en_50530_cu.BackColor = System.Drawing.Color.White;
            this.textBox_din_en_50530_cu.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.textBox_din_en_50530_cu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_cu.Location = new System.Drawing.Point(12, 57);
            this.textBox_din_en_50530_cu.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_din_en_50530_cu.MaxLength = 10;
            this.textBox_din_en_50530_cu.Multiline = true;
            this.textBox_din_en_50530_cu.Name = "textBox_din_en_50530_cu";
            this.textBox_din_en_50530_cu.Size = new System.Drawing.Size(100, 22);
            this.textBox_din_en_50530_cu.TabIndex = 2;
            this.textBox_din_en_50530_cu.Text = "0";
            this.textBox_din_en_50530_cu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_din_en_50530_cu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_cu_KeyDown);
            this.textBox_din_en_50530_cu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_ffu_KeyPress);
            this.textBox_din_en_50530_cu.Leave += new System.EventHandler(this.textBox_din_en_50530_cu_Leave);
            // 
            // label_Cu
            // 
            this.label_Cu.AutoSize = true;
            this.label_Cu.BackColor = System.Drawing.Color.Transparent;
            this.label_Cu.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label_Cu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Cu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Cu.Location = new System.Drawing.Point(20, 70);
            this.label_Cu.Name = "label_Cu";
            this.label_Cu.Size = new System.Drawing.Size(28, 18);
            this.label_Cu.TabIndex = 114;
            this.label_Cu.Text = "Cu:";
            // 
            // textBox_din_en_50530_ffi
            // 
            this.textBox_din_en_50530_ffi.BackColor = System.Drawing.Color.White;
            this.textBox_din_en_50530_ffi.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.textBox_din_en_50530_ffi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_ffi.Location = new System.Drawing.Point(12, 32);
            this.textBox_din_en_50530_ffi.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_din_en_50530_ffi.MaxLength = 10;
            this.textBox_din_en_50530_ffi.Multiline = true;
            this.textBox_din_en_50530_ffi.Name = "textBox_din_en_50530_ffi";
            this.textBox_din_en_50530_ffi.Size = new System.Drawing.Size(100, 22);
            this.textBox_din_en_50530_ffi.TabIndex = 1;
            this.textBox_din_en_50530_ffi.Text = "1";
            this.textBox_din_en_50530_ffi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_din_en_50530_ffi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_ffi_KeyDown);
            this.textBox_din_en_50530_ffi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_ffu_KeyPress);
            this.textBox_din_en_50530_ffi.Leave += new System.EventHandler(this.textBox_din_en_50530_ffi_Leave);
            // 
            // label_FFi
            // 
            this.label_FFi.AutoSize = true;
            this.label_FFi.BackColor = System.Drawing.Color.Transparent;
            this.label_FFi.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label_FFi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_FFi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_FFi.Location = new System.Drawing.Point(20, 45);
            this.label_FFi.Name = "label_FFi";
            this.label_FFi.Size = new System.Drawing.Size(30, 18);
            this.label_FFi.TabIndex = 112;
            this.label_FFi.Text = "FFi:";
            // 
            // textBox_din_en_50530_ffu
            // 
            this.textBox_din_en_50530_ffu.BackColor = System.Drawing.Color.White;
            this.textBox_din_en_50530_ffu.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.textBox_din_en_50530_ffu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_ffu.Location = new System.Drawing.Point(12, 7);
            this.textBox_din_en_50530_ffu.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_din_en_50530_ffu.MaxLength = 10;
            this.textBox_din_en_50530_ffu.Multiline = true;
            this.textBox_din_en_50530_ffu.Name = "textBox_din_en_50530_ffu";
            this.textBox_din_en_50530_ffu.Size = new System.Drawing.Size(100, 22);
            this.textBox_din_en_50530_ffu.TabIndex = 0;
            this.textBox_din_en_50530_ffu.Text = "1";
            this.textBox_din_en_50530_ffu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_din_en_50530_ffu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_ffu_KeyDown);
            this.textBox_din_en_50530_ffu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_ffu_KeyPress);
            this.textBox_din_en_50530_ffu.Leave += new System.EventHandler(this.textBox_din_en_50530_ffu_Leave);
            // 
            // label_FFu
            // 
            this.label_FFu.AutoSize = true;
            this.label_FFu.BackColor = System.Drawing.Color.Transparent;
            this.label_FFu.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label_FFu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_FFu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_FFu.Location = new System.Drawing.Point(20, 20);
            this.label_FFu.Name = "label_FFu";
            this.label_FFu.Size = new System.Drawing.Size(34, 18);
            this.label_FFu.TabIndex = 90;
            this.label_FFu.Text = "FFu:";
            // 
            // panel_sas_pv_para
            // 
            this.panel_sas_pv_para.Controls.Add(this.textBox_din_en_50530_beta);
            this.panel_sas_pv_para.Controls.Add(this.textBox_din_en_50530_ffu);
            this.panel_sas_pv_para.Controls.Add(this.textBox_din_en_50530_alpha);
            this.panel_sas_pv_para.Controls.Add(this.textBox_din_en_50530_cg);
            this.panel_sas_pv_para.Controls.Add(this.textBox_din_en_50530_ffi);
            this.panel_sas_pv_para.Controls.Add(this.textBox_din_en_50530_cr);
            this.panel_sas_pv_para.Controls.Add(this.textBox_din_en_50530_cu);
            this.panel_sas_pv_para.Location = new System.Drawing.Point(150, 11);
            this.panel_sas_pv_para.Name = "panel_sas_pv_para";
            this.panel_sas_pv_para.Size = new System.Drawing.Size(125, 190);
            this.panel_sas_pv_para.TabIndex = 124;
            // 
            // Multi_SAS_Manual
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 206);
            this.Controls.Add(this.label_FFu);
            this.Controls.Add(this.panel_sas_pv_para);
            this.Controls.Add(this.label_Cr);
            this.Controls.Add(this.label_alpha);
            this.Controls.Add(this.label_FFi);
            this.Controls.Add(this.label_Cg);
            this.Controls.Add(this.label_beta);
            this.Controls.Add(this.label_Cu);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 245);
            this.MinimumSize = new System.Drawing.Size(300, 245);
            this.Name = "Multi_SAS_Manual";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DRASANEX Power Control";
            this.Load += new System.EventHandler(this.Multi_SAS_Manual_Load);
            this.panel_sas_pv_para.ResumeLayout(false);
            this.panel_sas_pv_para.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_din_en_50530_beta;
        private System.Windows.Forms.Label label_beta;
        private System.Windows.Forms.TextBox textBox_din_en_50530_alpha;
        private System.Windows.Forms.Label label_alpha;
        private System.Windows.Forms.TextBox textBox_din_en_50530_cg;
        private System.Windows.Forms.Label label_Cg;
        private System.Windows.Forms.TextBox textBox_din_en_50530_cr;
        private System.Windows.Forms.Label label_Cr;
        private System.Windows.Forms.TextBox textBox_din_en_50530_cu;
        private System.Windows.Forms.Label label_Cu;
        private System.Windows.Forms.TextBox textBox_din_en_50530_ffi;
        private System.Windows.Forms.Label label_FFi;
        private System.Windows.Forms.TextBox textBox_din_en_50530_ffu;
        private System.Windows.Forms.Label label_FFu;
        private System.Windows.Forms.Panel panel_sas_pv_para;
    }
}
