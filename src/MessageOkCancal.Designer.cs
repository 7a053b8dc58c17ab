namespace Easy_Power
{
    partial class MessageOkCancal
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageOkCancal));
            this.label_message = new System.Windows.Forms.Label();
            this.button_yes = new System.Windows.Forms.Button();
            this.button_no = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_message
            // 
            resources.ApplyResources(this.label_message, "label_message");
            this.label_message.Name = "label_message";
            // 
            // button_yes
            // 
            resources.ApplyResources(this.button_yes, "button_yes");
            this.button_yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_yes.Name = "button_yes";
            this.button_yes.UseVisualStyleBackColor = true;
            // 
            // button_no
            // 
            resources.ApplyResources(this.button_no, "button_no");
            this.button_no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button_no.Name = "button_no";
            this.button_no.UseVisualStyleBackColor = true;
            // 
            // MessageOkCancal
            // 
            this.AcceptButton = this.button_yes;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.button_no;
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.button_yes);
            this.Controls.Add(this.button_no);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageOkCancal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.MessageOkCancal_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.Button button_yes;
        private System.Windows.Forms.Button button_no;
    }
}
