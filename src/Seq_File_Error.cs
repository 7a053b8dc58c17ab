/*
 * A fixed tool-window form that reports sequencing errors for one file. The caller sets listError
 * and error_file_name before the form loads. The Load handler builds the title, file line and
 * error text from those fields and GlobalVar language strings, and OK closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public class Seq_File_Error : Form
    {
        private RichTextBox richTextBox_error;
        private Label       label_following_errors;
        private TextBox     textBox_error_file;
        private Button      button_OK;

        /// <summary>
        /// Must be set before Load. If it is null, the catch swallows the failure after the title
        /// and file line are set, so the error box stays empty.
        /// </summary>
        public List<string> listError = null;
        public string       error_file_name = "";

        private System.ComponentModel.IContainer components = null;

        public Seq_File_Error()
        {
            InitializeComponent();
        }

        private void Seq_File_Error_Load(object sender, EventArgs e)
        {
            try
            {
                string string_format = GlobalVar.language_general_sequencing;
                this.Text = "DRASANEX Power Control - " + string_format;

                textBox_error_file.Text = GlobalVar.language_general_file + ": " + error_file_name;

                int    line = 0;
                string message_temp = "";
                for (int index = 0; index < listError.Count; index++)
                {
                    message_temp += listError[index] + "\r\n";
                    line++;
                    // Cuts off at 100 lines only when more remain. With 150 errors, 100 are shown
                    // plus a total of 150. With exactly 100, all are shown and no note is added.
                    if ((line >= 100) && (line < listError.Count))
                    {
                        message_temp += "More errors found! Total number of errors: " + listError.Count.ToString() + "\r\n";
                        break;
                    }
                }

                richTextBox_error.Text = message_temp;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Seq_File_Error ### Seq_File_Error_Load() exception!");
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Seq_File_Error));
            this.richTextBox_error = new RichTextBox();
            this.label_following_errors = new Label();
            this.textBox_error_file = new TextBox();
            this.button_OK = new Button();
            this.SuspendLayout();
            // 
            // richTextBox_error
            // 
            this.richTextBox_error.BackColor = Color.White;
            resources.ApplyResources(this.richTextBox_error, "richTextBox_error");
            this.richTextBox_error.Name = "richTextBox_error";
            this.richTextBox_error.ReadOnly = true;
            // 
            // label_following_errors
            // 
            resources.ApplyResources(this.label_following_errors, "label_following_errors");
            this.label_following_errors.Name = "label_following_errors";
            // 
            // textBox_error_file
            // 
            this.textBox_error_file.BackColor = SystemColors.Control;
            this.textBox_error_file.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.textBox_error_file, "textBox_error_file");
            this.textBox_error_file.Name = "textBox_error_file";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // Seq_File_Error
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_error_file);
            this.Controls.Add(this.label_following_errors);
            this.Controls.Add(this.richTextBox_error);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Seq_File_Error";
            this.Load += new EventHandler(this.Seq_File_Error_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
