namespace Easy_Power
{
    partial class Sequence_Log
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sequence_Log));
            this.panel_device_info = new System.Windows.Forms.Panel();
            this.label_graph = new System.Windows.Forms.Label();
            this.pictureBox_graph = new System.Windows.Forms.PictureBox();
            this.labSpec = new System.Windows.Forms.Label();
            this.labDevice = new System.Windows.Forms.Label();
            this.label_status = new System.Windows.Forms.Label();
            this.button_options = new System.Windows.Forms.Button();
            this.panel_logging = new System.Windows.Forms.Panel();
            this.panel_actual_log = new System.Windows.Forms.Panel();
            this.label_log_Ractual = new System.Windows.Forms.Label();
            this.label_log_Rset = new System.Windows.Forms.Label();
            this.label_log_Ractual_title = new System.Windows.Forms.Label();
            this.label_log_Rmode = new System.Windows.Forms.Label();
            this.label_log_Rset_title = new System.Windows.Forms.Label();
            this.label_log_time = new System.Windows.Forms.Label();
            this.label_log_Rmode_title = new System.Windows.Forms.Label();
            this.label_log_time_title = new System.Windows.Forms.Label();
            this.label_log_error = new System.Windows.Forms.Label();
            this.label_log_error_title = new System.Windows.Forms.Label();
            this.label_log_mode = new System.Windows.Forms.Label();
            this.label_log_mode_title = new System.Windows.Forms.Label();
            this.label_log_output = new System.Windows.Forms.Label();
            this.label_log_output_title = new System.Windows.Forms.Label();
            this.label_log_Pactual = new System.Windows.Forms.Label();
            this.label_log_Pactual_title = new System.Windows.Forms.Label();
            this.label_log_Pset = new System.Windows.Forms.Label();
            this.label_log_Pset_title = new System.Windows.Forms.Label();
            this.label_log_Iactual = new System.Windows.Forms.Label();
            this.label_log_Iactual_title = new System.Windows.Forms.Label();
            this.label_log_Iset = new System.Windows.Forms.Label();
            this.label_log_Iset_title = new System.Windows.Forms.Label();
            this.label_log_Uactual = new System.Windows.Forms.Label();
            this.label_log_Uactual_title = new System.Windows.Forms.Label();
            this.label_log_Uset = new System.Windows.Forms.Label();
            this.label_log_Uset_title = new System.Windows.Forms.Label();
            this.panel_actual_log_psb = new System.Windows.Forms.Panel();
            this.label_log_Rset_sink_psb = new System.Windows.Forms.Label();
            this.label_log_Rset_sink_title_psb = new System.Windows.Forms.Label();
            this.label_log_Pset_sink_psb = new System.Windows.Forms.Label();
            this.label_log_Pset_sink_title_psb = new System.Windows.Forms.Label();
            this.label_log_Iset_sink_psb = new System.Windows.Forms.Label();
            this.label_log_Iset_sink_title_psb = new System.Windows.Forms.Label();
            this.label_log_Ractual_psb = new System.Windows.Forms.Label();
            this.label_log_Rset_psb = new System.Windows.Forms.Label();
            this.label_log_Ractual_title_psb = new System.Windows.Forms.Label();
            this.label_log_Rmode_psb = new System.Windows.Forms.Label();
            this.label_log_Rset_title_psb = new System.Windows.Forms.Label();
            this.label_log_time_psb = new System.Windows.Forms.Label();
            this.label_log_Rmode_title_psb = new System.Windows.Forms.Label();
            this.label_log_time_title_psb = new System.Windows.Forms.Label();
            this.label_log_error_psb = new System.Windows.Forms.Label();
            this.label_log_error_title_psb = new System.Windows.Forms.Label();
            this.label_log_mode_psb = new System.Windows.Forms.Label();
            this.label_log_mode_title_psb = new System.Windows.Forms.Label();
            this.label_log_output_psb = new System.Windows.Forms.Label();
            this.label_log_output_title_psb = new System.Windows.Forms.Label();
            this.label_log_Pactual_psb = new System.Windows.Forms.Label();
            this.label_log_Pactual_title_psb = new System.Windows.Forms.Label();
            this.label_log_Pset_psb = new System.Windows.Forms.Label();
            this.label_log_Pset_title_psb = new System.Windows.Forms.Label();
            this.label_log_Iactual_psb = new System.Windows.Forms.Label();
            this.label_log_Iactual_title_psb = new System.Windows.Forms.Label();
            this.label_log_Iset_psb = new System.Windows.Forms.Label();
            this.label_log_Iset_title_psb = new System.Windows.Forms.Label();
            this.label_log_Uactual_psb = new System.Windows.Forms.Label();
            this.label_log_Uactual_title_psb = new System.Windows.Forms.Label();
            this.label_log_Uset_psb = new System.Windows.Forms.Label();
            this.label_log_Uset_title_psb = new System.Windows.Forms.Label();
            this.label_actual_log_row = new System.Windows.Forms.Label();
            this.label_log_status = new System.Windows.Forms.Label();
            this.button_view_log = new System.Windows.Forms.Button();
            this.button_start_log = new System.Windows.Forms.Button();
            this.panel_sequencing = new System.Windows.Forms.Panel();
            this.comboBox_output_select = new System.Windows.Forms.ComboBox();
            this.panel_sequence_row_psb = new System.Windows.Forms.Panel();
            this.label_seq_Rset_sink_psb = new System.Windows.Forms.Label();
            this.label_seq_Rset_sink_title_psb = new System.Windows.Forms.Label();
            this.label_seq_Pset_sink_psb = new System.Windows.Forms.Label();
            this.label_seq_Pset_sink_title_psb = new System.Windows.Forms.Label();
            this.label_seq_Iset_sink_psb = new System.Windows.Forms.Label();
            this.label_seq_Iset_sink_title_psb = new System.Windows.Forms.Label();
            this.label_seq_Rmode_psb = new System.Windows.Forms.Label();
            this.label_seq_Rmode_title_psb = new System.Windows.Forms.Label();
            this.label_seq_Rset_psb = new System.Windows.Forms.Label();
            this.label_seq_Rset_title_psb = new System.Windows.Forms.Label();
            this.label_seq_descript_psb = new System.Windows.Forms.Label();
            this.label_seq_descript_title_psb = new System.Windows.Forms.Label();
            this.label_seq_step_psb = new System.Windows.Forms.Label();
            this.label_seq_step_title_psb = new System.Windows.Forms.Label();
            this.label_seq_time_psb = new System.Windows.Forms.Label();
            this.label_seq_time_title_psb = new System.Windows.Forms.Label();
            this.label_seq_output_psb = new System.Windows.Forms.Label();
            this.label_seq_output_title_psb = new System.Windows.Forms.Label();
            this.label_seq_Pset_psb = new System.Windows.Forms.Label();
            this.label_seq_Pset_title_psb = new System.Windows.Forms.Label();
            this.label_seq_Iset_psb = new System.Windows.Forms.Label();
            this.label_seq_Iset_title_psb = new System.Windows.Forms.Label();
            this.label_seq_Uset_psb = new System.Windows.Forms.Label();
            this.label_seq_Uset_title_psb = new System.Windows.Forms.Label();
            this.label_elapse_time_number = new System.Windows.Forms.Label();
            this.label_elapse_time_title = new System.Windows.Forms.Label();
            this.label_remain_time = new System.Windows.Forms.Label();
            this.label_time_remaining = new System.Windows.Forms.Label();
            this.label_to = new System.Windows.Forms.Label();
            this.label_repeat_target = new System.Windows.Forms.Label();
            this.label_repeat_now = new System.Windows.Forms.Label();
            this.label_repetition = new System.Windows.Forms.Label();
            this.label_progress_percent = new System.Windows.Forms.Label();
            this.progressBar_sequence = new System.Windows.Forms.ProgressBar();
            this.label_seq_progress_bar = new System.Windows.Forms.Label();
            this.label_actual_seq_row = new System.Windows.Forms.Label();
            this.panel_sequence_row = new System.Windows.Forms.Panel();
            this.label_seq_Rmode = new System.Windows.Forms.Label();
            this.label_seq_Rmode_title = new System.Windows.Forms.Label();
            this.label_seq_Rset = new System.Windows.Forms.Label();
            this.label_seq_Rset_title = new System.Windows.Forms.Label();
            this.label_seq_descript = new System.Windows.Forms.Label();
            this.label_seq_descript_title = new System.Windows.Forms.Label();
            this.label_seq_step = new System.Windows.Forms.Label();
            this.label_seq_step_title = new System.Windows.Forms.Label();
            this.label_seq_time = new System.Windows.Forms.Label();
            this.label_seq_time_title = new System.Windows.Forms.Label();
            this.label_seq_output = new System.Windows.Forms.Label();
            this.label_seq_output_title = new System.Windows.Forms.Label();
            this.label_seq_Pset = new System.Windows.Forms.Label();
            this.label_seq_Pset_title = new System.Windows.Forms.Label();
            this.label_seq_Iset = new System.Windows.Forms.Label();
            this.label_seq_Iset_title = new System.Windows.Forms.Label();
            this.label_seq_Uset = new System.Windows.Forms.Label();
            this.label_seq_Uset_title = new System.Windows.Forms.Label();
            this.button_edit_seq = new System.Windows.Forms.Button();
            this.button_start_seq = new System.Windows.Forms.Button();
            this.label_sequence_status = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_status = new System.Windows.Forms.Panel();
            this.panel_device_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).BeginInit();
            this.panel_logging.SuspendLayout();
            this.panel_actual_log.SuspendLayout();
            this.panel_actual_log_psb.SuspendLayout();
            this.panel_sequencing.SuspendLayout();
            this.panel_sequence_row_psb.SuspendLayout();
            this.panel_sequence_row.SuspendLayout();
            this.panel_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_device_info
            // 
            this.panel_device_info.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_device_info.Controls.Add(this.label_graph);
            this.panel_device_info.Controls.Add(this.pictureBox_graph);
            this.panel_device_info.Controls.Add(this.labSpec);
            this.panel_device_info.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel_device_info, "panel_device_info");
            this.panel_device_info.Name = "panel_device_info";
            // 
            // label_graph
            // 
            this.label_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_graph, "label_graph");
            this.label_graph.Name = "label_graph";
            // 
            // pictureBox_graph
            // 
            this.pictureBox_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_graph, "pictureBox_graph");
            this.pictureBox_graph.Image = global::Easy_Power.Properties.Resources.Graph_2;
            this.pictureBox_graph.Name = "pictureBox_graph";
            this.pictureBox_graph.TabStop = false;
            this.pictureBox_graph.Click += new System.EventHandler(this.pictureBox_graph_Click);
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.BackColor = System.Drawing.Color.Transparent;
            this.labSpec.Name = "labSpec";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.BackColor = System.Drawing.Color.Transparent;
            this.labDevice.Name = "labDevice";
            // 
            // label_status
            // 
            resources.ApplyResources(this.label_status, "label_status");
            this.label_status.Name = "label_status";
            // 
            // button_options
            // 
            resources.ApplyResources(this.button_options, "button_options");
            this.button_options.Name = "button_options";
            this.button_options.UseVisualStyleBackColor = true;
            this.button_options.Click += new System.EventHandler(this.button_options_Click);
            // 
            // panel_logging
            // 
            this.panel_logging.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_logging.Controls.Add(this.panel_actual_log);
            this.panel_logging.Controls.Add(this.panel_actual_log_psb);
            this.panel_logging.Controls.Add(this.label_actual_log_row);
            this.panel_logging.Controls.Add(this.label_log_status);
            this.panel_logging.Controls.Add(this.button_view_log);
            this.panel_logging.Controls.Add(this.button_start_log);
            resources.ApplyResources(this.panel_logging, "panel_logging");
            this.panel_logging.Name = "panel_logging";
            // 
            // panel_actual_log
            // 
            this.panel_actual_log.BackColor = System.Drawing.Color.White;
            this.panel_actual_log.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_actual_log.Controls.Add(this.label_log_Ractual);
            this.panel_actual_log.Controls.Add(this.label_log_Rset);
            this.panel_actual_log.Controls.Add(this.label_log_Ractual_title);
            this.panel_actual_log.Controls.Add(this.label_log_Rmode);
            this.panel_actual_log.Controls.Add(this.label_log_Rset_title);
            this.panel_actual_log.Controls.Add(this.label_log_time);
            this.panel_actual_log.Controls.Add(this.label_log_Rmode_title);
            this.panel_actual_log.Controls.Add(this.label_log_time_title);
            this.panel_actual_log.Controls.Add(this.label_log_error);
            this.panel_actual_log.Controls.Add(this.label_log_error_title);
            this.panel_actual_log.Controls.Add(this.label_log_mode);
            this.panel_actual_log.Controls.Add(this.label_log_mode_title);
            this.panel_actual_log.Controls.Add(this.label_log_output);
            this.panel_actual_log.Controls.Add(this.label_log_output_title);
            this.panel_actual_log.Controls.Add(this.label_log_Pactual);
            this.panel_actual_log.Controls.Add(this.label_log_Pactual_title);
            this.panel_actual_log.Controls.Add(this.label_log_Pset);
            this.panel_actual_log.Controls.Add(this.label_log_Pset_title);
            this.panel_actual_log.Controls.Add(this.label_log_Iactual);
            this.panel_actual_log.Controls.Add(this.label_log_Iactual_title);
            this.panel_actual_log.Controls.Add(this.label_log_Iset);
            this.panel_actual_log.Controls.Add(this.label_log_Iset_title);
            this.panel_actual_log.Controls.Add(this.label_log_Uactual);
            this.panel_actual_log.Controls.Add(this.label_log_Uactual_title);
            this.panel_actual_log.Controls.Add(this.label_log_Uset);
            this.panel_actual_log.Controls.Add(this.label_log_Uset_title);
            resources.ApplyResources(this.panel_actual_log, "panel_actual_log");
            this.panel_actual_log.Name = "panel_actual_log";
            // 
            // label_log_Ractual
            // 
            this.label_log_Ractual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Ractual, "label_log_Ractual");
            this.label_log_Ractual.Name = "label_log_Ractual";
            // 
            // label_log_Rset
            // 
            this.label_log_Rset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rset, "label_log_Rset");
            this.label_log_Rset.Name = "label_log_Rset";
            // 
            // label_log_Ractual_title
            // 
            this.label_log_Ractual_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Ractual_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Ractual_title, "label_log_Ractual_title");
            this.label_log_Ractual_title.Name = "label_log_Ractual_title";
            // 
            // label_log_Rmode
            // 
            this.label_log_Rmode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rmode, "label_log_Rmode");
            this.label_log_Rmode.Name = "label_log_Rmode";
            // 
            // label_log_Rset_title
            // 
            this.label_log_Rset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Rset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rset_title, "label_log_Rset_title");
            this.label_log_Rset_title.Name = "label_log_Rset_title";
            // 
            // label_log_time
            // 
            this.label_log_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_time, "label_log_time");
            this.label_log_time.Name = "label_log_time";
            // 
            // label_log_Rmode_title
            // 
            this.label_log_Rmode_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Rmode_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rmode_title, "label_log_Rmode_title");
            this.label_log_Rmode_title.Name = "label_log_Rmode_title";
            // 
            // label_log_time_title
            // 
            this.label_log_time_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_time_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_time_title, "label_log_time_title");
            this.label_log_time_title.Name = "label_log_time_title";
            // 
            // label_log_error
            // 
            this.label_log_error.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_error, "label_log_error");
            this.label_log_error.Name = "label_log_error";
            // 
            // label_log_error_title
            // 
            this.label_log_error_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_error_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_error_title, "label_log_error_title");
            this.label_log_error_title.Name = "label_log_error_title";
            // 
            // label_log_mode
            // 
            this.label_log_mode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_mode, "label_log_mode");
            this.label_log_mode.Name = "label_log_mode";
            // 
            // label_log_mode_title
            // 
            this.label_log_mode_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_mode_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_mode_title, "label_log_mode_title");
            this.label_log_mode_title.Name = "label_log_mode_title";
            // 
            // label_log_output
            // 
            this.label_log_output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_output, "label_log_output");
            this.label_log_output.Name = "label_log_output";
            // 
            // label_log_output_title
            // 
            this.label_log_output_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_output_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_output_title, "label_log_output_title");
            this.label_log_output_title.Name = "label_log_output_title";
            // 
            // label_log_Pactual
            // 
            this.label_log_Pactual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pactual, "label_log_Pactual");
            this.label_log_Pactual.Name = "label_log_Pactual";
            // 
            // label_log_Pactual_title
            // 
            this.label_log_Pactual_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Pactual_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pactual_title, "label_log_Pactual_title");
            this.label_log_Pactual_title.Name = "label_log_Pactual_title";
            // 
            // label_log_Pset
            // 
            this.label_log_Pset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pset, "label_log_Pset");
            this.label_log_Pset.Name = "label_log_Pset";
            // 
            // label_log_Pset_title
            // 
            this.label_log_Pset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Pset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pset_title, "label_log_Pset_title");
            this.label_log_Pset_title.Name = "label_log_Pset_title";
            // 
            // label_log_Iactual
            // 
            this.label_log_Iactual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iactual, "label_log_Iactual");
            this.label_log_Iactual.Name = "label_log_Iactual";
            // 
            // label_log_Iactual_title
            // 
            this.label_log_Iactual_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Iactual_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iactual_title, "label_log_Iactual_title");
            this.label_log_Iactual_title.Name = "label_log_Iactual_title";
            // 
            // label_log_Iset
            // 
            this.label_log_Iset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iset, "label_log_Iset");
            this.label_log_Iset.Name = "label_log_Iset";
            // 
            // label_log_Iset_title
            // 
            this.label_log_Iset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Iset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iset_title, "label_log_Iset_title");
            this.label_log_Iset_title.Name = "label_log_Iset_title";
            // 
            // label_log_Uactual
            // 
            this.label_log_Uactual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uactual, "label_log_Uactual");
            this.label_log_Uactual.Name = "label_log_Uactual";
            // 
            // label_log_Uactual_title
            // 
            this.label_log_Uactual_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Uactual_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uactual_title, "label_log_Uactual_title");
            this.label_log_Uactual_title.Name = "label_log_Uactual_title";
            // 
            // label_log_Uset
            // 
            this.label_log_Uset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uset, "label_log_Uset");
            this.label_log_Uset.Name = "label_log_Uset";
            // 
            // label_log_Uset_title
            // 
            this.label_log_Uset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Uset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uset_title, "label_log_Uset_title");
            this.label_log_Uset_title.Name = "label_log_Uset_title";
            // 
            // panel_actual_log_psb
            // 
            this.panel_actual_log_psb.BackColor = System.Drawing.Color.White;
            this.panel_actual_log_psb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_actual_log_psb.Controls.Add(this.label_log_Rset_sink_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Rset_sink_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Pset_sink_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Pset_sink_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Iset_sink_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Iset_sink_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Ractual_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Rset_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Ractual_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Rmode_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Rset_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_time_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Rmode_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_time_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_error_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_error_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_mode_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_mode_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_output_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_output_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Pactual_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Pactual_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Pset_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Pset_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Iactual_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Iactual_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Iset_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Iset_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Uactual_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Uactual_title_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Uset_psb);
            this.panel_actual_log_psb.Controls.Add(this.label_log_Uset_title_psb);
            resources.ApplyResources(this.panel_actual_log_psb, "panel_actual_log_psb");
            this.panel_actual_log_psb.Name = "panel_actual_log_psb";
            // 
            // label_log_Rset_sink_psb
            // 
            this.label_log_Rset_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rset_sink_psb, "label_log_Rset_sink_psb");
            this.label_log_Rset_sink_psb.Name = "label_log_Rset_sink_psb";
            // 
            // label_log_Rset_sink_title_psb
            // 
            this.label_log_Rset_sink_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Rset_sink_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rset_sink_title_psb, "label_log_Rset_sink_title_psb");
            this.label_log_Rset_sink_title_psb.Name = "label_log_Rset_sink_title_psb";
            // 
            // label_log_Pset_sink_psb
            // 
            this.label_log_Pset_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pset_sink_psb, "label_log_Pset_sink_psb");
            this.label_log_Pset_sink_psb.Name = "label_log_Pset_sink_psb";
            // 
            // label_log_Pset_sink_title_psb
            // 
            this.label_log_Pset_sink_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Pset_sink_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pset_sink_title_psb, "label_log_Pset_sink_title_psb");
            this.label_log_Pset_sink_title_psb.Name = "label_log_Pset_sink_title_psb";
            // 
            // label_log_Iset_sink_psb
            // 
            this.label_log_Iset_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iset_sink_psb, "label_log_Iset_sink_psb");
            this.label_log_Iset_sink_psb.Name = "label_log_Iset_sink_psb";
            // 
            // label_log_Iset_sink_title_psb
            // 
            this.label_log_Iset_sink_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Iset_sink_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iset_sink_title_psb, "label_log_Iset_sink_title_psb");
            this.label_log_Iset_sink_title_psb.Name = "label_log_Iset_sink_title_psb";
            // 
            // label_log_Ractual_psb
            // 
            this.label_log_Ractual_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Ractual_psb, "label_log_Ractual_psb");
            this.label_log_Ractual_psb.Name = "label_log_Ractual_psb";
            // 
            // label_log_Rset_psb
            // 
            this.label_log_Rset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rset_psb, "label_log_Rset_psb");
            this.label_log_Rset_psb.Name = "label_log_Rset_psb";
            // 
            // label_log_Ractual_title_psb
            // 
            this.label_log_Ractual_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Ractual_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Ractual_title_psb, "label_log_Ractual_title_psb");
            this.label_log_Ractual_title_psb.Name = "label_log_Ractual_title_psb";
            // 
            // label_log_Rmode_psb
            // 
            this.label_log_Rmode_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rmode_psb, "label_log_Rmode_psb");
            this.label_log_Rmode_psb.Name = "label_log_Rmode_psb";
            // 
            // label_log_Rset_title_psb
            // 
            this.label_log_Rset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Rset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rset_title_psb, "label_log_Rset_title_psb");
            this.label_log_Rset_title_psb.Name = "label_log_Rset_title_psb";
            // 
            // label_log_time_psb
            // 
            this.label_log_time_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_time_psb, "label_log_time_psb");
            this.label_log_time_psb.Name = "label_log_time_psb";
            // 
            // label_log_Rmode_title_psb
            // 
            this.label_log_Rmode_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Rmode_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Rmode_title_psb, "label_log_Rmode_title_psb");
            this.label_log_Rmode_title_psb.Name = "label_log_Rmode_title_psb";
            // 
            // label_log_time_title_psb
            // 
            this.label_log_time_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_time_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_time_title_psb, "label_log_time_title_psb");
            this.label_log_time_title_psb.Name = "label_log_time_title_psb";
            // 
            // label_log_error_psb
            // 
            this.label_log_error_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_error_psb, "label_log_error_psb");
            this.label_log_error_psb.Name = "label_log_error_psb";
            // 
            // label_log_error_title_psb
            // 
            this.label_log_error_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_error_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_error_title_psb, "label_log_error_title_psb");
            this.label_log_error_title_psb.Name = "label_log_error_title_psb";
            // 
            // label_log_mode_psb
            // 
            this.label_log_mode_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_mode_psb, "label_log_mode_psb");
            this.label_log_mode_psb.Name = "label_log_mode_psb";
            // 
            // label_log_mode_title_psb
            // 
            this.label_log_mode_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_mode_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_mode_title_psb, "label_log_mode_title_psb");
            this.label_log_mode_title_psb.Name = "label_log_mode_title_psb";
            // 
            // label_log_output_psb
            // 
            this.label_log_output_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_output_psb, "label_log_output_psb");
            this.label_log_output_psb.Name = "label_log_output_psb";
            // 
            // label_log_output_title_psb
            // 
            this.label_log_output_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_output_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_output_title_psb, "label_log_output_title_psb");
            this.label_log_output_title_psb.Name = "label_log_output_title_psb";
            // 
            // label_log_Pactual_psb
            // 
            this.label_log_Pactual_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pactual_psb, "label_log_Pactual_psb");
            this.label_log_Pactual_psb.Name = "label_log_Pactual_psb";
            // 
            // label_log_Pactual_title_psb
            // 
            this.label_log_Pactual_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Pactual_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pactual_title_psb, "label_log_Pactual_title_psb");
            this.label_log_Pactual_title_psb.Name = "label_log_Pactual_title_psb";
            // 
            // label_log_Pset_psb
            // 
            this.label_log_Pset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pset_psb, "label_log_Pset_psb");
            this.label_log_Pset_psb.Name = "label_log_Pset_psb";
            // 
            // label_log_Pset_title_psb
            // 
            this.label_log_Pset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Pset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Pset_title_psb, "label_log_Pset_title_psb");
            this.label_log_Pset_title_psb.Name = "label_log_Pset_title_psb";
            // 
            // label_log_Iactual_psb
            // 
            this.label_log_Iactual_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iactual_psb, "label_log_Iactual_psb");
            this.label_log_Iactual_psb.Name = "label_log_Iactual_psb";
            // 
            // label_log_Iactual_title_psb
            // 
            this.label_log_Iactual_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Iactual_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iactual_title_psb, "label_log_Iactual_title_psb");
            this.label_log_Iactual_title_psb.Name = "label_log_Iactual_title_psb";
            // 
            // label_log_Iset_psb
            // 
            this.label_log_Iset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iset_psb, "label_log_Iset_psb");
            this.label_log_Iset_psb.Name = "label_log_Iset_psb";
            // 
            // label_log_Iset_title_psb
            // 
            this.label_log_Iset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Iset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Iset_title_psb, "label_log_Iset_title_psb");
            this.label_log_Iset_title_psb.Name = "label_log_Iset_title_psb";
            // 
            // label_log_Uactual_psb
            // 
            this.label_log_Uactual_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uactual_psb, "label_log_Uactual_psb");
            this.label_log_Uactual_psb.Name = "label_log_Uactual_psb";
            // 
            // label_log_Uactual_title_psb
            // 
            this.label_log_Uactual_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Uactual_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uactual_title_psb, "label_log_Uactual_title_psb");
            this.label_log_Uactual_title_psb.Name = "label_log_Uactual_title_psb";
            // 
            // label_log_Uset_psb
            // 
            this.label_log_Uset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uset_psb, "label_log_Uset_psb");
            this.label_log_Uset_psb.Name = "label_log_Uset_psb";
            // 
            // label_log_Uset_title_psb
            // 
            this.label_log_Uset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_log_Uset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_log_Uset_title_psb, "label_log_Uset_title_psb");
            this.label_log_Uset_title_psb.Name = "label_log_Uset_title_psb";
            // 
            // label_actual_log_row
            // 
            resources.ApplyResources(this.label_actual_log_row, "label_actual_log_row");
            this.label_actual_log_row.Name = "label_actual_log_row";
            // 
            // label_log_status
            // 
            resources.ApplyResources(this.label_log_status, "label_log_status");
            this.label_log_status.Name = "label_log_status";
            // 
            // button_view_log
            // 
            resources.ApplyResources(this.button_view_log, "button_view_log");
            this.button_view_log.Name = "button_view_log";
            this.button_view_log.UseVisualStyleBackColor = true;
            this.button_view_log.Click += new System.EventHandler(this.button_view_log_Click);
            // 
            // button_start_log
            // 
            resources.ApplyResources(this.button_start_log, "button_start_log");
            this.button_start_log.Name = "button_start_log";
            this.button_start_log.UseVisualStyleBackColor = true;
            this.button_start_log.Click += new System.EventHandler(this.button_start_log_Click);
            // 
            // panel_sequencing
            // 
            this.panel_sequencing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_sequencing.Controls.Add(this.comboBox_output_select);
            this.panel_sequencing.Controls.Add(this.panel_sequence_row_psb);
            this.panel_sequencing.Controls.Add(this.label_elapse_time_number);
            this.panel_sequencing.Controls.Add(this.label_elapse_time_title);
            this.panel_sequencing.Controls.Add(this.label_remain_time);
            this.panel_sequencing.Controls.Add(this.label_time_remaining);
            this.panel_sequencing.Controls.Add(this.label_to);
            this.panel_sequencing.Controls.Add(this.label_repeat_target);
            this.panel_sequencing.Controls.Add(this.label_repeat_now);
            this.panel_sequencing.Controls.Add(this.label_repetition);
            this.panel_sequencing.Controls.Add(this.label_progress_percent);
            this.panel_sequencing.Controls.Add(this.progressBar_sequence);
            this.panel_sequencing.Controls.Add(this.label_seq_progress_bar);
            this.panel_sequencing.Controls.Add(this.label_actual_seq_row);
            this.panel_sequencing.Controls.Add(this.panel_sequence_row);
            this.panel_sequencing.Controls.Add(this.button_edit_seq);
            this.panel_sequencing.Controls.Add(this.button_start_seq);
            this.panel_sequencing.Controls.Add(this.label_sequence_status);
            resources.ApplyResources(this.panel_sequencing, "panel_sequencing");
            this.panel_sequencing.Name = "panel_sequencing";
            // 
            // comboBox_output_select
            // 
            this.comboBox_output_select.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_output_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_output_select, "comboBox_output_select");
            this.comboBox_output_select.FormattingEnabled = true;
            this.comboBox_output_select.Items.AddRange(new object[] {
            resources.GetString("comboBox_output_select.Items"),
            resources.GetString("comboBox_output_select.Items1")});
            this.comboBox_output_select.Name = "comboBox_output_select";
            this.comboBox_output_select.SelectedIndexChanged += new System.EventHandler(this.comboBox_output_select_SelectedIndexChanged);
            // 
            // panel_sequence_row_psb
            // 
            this.panel_sequence_row_psb.BackColor = System.Drawing.Color.White;
            this.panel_sequence_row_psb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Rset_sink_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Rset_sink_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Pset_sink_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Pset_sink_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Iset_sink_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Iset_sink_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Rmode_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Rmode_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Rset_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Rset_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_descript_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_descript_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_step_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_step_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_time_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_time_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_output_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_output_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Pset_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Pset_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Iset_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Iset_title_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Uset_psb);
            this.panel_sequence_row_psb.Controls.Add(this.label_seq_Uset_title_psb);
            resources.ApplyResources(this.panel_sequence_row_psb, "panel_sequence_row_psb");
            this.panel_sequence_row_psb.Name = "panel_sequence_row_psb";
            // 
            // label_seq_Rset_sink_psb
            // 
            this.label_seq_Rset_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rset_sink_psb, "label_seq_Rset_sink_psb");
            this.label_seq_Rset_sink_psb.Name = "label_seq_Rset_sink_psb";
            // 
            // label_seq_Rset_sink_title_psb
            // 
            this.label_seq_Rset_sink_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Rset_sink_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rset_sink_title_psb, "label_seq_Rset_sink_title_psb");
            this.label_seq_Rset_sink_title_psb.Name = "label_seq_Rset_sink_title_psb";
            // 
            // label_seq_Pset_sink_psb
            // 
            this.label_seq_Pset_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Pset_sink_psb, "label_seq_Pset_sink_psb");
            this.label_seq_Pset_sink_psb.Name = "label_seq_Pset_sink_psb";
            // 
            // label_seq_Pset_sink_title_psb
            // 
            this.label_seq_Pset_sink_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Pset_sink_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Pset_sink_title_psb, "label_seq_Pset_sink_title_psb");
            this.label_seq_Pset_sink_title_psb.Name = "label_seq_Pset_sink_title_psb";
            // 
            // label_seq_Iset_sink_psb
            // 
            this.label_seq_Iset_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Iset_sink_psb, "label_seq_Iset_sink_psb");
            this.label_seq_Iset_sink_psb.Name = "label_seq_Iset_sink_psb";
            // 
            // label_seq_Iset_sink_title_psb
            // 
            this.label_seq_Iset_sink_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Iset_sink_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Iset_sink_title_psb, "label_seq_Iset_sink_title_psb");
            this.label_seq_Iset_sink_title_psb.Name = "label_seq_Iset_sink_title_psb";
            // 
            // label_seq_Rmode_psb
            // 
            this.label_seq_Rmode_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rmode_psb, "label_seq_Rmode_psb");
            this.label_seq_Rmode_psb.Name = "label_seq_Rmode_psb";
            // 
            // label_seq_Rmode_title_psb
            // 
            this.label_seq_Rmode_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Rmode_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rmode_title_psb, "label_seq_Rmode_title_psb");
            this.label_seq_Rmode_title_psb.Name = "label_seq_Rmode_title_psb";
            // 
            // label_seq_Rset_psb
            // 
            this.label_seq_Rset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rset_psb, "label_seq_Rset_psb");
            this.label_seq_Rset_psb.Name = "label_seq_Rset_psb";
            // 
            // label_seq_Rset_title_psb
            // 
            this.label_seq_Rset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Rset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rset_title_psb, "label_seq_Rset_title_psb");
            this.label_seq_Rset_title_psb.Name = "label_seq_Rset_title_psb";
            // 
            // label_seq_descript_psb
            // 
            this.label_seq_descript_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_descript_psb, "label_seq_descript_psb");
            this.label_seq_descript_psb.Name = "label_seq_descript_psb";
            // 
            // label_seq_descript_title_psb
            // 
            this.label_seq_descript_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_descript_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_descript_title_psb, "label_seq_descript_title_psb");
            this.label_seq_descript_title_psb.Name = "label_seq_descript_title_psb";
            // 
            // label_seq_step_psb
            // 
            this.label_seq_step_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_step_psb, "label_seq_step_psb");
            this.label_seq_step_psb.Name = "label_seq_step_psb";
            // 
            // label_seq_step_title_psb
            // 
            this.label_seq_step_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_step_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_step_title_psb, "label_seq_step_title_psb");
            this.label_seq_step_title_psb.Name = "label_seq_step_title_psb";
            // 
            // label_seq_time_psb
            // 
            this.label_seq_time_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_time_psb, "label_seq_time_psb");
            this.label_seq_time_psb.Name = "label_seq_time_psb";
            // 
            // label_seq_time_title_psb
            // 
            this.label_seq_time_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_time_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_time_title_psb, "label_seq_time_title_psb");
            this.label_seq_time_title_psb.Name = "label_seq_time_title_psb";
            // 
            // label_seq_output_psb
            // 
            this.label_seq_output_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_output_psb, "label_seq_output_psb");
            this.label_seq_output_psb.Name = "label_seq_output_psb";
            // 
            // label_seq_output_title_psb
            // 
            this.label_seq_output_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_output_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_output_title_psb, "label_seq_output_title_psb");
            this.label_seq_output_title_psb.Name = "label_seq_output_title_psb";
            // 
            // label_seq_Pset_psb
            // 
            this.label_seq_Pset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Pset_psb, "label_seq_Pset_psb");
            this.label_seq_Pset_psb.Name = "label_seq_Pset_psb";
            // 
            // label_seq_Pset_title_psb
            // 
            this.label_seq_Pset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Pset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Pset_title_psb, "label_seq_Pset_title_psb");
            this.label_seq_Pset_title_psb.Name = "label_seq_Pset_title_psb";
            // 
            // label_seq_Iset_psb
            // 
            this.label_seq_Iset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Iset_psb, "label_seq_Iset_psb");
            this.label_seq_Iset_psb.Name = "label_seq_Iset_psb";
            // 
            // label_seq_Iset_title_psb
            // 
            this.label_seq_Iset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Iset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Iset_title_psb, "label_seq_Iset_title_psb");
            this.label_seq_Iset_title_psb.Name = "label_seq_Iset_title_psb";
            // 
            // label_seq_Uset_psb
            // 
            this.label_seq_Uset_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Uset_psb, "label_seq_Uset_psb");
            this.label_seq_Uset_psb.Name = "label_seq_Uset_psb";
            // 
            // label_seq_Uset_title_psb
            // 
            this.label_seq_Uset_title_psb.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Uset_title_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Uset_title_psb, "label_seq_Uset_title_psb");
            this.label_seq_Uset_title_psb.Name = "label_seq_Uset_title_psb";
            // 
            // label_elapse_time_number
            // 
            this.label_elapse_time_number.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_elapse_time_number, "label_elapse_time_number");
            this.label_elapse_time_number.Name = "label_elapse_time_number";
            // 
            // label_elapse_time_title
            // 
            this.label_elapse_time_title.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_elapse_time_title, "label_elapse_time_title");
            this.label_elapse_time_title.Name = "label_elapse_time_title";
            // 
            // label_remain_time
            // 
            resources.ApplyResources(this.label_remain_time, "label_remain_time");
            this.label_remain_time.Name = "label_remain_time";
            // 
            // label_time_remaining
            // 
            resources.ApplyResources(this.label_time_remaining, "label_time_remaining");
            this.label_time_remaining.Name = "label_time_remaining";
            // 
            // label_to
            // 
            resources.ApplyResources(this.label_to, "label_to");
            this.label_to.Name = "label_to";
            // 
            // label_repeat_target
            // 
            this.label_repeat_target.BackColor = System.Drawing.Color.White;
            this.label_repeat_target.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_repeat_target, "label_repeat_target");
            this.label_repeat_target.Name = "label_repeat_target";
            // 
            // label_repeat_now
            // 
            this.label_repeat_now.BackColor = System.Drawing.Color.White;
            this.label_repeat_now.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_repeat_now, "label_repeat_now");
            this.label_repeat_now.Name = "label_repeat_now";
            // 
            // label_repetition
            // 
            resources.ApplyResources(this.label_repetition, "label_repetition");
            this.label_repetition.Name = "label_repetition";
            // 
            // label_progress_percent
            // 
            resources.ApplyResources(this.label_progress_percent, "label_progress_percent");
            this.label_progress_percent.Name = "label_progress_percent";
            // 
            // progressBar_sequence
            // 
            resources.ApplyResources(this.progressBar_sequence, "progressBar_sequence");
            this.progressBar_sequence.Name = "progressBar_sequence";
            // 
            // label_seq_progress_bar
            // 
            resources.ApplyResources(this.label_seq_progress_bar, "label_seq_progress_bar");
            this.label_seq_progress_bar.Name = "label_seq_progress_bar";
            // 
            // label_actual_seq_row
            // 
            resources.ApplyResources(this.label_actual_seq_row, "label_actual_seq_row");
            this.label_actual_seq_row.Name = "label_actual_seq_row";
            // 
            // panel_sequence_row
            // 
            this.panel_sequence_row.BackColor = System.Drawing.Color.White;
            this.panel_sequence_row.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_sequence_row.Controls.Add(this.label_seq_Rmode);
            this.panel_sequence_row.Controls.Add(this.label_seq_Rmode_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_Rset);
            this.panel_sequence_row.Controls.Add(this.label_seq_Rset_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_descript);
            this.panel_sequence_row.Controls.Add(this.label_seq_descript_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_step);
            this.panel_sequence_row.Controls.Add(this.label_seq_step_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_time);
            this.panel_sequence_row.Controls.Add(this.label_seq_time_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_output);
            this.panel_sequence_row.Controls.Add(this.label_seq_output_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_Pset);
            this.panel_sequence_row.Controls.Add(this.label_seq_Pset_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_Iset);
            this.panel_sequence_row.Controls.Add(this.label_seq_Iset_title);
            this.panel_sequence_row.Controls.Add(this.label_seq_Uset);
            this.panel_sequence_row.Controls.Add(this.label_seq_Uset_title);
            resources.ApplyResources(this.panel_sequence_row, "panel_sequence_row");
            this.panel_sequence_row.Name = "panel_sequence_row";
            // 
            // label_seq_Rmode
            // 
            this.label_seq_Rmode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rmode, "label_seq_Rmode");
            this.label_seq_Rmode.Name = "label_seq_Rmode";
            // 
            // label_seq_Rmode_title
            // 
            this.label_seq_Rmode_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Rmode_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rmode_title, "label_seq_Rmode_title");
            this.label_seq_Rmode_title.Name = "label_seq_Rmode_title";
            // 
            // label_seq_Rset
            // 
            this.label_seq_Rset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rset, "label_seq_Rset");
            this.label_seq_Rset.Name = "label_seq_Rset";
            // 
            // label_seq_Rset_title
            // 
            this.label_seq_Rset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Rset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Rset_title, "label_seq_Rset_title");
            this.label_seq_Rset_title.Name = "label_seq_Rset_title";
            // 
            // label_seq_descript
            // 
            this.label_seq_descript.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_descript, "label_seq_descript");
            this.label_seq_descript.Name = "label_seq_descript";
            // 
            // label_seq_descript_title
            // 
            this.label_seq_descript_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_descript_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_descript_title, "label_seq_descript_title");
            this.label_seq_descript_title.Name = "label_seq_descript_title";
            // 
            // label_seq_step
            // 
            this.label_seq_step.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_step, "label_seq_step");
            this.label_seq_step.Name = "label_seq_step";
            // 
            // label_seq_step_title
            // 
            this.label_seq_step_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_step_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_step_title, "label_seq_step_title");
            this.label_seq_step_title.Name = "label_seq_step_title";
            // 
            // label_seq_time
            // 
            this.label_seq_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_time, "label_seq_time");
            this.label_seq_time.Name = "label_seq_time";
            // 
            // label_seq_time_title
            // 
            this.label_seq_time_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_time_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_time_title, "label_seq_time_title");
            this.label_seq_time_title.Name = "label_seq_time_title";
            // 
            // label_seq_output
            // 
            this.label_seq_output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_output, "label_seq_output");
            this.label_seq_output.Name = "label_seq_output";
            // 
            // label_seq_output_title
            // 
            this.label_seq_output_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_output_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_output_title, "label_seq_output_title");
            this.label_seq_output_title.Name = "label_seq_output_title";
            // 
            // label_seq_Pset
            // 
            this.label_seq_Pset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Pset, "label_seq_Pset");
            this.label_seq_Pset.Name = "label_seq_Pset";
            // 
            // label_seq_Pset_title
            // 
            this.label_seq_Pset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Pset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Pset_title, "label_seq_Pset_title");
            this.label_seq_Pset_title.Name = "label_seq_Pset_title";
            // 
            // label_seq_Iset
            // 
            this.label_seq_Iset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Iset, "label_seq_Iset");
            this.label_seq_Iset.Name = "label_seq_Iset";
            // 
            // label_seq_Iset_title
            // 
            this.label_seq_Iset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Iset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Iset_title, "label_seq_Iset_title");
            this.label_seq_Iset_title.Name = "label_seq_Iset_title";
            // 
            // label_seq_Uset
            // 
            this.label_seq_Uset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Uset, "label_seq_Uset");
            this.label_seq_Uset.Name = "label_seq_Uset";
            // 
            // label_seq_Uset_title
            // 
            this.label_seq_Uset_title.BackColor = System.Drawing.SystemColors.Control;
            this.label_seq_Uset_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_seq_Uset_title, "label_seq_Uset_title");
            this.label_seq_Uset_title.Name = "label_seq_Uset_title";
            // 
            // button_edit_seq
            // 
            resources.ApplyResources(this.button_edit_seq, "button_edit_seq");
            this.button_edit_seq.Name = "button_edit_seq";
            this.button_edit_seq.UseVisualStyleBackColor = true;
            this.button_edit_seq.Click += new System.EventHandler(this.button_edit_seq_Click);
            // 
            // button_start_seq
            // 
            resources.ApplyResources(this.button_start_seq, "button_start_seq");
            this.button_start_seq.Name = "button_start_seq";
            this.button_start_seq.UseVisualStyleBackColor = true;
            this.button_start_seq.Click += new System.EventHandler(this.button_start_seq_Click);
            // 
            // label_sequence_status
            // 
            resources.ApplyResources(this.label_sequence_status, "label_sequence_status");
            this.label_sequence_status.Name = "label_sequence_status";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_status
            // 
            this.panel_status.BackColor = System.Drawing.Color.White;
            this.panel_status.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_status.Controls.Add(this.label_status);
            resources.ApplyResources(this.panel_status, "panel_status");
            this.panel_status.Name = "panel_status";
            // 
            // Sequence_Log
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel_sequencing);
            this.Controls.Add(this.panel_logging);
            this.Controls.Add(this.button_options);
            this.Controls.Add(this.panel_status);
            this.Controls.Add(this.panel_device_info);
            this.MaximizeBox = false;
            this.Name = "Sequence_Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sequence_Log_FormClosing);
            this.Load += new System.EventHandler(this.Sequence_Log_Load);
            this.panel_device_info.ResumeLayout(false);
            this.panel_device_info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).EndInit();
            this.panel_logging.ResumeLayout(false);
            this.panel_logging.PerformLayout();
            this.panel_actual_log.ResumeLayout(false);
            this.panel_actual_log_psb.ResumeLayout(false);
            this.panel_sequencing.ResumeLayout(false);
            this.panel_sequencing.PerformLayout();
            this.panel_sequence_row_psb.ResumeLayout(false);
            this.panel_sequence_row.ResumeLayout(false);
            this.panel_status.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_device_info;
        private System.Windows.Forms.Label labSpec;
        private System.Windows.Forms.Label labDevice;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.Button button_options;
        private System.Windows.Forms.Panel panel_logging;
        private System.Windows.Forms.Panel panel_sequencing;
        private System.Windows.Forms.Label label_log_status;
        private System.Windows.Forms.Button button_view_log;
        private System.Windows.Forms.Button button_start_log;
        private System.Windows.Forms.Label label_actual_log_row;
        private System.Windows.Forms.Button button_edit_seq;
        private System.Windows.Forms.Button button_start_seq;
        private System.Windows.Forms.Label label_sequence_status;
        private System.Windows.Forms.Panel panel_actual_log;
        private System.Windows.Forms.Label label_log_Iactual;
        private System.Windows.Forms.Label label_log_Iactual_title;
        private System.Windows.Forms.Label label_log_Iset;
        private System.Windows.Forms.Label label_log_Iset_title;
        private System.Windows.Forms.Label label_log_Uactual;
        private System.Windows.Forms.Label label_log_Uactual_title;
        private System.Windows.Forms.Label label_log_Uset;
        private System.Windows.Forms.Label label_log_Uset_title;
        private System.Windows.Forms.Label label_log_Pactual;
        private System.Windows.Forms.Label label_log_Pactual_title;
        private System.Windows.Forms.Label label_log_Pset;
        private System.Windows.Forms.Label label_log_Pset_title;
        private System.Windows.Forms.Label label_log_time;
        private System.Windows.Forms.Label label_log_time_title;
        private System.Windows.Forms.Label label_log_error;
        private System.Windows.Forms.Label label_log_error_title;
        private System.Windows.Forms.Label label_log_mode;
        private System.Windows.Forms.Label label_log_mode_title;
        private System.Windows.Forms.Label label_log_output;
        private System.Windows.Forms.Label label_log_output_title;
        private System.Windows.Forms.Label label_actual_seq_row;
        private System.Windows.Forms.Panel panel_sequence_row;
        private System.Windows.Forms.Label label_seq_time;
        private System.Windows.Forms.Label label_seq_time_title;
        private System.Windows.Forms.Label label_seq_output;
        private System.Windows.Forms.Label label_seq_output_title;
        private System.Windows.Forms.Label label_seq_Pset;
        private System.Windows.Forms.Label label_seq_Pset_title;
        private System.Windows.Forms.Label label_seq_Iset;
        private System.Windows.Forms.Label label_seq_Iset_title;
        private System.Windows.Forms.Label label_seq_Uset;
        private System.Windows.Forms.Label label_seq_Uset_title;
        private System.Windows.Forms.Label label_seq_step;
        private System.Windows.Forms.Label label_seq_step_title;
        private System.Windows.Forms.Label label_seq_descript;
        private System.Windows.Forms.Label label_seq_descript_title;
        private System.Windows.Forms.ProgressBar progressBar_sequence;
        private System.Windows.Forms.Label label_seq_progress_bar;
        private System.Windows.Forms.Label label_to;
        private System.Windows.Forms.Label label_repeat_target;
        private System.Windows.Forms.Label label_repeat_now;
        private System.Windows.Forms.Label label_repetition;
        private System.Windows.Forms.Label label_progress_percent;
        private System.Windows.Forms.Label label_remain_time;
        private System.Windows.Forms.Label label_time_remaining;
        private System.Windows.Forms.Label label_seq_Rmode;
        private System.Windows.Forms.Label label_seq_Rmode_title;
        private System.Windows.Forms.Label label_seq_Rset;
        private System.Windows.Forms.Label label_seq_Rset_title;
        private System.Windows.Forms.Label label_log_Ractual;
        private System.Windows.Forms.Label label_log_Rset;
        private System.Windows.Forms.Label label_log_Ractual_title;
        private System.Windows.Forms.Label label_log_Rmode;
        private System.Windows.Forms.Label label_log_Rset_title;
        private System.Windows.Forms.Label label_log_Rmode_title;
        private System.Windows.Forms.PictureBox pictureBox_graph;
        private System.Windows.Forms.Label label_graph;
        private System.Windows.Forms.Label label_elapse_time_title;
        private System.Windows.Forms.Label label_elapse_time_number;
        private System.Windows.Forms.Panel panel_actual_log_psb;
        private System.Windows.Forms.Label label_log_Ractual_psb;
        private System.Windows.Forms.Label label_log_Rset_psb;
        private System.Windows.Forms.Label label_log_Ractual_title_psb;
        private System.Windows.Forms.Label label_log_Rmode_psb;
        private System.Windows.Forms.Label label_log_Rset_title_psb;
        private System.Windows.Forms.Label label_log_time_psb;
        private System.Windows.Forms.Label label_log_Rmode_title_psb;
        private System.Windows.Forms.Label label_log_time_title_psb;
        private System.Windows.Forms.Label label_log_error_psb;
        private System.Windows.Forms.Label label_log_error_title_psb;
        private System.Windows.Forms.Label label_log_mode_psb;
        private System.Windows.Forms.Label label_log_mode_title_psb;
        private System.Windows.Forms.Label label_log_output_psb;
        private System.Windows.Forms.Label label_log_output_title_psb;
        private System.Windows.Forms.Label label_log_Pactual_psb;
        private System.Windows.Forms.Label label_log_Pactual_title_psb;
        private System.Windows.Forms.Label label_log_Pset_psb;
        private System.Windows.Forms.Label label_log_Pset_title_psb;
        private System.Windows.Forms.Label label_log_Iactual_psb;
        private System.Windows.Forms.Label label_log_Iactual_title_psb;
        private System.Windows.Forms.Label label_log_Iset_psb;
        private System.Windows.Forms.Label label_log_Iset_title_psb;
        private System.Windows.Forms.Label label_log_Uactual_psb;
        private System.Windows.Forms.Label label_log_Uactual_title_psb;
        private System.Windows.Forms.Label label_log_Uset_psb;
        private System.Windows.Forms.Label label_log_Uset_title_psb;
        private System.Windows.Forms.Panel panel_sequence_row_psb;
        private System.Windows.Forms.Label label_seq_Rmode_psb;
        private System.Windows.Forms.Label label_seq_Rmode_title_psb;
        private System.Windows.Forms.Label label_seq_Rset_psb;
        private System.Windows.Forms.Label label_seq_Rset_title_psb;
        private System.Windows.Forms.Label label_seq_descript_psb;
        private System.Windows.Forms.Label label_seq_descript_title_psb;
        private System.Windows.Forms.Label label_seq_step_psb;
        private System.Windows.Forms.Label label_seq_step_title_psb;
        private System.Windows.Forms.Label label_seq_time_psb;
        private System.Windows.Forms.Label label_seq_time_title_psb;
        private System.Windows.Forms.Label label_seq_output_psb;
        private System.Windows.Forms.Label label_seq_output_title_psb;
        private System.Windows.Forms.Label label_seq_Pset_psb;
        private System.Windows.Forms.Label label_seq_Pset_title_psb;
        private System.Windows.Forms.Label label_seq_Iset_psb;
        private System.Windows.Forms.Label label_seq_Iset_title_psb;
        private System.Windows.Forms.Label label_seq_Uset_psb;
        private System.Windows.Forms.Label label_seq_Uset_title_psb;
        private System.Windows.Forms.Label label_log_Rset_sink_psb;
        private System.Windows.Forms.Label label_log_Rset_sink_title_psb;
        private System.Windows.Forms.Label label_log_Pset_sink_psb;
        private System.Windows.Forms.Label label_log_Pset_sink_title_psb;
        private System.Windows.Forms.Label label_log_Iset_sink_psb;
        private System.Windows.Forms.Label label_log_Iset_sink_title_psb;
        private System.Windows.Forms.Label label_seq_Rset_sink_psb;
        private System.Windows.Forms.Label label_seq_Rset_sink_title_psb;
        private System.Windows.Forms.Label label_seq_Pset_sink_psb;
        private System.Windows.Forms.Label label_seq_Pset_sink_title_psb;
        private System.Windows.Forms.Label label_seq_Iset_sink_psb;
        private System.Windows.Forms.Label label_seq_Iset_sink_title_psb;
        private System.Windows.Forms.ComboBox comboBox_output_select;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel_status;
    }
}
