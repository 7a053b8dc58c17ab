namespace Easy_Power
{
    partial class Device_Information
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Device_Information));
            this.listView_info = new System.Windows.Forms.ListView();
            this.columnHeader_item = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_value = new System.Windows.Forms.ColumnHeader();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_info
            // 
            this.listView_info.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_item,
            this.columnHeader_value});
            this.listView_info.FullRowSelect = true;
            this.listView_info.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.listView_info, "listView_info");
            this.listView_info.Name = "listView_info";
            this.listView_info.UseCompatibleStateImageBehavior = false;
            this.listView_info.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_item
            // 
            resources.ApplyResources(this.columnHeader_item, "columnHeader_item");
            // 
            // columnHeader_value
            // 
            resources.ApplyResources(this.columnHeader_value, "columnHeader_value");
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // Device_Information
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.listView_info);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Device_Information";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Device_Information_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView_info;
        private System.Windows.Forms.ColumnHeader columnHeader_item;
        private System.Windows.Forms.ColumnHeader columnHeader_value;
        private System.Windows.Forms.Button button_ok;
    }
}
