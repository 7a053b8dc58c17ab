namespace Easy_Power
{
    partial class Button_Matrix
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Button_Matrix));
            this.panel_button_matrix = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_button_matrix
            // 
            this.panel_button_matrix.Location = new System.Drawing.Point(12, 12);
            this.panel_button_matrix.Name = "panel_button_matrix";
            this.panel_button_matrix.Size = new System.Drawing.Size(760, 337);
            this.panel_button_matrix.TabIndex = 0;
            // 
            // Button_Matrix
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.panel_button_matrix);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 400);
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "Button_Matrix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Button_Matrix";
            this.Load += new System.EventHandler(this.Button_Matrix_Load);
            this.ResumeLayout(false);
        }
    }
}
