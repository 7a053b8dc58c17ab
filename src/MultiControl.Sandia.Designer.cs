namespace Easy_Power {
    public partial class MultiControl : System.Windows.Forms.Form {
        private void InitializeComponentPart12() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Easy_Power.MultiControl));
            this.label_simulation_up_percent_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_up_percent_unit.Name = "label_simulation_up_percent_unit";
            resources.ApplyResources(this.label_simulation_up_rated_pmpp_unit, "label_simulation_up_rated_pmpp_unit");
            this.label_simulation_up_rated_pmpp_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_rated_pmpp_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_up_rated_pmpp_unit.Name = "label_simulation_up_rated_pmpp_unit";
            resources.ApplyResources(this.label_simulation_up_rated_pmpp, "label_simulation_up_rated_pmpp");
            this.label_simulation_up_rated_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_rated_pmpp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_up_rated_pmpp.Name = "label_simulation_up_rated_pmpp";
            resources.ApplyResources(this.label_simulation_up_percent, "label_simulation_up_percent");
            this.label_simulation_up_percent.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_percent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_up_percent.Name = "label_simulation_up_percent";
            this.comboBox_din_en_50530_simulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_din_en_50530_simulation, "comboBox_din_en_50530_simulation");
            this.comboBox_din_en_50530_simulation.FormattingEnabled = true;
            this.comboBox_din_en_50530_simulation.Items.AddRange(new object[] {
            resources.GetString("comboBox_din_en_50530_simulation.Items"),
            resources.GetString("comboBox_din_en_50530_simulation.Items1"),
            resources.GetString("comboBox_din_en_50530_simulation.Items2"),
            resources.GetString("comboBox_din_en_50530_simulation.Items3"),
            resources.GetString("comboBox_din_en_50530_simulation.Items4"),
            resources.GetString("comboBox_din_en_50530_simulation.Items5")});
            this.comboBox_din_en_50530_simulation.Name = "comboBox_din_en_50530_simulation";
            this.comboBox_din_en_50530_simulation.SelectedIndexChanged += new System.EventHandler(this.comboBox_din_en_50530_simulation_SelectedIndexChanged);
            this.panel_din_en_50530_simulation_ui.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_A);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_V);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_Umpp);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_Impp);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.textBox_din_en_50530_simulation_impp);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.textBox_din_en_50530_simulation_umpp);
            resources.ApplyResources(this.panel_din_en_50530_simulation_ui, "panel_din_en_50530_simulation_ui");
            this.panel_din_en_50530_simulation_ui.Name = "panel_din_en_50530_simulation_ui";
            // 
            // label_simulation_A
            // 
            resources.ApplyResources(this.label_simulation_A, "label_simulation_A");
            this.label_simulation_A.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_A.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_A.Name = "label_simulation_A";
            // 
            // label_simulation_V
            // 
            resources.ApplyResources(this.label_simulation_V, "label_simulation_V");
            this.label_simulation_V.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_V.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_V.Name = "label_simulation_V";
            // 
            // label_simulation_Umpp
            // 
            resources.ApplyResources(this.label_simulation_Umpp, "label_simulation_Umpp");
            this.label_simulation_Umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_Umpp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_Umpp.Name = "label_simulation_Umpp";
            // 
            // label_simulation_Impp
            // 
            resources.ApplyResources(this.label_simulation_Impp, "label_simulation_Impp");
            this.label_simulation_Impp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_Impp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_Impp.Name = "label_simulation_Impp";
            // 
            // textBox_din_en_50530_simulation_impp
            // 
            this.textBox_din_en_50530_simulation_impp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_impp, "textBox_din_en_50530_simulation_impp");
            this.textBox_din_en_50530_simulation_impp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_impp.Name = "textBox_din_en_50530_simulation_impp";
            this.textBox_din_en_50530_simulation_impp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_impp_KeyDown);
            this.textBox_din_en_50530_simulation_impp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_impp.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_impp_Leave);
            // 
            // textBox_din_en_50530_simulation_umpp
            // 
            this.textBox_din_en_50530_simulation_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_umpp, "textBox_din_en_50530_simulation_umpp");
            this.textBox_din_en_50530_simulation_umpp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_umpp.Name = "textBox_din_en_50530_simulation_umpp";
            this.textBox_din_en_50530_simulation_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_umpp_KeyDown);
            this.textBox_din_en_50530_simulation_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_umpp.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_umpp_Leave);
            // 
            // panel_din_en_50530_simulation_et
            // 
            this.panel_din_en_50530_simulation_et.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_T_unit);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_E_unit);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.textBox_din_en_50530_simulation_t);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.textBox_din_en_50530_simulation_e);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_E);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_T);
            resources.ApplyResources(this.panel_din_en_50530_simulation_et, "panel_din_en_50530_simulation_et");
            this.panel_din_en_50530_simulation_et.Name = "panel_din_en_50530_simulation_et";
            // 
            // label_simulation_T_unit
            // 
            resources.ApplyResources(this.label_simulation_T_unit, "label_simulation_T_unit");
            this.label_simulation_T_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_T_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_T_unit.Name = "label_simulation_T_unit";
            // 
            // label_simulation_E_unit
            // 
            resources.ApplyResources(this.label_simulation_E_unit, "label_simulation_E_unit");
            this.label_simulation_E_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_E_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_E_unit.Name = "label_simulation_E_unit";
            // 
            // textBox_din_en_50530_simulation_t
            // 
            this.textBox_din_en_50530_simulation_t.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_t, "textBox_din_en_50530_simulation_t");
            this.textBox_din_en_50530_simulation_t.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_t.Name = "textBox_din_en_50530_simulation_t";
            this.textBox_din_en_50530_simulation_t.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_t_KeyDown);
            this.textBox_din_en_50530_simulation_t.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_simulation_t_KeyPress);
            this.textBox_din_en_50530_simulation_t.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_t_Leave);
            // 
            // textBox_din_en_50530_simulation_e
            // 
            this.textBox_din_en_50530_simulation_e.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_e, "textBox_din_en_50530_simulation_e");
            this.textBox_din_en_50530_simulation_e.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_e.Name = "textBox_din_en_50530_simulation_e";
            this.textBox_din_en_50530_simulation_e.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_e_KeyDown);
            this.textBox_din_en_50530_simulation_e.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_e.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_e_Leave);
            // 
            // label_simulation_E
            // 
            resources.ApplyResources(this.label_simulation_E, "label_simulation_E");
            this.label_simulation_E.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_E.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_E.Name = "label_simulation_E";
            // 
            // label_simulation_T
            // 
            resources.ApplyResources(this.label_simulation_T, "label_simulation_T");
            this.label_simulation_T.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_T.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_T.Name = "label_simulation_T";
            // 
            // groupBox_input_mode
            // 
            this.groupBox_input_mode.Controls.Add(this.panel_din_en_50530_input_ulik);
            this.groupBox_input_mode.Controls.Add(this.panel_din_en_50530_input_mpp_up);
            this.groupBox_input_mode.Controls.Add(this.panel_din_en_50530_input_mpp);
            this.groupBox_input_mode.Controls.Add(this.comboBox_din_en_50530_input);
            resources.ApplyResources(this.groupBox_input_mode, "groupBox_input_mode");
            this.groupBox_input_mode.Name = "groupBox_input_mode";
            this.groupBox_input_mode.TabStop = false;
            // 
            // panel_din_en_50530_input_ulik
            // 
            this.panel_din_en_50530_input_ulik.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Isc_A);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Uoc_V);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.textBox_din_en_50530_input_isc);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.textBox_din_en_50530_input_uoc);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Uoc);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Isc);
            resources.ApplyResources(this.panel_din_en_50530_input_ulik, "panel_din_en_50530_input_ulik");
            this.panel_din_en_50530_input_ulik.Name = "panel_din_en_50530_input_ulik";
            // 
            // label_Isc_A
            // 
            resources.ApplyResources(this.label_Isc_A, "label_Isc_A");
            this.label_Isc_A.BackColor = System.Drawing.Color.Transparent;
            this.label_Isc_A.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Isc_A.Name = "label_Isc_A";
            // 
            // label_Uoc_V
            // 
            resources.ApplyResources(this.label_Uoc_V, "label_Uoc_V");
            this.label_Uoc_V.BackColor = System.Drawing.Color.Transparent;
            this.label_Uoc_V.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Uoc_V.Name = "label_Uoc_V";
            // 
            // textBox_din_en_50530_input_isc
            // 
            this.textBox_din_en_50530_input_isc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_isc, "textBox_din_en_50530_input_isc");
            this.textBox_din_en_50530_input_isc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_input_isc.Name = "textBox_din_en_50530_input_isc";
            this.textBox_din_en_50530_input_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_isc_KeyDown);
            this.textBox_din_en_50530_input_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_isc.Leave += new System.EventHandler(this.textBox_din_en_50530_input_isc_Leave);
            // 
            // textBox_din_en_50530_input_uoc
            // 
            this.textBox_din_en_50530_input_uoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_uoc, "textBox_din_en_50530_input_uoc");
            this.textBox_din_en_50530_input_uoc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_input_uoc.Name = "textBox_din_en_50530_input_uoc";
            this.textBox_din_en_50530_input_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_uoc_KeyDown);
            this.textBox_din_en_50530_input_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_uoc.Leave += new System.EventHandler(this.textBox_din_en_50530_input_uoc_Leave);
            // 
            // label_Uoc
            // 
            resources.ApplyResources(this.label_Uoc, "label_Uoc");
            this.label_Uoc.BackColor = System.Drawing.Color.Transparent;
            this.label_Uoc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Uoc.Name = "label_Uoc";
            // 
            // label_Isc
            // 
            resources.ApplyResources(this.label_Isc, "label_Isc");
            this.label_Isc.BackColor = System.Drawing.Color.Transparent;
            this.label_Isc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Isc.Name = "label_Isc";
            // 
            // panel_din_en_50530_input_mpp_up
            // 
            this.panel_din_en_50530_input_mpp_up.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Pmpp_up_W);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Umpp_up_V);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.textBox_din_en_50530_input_pmpp_up);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.textBox_din_en_50530_input_umpp_up);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Umpp_up);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Pmpp_up);
            resources.ApplyResources(this.panel_din_en_50530_input_mpp_up, "panel_din_en_50530_input_mpp_up");
            this.panel_din_en_50530_input_mpp_up.Name = "panel_din_en_50530_input_mpp_up";
            // 
            // label_Pmpp_up_W
            // 
            resources.ApplyResources(this.label_Pmpp_up_W, "label_Pmpp_up_W");
            this.label_Pmpp_up_W.BackColor = System.Drawing.Color.Transparent;
            this.label_Pmpp_up_W.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Pmpp_up_W.Name = "label_Pmpp_up_W";
            // 
            // label_Umpp_up_V
            // 
            resources.ApplyResources(this.label_Umpp_up_V, "label_Umpp_up_V");
            this.label_Umpp_up_V.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp_up_V.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Umpp_up_V.Name = "label_Umpp_up_V";
            // 
            // textBox_din_en_50530_input_pmpp_up
            // 
            this.textBox_din_en_50530_input_pmpp_up.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_pmpp_up, "textBox_din_en_50530_input_pmpp_up");
            this.textBox_din_en_50530_input_pmpp_up.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_input_pmpp_up.Name = "textBox_din_en_50530_input_pmpp_up";
            this.textBox_din_en_50530_input_pmpp_up.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_pmpp_up_KeyDown);
            this.textBox_din_en_50530_input_pmpp_up.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_pmpp_up.Leave += new System.EventHandler(this.textBox_din_en_50530_input_pmpp_up_Leave);
            // 
            // textBox_din_en_50530_input_umpp_up
            // 
            this.textBox_din_en_50530_input_umpp_up.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_umpp_up, "textBox_din_en_50530_input_umpp_up");
            this.textBox_din_en_50530_input_umpp_up.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_input_umpp_up.Name = "textBox_din_en_50530_input_umpp_up";
            this.textBox_din_en_50530_input_umpp_up.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_umpp_up_KeyDown);
            this.textBox_din_en_50530_input_umpp_up.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_umpp_up.Leave += new System.EventHandler(this.textBox_din_en_50530_input_umpp_up_Leave);
            // 
            // label_Umpp_up
            // 
            resources.ApplyResources(this.label_Umpp_up, "label_Umpp_up");
            this.label_Umpp_up.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp_up.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Umpp_up.Name = "label_Umpp_up";
            // 
            // label_Pmpp_up
            // 
            resources.ApplyResources(this.label_Pmpp_up, "label_Pmpp_up");
            this.label_Pmpp_up.BackColor = System.Drawing.Color.Transparent;
            this.label_Pmpp_up.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Pmpp_up.Name = "label_Pmpp_up";
            // 
            // panel_din_en_50530_input_mpp
            // 
            this.panel_din_en_50530_input_mpp.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Impp_A);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Umpp_V);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.textBox_din_en_50530_input_impp);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.textBox_din_en_50530_input_umpp);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Umpp);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Impp);
            resources.ApplyResources(this.panel_din_en_50530_input_mpp, "panel_din_en_50530_input_mpp");
            this.panel_din_en_50530_input_mpp.Name = "panel_din_en_50530_input_mpp";
            // 
            // label_Impp_A
            // 
            resources.ApplyResources(this.label_Impp_A, "label_Impp_A");
            this.label_Impp_A.BackColor = System.Drawing.Color.Transparent;
            this.label_Impp_A.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Impp_A.Name = "label_Impp_A";
            // 
            // label_Umpp_V
            // 
            resources.ApplyResources(this.label_Umpp_V, "label_Umpp_V");
            this.label_Umpp_V.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp_V.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Umpp_V.Name = "label_Umpp_V";
            // 
            // textBox_din_en_50530_input_impp
            // 
            this.textBox_din_en_50530_input_impp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_impp, "textBox_din_en_50530_input_impp");
            this.textBox_din_en_50530_input_impp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_input_impp.Name = "textBox_din_en_50530_input_impp";
            this.textBox_din_en_50530_input_impp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_impp_KeyDown);
            this.textBox_din_en_50530_input_impp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_impp.Leave += new System.EventHandler(this.textBox_din_en_50530_input_impp_Leave);
            // 
            // textBox_din_en_50530_input_umpp
            // 
            this.textBox_din_en_50530_input_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_umpp, "textBox_din_en_50530_input_umpp");
            this.textBox_din_en_50530_input_umpp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_input_umpp.Name = "textBox_din_en_50530_input_umpp";
            this.textBox_din_en_50530_input_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_umpp_KeyDown);
            this.textBox_din_en_50530_input_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_umpp.Leave += new System.EventHandler(this.textBox_din_en_50530_input_umpp_Leave);
            // 
            // label_Umpp
            // 
            resources.ApplyResources(this.label_Umpp, "label_Umpp");
            this.label_Umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Umpp.Name = "label_Umpp";
            // 
            // label_Impp
            // 
            resources.ApplyResources(this.label_Impp, "label_Impp");
            this.label_Impp.BackColor = System.Drawing.Color.Transparent;
            this.label_Impp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Impp.Name = "label_Impp";
            // 
            // comboBox_din_en_50530_input
            // 
            this.comboBox_din_en_50530_input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_din_en_50530_input, "comboBox_din_en_50530_input");
            this.comboBox_din_en_50530_input.FormattingEnabled = true;
            this.comboBox_din_en_50530_input.Items.AddRange(new object[] {
            resources.GetString("comboBox_din_en_50530_input.Items"),
            resources.GetString("comboBox_din_en_50530_input.Items1"),
            resources.GetString("comboBox_din_en_50530_input.Items2")});
            this.comboBox_din_en_50530_input.Name = "comboBox_din_en_50530_input";
            this.comboBox_din_en_50530_input.SelectedIndexChanged += new System.EventHandler(this.comboBox_din_en_50530_input_SelectedIndexChanged);
            // 
            // tabPage_sandia
            // 
            this.tabPage_sandia.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step4);
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step3);
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step2);
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step1);
            this.tabPage_sandia.Controls.Add(this.pictureBox_sandia);
            resources.ApplyResources(this.tabPage_sandia, "tabPage_sandia");
            this.tabPage_sandia.Name = "tabPage_sandia";
            // 
            // groupBox_sandia_step4
            // 
            this.groupBox_sandia_step4.Controls.Add(this.pictureBox_sandia_stop);
            this.groupBox_sandia_step4.Controls.Add(this.pictureBox_sandia_start);
            this.groupBox_sandia_step4.Controls.Add(this.label_sandia_start);
            this.groupBox_sandia_step4.Controls.Add(this.label_sandia_stop);
            resources.ApplyResources(this.groupBox_sandia_step4, "groupBox_sandia_step4");
            this.groupBox_sandia_step4.Name = "groupBox_sandia_step4";
            this.groupBox_sandia_step4.TabStop = false;
            // 
            // pictureBox_sandia_stop
            // 
            this.pictureBox_sandia_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sandia_stop, "pictureBox_sandia_stop");
            this.pictureBox_sandia_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_sandia_stop.Name = "pictureBox_sandia_stop";
            this.pictureBox_sandia_stop.TabStop = false;
            this.pictureBox_sandia_stop.Click += new System.EventHandler(this.pictureBox_sandia_stop_Click);
            // 
            // pictureBox_sandia_start
            // 
            this.pictureBox_sandia_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sandia_start, "pictureBox_sandia_start");
            this.pictureBox_sandia_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_sandia_start.Name = "pictureBox_sandia_start";
            this.pictureBox_sandia_start.TabStop = false;
            this.pictureBox_sandia_start.Click += new System.EventHandler(this.pictureBox_sandia_start_Click);
            // 
            // label_sandia_start
            // 
            resources.ApplyResources(this.label_sandia_start, "label_sandia_start");
            this.label_sandia_start.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_start.Name = "label_sandia_start";
            // 
            // label_sandia_stop
            // 
            resources.ApplyResources(this.label_sandia_stop, "label_sandia_stop");
            this.label_sandia_stop.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_stop.Name = "label_sandia_stop";
            // 
            // groupBox_sandia_step3
            // 
            this.groupBox_sandia_step3.Controls.Add(this.btn_sandia_load);
            resources.ApplyResources(this.groupBox_sandia_step3, "groupBox_sandia_step3");
            this.groupBox_sandia_step3.Name = "groupBox_sandia_step3";
            this.groupBox_sandia_step3.TabStop = false;
            // 
            // btn_sandia_load
            // 
            this.btn_sandia_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.btn_sandia_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.btn_sandia_load, "btn_sandia_load");
            this.btn_sandia_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.btn_sandia_load.Name = "btn_sandia_load";
            this.btn_sandia_load.UseVisualStyleBackColor = false;
            this.btn_sandia_load.Click += new System.EventHandler(this.btn_sandia_load_Click);
            // 
            // groupBox_sandia_step2
            // 
            this.groupBox_sandia_step2.Controls.Add(this.label_sandia_show);
            this.groupBox_sandia_step2.Controls.Add(this.label_sandia_save);
            this.groupBox_sandia_step2.Controls.Add(this.btn_sandia_save);
            this.groupBox_sandia_step2.Controls.Add(this.btn_sandia_show);
            resources.ApplyResources(this.groupBox_sandia_step2, "groupBox_sandia_step2");
            this.groupBox_sandia_step2.Name = "groupBox_sandia_step2";
            this.groupBox_sandia_step2.TabStop = false;
            // 
            // label_sandia_show
            // 
            resources.ApplyResources(this.label_sandia_show, "label_sandia_show");
            this.label_sandia_show.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_show.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_show.Name = "label_sandia_show";
            // 
            // label_sandia_save
            // 
            resources.ApplyResources(this.label_sandia_save, "label_sandia_save");
            this.label_sandia_save.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_save.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_save.Name = "label_sandia_save";
            // 
            // btn_sandia_save
            // 
            resources.ApplyResources(this.btn_sandia_save, "btn_sandia_save");
            this.btn_sandia_save.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_sandia_save.Name = "btn_sandia_save";
            this.btn_sandia_save.UseVisualStyleBackColor = true;
            this.btn_sandia_save.Click += new System.EventHandler(this.btn_sandia_save_Click);
            // 
            // btn_sandia_show
            // 
            resources.ApplyResources(this.btn_sandia_show, "btn_sandia_show");
            this.btn_sandia_show.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_sandia_show.Name = "btn_sandia_show";
            this.btn_sandia_show.UseVisualStyleBackColor = true;
            this.btn_sandia_show.Click += new System.EventHandler(this.btn_sandia_show_Click);
            // 
            // groupBox_sandia_step1
            // 
            this.groupBox_sandia_step1.Controls.Add(this.label_sandia_calculate);
            this.groupBox_sandia_step1.Controls.Add(this.tabControl_sandia);
            this.groupBox_sandia_step1.Controls.Add(this.btn_sandia_calculate);
            resources.ApplyResources(this.groupBox_sandia_step1, "groupBox_sandia_step1");
            this.groupBox_sandia_step1.Name = "groupBox_sandia_step1";
            this.groupBox_sandia_step1.TabStop = false;
            // 
            // label_sandia_calculate
            // 
            this.label_sandia_calculate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_calculate, "label_sandia_calculate");
            this.label_sandia_calculate.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_calculate.Name = "label_sandia_calculate";
            // 
            // tabControl_sandia
            // 
            this.tabControl_sandia.Controls.Add(this.tabPage_sandia_basic);
            this.tabControl_sandia.Controls.Add(this.tabPage_sandia_advanced);
            this.tabControl_sandia.Controls.Add(this.tabPage_sandia_calculated);
            resources.ApplyResources(this.tabControl_sandia, "tabControl_sandia");
            this.tabControl_sandia.Name = "tabControl_sandia";
            this.tabControl_sandia.SelectedIndex = 0;
            // 
            // tabPage_sandia_basic
            // 
            this.tabPage_sandia_basic.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_ff);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_umpp);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_ff);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_umpp_V);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_uoc);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_isc);
            this.tabPage_sandia_basic.Controls.Add(this.checkBox_sandia_use_ff);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_isc_A);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_impp);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_uoc_V);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_impp);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_isc);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_impp_A);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_uoc);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_umpp);
            resources.ApplyResources(this.tabPage_sandia_basic, "tabPage_sandia_basic");
            this.tabPage_sandia_basic.Name = "tabPage_sandia_basic";
            // 
            // textBox_sandia_ff
            // 
            this.textBox_sandia_ff.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_ff, "textBox_sandia_ff");
            this.textBox_sandia_ff.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_ff.Name = "textBox_sandia_ff";
            this.textBox_sandia_ff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_ff_KeyDown);
            this.textBox_sandia_ff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_uoc_KeyPress);
            this.textBox_sandia_ff.Leave += new System.EventHandler(this.textBox_sandia_ff_Leave);
            // 
            // label_sandia_umpp
            // 
            resources.ApplyResources(this.label_sandia_umpp, "label_sandia_umpp");
            this.label_sandia_umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_umpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_umpp.Name = "label_sandia_umpp";
            // 
            // label_sandia_ff
            // 
            resources.ApplyResources(this.label_sandia_ff, "label_sandia_ff");
            this.label_sandia_ff.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_ff.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_ff.Name = "label_sandia_ff";
            // 
            // label_sandia_umpp_V
            // 
            resources.ApplyResources(this.label_sandia_umpp_V, "label_sandia_umpp_V");
            this.label_sandia_umpp_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_umpp_V.Name = "label_sandia_umpp_V";
            // 
            // label_sandia_uoc
            // 
            resources.ApplyResources(this.label_sandia_uoc, "label_sandia_uoc");
            this.label_sandia_uoc.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_uoc.Name = "label_sandia_uoc";
            // 
            // textBox_sandia_isc
            // 
            this.textBox_sandia_isc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_isc, "textBox_sandia_isc");
            this.textBox_sandia_isc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_isc.Name = "textBox_sandia_isc";
            this.textBox_sandia_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_isc_KeyDown);
            this.textBox_sandia_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_uoc_KeyPress);
            this.textBox_sandia_isc.Leave += new System.EventHandler(this.textBox_sandia_isc_Leave);
            // 
            // checkBox_sandia_use_ff
            // 
            resources.ApplyResources(this.checkBox_sandia_use_ff, "checkBox_sandia_use_ff");
            this.checkBox_sandia_use_ff.ForeColor = System.Drawing.SystemColors.MenuText;
            this.checkBox_sandia_use_ff.Name = "checkBox_sandia_use_ff";
            this.checkBox_sandia_use_ff.UseVisualStyleBackColor = true;
            this.checkBox_sandia_use_ff.CheckedChanged += new System.EventHandler(this.checkBox_sandia_use_ff_CheckedChanged);
            // 
            // label_sandia_isc_A
            // 
            resources.ApplyResources(this.label_sandia_isc_A, "label_sandia_isc_A");
            this.label_sandia_isc_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_isc_A.Name = "label_sandia_isc_A";
            // 
            // label_sandia_impp
            // 
            resources.ApplyResources(this.label_sandia_impp, "label_sandia_impp");
            this.label_sandia_impp.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_impp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_impp.Name = "label_sandia_impp";
            // 
            // label_sandia_uoc_V
            // 
            resources.ApplyResources(this.label_sandia_uoc_V, "label_sandia_uoc_V");
            this.label_sandia_uoc_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_uoc_V.Name = "label_sandia_uoc_V";
            // 
            // textBox_sandia_impp
            // 
            this.textBox_sandia_impp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_impp, "textBox_sandia_impp");
            this.textBox_sandia_impp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_impp.Name = "textBox_sandia_impp";
            this.textBox_sandia_impp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_impp_KeyDown);
            this.textBox_sandia_impp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_uoc_KeyPress);
            this.textBox_sandia_impp.Leave += new System.EventHandler(this.textBox_sandia_impp_Leave);
            // 
            // label_sandia_isc
            // 
            resources.ApplyResources(this.label_sandia_isc, "label_sandia_isc");
            this.label_sandia_isc.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_isc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_isc.Name = "label_sandia_isc";
            // 
            // label_sandia_impp_A
            // 
            resources.ApplyResources(this.label_sandia_impp_A, "label_sandia_impp_A");
            this.label_sandia_impp_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_impp_A.Name = "label_sandia_impp_A";
            // 
            // textBox_sandia_uoc
            // 
            this.textBox_sandia_uoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_uoc, "textBox_sandia_uoc");
            this.textBox_sandia_uoc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_uoc.Name = "textBox_sandia_uoc";
            this.textBox_sandia_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_uoc_KeyDown);
            this.textBox_sandia_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_uoc_KeyPress);
            this.textBox_sandia_uoc.Leave += new System.EventHandler(this.textBox_sandia_uoc_Leave);
            // 
            // textBox_sandia_umpp
            // 
            this.textBox_sandia_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_umpp, "textBox_sandia_umpp");
            this.textBox_sandia_umpp.Name = "textBox_sandia_umpp";
            this.textBox_sandia_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_umpp_KeyDown);
            this.textBox_sandia_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_uoc_KeyPress);
            this.textBox_sandia_umpp.Leave += new System.EventHandler(this.textBox_sandia_umpp_Leave);
            // 
            // tabPage_sandia_advanced
            // 
            this.tabPage_sandia_advanced.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia_advanced.Controls.Add(this.button_sandia_advanced_reset);
            this.tabPage_sandia_advanced.Controls.Add(this.checkBox_sandia_enable_advanced);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_beta);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_beta);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance_ref_W);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance_ref);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance_W);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature_ref_C);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_irradiance);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature_C);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_temperature_ref);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_irradiance_ref);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_temperature);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature_ref);
            resources.ApplyResources(this.tabPage_sandia_advanced, "tabPage_sandia_advanced");
            this.tabPage_sandia_advanced.Name = "tabPage_sandia_advanced";
            // 
            // button_sandia_advanced_reset
            // 
            resources.ApplyResources(this.button_sandia_advanced_reset, "button_sandia_advanced_reset");
            this.button_sandia_advanced_reset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_sandia_advanced_reset.Name = "button_sandia_advanced_reset";
            this.button_sandia_advanced_reset.UseVisualStyleBackColor = true;
            this.button_sandia_advanced_reset.Click += new System.EventHandler(this.button_sandia_advanced_reset_Click);
            // 
            // checkBox_sandia_enable_advanced
            // 
            resources.ApplyResources(this.checkBox_sandia_enable_advanced, "checkBox_sandia_enable_advanced");
            this.checkBox_sandia_enable_advanced.ForeColor = System.Drawing.SystemColors.MenuText;
            this.checkBox_sandia_enable_advanced.Name = "checkBox_sandia_enable_advanced";
            this.checkBox_sandia_enable_advanced.UseVisualStyleBackColor = true;
            this.checkBox_sandia_enable_advanced.CheckedChanged += new System.EventHandler(this.checkBox_sandia_enable_advanced_CheckedChanged);
            // 
            // textBox_sandia_beta
            // 
            this.textBox_sandia_beta.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_beta, "textBox_sandia_beta");
            this.textBox_sandia_beta.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_beta.Name = "textBox_sandia_beta";
            this.textBox_sandia_beta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_beta_KeyDown);
            this.textBox_sandia_beta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_beta_KeyPress);
            this.textBox_sandia_beta.Leave += new System.EventHandler(this.textBox_sandia_beta_Leave);
            // 
            // label_sandia_beta
            // 
            resources.ApplyResources(this.label_sandia_beta, "label_sandia_beta");
            this.label_sandia_beta.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_beta.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_beta.Name = "label_sandia_beta";
            // 
            // label_sandia_irradiance_ref_W
            // 
            resources.ApplyResources(this.label_sandia_irradiance_ref_W, "label_sandia_irradiance_ref_W");
            this.label_sandia_irradiance_ref_W.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance_ref_W.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_irradiance_ref_W.Name = "label_sandia_irradiance_ref_W";
            // 
            // label_sandia_irradiance_ref
            // 
            resources.ApplyResources(this.label_sandia_irradiance_ref, "label_sandia_irradiance_ref");
            this.label_sandia_irradiance_ref.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance_ref.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_irradiance_ref.Name = "label_sandia_irradiance_ref";
            // 
            // label_sandia_irradiance_W
            // 
            resources.ApplyResources(this.label_sandia_irradiance_W, "label_sandia_irradiance_W");
            this.label_sandia_irradiance_W.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance_W.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_irradiance_W.Name = "label_sandia_irradiance_W";
            // 
            // label_sandia_irradiance
            // 
            resources.ApplyResources(this.label_sandia_irradiance, "label_sandia_irradiance");
            this.label_sandia_irradiance.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_irradiance.Name = "label_sandia_irradiance";
            // 
            // label_sandia_temperature_ref_C
            // 
            resources.ApplyResources(this.label_sandia_temperature_ref_C, "label_sandia_temperature_ref_C");
            this.label_sandia_temperature_ref_C.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_temperature_ref_C.Name = "label_sandia_temperature_ref_C";
            // 
            // textBox_sandia_irradiance
            // 
            this.textBox_sandia_irradiance.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_irradiance, "textBox_sandia_irradiance");
            this.textBox_sandia_irradiance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_irradiance.Name = "textBox_sandia_irradiance";
            this.textBox_sandia_irradiance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_irradiance_KeyDown);
            this.textBox_sandia_irradiance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_uoc_KeyPress);
            this.textBox_sandia_irradiance.Leave += new System.EventHandler(this.textBox_sandia_irradiance_Leave);
            // 
            // label_sandia_temperature_C
            // 
            resources.ApplyResources(this.label_sandia_temperature_C, "label_sandia_temperature_C");
            this.label_sandia_temperature_C.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_temperature_C.Name = "label_sandia_temperature_C";
            // 
            // label_sandia_temperature
            // 
            resources.ApplyResources(this.label_sandia_temperature, "label_sandia_temperature");
            this.label_sandia_temperature.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_temperature.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_temperature.Name = "label_sandia_temperature";
            // 
            // textBox_sandia_temperature_ref
            // 
            this.textBox_sandia_temperature_ref.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_temperature_ref, "textBox_sandia_temperature_ref");
            this.textBox_sandia_temperature_ref.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_temperature_ref.Name = "textBox_sandia_temperature_ref";
            this.textBox_sandia_temperature_ref.ReadOnly = true;
            this.textBox_sandia_temperature_ref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_temperature_ref_KeyDown);
            this.textBox_sandia_temperature_ref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_beta_KeyPress);
            this.textBox_sandia_temperature_ref.Leave += new System.EventHandler(this.textBox_sandia_temperature_ref_Leave);
            // 
            // textBox_sandia_irradiance_ref
            // 
            this.textBox_sandia_irradiance_ref.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_irradiance_ref, "textBox_sandia_irradiance_ref");
            this.textBox_sandia_irradiance_ref.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_irradiance_ref.Name = "textBox_sandia_irradiance_ref";
            this.textBox_sandia_irradiance_ref.ReadOnly = true;
            this.textBox_sandia_irradiance_ref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_irradiance_ref_KeyDown);
            this.textBox_sandia_irradiance_ref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_uoc_KeyPress);
            this.textBox_sandia_irradiance_ref.Leave += new System.EventHandler(this.textBox_sandia_irradiance_ref_Leave);
            // 
            // textBox_sandia_temperature
            // 
            this.textBox_sandia_temperature.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_temperature, "textBox_sandia_temperature");
            this.textBox_sandia_temperature.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_temperature.Name = "textBox_sandia_temperature";
            this.textBox_sandia_temperature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_temperature_KeyDown);
            this.textBox_sandia_temperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_beta_KeyPress);
            this.textBox_sandia_temperature.Leave += new System.EventHandler(this.textBox_sandia_temperature_Leave);
            // 
            // label_sandia_temperature_ref
            // 
            resources.ApplyResources(this.label_sandia_temperature_ref, "label_sandia_temperature_ref");
            this.label_sandia_temperature_ref.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_temperature_ref.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_temperature_ref.Name = "label_sandia_temperature_ref";
            // 
            // tabPage_sandia_calculated
            // 
            this.tabPage_sandia_calculated.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_isc_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_ff_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_ff_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_uoc_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_pmpp_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_pmpp_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_uoc_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_isc_calculated_A);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_pmpp_calculated_W);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_impp_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_uoc_calculated_V);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_umpp_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_umpp_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_isc_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_umpp_calculated_V);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_impp_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_impp_calculated_A);
            resources.ApplyResources(this.tabPage_sandia_calculated, "tabPage_sandia_calculated");
            this.tabPage_sandia_calculated.Name = "tabPage_sandia_calculated";
            // 
            // label_sandia_isc_calculated
            // 
            this.label_sandia_isc_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_isc_calculated, "label_sandia_isc_calculated");
            this.label_sandia_isc_calculated.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_isc_calculated.Name = "label_sandia_isc_calculated";
            // 
            // label_sandia_ff_calculated
            // 
            this.label_sandia_ff_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_ff_calculated, "label_sandia_ff_calculated");
            this.label_sandia_ff_calculated.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_ff_calculated.Name = "label_sandia_ff_calculated";
            // 
            // label_sandia_ff_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_ff_calculated_text, "label_sandia_ff_calculated_text");
            this.label_sandia_ff_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_ff_calculated_text.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_ff_calculated_text.Name = "label_sandia_ff_calculated_text";
            // 
            // label_sandia_uoc_calculated
            // 
            this.label_sandia_uoc_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_uoc_calculated, "label_sandia_uoc_calculated");
            this.label_sandia_uoc_calculated.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_uoc_calculated.Name = "label_sandia_uoc_calculated";
            // 
            // label_sandia_pmpp_calculated
            // 
            this.label_sandia_pmpp_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_pmpp_calculated, "label_sandia_pmpp_calculated");
            this.label_sandia_pmpp_calculated.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_pmpp_calculated.Name = "label_sandia_pmpp_calculated";
            // 
            // label_sandia_pmpp_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_pmpp_calculated_text, "label_sandia_pmpp_calculated_text");
            this.label_sandia_pmpp_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_pmpp_calculated_text.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_pmpp_calculated_text.Name = "label_sandia_pmpp_calculated_text";
            // 
            // label_sandia_uoc_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_uoc_calculated_text, "label_sandia_uoc_calculated_text");
            this.label_sandia_uoc_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_uoc_calculated_text.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_uoc_calculated_text.Name = "label_sandia_uoc_calculated_text";
            // 
            // label_sandia_isc_calculated_A
            // 
            resources.ApplyResources(this.label_sandia_isc_calculated_A, "label_sandia_isc_calculated_A");
            this.label_sandia_isc_calculated_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_isc_calculated_A.Name = "label_sandia_isc_calculated_A";
            // 
            // label_sandia_pmpp_calculated_W
            // 
            resources.ApplyResources(this.label_sandia_pmpp_calculated_W, "label_sandia_pmpp_calculated_W");
            this.label_sandia_pmpp_calculated_W.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_pmpp_calculated_W.Name = "label_sandia_pmpp_calculated_W";
            // 
            // label_sandia_impp_calculated
            // 
            this.label_sandia_impp_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_impp_calculated, "label_sandia_impp_calculated");
            this.label_sandia_impp_calculated.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_impp_calculated.Name = "label_sandia_impp_calculated";
            // 
            // label_sandia_uoc_calculated_V
            // 
            resources.ApplyResources(this.label_sandia_uoc_calculated_V, "label_sandia_uoc_calculated_V");
            this.label_sandia_uoc_calculated_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_uoc_calculated_V.Name = "label_sandia_uoc_calculated_V";
            // 
            // label_sandia_umpp_calculated
            // 
            this.label_sandia_umpp_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_umpp_calculated, "label_sandia_umpp_calculated");
            this.label_sandia_umpp_calculated.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_umpp_calculated.Name = "label_sandia_umpp_calculated";
            // 
            // label_sandia_umpp_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_umpp_calculated_text, "label_sandia_umpp_calculated_text");
            this.label_sandia_umpp_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_umpp_calculated_text.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_umpp_calculated_text.Name = "label_sandia_umpp_calculated_text";
            // 
            // label_sandia_isc_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_isc_calculated_text, "label_sandia_isc_calculated_text");
            this.label_sandia_isc_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_isc_calculated_text.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_isc_calculated_text.Name = "label_sandia_isc_calculated_text";
            // 
            // label_sandia_umpp_calculated_V
            // 
            resources.ApplyResources(this.label_sandia_umpp_calculated_V, "label_sandia_umpp_calculated_V");
            this.label_sandia_umpp_calculated_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_umpp_calculated_V.Name = "label_sandia_umpp_calculated_V";
            // 
            // label_sandia_impp_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_impp_calculated_text, "label_sandia_impp_calculated_text");
            this.label_sandia_impp_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_impp_calculated_text.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_impp_calculated_text.Name = "label_sandia_impp_calculated_text";
            // 
            // label_sandia_impp_calculated_A
            // 
            resources.ApplyResources(this.label_sandia_impp_calculated_A, "label_sandia_impp_calculated_A");
            this.label_sandia_impp_calculated_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sandia_impp_calculated_A.Name = "label_sandia_impp_calculated_A";
            // 
            // btn_sandia_calculate
            // 
            resources.ApplyResources(this.btn_sandia_calculate, "btn_sandia_calculate");
            this.btn_sandia_calculate.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_sandia_calculate.Name = "btn_sandia_calculate";
            this.btn_sandia_calculate.UseVisualStyleBackColor = true;
            this.btn_sandia_calculate.Click += new System.EventHandler(this.btn_sandia_calculate_Click);
            // 
            // pictureBox_sandia
            // 
            this.pictureBox_sandia.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sandia, "pictureBox_sandia");
            this.pictureBox_sandia.Image = global::Easy_Power.Properties.Resources.FG_PV_Pic1;
            this.pictureBox_sandia.Name = "pictureBox_sandia";
            this.pictureBox_sandia.TabStop = false;
            // 
            // tabPage_sas
            // 
            this.tabPage_sas.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sas.Controls.Add(this.groupBox_sas_control);
            this.tabPage_sas.Controls.Add(this.groupBox_sas_result);
            this.tabPage_sas.Controls.Add(this.groupBox_sas_status);
            this.tabPage_sas.Controls.Add(this.button_sas_show_efficiency);
            this.tabPage_sas.Controls.Add(this.button_sas_show_pv);
            this.tabPage_sas.Controls.Add(this.button_sas_show_vi);
            this.tabPage_sas.Controls.Add(this.comboBox_sas_select_device);
            this.tabPage_sas.Controls.Add(this.tabControl_sas);
            resources.ApplyResources(this.tabPage_sas, "tabPage_sas");
            this.tabPage_sas.Name = "tabPage_sas";
            // 
            // groupBox_sas_control
            // 
            this.groupBox_sas_control.Controls.Add(this.button_sas_create_report);
            this.groupBox_sas_control.Controls.Add(this.pictureBox_sas_start);
            this.groupBox_sas_control.Controls.Add(this.label_sas_start);
            this.groupBox_sas_control.Controls.Add(this.label_sas_stop);
            this.groupBox_sas_control.Controls.Add(this.pictureBox_sas_stop);
            resources.ApplyResources(this.groupBox_sas_control, "groupBox_sas_control");
            this.groupBox_sas_control.Name = "groupBox_sas_control";
            this.groupBox_sas_control.TabStop = false;
            // 
            // button_sas_create_report
            // 
            this.button_sas_create_report.BackColor = System.Drawing.SystemColors.ScrollBar;
            resources.ApplyResources(this.button_sas_create_report, "button_sas_create_report");
            this.button_sas_create_report.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_sas_create_report.Name = "button_sas_create_report";
            this.button_sas_create_report.UseVisualStyleBackColor = true;
            this.button_sas_create_report.Click += new System.EventHandler(this.button_sas_create_report_Click);
            // 
            // pictureBox_sas_start
            // 
            this.pictureBox_sas_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sas_start, "pictureBox_sas_start");
            this.pictureBox_sas_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
            this.pictureBox_sas_start.Name = "pictureBox_sas_start";
            this.pictureBox_sas_start.TabStop = false;
            this.pictureBox_sas_start.Click += new System.EventHandler(this.pictureBox_sas_start_Click);
            // 
            // label_sas_start
            // 
            resources.ApplyResources(this.label_sas_start, "label_sas_start");
            this.label_sas_start.BackColor = System.Drawing.Color.Transparent;
            this.label_sas_start.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_start.Name = "label_sas_start";
            // 
            // label_sas_stop
            // 
            resources.ApplyResources(this.label_sas_stop, "label_sas_stop");
            this.label_sas_stop.BackColor = System.Drawing.Color.Transparent;
            this.label_sas_stop.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_stop.Name = "label_sas_stop";
            // 
            // pictureBox_sas_stop
            // 
            this.pictureBox_sas_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sas_stop, "pictureBox_sas_stop");
            this.pictureBox_sas_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_sas_stop.Name = "pictureBox_sas_stop";
            this.pictureBox_sas_stop.TabStop = false;
            this.pictureBox_sas_stop.Click += new System.EventHandler(this.pictureBox_sas_stop_Click);
            // 
            // groupBox_sas_result
            // 
            this.groupBox_sas_result.Controls.Add(this.label_sas_efficiency_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_efficiency_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_efficiency);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_E_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_W_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_A_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_V_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_E_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_W_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_A_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_V_unit);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_E_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_W_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_A_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_V_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_E_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_W_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_A_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_V_value);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_E);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_W);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_A);
            this.groupBox_sas_result.Controls.Add(this.label_sas_calculate_V);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_E);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_W);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_A);
            this.groupBox_sas_result.Controls.Add(this.label_sas_measure_V);
            resources.ApplyResources(this.groupBox_sas_result, "groupBox_sas_result");
            this.groupBox_sas_result.Name = "groupBox_sas_result";
            this.groupBox_sas_result.TabStop = false;
            // 
            // label_sas_efficiency_unit
            // 
            resources.ApplyResources(this.label_sas_efficiency_unit, "label_sas_efficiency_unit");
            this.label_sas_efficiency_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_efficiency_unit.Name = "label_sas_efficiency_unit";
            // 
            // label_sas_efficiency_value
            // 
            resources.ApplyResources(this.label_sas_efficiency_value, "label_sas_efficiency_value");
            this.label_sas_efficiency_value.BackColor = System.Drawing.Color.Transparent;
            this.label_sas_efficiency_value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_sas_efficiency_value.Name = "label_sas_efficiency_value";
            // 
            // label_sas_efficiency
            // 
            this.label_sas_efficiency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sas_efficiency, "label_sas_efficiency");
            this.label_sas_efficiency.ForeColor = System.Drawing.Color.Black;
            this.label_sas_efficiency.Name = "label_sas_efficiency";
            // 
            // label_sas_calculate_E_unit
            // 
            resources.ApplyResources(this.label_sas_calculate_E_unit, "label_sas_calculate_E_unit");
            this.label_sas_calculate_E_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_calculate_E_unit.Name = "label_sas_calculate_E_unit";
            // 
            // label_sas_calculate_W_unit
            // 
            resources.ApplyResources(this.label_sas_calculate_W_unit, "label_sas_calculate_W_unit");
            this.label_sas_calculate_W_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_calculate_W_unit.Name = "label_sas_calculate_W_unit";
            // 
            // label_sas_calculate_A_unit
            // 
            resources.ApplyResources(this.label_sas_calculate_A_unit, "label_sas_calculate_A_unit");
            this.label_sas_calculate_A_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_calculate_A_unit.Name = "label_sas_calculate_A_unit";
            // 
            // label_sas_calculate_V_unit
            // 
            resources.ApplyResources(this.label_sas_calculate_V_unit, "label_sas_calculate_V_unit");
            this.label_sas_calculate_V_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_calculate_V_unit.Name = "label_sas_calculate_V_unit";
            // 
            // label_sas_measure_E_unit
            // 
            resources.ApplyResources(this.label_sas_measure_E_unit, "label_sas_measure_E_unit");
            this.label_sas_measure_E_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_measure_E_unit.Name = "label_sas_measure_E_unit";
            // 
            // label_sas_measure_W_unit
            // 
            resources.ApplyResources(this.label_sas_measure_W_unit, "label_sas_measure_W_unit");
            this.label_sas_measure_W_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_measure_W_unit.Name = "label_sas_measure_W_unit";
            // 
            // label_sas_measure_A_unit
            // 
            resources.ApplyResources(this.label_sas_measure_A_unit, "label_sas_measure_A_unit");
            this.label_sas_measure_A_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_measure_A_unit.Name = "label_sas_measure_A_unit";
            // 
            // label_sas_measure_V_unit
            // 
            resources.ApplyResources(this.label_sas_measure_V_unit, "label_sas_measure_V_unit");
            this.label_sas_measure_V_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sas_measure_V_unit.Name = "label_sas_measure_V_unit";
            // 
            // label_sas_calculate_E_value
            // 
            resources.ApplyResources(this.label_sas_calculate_E_value, "label_sas_calculate_E_value");
            this.label_sas_calculate_E_value.BackColor = System.Drawing.Color.Transparent;
            this.label_sas_calculate_E_value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_sas_calculate_E_value.Name = "label_sas_calculate_E_value";
            // 
            // label_sas_calculate_W_value
            // 
            resources.ApplyResources(this.label_sas_calculate_W_value, "label_sas_calculate_W_value");
            this.label_sas_calculate_W_value.BackColor = System.Drawing.Color.Transparent;
            this.label_sas_calculate_W_value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_sas_calculate_W_value.Name = "label_sas_calculate_W_value";
            // 
            // label_sas_calculate_A_value
            // 
            resources.ApplyResources(this.label_sas_calculate_A_value, "label_sas_calculate_A_value");
            this.label_sas_calculate_A_value.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
