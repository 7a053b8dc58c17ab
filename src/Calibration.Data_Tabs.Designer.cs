namespace Easy_Power {
    public partial class Calibration : System.Windows.Forms.Form {
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            this.panel_current_select.Controls.Add(this.textBox_calib_725);
            this.panel_current_select.Controls.Add(this.label_threshold_725);
            this.panel_current_select.Controls.Add(this.textBox_calib_726);
            this.panel_current_select.Controls.Add(this.label_offset_small_726);
            this.panel_current_select.Controls.Add(this.label_offset_large_727);
            this.panel_current_select.Controls.Add(this.label_gain_small_728);
            this.panel_current_select.Controls.Add(this.label_gain_large_729);
            this.panel_current_select.Controls.Add(this.textBox_calib_727);
            this.panel_current_select.Controls.Add(this.textBox_calib_728);
            this.panel_current_select.Controls.Add(this.textBox_calib_729);
            resources.ApplyResources(this.panel_current_select, "panel_current_select");
            this.panel_current_select.Name = "panel_current_select";
            // 
            // label_current_select
            // 
            resources.ApplyResources(this.label_current_select, "label_current_select");
            this.label_current_select.Name = "label_current_select";
            // 
            // textBox_calib_725
            // 
            this.textBox_calib_725.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_725, "textBox_calib_725");
            this.textBox_calib_725.Name = "textBox_calib_725";
            this.textBox_calib_725.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_725_KeyDown);
            this.textBox_calib_725.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_725.Leave += new System.EventHandler(this.textBox_calib_725_Leave);
            // 
            // label_threshold_725
            // 
            resources.ApplyResources(this.label_threshold_725, "label_threshold_725");
            this.label_threshold_725.Name = "label_threshold_725";
            // 
            // textBox_calib_726
            // 
            this.textBox_calib_726.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_726, "textBox_calib_726");
            this.textBox_calib_726.Name = "textBox_calib_726";
            this.textBox_calib_726.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_726_KeyDown);
            this.textBox_calib_726.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_726.Leave += new System.EventHandler(this.textBox_calib_726_Leave);
            // 
            // label_offset_small_726
            // 
            resources.ApplyResources(this.label_offset_small_726, "label_offset_small_726");
            this.label_offset_small_726.Name = "label_offset_small_726";
            // 
            // label_offset_large_727
            // 
            resources.ApplyResources(this.label_offset_large_727, "label_offset_large_727");
            this.label_offset_large_727.Name = "label_offset_large_727";
            // 
            // label_gain_small_728
            // 
            resources.ApplyResources(this.label_gain_small_728, "label_gain_small_728");
            this.label_gain_small_728.Name = "label_gain_small_728";
            // 
            // label_gain_large_729
            // 
            resources.ApplyResources(this.label_gain_large_729, "label_gain_large_729");
            this.label_gain_large_729.Name = "label_gain_large_729";
            // 
            // textBox_calib_727
            // 
            this.textBox_calib_727.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_727, "textBox_calib_727");
            this.textBox_calib_727.Name = "textBox_calib_727";
            this.textBox_calib_727.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_727_KeyDown);
            this.textBox_calib_727.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_727.Leave += new System.EventHandler(this.textBox_calib_727_Leave);
            // 
            // textBox_calib_728
            // 
            this.textBox_calib_728.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_728, "textBox_calib_728");
            this.textBox_calib_728.Name = "textBox_calib_728";
            this.textBox_calib_728.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_728_KeyDown);
            this.textBox_calib_728.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_728.Leave += new System.EventHandler(this.textBox_calib_728_Leave);
            // 
            // textBox_calib_729
            // 
            this.textBox_calib_729.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_729, "textBox_calib_729");
            this.textBox_calib_729.Name = "textBox_calib_729";
            this.textBox_calib_729.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_729_KeyDown);
            this.textBox_calib_729.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_729.Leave += new System.EventHandler(this.textBox_calib_729_Leave);
            // 
            // panel_voltage_monitor_se
            // 
            this.panel_voltage_monitor_se.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_monitor_se.Controls.Add(this.label_voltage_monitor_se);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_720);
            this.panel_voltage_monitor_se.Controls.Add(this.label_threshold_720);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_721);
            this.panel_voltage_monitor_se.Controls.Add(this.label_offset_small_721);
            this.panel_voltage_monitor_se.Controls.Add(this.label_offset_large_722);
            this.panel_voltage_monitor_se.Controls.Add(this.label_gain_small_723);
            this.panel_voltage_monitor_se.Controls.Add(this.label_gain_large_724);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_722);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_723);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_724);
            resources.ApplyResources(this.panel_voltage_monitor_se, "panel_voltage_monitor_se");
            this.panel_voltage_monitor_se.Name = "panel_voltage_monitor_se";
            // 
            // label_voltage_monitor_se
            // 
            resources.ApplyResources(this.label_voltage_monitor_se, "label_voltage_monitor_se");
            this.label_voltage_monitor_se.Name = "label_voltage_monitor_se";
            // 
            // textBox_calib_720
            // 
            this.textBox_calib_720.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_720, "textBox_calib_720");
            this.textBox_calib_720.Name = "textBox_calib_720";
            this.textBox_calib_720.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_720_KeyDown);
            this.textBox_calib_720.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_720.Leave += new System.EventHandler(this.textBox_calib_720_Leave);
            // 
            // label_threshold_720
            // 
            resources.ApplyResources(this.label_threshold_720, "label_threshold_720");
            this.label_threshold_720.Name = "label_threshold_720";
            // 
            // textBox_calib_721
            // 
            this.textBox_calib_721.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_721, "textBox_calib_721");
            this.textBox_calib_721.Name = "textBox_calib_721";
            this.textBox_calib_721.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_721_KeyDown);
            this.textBox_calib_721.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_721.Leave += new System.EventHandler(this.textBox_calib_721_Leave);
            // 
            // label_offset_small_721
            // 
            resources.ApplyResources(this.label_offset_small_721, "label_offset_small_721");
            this.label_offset_small_721.Name = "label_offset_small_721";
            // 
            // label_offset_large_722
            // 
            resources.ApplyResources(this.label_offset_large_722, "label_offset_large_722");
            this.label_offset_large_722.Name = "label_offset_large_722";
            // 
            // label_gain_small_723
            // 
            resources.ApplyResources(this.label_gain_small_723, "label_gain_small_723");
            this.label_gain_small_723.Name = "label_gain_small_723";
            // 
            // label_gain_large_724
            // 
            resources.ApplyResources(this.label_gain_large_724, "label_gain_large_724");
            this.label_gain_large_724.Name = "label_gain_large_724";
            // 
            // textBox_calib_722
            // 
            this.textBox_calib_722.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_722, "textBox_calib_722");
            this.textBox_calib_722.Name = "textBox_calib_722";
            this.textBox_calib_722.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_722_KeyDown);
            this.textBox_calib_722.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_722.Leave += new System.EventHandler(this.textBox_calib_722_Leave);
            // 
            // textBox_calib_723
            // 
            this.textBox_calib_723.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_723, "textBox_calib_723");
            this.textBox_calib_723.Name = "textBox_calib_723";
            this.textBox_calib_723.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_723_KeyDown);
            this.textBox_calib_723.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_723.Leave += new System.EventHandler(this.textBox_calib_723_Leave);
            // 
            // textBox_calib_724
            // 
            this.textBox_calib_724.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_724, "textBox_calib_724");
            this.textBox_calib_724.Name = "textBox_calib_724";
            this.textBox_calib_724.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_724_KeyDown);
            this.textBox_calib_724.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_724.Leave += new System.EventHandler(this.textBox_calib_724_Leave);
            // 
            // panel_voltage_monitor
            // 
            this.panel_voltage_monitor.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_monitor.Controls.Add(this.label_voltage_monitor);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_715);
            this.panel_voltage_monitor.Controls.Add(this.label_threshold_715);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_716);
            this.panel_voltage_monitor.Controls.Add(this.label_offset_small_716);
            this.panel_voltage_monitor.Controls.Add(this.label_offset_large_717);
            this.panel_voltage_monitor.Controls.Add(this.label_gain_small_718);
            this.panel_voltage_monitor.Controls.Add(this.label_gain_large_719);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_717);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_718);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_719);
            resources.ApplyResources(this.panel_voltage_monitor, "panel_voltage_monitor");
            this.panel_voltage_monitor.Name = "panel_voltage_monitor";
            // 
            // label_voltage_monitor
            // 
            resources.ApplyResources(this.label_voltage_monitor, "label_voltage_monitor");
            this.label_voltage_monitor.Name = "label_voltage_monitor";
            // 
            // textBox_calib_715
            // 
            this.textBox_calib_715.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_715, "textBox_calib_715");
            this.textBox_calib_715.Name = "textBox_calib_715";
            this.textBox_calib_715.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_715_KeyDown);
            this.textBox_calib_715.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_715.Leave += new System.EventHandler(this.textBox_calib_715_Leave);
            // 
            // label_threshold_715
            // 
            resources.ApplyResources(this.label_threshold_715, "label_threshold_715");
            this.label_threshold_715.Name = "label_threshold_715";
            // 
            // textBox_calib_716
            // 
            this.textBox_calib_716.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_716, "textBox_calib_716");
            this.textBox_calib_716.Name = "textBox_calib_716";
            this.textBox_calib_716.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_716_KeyDown);
            this.textBox_calib_716.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_716.Leave += new System.EventHandler(this.textBox_calib_716_Leave);
            // 
            // label_offset_small_716
            // 
            resources.ApplyResources(this.label_offset_small_716, "label_offset_small_716");
            this.label_offset_small_716.Name = "label_offset_small_716";
            // 
            // label_offset_large_717
            // 
            resources.ApplyResources(this.label_offset_large_717, "label_offset_large_717");
            this.label_offset_large_717.Name = "label_offset_large_717";
            // 
            // label_gain_small_718
            // 
            resources.ApplyResources(this.label_gain_small_718, "label_gain_small_718");
            this.label_gain_small_718.Name = "label_gain_small_718";
            // 
            // label_gain_large_719
            // 
            resources.ApplyResources(this.label_gain_large_719, "label_gain_large_719");
            this.label_gain_large_719.Name = "label_gain_large_719";
            // 
            // textBox_calib_717
            // 
            this.textBox_calib_717.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_717, "textBox_calib_717");
            this.textBox_calib_717.Name = "textBox_calib_717";
            this.textBox_calib_717.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_717_KeyDown);
            this.textBox_calib_717.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_717.Leave += new System.EventHandler(this.textBox_calib_717_Leave);
            // 
            // textBox_calib_718
            // 
            this.textBox_calib_718.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_718, "textBox_calib_718");
            this.textBox_calib_718.Name = "textBox_calib_718";
            this.textBox_calib_718.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_718_KeyDown);
            this.textBox_calib_718.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_718.Leave += new System.EventHandler(this.textBox_calib_718_Leave);
            // 
            // textBox_calib_719
            // 
            this.textBox_calib_719.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_719, "textBox_calib_719");
            this.textBox_calib_719.Name = "textBox_calib_719";
            this.textBox_calib_719.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_719_KeyDown);
            this.textBox_calib_719.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_719.Leave += new System.EventHandler(this.textBox_calib_719_Leave);
            // 
            // panel_current_monitor
            // 
            this.panel_current_monitor.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_current_monitor.Controls.Add(this.label_current_monitor);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_714);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_713);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_712);
            this.panel_current_monitor.Controls.Add(this.label_gain_large_714);
            this.panel_current_monitor.Controls.Add(this.label_gain_small_713);
            this.panel_current_monitor.Controls.Add(this.label_offset_large_712);
            this.panel_current_monitor.Controls.Add(this.label_offset_small_711);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_711);
            this.panel_current_monitor.Controls.Add(this.label_threshold_710);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_710);
            resources.ApplyResources(this.panel_current_monitor, "panel_current_monitor");
            this.panel_current_monitor.Name = "panel_current_monitor";
            // 
            // label_current_monitor
            // 
            resources.ApplyResources(this.label_current_monitor, "label_current_monitor");
            this.label_current_monitor.Name = "label_current_monitor";
            // 
            // textBox_calib_714
            // 
            this.textBox_calib_714.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_714, "textBox_calib_714");
            this.textBox_calib_714.Name = "textBox_calib_714";
            this.textBox_calib_714.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_714_KeyDown);
            this.textBox_calib_714.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_714.Leave += new System.EventHandler(this.textBox_calib_714_Leave);
            // 
            // textBox_calib_713
            // 
            this.textBox_calib_713.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_713, "textBox_calib_713");
            this.textBox_calib_713.Name = "textBox_calib_713";
            this.textBox_calib_713.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_713_KeyDown);
            this.textBox_calib_713.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_713.Leave += new System.EventHandler(this.textBox_calib_713_Leave);
            // 
            // textBox_calib_712
            // 
            this.textBox_calib_712.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_712, "textBox_calib_712");
            this.textBox_calib_712.Name = "textBox_calib_712";
            this.textBox_calib_712.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_712_KeyDown);
            this.textBox_calib_712.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_712.Leave += new System.EventHandler(this.textBox_calib_712_Leave);
            // 
            // label_gain_large_714
            // 
            resources.ApplyResources(this.label_gain_large_714, "label_gain_large_714");
            this.label_gain_large_714.Name = "label_gain_large_714";
            // 
            // label_gain_small_713
            // 
            resources.ApplyResources(this.label_gain_small_713, "label_gain_small_713");
            this.label_gain_small_713.Name = "label_gain_small_713";
            // 
            // label_offset_large_712
            // 
            resources.ApplyResources(this.label_offset_large_712, "label_offset_large_712");
            this.label_offset_large_712.Name = "label_offset_large_712";
            // 
            // label_offset_small_711
            // 
            resources.ApplyResources(this.label_offset_small_711, "label_offset_small_711");
            this.label_offset_small_711.Name = "label_offset_small_711";
            // 
            // textBox_calib_711
            // 
            this.textBox_calib_711.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_711, "textBox_calib_711");
            this.textBox_calib_711.Name = "textBox_calib_711";
            this.textBox_calib_711.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_711_KeyDown);
            this.textBox_calib_711.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_711.Leave += new System.EventHandler(this.textBox_calib_711_Leave);
            // 
            // label_threshold_710
            // 
            resources.ApplyResources(this.label_threshold_710, "label_threshold_710");
            this.label_threshold_710.Name = "label_threshold_710";
            // 
            // textBox_calib_710
            // 
            this.textBox_calib_710.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_710, "textBox_calib_710");
            this.textBox_calib_710.Name = "textBox_calib_710";
            this.textBox_calib_710.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_710_KeyDown);
            this.textBox_calib_710.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_710.Leave += new System.EventHandler(this.textBox_calib_710_Leave);
            // 
            // label_calibration_data_open
            // 
            resources.ApplyResources(this.label_calibration_data_open, "label_calibration_data_open");
            this.label_calibration_data_open.Name = "label_calibration_data_open";
            // 
            // button_calibration_data_open
            // 
            this.button_calibration_data_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_calibration_data_open, "button_calibration_data_open");
            this.button_calibration_data_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_open.Name = "button_calibration_data_open";
            this.button_calibration_data_open.UseVisualStyleBackColor = false;
            this.button_calibration_data_open.Click += new System.EventHandler(this.button_calibration_data_open_Click);
            // 
            // label_calibration_data_upload
            // 
            resources.ApplyResources(this.label_calibration_data_upload, "label_calibration_data_upload");
            this.label_calibration_data_upload.Name = "label_calibration_data_upload";
            // 
            // button_calibration_data_upload
            // 
            this.button_calibration_data_upload.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_upload.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_calibration_data_upload, "button_calibration_data_upload");
            this.button_calibration_data_upload.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_upload.Name = "button_calibration_data_upload";
            this.button_calibration_data_upload.UseVisualStyleBackColor = false;
            this.button_calibration_data_upload.Click += new System.EventHandler(this.button_calibration_data_upload_Click);
            // 
            // label_calibration_data_save
            // 
            resources.ApplyResources(this.label_calibration_data_save, "label_calibration_data_save");
            this.label_calibration_data_save.Name = "label_calibration_data_save";
            // 
            // button_calibration_data_save
            // 
            this.button_calibration_data_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_calibration_data_save, "button_calibration_data_save");
            this.button_calibration_data_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_save.Name = "button_calibration_data_save";
            this.button_calibration_data_save.UseVisualStyleBackColor = false;
            this.button_calibration_data_save.Click += new System.EventHandler(this.button_calibration_data_save_Click);
            // 
            // label_calibration_data_download
            // 
            resources.ApplyResources(this.label_calibration_data_download, "label_calibration_data_download");
            this.label_calibration_data_download.Name = "label_calibration_data_download";
            // 
            // button_calibration_data_download
            // 
            this.button_calibration_data_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_calibration_data_download, "button_calibration_data_download");
            this.button_calibration_data_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_download.Name = "button_calibration_data_download";
            this.button_calibration_data_download.UseVisualStyleBackColor = false;
            this.button_calibration_data_download.Click += new System.EventHandler(this.button_calibration_data_download_Click);
            // 
            // tabPage_calibration_device_data
            // 
            this.tabPage_calibration_device_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_can_fw);
            this.tabPage_calibration_device_data.Controls.Add(this.label54);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_dr_fw);
            this.tabPage_calibration_device_data.Controls.Add(this.label53);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_hmi_fw);
            this.tabPage_calibration_device_data.Controls.Add(this.label51);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_ke_fw);
            this.tabPage_calibration_device_data.Controls.Add(this.label50);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_user_text);
            this.tabPage_calibration_device_data.Controls.Add(this.label_user_text);
            this.tabPage_calibration_device_data.Controls.Add(this.label_device_type);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_device_class);
            this.tabPage_calibration_device_data.Controls.Add(this.label_not_support_by_all);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_lan_mac_address);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_adjustable_opp_time);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_adjustable_ocp_time);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_adjustable_ovp_time);
            this.tabPage_calibration_device_data.Controls.Add(this.label_lan_mac_address);
            this.tabPage_calibration_device_data.Controls.Add(this.label_adjustable_opp_time);
            this.tabPage_calibration_device_data.Controls.Add(this.label_adjustable_ocp_time);
            this.tabPage_calibration_device_data.Controls.Add(this.label_adjustable_ovp_time);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_dr_power_select_filter);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_dr_voltage_select_filter);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_dr_current_select_filter);
            this.tabPage_calibration_device_data.Controls.Add(this.label_dr_power_select_filter);
            this.tabPage_calibration_device_data.Controls.Add(this.label_dr_voltage_select_filter);
            this.tabPage_calibration_device_data.Controls.Add(this.label_dr_current_select_filter);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_serial_number);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_article_number);
            this.tabPage_calibration_device_data.Controls.Add(this.label_serial_number);
            this.tabPage_calibration_device_data.Controls.Add(this.label_article_number);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_min_internal_resistance);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_max_internal_resistance);
            this.tabPage_calibration_device_data.Controls.Add(this.label_min_internal_resistance);
            this.tabPage_calibration_device_data.Controls.Add(this.label_max_internal_resistance);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_nominal_power);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_nominal_current);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_nominal_voltage);
            this.tabPage_calibration_device_data.Controls.Add(this.label_nominal_power);
            this.tabPage_calibration_device_data.Controls.Add(this.label_nominal_current);
            this.tabPage_calibration_device_data.Controls.Add(this.label_nominal_voltage);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_manufacturer_website);
            this.tabPage_calibration_device_data.Controls.Add(this.label_manufacturer_website);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_manufacturer_phone_number);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_manufacturer_zipcode);
            this.tabPage_calibration_device_data.Controls.Add(this.label_manufacturer_zipcode);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_manufacturer_address);
            this.tabPage_calibration_device_data.Controls.Add(this.label_manufacturer_address);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_manufacturer);
            this.tabPage_calibration_device_data.Controls.Add(this.label_menufacturer);
            this.tabPage_calibration_device_data.Controls.Add(this.textBox_device_type);
            this.tabPage_calibration_device_data.Controls.Add(this.label_manufacturer_phone_number);
            this.tabPage_calibration_device_data.Controls.Add(this.label_device_class);
            this.tabPage_calibration_device_data.Controls.Add(this.label_data_open);
            this.tabPage_calibration_device_data.Controls.Add(this.button_data_open);
            this.tabPage_calibration_device_data.Controls.Add(this.label_data_upload);
            this.tabPage_calibration_device_data.Controls.Add(this.button_data_upload);
            this.tabPage_calibration_device_data.Controls.Add(this.label_data_save);
            this.tabPage_calibration_device_data.Controls.Add(this.button_data_save);
            this.tabPage_calibration_device_data.Controls.Add(this.label_data_download);
            this.tabPage_calibration_device_data.Controls.Add(this.button_data_download);
            resources.ApplyResources(this.tabPage_calibration_device_data, calib_tabPage_name_device_data);
            this.tabPage_calibration_device_data.Name = calib_tabPage_name_device_data;
            // 
            // textBox_can_fw
            // 
            this.textBox_can_fw.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_can_fw, "textBox_can_fw");
            this.textBox_can_fw.Name = "textBox_can_fw";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // textBox_dr_fw
            // 
            this.textBox_dr_fw.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_dr_fw, "textBox_dr_fw");
            this.textBox_dr_fw.Name = "textBox_dr_fw";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // textBox_hmi_fw
            // 
            this.textBox_hmi_fw.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_hmi_fw, "textBox_hmi_fw");
            this.textBox_hmi_fw.Name = "textBox_hmi_fw";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // textBox_ke_fw
            // 
            this.textBox_ke_fw.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_ke_fw, "textBox_ke_fw");
            this.textBox_ke_fw.Name = "textBox_ke_fw";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // textBox_user_text
            // 
            this.textBox_user_text.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_user_text, "textBox_user_text");
            this.textBox_user_text.Name = "textBox_user_text";
            this.textBox_user_text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_user_text_KeyDown);
            this.textBox_user_text.Leave += new System.EventHandler(this.textBox_user_text_Leave);
            // 
            // label_user_text
            // 
            resources.ApplyResources(this.label_user_text, "label_user_text");
            this.label_user_text.Name = "label_user_text";
            // 
            // label_device_type
            // 
            resources.ApplyResources(this.label_device_type, "label_device_type");
            this.label_device_type.Name = "label_device_type";
            // 
            // textBox_device_class
            // 
            this.textBox_device_class.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_device_class, "textBox_device_class");
            this.textBox_device_class.Name = "textBox_device_class";
            this.textBox_device_class.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_device_class_KeyDown);
            this.textBox_device_class.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_device_class.Leave += new System.EventHandler(this.textBox_device_class_Leave);
            // 
            // label_not_support_by_all
            // 
            resources.ApplyResources(this.label_not_support_by_all, "label_not_support_by_all");
            this.label_not_support_by_all.Name = "label_not_support_by_all";
            // 
            // textBox_lan_mac_address
            // 
            this.textBox_lan_mac_address.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_lan_mac_address, "textBox_lan_mac_address");
            this.textBox_lan_mac_address.Name = "textBox_lan_mac_address";
            this.textBox_lan_mac_address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_lan_mac_address_KeyDown);
            this.textBox_lan_mac_address.Leave += new System.EventHandler(this.textBox_lan_mac_address_Leave);
            // 
            // textBox_adjustable_opp_time
            // 
            this.textBox_adjustable_opp_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_adjustable_opp_time, "textBox_adjustable_opp_time");
            this.textBox_adjustable_opp_time.Name = "textBox_adjustable_opp_time";
            this.textBox_adjustable_opp_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_adjustable_opp_time_KeyDown);
            this.textBox_adjustable_opp_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_adjustable_opp_time.Leave += new System.EventHandler(this.textBox_adjustable_opp_time_Leave);
            // 
            // textBox_adjustable_ocp_time
            // 
            this.textBox_adjustable_ocp_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_adjustable_ocp_time, "textBox_adjustable_ocp_time");
            this.textBox_adjustable_ocp_time.Name = "textBox_adjustable_ocp_time";
            this.textBox_adjustable_ocp_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_adjustable_ocp_time_KeyDown);
            this.textBox_adjustable_ocp_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_adjustable_ocp_time.Leave += new System.EventHandler(this.textBox_adjustable_ocp_time_Leave);
            // 
            // textBox_adjustable_ovp_time
            // 
            this.textBox_adjustable_ovp_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_adjustable_ovp_time, "textBox_adjustable_ovp_time");
            this.textBox_adjustable_ovp_time.Name = "textBox_adjustable_ovp_time";
            this.textBox_adjustable_ovp_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_adjustable_ovp_time_KeyDown);
            this.textBox_adjustable_ovp_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_adjustable_ovp_time.Leave += new System.EventHandler(this.textBox_adjustable_ovp_time_Leave);
            // 
            // label_lan_mac_address
            // 
            resources.ApplyResources(this.label_lan_mac_address, "label_lan_mac_address");
            this.label_lan_mac_address.Name = "label_lan_mac_address";
            // 
            // label_adjustable_opp_time
            // 
            resources.ApplyResources(this.label_adjustable_opp_time, "label_adjustable_opp_time");
            this.label_adjustable_opp_time.Name = "label_adjustable_opp_time";
            // 
            // label_adjustable_ocp_time
            // 
            resources.ApplyResources(this.label_adjustable_ocp_time, "label_adjustable_ocp_time");
            this.label_adjustable_ocp_time.Name = "label_adjustable_ocp_time";
            // 
            // label_adjustable_ovp_time
            // 
            resources.ApplyResources(this.label_adjustable_ovp_time, "label_adjustable_ovp_time");
            this.label_adjustable_ovp_time.Name = "label_adjustable_ovp_time";
            // 
            // textBox_dr_power_select_filter
            // 
            this.textBox_dr_power_select_filter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_dr_power_select_filter, "textBox_dr_power_select_filter");
            this.textBox_dr_power_select_filter.Name = "textBox_dr_power_select_filter";
            this.textBox_dr_power_select_filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_dr_power_select_filter_KeyDown);
            this.textBox_dr_power_select_filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_dr_power_select_filter.Leave += new System.EventHandler(this.textBox_dr_power_select_filter_Leave);
            // 
            // textBox_dr_voltage_select_filter
            // 
            this.textBox_dr_voltage_select_filter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_dr_voltage_select_filter, "textBox_dr_voltage_select_filter");
            this.textBox_dr_voltage_select_filter.Name = "textBox_dr_voltage_select_filter";
            this.textBox_dr_voltage_select_filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_dr_voltage_select_filter_KeyDown);
            this.textBox_dr_voltage_select_filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_dr_voltage_select_filter.Leave += new System.EventHandler(this.textBox_dr_voltage_select_filter_Leave);
            // 
            // textBox_dr_current_select_filter
            // 
            this.textBox_dr_current_select_filter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_dr_current_select_filter, "textBox_dr_current_select_filter");
            this.textBox_dr_current_select_filter.Name = "textBox_dr_current_select_filter";
            this.textBox_dr_current_select_filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_dr_current_select_filter_KeyDown);
            this.textBox_dr_current_select_filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_dr_current_select_filter.Leave += new System.EventHandler(this.textBox_dr_current_select_filter_Leave);
            // 
            // label_dr_power_select_filter
            // 
            resources.ApplyResources(this.label_dr_power_select_filter, "label_dr_power_select_filter");
            this.label_dr_power_select_filter.Name = "label_dr_power_select_filter";
            // 
            // label_dr_voltage_select_filter
            // 
            resources.ApplyResources(this.label_dr_voltage_select_filter, "label_dr_voltage_select_filter");
            this.label_dr_voltage_select_filter.Name = "label_dr_voltage_select_filter";
            // 
            // label_dr_current_select_filter
            // 
            resources.ApplyResources(this.label_dr_current_select_filter, "label_dr_current_select_filter");
            this.label_dr_current_select_filter.Name = "label_dr_current_select_filter";
            // 
            // textBox_serial_number
            // 
            this.textBox_serial_number.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_serial_number, "textBox_serial_number");
            this.textBox_serial_number.Name = "textBox_serial_number";
            this.textBox_serial_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_serial_number_KeyDown);
            this.textBox_serial_number.Leave += new System.EventHandler(this.textBox_serial_number_Leave);
            // 
            // textBox_article_number
            // 
            this.textBox_article_number.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_article_number, "textBox_article_number");
            this.textBox_article_number.Name = "textBox_article_number";
            this.textBox_article_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_article_number_KeyDown);
            this.textBox_article_number.Leave += new System.EventHandler(this.textBox_article_number_Leave);
            // 
            // label_serial_number
            // 
            resources.ApplyResources(this.label_serial_number, "label_serial_number");
            this.label_serial_number.Name = "label_serial_number";
            // 
            // label_article_number
            // 
            resources.ApplyResources(this.label_article_number, "label_article_number");
            this.label_article_number.Name = "label_article_number";
            // 
            // textBox_min_internal_resistance
            // 
            this.textBox_min_internal_resistance.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_min_internal_resistance, "textBox_min_internal_resistance");
            this.textBox_min_internal_resistance.Name = "textBox_min_internal_resistance";
            this.textBox_min_internal_resistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_min_internal_resistance_KeyDown);
            this.textBox_min_internal_resistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_min_internal_resistance.Leave += new System.EventHandler(this.textBox_min_internal_resistance_Leave);
            // 
            // textBox_max_internal_resistance
            // 
            this.textBox_max_internal_resistance.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_max_internal_resistance, "textBox_max_internal_resistance");
            this.textBox_max_internal_resistance.Name = "textBox_max_internal_resistance";
            this.textBox_max_internal_resistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_max_internal_resistance_KeyDown);
            this.textBox_max_internal_resistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_max_internal_resistance.Leave += new System.EventHandler(this.textBox_max_internal_resistance_Leave);
            // 
            // label_min_internal_resistance
            // 
            resources.ApplyResources(this.label_min_internal_resistance, "label_min_internal_resistance");
            this.label_min_internal_resistance.Name = "label_min_internal_resistance";
            // 
            // label_max_internal_resistance
            // 
            resources.ApplyResources(this.label_max_internal_resistance, "label_max_internal_resistance");
            this.label_max_internal_resistance.Name = "label_max_internal_resistance";
            // 
            // textBox_nominal_power
            // 
            this.textBox_nominal_power.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_nominal_power, "textBox_nominal_power");
            this.textBox_nominal_power.Name = "textBox_nominal_power";
            this.textBox_nominal_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_nominal_power_KeyDown);
            this.textBox_nominal_power.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_nominal_power.Leave += new System.EventHandler(this.textBox_nominal_power_Leave);
            // 
            // textBox_nominal_current
            // 
            this.textBox_nominal_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_nominal_current, "textBox_nominal_current");
            this.textBox_nominal_current.Name = "textBox_nominal_current";
            this.textBox_nominal_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_nominal_current_KeyDown);
            this.textBox_nominal_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_nominal_current.Leave += new System.EventHandler(this.textBox_nominal_current_Leave);
            // 
            // textBox_nominal_voltage
            // 
            this.textBox_nominal_voltage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_nominal_voltage, "textBox_nominal_voltage");
            this.textBox_nominal_voltage.Name = "textBox_nominal_voltage";
            this.textBox_nominal_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_nominal_voltage_KeyDown);
            this.textBox_nominal_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_nominal_voltage.Leave += new System.EventHandler(this.textBox_nominal_voltage_Leave);
            // 
            // label_nominal_power
            // 
            resources.ApplyResources(this.label_nominal_power, "label_nominal_power");
            this.label_nominal_power.Name = "label_nominal_power";
            // 
            // label_nominal_current
            // 
            resources.ApplyResources(this.label_nominal_current, "label_nominal_current");
            this.label_nominal_current.Name = "label_nominal_current";
            // 
            // label_nominal_voltage
            // 
            resources.ApplyResources(this.label_nominal_voltage, "label_nominal_voltage");
            this.label_nominal_voltage.Name = "label_nominal_voltage";
            // 
            // textBox_manufacturer_website
            // 
            this.textBox_manufacturer_website.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_website, "textBox_manufacturer_website");
            this.textBox_manufacturer_website.Name = "textBox_manufacturer_website";
            this.textBox_manufacturer_website.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_website_KeyDown);
            this.textBox_manufacturer_website.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_website_KeyPress);
            this.textBox_manufacturer_website.Leave += new System.EventHandler(this.textBox_manufacturer_website_Leave);
            // 
            // label_manufacturer_website
            // 
            resources.ApplyResources(this.label_manufacturer_website, "label_manufacturer_website");
            this.label_manufacturer_website.Name = "label_manufacturer_website";
            // 
            // textBox_manufacturer_phone_number
            // 
            this.textBox_manufacturer_phone_number.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_phone_number, "textBox_manufacturer_phone_number");
            this.textBox_manufacturer_phone_number.Name = "textBox_manufacturer_phone_number";
            this.textBox_manufacturer_phone_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_phone_number_KeyDown);
            this.textBox_manufacturer_phone_number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_phone_number_KeyPress);
            this.textBox_manufacturer_phone_number.Leave += new System.EventHandler(this.textBox_manufacturer_phone_number_Leave);
            // 
            // textBox_manufacturer_zipcode
            // 
            this.textBox_manufacturer_zipcode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_zipcode, "textBox_manufacturer_zipcode");
            this.textBox_manufacturer_zipcode.Name = "textBox_manufacturer_zipcode";
            this.textBox_manufacturer_zipcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_zipcode_KeyDown);
            this.textBox_manufacturer_zipcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_zipcode_KeyPress);
            this.textBox_manufacturer_zipcode.Leave += new System.EventHandler(this.textBox_manufacturer_zipcode_Leave);
            // 
            // label_manufacturer_zipcode
            // 
            resources.ApplyResources(this.label_manufacturer_zipcode, "label_manufacturer_zipcode");
            this.label_manufacturer_zipcode.Name = "label_manufacturer_zipcode";
            // 
            // textBox_manufacturer_address
            // 
            this.textBox_manufacturer_address.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_address, "textBox_manufacturer_address");
            this.textBox_manufacturer_address.Name = "textBox_manufacturer_address";
            this.textBox_manufacturer_address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_address_KeyDown);
            this.textBox_manufacturer_address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_address_KeyPress);
            this.textBox_manufacturer_address.Leave += new System.EventHandler(this.textBox_manufacturer_address_Leave);
            // 
            // label_manufacturer_address
            // 
            resources.ApplyResources(this.label_manufacturer_address, "label_manufacturer_address");
            this.label_manufacturer_address.Name = "label_manufacturer_address";
            // 
            // textBox_manufacturer
            // 
            this.textBox_manufacturer.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer, "textBox_manufacturer");
            this.textBox_manufacturer.Name = "textBox_manufacturer";
            this.textBox_manufacturer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_KeyDown);
            this.textBox_manufacturer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_KeyPress);
            this.textBox_manufacturer.Leave += new System.EventHandler(this.textBox_manufacturer_Leave);
            // 
            // label_menufacturer
            // 
            resources.ApplyResources(this.label_menufacturer, "label_menufacturer");
            this.label_menufacturer.Name = "label_menufacturer";
            // 
            // textBox_device_type
            // 
            this.textBox_device_type.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_device_type, "textBox_device_type");
            this.textBox_device_type.Name = "textBox_device_type";
            this.textBox_device_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_device_type_KeyDown);
            this.textBox_device_type.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_type_KeyPress);
            this.textBox_device_type.Leave += new System.EventHandler(this.textBox_device_type_Leave);
            // 
            // label_manufacturer_phone_number
            // 
            resources.ApplyResources(this.label_manufacturer_phone_number, "label_manufacturer_phone_number");
            this.label_manufacturer_phone_number.Name = "label_manufacturer_phone_number";
            // 
            // label_device_class
            // 
            resources.ApplyResources(this.label_device_class, "label_device_class");
            this.label_device_class.Name = "label_device_class";
            // 
            // label_data_open
            // 
            resources.ApplyResources(this.label_data_open, "label_data_open");
            this.label_data_open.Name = "label_data_open";
            // 
            // button_data_open
            // 
            this.button_data_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_data_open, "button_data_open");
            this.button_data_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_open.Name = "button_data_open";
            this.button_data_open.UseVisualStyleBackColor = false;
            this.button_data_open.Click += new System.EventHandler(this.button_data_open_Click);
            // 
            // label_data_upload
            // 
            resources.ApplyResources(this.label_data_upload, "label_data_upload");
            this.label_data_upload.Name = "label_data_upload";
            // 
            // button_data_upload
            // 
            this.button_data_upload.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_upload.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_data_upload, "button_data_upload");
            this.button_data_upload.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_upload.Name = "button_data_upload";
            this.button_data_upload.UseVisualStyleBackColor = false;
            this.button_data_upload.Click += new System.EventHandler(this.button_data_upload_Click);
            // 
            // label_data_save
            // 
            resources.ApplyResources(this.label_data_save, "label_data_save");
            this.label_data_save.Name = "label_data_save";
            // 
            // button_data_save
            // 
            this.button_data_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_data_save, "button_data_save");
            this.button_data_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_save.Name = "button_data_save";
            this.button_data_save.UseVisualStyleBackColor = false;
            this.button_data_save.Click += new System.EventHandler(this.button_data_save_Click);
            // 
            // label_data_download
            // 
            resources.ApplyResources(this.label_data_download, "label_data_download");
            this.label_data_download.Name = "label_data_download";
            // 
            // button_data_download
            // 
            this.button_data_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_data_download, "button_data_download");
            this.button_data_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_download.Name = "button_data_download";
            this.button_data_download.UseVisualStyleBackColor = false;
            this.button_data_download.Click += new System.EventHandler(this.button_data_download_Click);
            // 
            // tabPage_calibration_analog
            // 
            this.tabPage_calibration_analog.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration_analog.Controls.Add(this.groupBox24);
            this.tabPage_calibration_analog.Controls.Add(this.groupBox23);
            this.tabPage_calibration_analog.Controls.Add(this.groupBox22);
            this.tabPage_calibration_analog.Controls.Add(this.groupBox21);
            this.tabPage_calibration_analog.Controls.Add(this.groupBox19);
            this.tabPage_calibration_analog.Controls.Add(this.groupBox20);
            this.tabPage_calibration_analog.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage_calibration_analog, "tabPage_calibration_analog");
            this.tabPage_calibration_analog.Name = "tabPage_calibration_analog";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.textBox_calib_767);
            this.groupBox24.Controls.Add(this.textBox_calib_765);
            this.groupBox24.Controls.Add(this.label18);
            this.groupBox24.Controls.Add(this.label17);
            resources.ApplyResources(this.groupBox24, "groupBox24");
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.TabStop = false;
            // 
            // textBox_calib_767
            // 
            this.textBox_calib_767.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_767, "textBox_calib_767");
            this.textBox_calib_767.Name = "textBox_calib_767";
            this.textBox_calib_767.ReadOnly = true;
            // 
            // textBox_calib_765
            // 
            this.textBox_calib_765.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_765, "textBox_calib_765");
            this.textBox_calib_765.Name = "textBox_calib_765";
            this.textBox_calib_765.ReadOnly = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.textBox_calib_763);
            this.groupBox23.Controls.Add(this.textBox_calib_761);
            this.groupBox23.Controls.Add(this.label15);
            this.groupBox23.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox23, "groupBox23");
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.TabStop = false;
            // 
            // textBox_calib_763
            // 
            this.textBox_calib_763.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_763, "textBox_calib_763");
            this.textBox_calib_763.Name = "textBox_calib_763";
            this.textBox_calib_763.ReadOnly = true;
            // 
            // textBox_calib_761
            // 
            this.textBox_calib_761.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_761, "textBox_calib_761");
            this.textBox_calib_761.Name = "textBox_calib_761";
            this.textBox_calib_761.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.textBox_calib_759);
            this.groupBox22.Controls.Add(this.textBox_calib_757);
            this.groupBox22.Controls.Add(this.label6);
            this.groupBox22.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox22, "groupBox22");
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.TabStop = false;
            // 
            // textBox_calib_759
            // 
            this.textBox_calib_759.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_759, "textBox_calib_759");
            this.textBox_calib_759.Name = "textBox_calib_759";
            this.textBox_calib_759.ReadOnly = true;
            // 
            // textBox_calib_757
            // 
            this.textBox_calib_757.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_757, "textBox_calib_757");
            this.textBox_calib_757.Name = "textBox_calib_757";
            this.textBox_calib_757.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.textBox_calib_771);
            this.groupBox21.Controls.Add(this.textBox_calib_769);
            this.groupBox21.Controls.Add(this.label21);
            this.groupBox21.Controls.Add(this.label20);
            resources.ApplyResources(this.groupBox21, "groupBox21");
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.TabStop = false;
            // 
            // textBox_calib_771
            // 
            this.textBox_calib_771.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_771, "textBox_calib_771");
            this.textBox_calib_771.Name = "textBox_calib_771";
            this.textBox_calib_771.ReadOnly = true;
            // 
            // textBox_calib_769
            // 
            this.textBox_calib_769.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_769, "textBox_calib_769");
            this.textBox_calib_769.Name = "textBox_calib_769";
            this.textBox_calib_769.ReadOnly = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.textBox_calib_755);
            this.groupBox19.Controls.Add(this.textBox_calib_753);
            this.groupBox19.Controls.Add(this.label3);
            this.groupBox19.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox19, "groupBox19");
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.TabStop = false;
            // 
            // textBox_calib_755
            // 
            this.textBox_calib_755.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_755, "textBox_calib_755");
            this.textBox_calib_755.Name = "textBox_calib_755";
            this.textBox_calib_755.ReadOnly = true;
            // 
            // textBox_calib_753
            // 
            this.textBox_calib_753.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_753, "textBox_calib_753");
            this.textBox_calib_753.Name = "textBox_calib_753";
            this.textBox_calib_753.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.textBox_calib_751);
            this.groupBox20.Controls.Add(this.textBox_calib_749);
            this.groupBox20.Controls.Add(this.label12);
            this.groupBox20.Controls.Add(this.label11);
            resources.ApplyResources(this.groupBox20, "groupBox20");
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.TabStop = false;
            // 
            // textBox_calib_751
            // 
            this.textBox_calib_751.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_751, "textBox_calib_751");
            this.textBox_calib_751.Name = "textBox_calib_751";
            this.textBox_calib_751.ReadOnly = true;
            // 
            // textBox_calib_749
            // 
            this.textBox_calib_749.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_749, "textBox_calib_749");
            this.textBox_calib_749.Name = "textBox_calib_749";
            this.textBox_calib_749.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBox_calib_747);
            this.groupBox6.Controls.Add(this.textBox_calib_745);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // textBox_calib_747
            // 
            this.textBox_calib_747.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_747, "textBox_calib_747");
            this.textBox_calib_747.Name = "textBox_calib_747";
            this.textBox_calib_747.ReadOnly = true;
            // 
            // textBox_calib_745
            // 
            this.textBox_calib_745.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_745, "textBox_calib_745");
            this.textBox_calib_745.Name = "textBox_calib_745";
            this.textBox_calib_745.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tabPage_variant_data
            // 
            this.tabPage_variant_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_38);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_36);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_34);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_32);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_30);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_28);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_26);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_24);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_22);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_20);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_18);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_16);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_14);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_12);
            this.tabPage_variant_data.Controls.Add(this.label41);
            this.tabPage_variant_data.Controls.Add(this.label40);
            this.tabPage_variant_data.Controls.Add(this.label36);
            this.tabPage_variant_data.Controls.Add(this.label37);
            this.tabPage_variant_data.Controls.Add(this.label38);
            this.tabPage_variant_data.Controls.Add(this.label39);
            this.tabPage_variant_data.Controls.Add(this.label32);
            this.tabPage_variant_data.Controls.Add(this.label33);
            this.tabPage_variant_data.Controls.Add(this.label34);
            this.tabPage_variant_data.Controls.Add(this.label35);
            this.tabPage_variant_data.Controls.Add(this.label30);
            this.tabPage_variant_data.Controls.Add(this.label31);
            this.tabPage_variant_data.Controls.Add(this.label28);
            this.tabPage_variant_data.Controls.Add(this.label29);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_10);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_8);
            this.tabPage_variant_data.Controls.Add(this.label23);
            this.tabPage_variant_data.Controls.Add(this.label24);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_6);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_4);
            this.tabPage_variant_data.Controls.Add(this.textBox_55000_0);
            this.tabPage_variant_data.Controls.Add(this.label25);
            this.tabPage_variant_data.Controls.Add(this.label26);
            this.tabPage_variant_data.Controls.Add(this.label27);
            this.tabPage_variant_data.Controls.Add(this.textBox_57561);
            this.tabPage_variant_data.Controls.Add(this.label22);
            resources.ApplyResources(this.tabPage_variant_data, "tabPage_variant_data");
            this.tabPage_variant_data.Name = "tabPage_variant_data";
            // 
            // textBox_55000_38
            // 
            this.textBox_55000_38.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_38, "textBox_55000_38");
            this.textBox_55000_38.Name = "textBox_55000_38";
            this.textBox_55000_38.ReadOnly = true;
            // 
            // textBox_55000_36
            // 
            this.textBox_55000_36.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_36, "textBox_55000_36");
            this.textBox_55000_36.Name = "textBox_55000_36";
            this.textBox_55000_36.ReadOnly = true;
            // 
            // textBox_55000_34
            // 
            this.textBox_55000_34.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_34, "textBox_55000_34");
            this.textBox_55000_34.Name = "textBox_55000_34";
            this.textBox_55000_34.ReadOnly = true;
            // 
            // textBox_55000_32
            // 
            this.textBox_55000_32.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_32, "textBox_55000_32");
            this.textBox_55000_32.Name = "textBox_55000_32";
            this.textBox_55000_32.ReadOnly = true;
            // 
            // textBox_55000_30
            // 
            this.textBox_55000_30.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_30, "textBox_55000_30");
            this.textBox_55000_30.Name = "textBox_55000_30";
            this.textBox_55000_30.ReadOnly = true;
            // 
            // textBox_55000_28
            // 
            this.textBox_55000_28.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_28, "textBox_55000_28");
            this.textBox_55000_28.Name = "textBox_55000_28";
            this.textBox_55000_28.ReadOnly = true;
            // 
            // textBox_55000_26
            // 
            this.textBox_55000_26.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_26, "textBox_55000_26");
            this.textBox_55000_26.Name = "textBox_55000_26";
            this.textBox_55000_26.ReadOnly = true;
            // 
            // textBox_55000_24
            // 
            this.textBox_55000_24.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_24, "textBox_55000_24");
            this.textBox_55000_24.Name = "textBox_55000_24";
            this.textBox_55000_24.ReadOnly = true;
            // 
            // textBox_55000_22
            // 
            this.textBox_55000_22.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_22, "textBox_55000_22");
            this.textBox_55000_22.Name = "textBox_55000_22";
            this.textBox_55000_22.ReadOnly = true;
            // 
            // textBox_55000_20
            // 
            this.textBox_55000_20.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_20, "textBox_55000_20");
            this.textBox_55000_20.Name = "textBox_55000_20";
            this.textBox_55000_20.ReadOnly = true;
            // 
            // textBox_55000_18
            // 
            this.textBox_55000_18.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_18, "textBox_55000_18");
            this.textBox_55000_18.Name = "textBox_55000_18";
            this.textBox_55000_18.ReadOnly = true;
            // 
            // textBox_55000_16
            // 
            this.textBox_55000_16.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_16, "textBox_55000_16");
            this.textBox_55000_16.Name = "textBox_55000_16";
            this.textBox_55000_16.ReadOnly = true;
            // 
            // textBox_55000_14
            // 
            this.textBox_55000_14.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_14, "textBox_55000_14");
            this.textBox_55000_14.Name = "textBox_55000_14";
            this.textBox_55000_14.ReadOnly = true;
            // 
            // textBox_55000_12
            // 
            this.textBox_55000_12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_12, "textBox_55000_12");
            this.textBox_55000_12.Name = "textBox_55000_12";
            this.textBox_55000_12.ReadOnly = true;
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // textBox_55000_10
            // 
            this.textBox_55000_10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_55000_10, "textBox_55000_10");
        }
    }
}
