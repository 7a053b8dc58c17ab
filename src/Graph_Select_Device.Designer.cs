namespace Easy_Power
{
    partial class Graph_Select_Device
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph_Select_Device));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_graph = new System.Windows.Forms.DataGridView();
            this.Column_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_UserText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Connection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Dummy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_log_cancel = new System.Windows.Forms.Button();
            this.button_log_ok = new System.Windows.Forms.Button();
            this.timer_check_disconnect = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_graph)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_graph
            // 
            this.dataGridView_graph.AllowUserToResizeColumns = false;
            this.dataGridView_graph.AllowUserToResizeRows = false;
            this.dataGridView_graph.BackgroundColor = System.Drawing.SystemColors.MenuBar;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_graph.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_graph.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_graph.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Check,
            this.Column_Device,
            this.Column_UserText,
            this.Column_Connection,
            this.Column_Dummy});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_graph.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridView_graph, "dataGridView_graph");
            this.dataGridView_graph.MultiSelect = false;
            this.dataGridView_graph.Name = "dataGridView_graph";
            this.dataGridView_graph.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_graph.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_graph.RowTemplate.Height = 24;
            this.dataGridView_graph.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column_Check
            // 
            resources.ApplyResources(this.Column_Check, "Column_Check");
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Device
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Device.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column_Device, "Column_Device");
            this.Column_Device.Name = "Column_Device";
            this.Column_Device.ReadOnly = true;
            this.Column_Device.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_UserText
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_UserText.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Column_UserText, "Column_UserText");
            this.Column_UserText.Name = "Column_UserText";
            this.Column_UserText.ReadOnly = true;
            this.Column_UserText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Connection
            // 
            resources.ApplyResources(this.Column_Connection, "Column_Connection");
            this.Column_Connection.Name = "Column_Connection";
            this.Column_Connection.ReadOnly = true;
            this.Column_Connection.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Dummy
            // 
            resources.ApplyResources(this.Column_Dummy, "Column_Dummy");
            this.Column_Dummy.Name = "Column_Dummy";
            this.Column_Dummy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Dummy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button_log_cancel
            // 
            resources.ApplyResources(this.button_log_cancel, "button_log_cancel");
            this.button_log_cancel.Name = "button_log_cancel";
            this.button_log_cancel.UseVisualStyleBackColor = true;
            this.button_log_cancel.Click += new System.EventHandler(this.button_log_cancel_Click);
            // 
            // button_log_ok
            // 
            resources.ApplyResources(this.button_log_ok, "button_log_ok");
            this.button_log_ok.Name = "button_log_ok";
            this.button_log_ok.UseVisualStyleBackColor = true;
            this.button_log_ok.Click += new System.EventHandler(this.button_log_ok_Click);
            // 
            // timer_check_disconnect
            // 
            this.timer_check_disconnect.Interval = 1000;
            this.timer_check_disconnect.Tick += new System.EventHandler(this.timer_check_disconnect_Tick);
            // 
            // Graph_Select_Device
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.button_log_cancel);
            this.Controls.Add(this.button_log_ok);
            this.Controls.Add(this.dataGridView_graph);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Graph_Select_Device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_Select_Device_FormClosing);
            this.Load += new System.EventHandler(this.Graph_Select_Device_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_graph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_graph;
        private System.Windows.Forms.Button button_log_cancel;
        private System.Windows.Forms.Button button_log_ok;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Device;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_UserText;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Connection;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Dummy;
        private System.Windows.Forms.Timer timer_check_disconnect;
    }
}
