namespace Easy_Power
{
    partial class Update_Error_List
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Error_List));
            this.dataGridView_update = new System.Windows.Forms.DataGridView();
            this.Column_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Dummy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_update = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_update)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_update
            // 
            this.dataGridView_update.AllowUserToResizeColumns = false;
            this.dataGridView_update.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_update.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_update.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_update.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Check,
            this.Column_index,
            this.Column_Group,
            this.Column_Dummy});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_update.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridView_update, "dataGridView_update");
            this.dataGridView_update.MultiSelect = false;
            this.dataGridView_update.Name = "dataGridView_update";
            this.dataGridView_update.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_update.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_update.RowTemplate.Height = 24;
            this.dataGridView_update.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column_Check
            // 
            resources.ApplyResources(this.Column_Check, "Column_Check");
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_index
            // 
            resources.ApplyResources(this.Column_index, "Column_index");
            this.Column_index.Name = "Column_index";
            this.Column_index.ReadOnly = true;
            this.Column_index.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Group
            // 
            resources.ApplyResources(this.Column_Group, "Column_Group");
            this.Column_Group.Name = "Column_Group";
            this.Column_Group.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Dummy
            // 
            resources.ApplyResources(this.Column_Dummy, "Column_Dummy");
            this.Column_Dummy.Name = "Column_Dummy";
            this.Column_Dummy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Dummy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button_update
            // 
            this.button_update.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_update, "button_update");
            this.button_update.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_update.Name = "button_update";
            this.button_update.UseVisualStyleBackColor = false;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // Update_Error_List
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.dataGridView_update);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Update_Error_List";
            this.Load += new System.EventHandler(this.Update_Error_List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_update)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView_update;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Dummy;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Button button_cancel;
    }
}
