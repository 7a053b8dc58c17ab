
/*
 * Builds the debug, setup and state tabs as read-only fields placed from form resources.
 */
namespace Easy_Power
{
	public partial class Calibration : System.Windows.Forms.Form
	{
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			// 
			// textBox_55000_10
			// 
			this.textBox_55000_10.Name = "textBox_55000_10";
			this.textBox_55000_10.ReadOnly = true;
			// 
			// textBox_55000_8
			// 
			this.textBox_55000_8.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_55000_8, "textBox_55000_8");
			this.textBox_55000_8.Name = "textBox_55000_8";
			this.textBox_55000_8.ReadOnly = true;
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// textBox_55000_6
			// 
			this.textBox_55000_6.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_55000_6, "textBox_55000_6");
			this.textBox_55000_6.Name = "textBox_55000_6";
			this.textBox_55000_6.ReadOnly = true;
			// 
			// textBox_55000_4
			// 
			this.textBox_55000_4.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_55000_4, "textBox_55000_4");
			this.textBox_55000_4.Name = "textBox_55000_4";
			this.textBox_55000_4.ReadOnly = true;
			// 
			// textBox_55000_0
			// 
			this.textBox_55000_0.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_55000_0, "textBox_55000_0");
			this.textBox_55000_0.Name = "textBox_55000_0";
			this.textBox_55000_0.ReadOnly = true;
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// textBox_57561
			// 
			this.textBox_57561.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_57561, "textBox_57561");
			this.textBox_57561.Name = "textBox_57561";
			this.textBox_57561.ReadOnly = true;
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// tabPage_debug
			// 
			this.tabPage_debug.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.tabPage_debug.Controls.Add(this.groupBox18);
			this.tabPage_debug.Controls.Add(this.groupBox8);
			this.tabPage_debug.Controls.Add(this.groupBox7);
			resources.ApplyResources(this.tabPage_debug, "tabPage_debug");
			this.tabPage_debug.Name = "tabPage_debug";
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.dataGridView_systemEvents);
			resources.ApplyResources(this.groupBox18, "groupBox18");
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.TabStop = false;
			// 
			// dataGridView_systemEvents
			// 
			this.dataGridView_systemEvents.AllowUserToAddRows = false;
			this.dataGridView_systemEvents.AllowUserToResizeColumns = false;
			this.dataGridView_systemEvents.AllowUserToResizeRows = false;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dataGridView_systemEvents.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView_systemEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_systemEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Index});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9.75F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_systemEvents.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.dataGridView_systemEvents, "dataGridView_systemEvents");
			this.dataGridView_systemEvents.MultiSelect = false;
			this.dataGridView_systemEvents.Name = "dataGridView_systemEvents";
			this.dataGridView_systemEvents.ReadOnly = true;
			this.dataGridView_systemEvents.RowHeadersVisible = false;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_systemEvents.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridView_systemEvents.RowTemplate.Height = 24;
			this.dataGridView_systemEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// Column_Index
			// 
			resources.ApplyResources(this.Column_Index, "Column_Index");
			this.Column_Index.Name = "Column_Index";
			this.Column_Index.ReadOnly = true;
			this.Column_Index.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.textBox_fovp_count);
			this.groupBox8.Controls.Add(this.label102);
			this.groupBox8.Controls.Add(this.textBox_sf_count);
			this.groupBox8.Controls.Add(this.label103);
			this.groupBox8.Controls.Add(this.textBox_pf_count);
			this.groupBox8.Controls.Add(this.label77);
			this.groupBox8.Controls.Add(this.textBox_ot_count);
			this.groupBox8.Controls.Add(this.label97);
			this.groupBox8.Controls.Add(this.label42);
			this.groupBox8.Controls.Add(this.textBox_ov_count);
			this.groupBox8.Controls.Add(this.textBox_oc_ps_count);
			this.groupBox8.Controls.Add(this.label98);
			this.groupBox8.Controls.Add(this.label99);
			this.groupBox8.Controls.Add(this.textBox_op_el_count);
			this.groupBox8.Controls.Add(this.label100);
			this.groupBox8.Controls.Add(this.textBox_op_ps_count);
			this.groupBox8.Controls.Add(this.label101);
			this.groupBox8.Controls.Add(this.textBox_oc_el_count);
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			// 
			// textBox_fovp_count
			// 
			this.textBox_fovp_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_fovp_count, "textBox_fovp_count");
			this.textBox_fovp_count.Name = "textBox_fovp_count";
			this.textBox_fovp_count.ReadOnly = true;
			// 
			// label102
			// 
			resources.ApplyResources(this.label102, "label102");
			this.label102.Name = "label102";
			// 
			// textBox_sf_count
			// 
			this.textBox_sf_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_sf_count, "textBox_sf_count");
			this.textBox_sf_count.Name = "textBox_sf_count";
			this.textBox_sf_count.ReadOnly = true;
			// 
			// label103
			// 
			resources.ApplyResources(this.label103, "label103");
			this.label103.Name = "label103";
			// 
			// textBox_pf_count
			// 
			this.textBox_pf_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pf_count, "textBox_pf_count");
			this.textBox_pf_count.Name = "textBox_pf_count";
			this.textBox_pf_count.ReadOnly = true;
			// 
			// label77
			// 
			resources.ApplyResources(this.label77, "label77");
			this.label77.Name = "label77";
			// 
			// textBox_ot_count
			// 
			this.textBox_ot_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ot_count, "textBox_ot_count");
			this.textBox_ot_count.Name = "textBox_ot_count";
			this.textBox_ot_count.ReadOnly = true;
			// 
			// label97
			// 
			resources.ApplyResources(this.label97, "label97");
			this.label97.Name = "label97";
			// 
			// label42
			// 
			resources.ApplyResources(this.label42, "label42");
			this.label42.Name = "label42";
			// 
			// textBox_ov_count
			// 
			this.textBox_ov_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ov_count, "textBox_ov_count");
			this.textBox_ov_count.Name = "textBox_ov_count";
			this.textBox_ov_count.ReadOnly = true;
			// 
			// textBox_oc_ps_count
			// 
			this.textBox_oc_ps_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_oc_ps_count, "textBox_oc_ps_count");
			this.textBox_oc_ps_count.Name = "textBox_oc_ps_count";
			this.textBox_oc_ps_count.ReadOnly = true;
			// 
			// label98
			// 
			resources.ApplyResources(this.label98, "label98");
			this.label98.Name = "label98";
			// 
			// label99
			// 
			resources.ApplyResources(this.label99, "label99");
			this.label99.Name = "label99";
			// 
			// textBox_op_el_count
			// 
			this.textBox_op_el_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_op_el_count, "textBox_op_el_count");
			this.textBox_op_el_count.Name = "textBox_op_el_count";
			this.textBox_op_el_count.ReadOnly = true;
			// 
			// label100
			// 
			resources.ApplyResources(this.label100, "label100");
			this.label100.Name = "label100";
			// 
			// textBox_op_ps_count
			// 
			this.textBox_op_ps_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_op_ps_count, "textBox_op_ps_count");
			this.textBox_op_ps_count.Name = "textBox_op_ps_count";
			this.textBox_op_ps_count.ReadOnly = true;
			// 
			// label101
			// 
			resources.ApplyResources(this.label101, "label101");
			this.label101.Name = "label101";
			// 
			// textBox_oc_el_count
			// 
			this.textBox_oc_el_count.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_oc_el_count, "textBox_oc_el_count");
			this.textBox_oc_el_count.Name = "textBox_oc_el_count";
			this.textBox_oc_el_count.ReadOnly = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.textBox_63008);
			this.groupBox7.Controls.Add(this.label47);
			this.groupBox7.Controls.Add(this.textBox_63007);
			this.groupBox7.Controls.Add(this.textBox_63002);
			this.groupBox7.Controls.Add(this.label48);
			this.groupBox7.Controls.Add(this.textBox_63003);
			this.groupBox7.Controls.Add(this.label49);
			this.groupBox7.Controls.Add(this.label46);
			this.groupBox7.Controls.Add(this.label45);
			this.groupBox7.Controls.Add(this.textBox_63006);
			this.groupBox7.Controls.Add(this.label44);
			this.groupBox7.Controls.Add(this.textBox_63005);
			this.groupBox7.Controls.Add(this.label43);
			this.groupBox7.Controls.Add(this.textBox_63004);
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// textBox_63008
			// 
			this.textBox_63008.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_63008, "textBox_63008");
			this.textBox_63008.Name = "textBox_63008";
			this.textBox_63008.ReadOnly = true;
			// 
			// label47
			// 
			resources.ApplyResources(this.label47, "label47");
			this.label47.Name = "label47";
			// 
			// textBox_63007
			// 
			this.textBox_63007.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_63007, "textBox_63007");
			this.textBox_63007.Name = "textBox_63007";
			this.textBox_63007.ReadOnly = true;
			// 
			// textBox_63002
			// 
			this.textBox_63002.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_63002, "textBox_63002");
			this.textBox_63002.Name = "textBox_63002";
			this.textBox_63002.ReadOnly = true;
			// 
			// label48
			// 
			resources.ApplyResources(this.label48, "label48");
			this.label48.Name = "label48";
			// 
			// textBox_63003
			// 
			this.textBox_63003.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_63003, "textBox_63003");
			this.textBox_63003.Name = "textBox_63003";
			this.textBox_63003.ReadOnly = true;
			// 
			// label49
			// 
			resources.ApplyResources(this.label49, "label49");
			this.label49.Name = "label49";
			// 
			// label46
			// 
			resources.ApplyResources(this.label46, "label46");
			this.label46.Name = "label46";
			// 
			// label45
			// 
			resources.ApplyResources(this.label45, "label45");
			this.label45.Name = "label45";
			// 
			// textBox_63006
			// 
			this.textBox_63006.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_63006, "textBox_63006");
			this.textBox_63006.Name = "textBox_63006";
			this.textBox_63006.ReadOnly = true;
			// 
			// label44
			// 
			resources.ApplyResources(this.label44, "label44");
			this.label44.Name = "label44";
			// 
			// textBox_63005
			// 
			this.textBox_63005.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_63005, "textBox_63005");
			this.textBox_63005.Name = "textBox_63005";
			this.textBox_63005.ReadOnly = true;
			// 
			// label43
			// 
			resources.ApplyResources(this.label43, "label43");
			this.label43.Name = "label43";
			// 
			// textBox_63004
			// 
			this.textBox_63004.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_63004, "textBox_63004");
			this.textBox_63004.Name = "textBox_63004";
			this.textBox_63004.ReadOnly = true;
			// 
			// tabPage_setup
			// 
			this.tabPage_setup.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.tabPage_setup.Controls.Add(this.groupBox14);
			this.tabPage_setup.Controls.Add(this.groupBox13);
			this.tabPage_setup.Controls.Add(this.groupBox10);
			this.tabPage_setup.Controls.Add(this.groupBox9);
			this.tabPage_setup.Controls.Add(this.groupBox5);
			this.tabPage_setup.Controls.Add(this.groupBox4);
			this.tabPage_setup.Controls.Add(this.groupBox3);
			this.tabPage_setup.Controls.Add(this.groupBox2);
			this.tabPage_setup.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPage_setup, "tabPage_setup");
			this.tabPage_setup.Name = "tabPage_setup";
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.textBox_pin9_10);
			this.groupBox14.Controls.Add(this.textBox_ai_remsb_action_bit);
			this.groupBox14.Controls.Add(this.textBox_pin15);
			this.groupBox14.Controls.Add(this.label118);
			this.groupBox14.Controls.Add(this.label78);
			this.groupBox14.Controls.Add(this.textBox_ai_vref_bit);
			this.groupBox14.Controls.Add(this.label87);
			this.groupBox14.Controls.Add(this.textBox_ai_remsb_level_bit);
			this.groupBox14.Controls.Add(this.textBox_pin6);
			this.groupBox14.Controls.Add(this.label119);
			this.groupBox14.Controls.Add(this.textBox_pin14);
			this.groupBox14.Controls.Add(this.label120);
			this.groupBox14.Controls.Add(this.label95);
			this.groupBox14.Controls.Add(this.label96);
			resources.ApplyResources(this.groupBox14, "groupBox14");
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.TabStop = false;
			// 
			// textBox_pin9_10
			// 
			this.textBox_pin9_10.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pin9_10, "textBox_pin9_10");
			this.textBox_pin9_10.Name = "textBox_pin9_10";
			this.textBox_pin9_10.ReadOnly = true;
			// 
			// textBox_ai_remsb_action_bit
			// 
			this.textBox_ai_remsb_action_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ai_remsb_action_bit, "textBox_ai_remsb_action_bit");
			this.textBox_ai_remsb_action_bit.Name = "textBox_ai_remsb_action_bit";
			this.textBox_ai_remsb_action_bit.ReadOnly = true;
			// 
			// textBox_pin15
			// 
			this.textBox_pin15.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pin15, "textBox_pin15");
			this.textBox_pin15.Name = "textBox_pin15";
			this.textBox_pin15.ReadOnly = true;
			// 
			// label118
			// 
			resources.ApplyResources(this.label118, "label118");
			this.label118.Name = "label118";
			// 
			// label78
			// 
			resources.ApplyResources(this.label78, "label78");
			this.label78.Name = "label78";
			// 
			// textBox_ai_vref_bit
			// 
			this.textBox_ai_vref_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ai_vref_bit, "textBox_ai_vref_bit");
			this.textBox_ai_vref_bit.Name = "textBox_ai_vref_bit";
			this.textBox_ai_vref_bit.ReadOnly = true;
			// 
			// label87
			// 
			resources.ApplyResources(this.label87, "label87");
			this.label87.Name = "label87";
			// 
			// textBox_ai_remsb_level_bit
			// 
			this.textBox_ai_remsb_level_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ai_remsb_level_bit, "textBox_ai_remsb_level_bit");
			this.textBox_ai_remsb_level_bit.Name = "textBox_ai_remsb_level_bit";
			this.textBox_ai_remsb_level_bit.ReadOnly = true;
			// 
			// textBox_pin6
			// 
			this.textBox_pin6.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pin6, "textBox_pin6");
			this.textBox_pin6.Name = "textBox_pin6";
			this.textBox_pin6.ReadOnly = true;
			// 
			// label119
			// 
			resources.ApplyResources(this.label119, "label119");
			this.label119.Name = "label119";
			// 
			// textBox_pin14
			// 
			this.textBox_pin14.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pin14, "textBox_pin14");
			this.textBox_pin14.Name = "textBox_pin14";
			this.textBox_pin14.ReadOnly = true;
			// 
			// label120
			// 
			resources.ApplyResources(this.label120, "label120");
			this.label120.Name = "label120";
			// 
			// label95
			// 
			resources.ApplyResources(this.label95, "label95");
			this.label95.Name = "label95";
			// 
			// label96
			// 
			resources.ApplyResources(this.label96, "label96");
			this.label96.Name = "label96";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.textBox_dc_after_ot_577);
			this.groupBox13.Controls.Add(this.label116);
			this.groupBox13.Controls.Add(this.textBox_dc_after_pf__bit);
			this.groupBox13.Controls.Add(this.label129);
			this.groupBox13.Controls.Add(this.textBox_dc_after_remote_bit);
			this.groupBox13.Controls.Add(this.textBox_dc_power_on_408);
			this.groupBox13.Controls.Add(this.label130);
			this.groupBox13.Controls.Add(this.label131);
			resources.ApplyResources(this.groupBox13, "groupBox13");
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.TabStop = false;
			// 
			// textBox_dc_after_ot_577
			// 
			this.textBox_dc_after_ot_577.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_dc_after_ot_577, "textBox_dc_after_ot_577");
			this.textBox_dc_after_ot_577.Name = "textBox_dc_after_ot_577";
			this.textBox_dc_after_ot_577.ReadOnly = true;
			// 
			// label116
			// 
			resources.ApplyResources(this.label116, "label116");
			this.label116.Name = "label116";
			// 
			// textBox_dc_after_pf__bit
			// 
			this.textBox_dc_after_pf__bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_dc_after_pf__bit, "textBox_dc_after_pf__bit");
			this.textBox_dc_after_pf__bit.Name = "textBox_dc_after_pf__bit";
			this.textBox_dc_after_pf__bit.ReadOnly = true;
			// 
			// label129
			// 
			resources.ApplyResources(this.label129, "label129");
			this.label129.Name = "label129";
			// 
			// textBox_dc_after_remote_bit
			// 
			this.textBox_dc_after_remote_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_dc_after_remote_bit, "textBox_dc_after_remote_bit");
			this.textBox_dc_after_remote_bit.Name = "textBox_dc_after_remote_bit";
			this.textBox_dc_after_remote_bit.ReadOnly = true;
			// 
			// textBox_dc_power_on_408
			// 
			this.textBox_dc_power_on_408.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_dc_power_on_408, "textBox_dc_power_on_408");
			this.textBox_dc_power_on_408.Name = "textBox_dc_power_on_408";
			this.textBox_dc_power_on_408.ReadOnly = true;
			// 
			// label130
			// 
			resources.ApplyResources(this.label130, "label130");
			this.label130.Name = "label130";
			// 
			// label131
			// 
			resources.ApplyResources(this.label131, "label131");
			this.label131.Name = "label131";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.textBox_vpid_bit);
			this.groupBox10.Controls.Add(this.label115);
			this.groupBox10.Controls.Add(this.textBox_local_bit);
			this.groupBox10.Controls.Add(this.label117);
			this.groupBox10.Controls.Add(this.textBox_uir__bit);
			this.groupBox10.Controls.Add(this.label107);
			this.groupBox10.Controls.Add(this.textBox_menu_bit);
			this.groupBox10.Controls.Add(this.label114);
			this.groupBox10.Controls.Add(this.textBox_remote_bit);
			this.groupBox10.Controls.Add(this.label104);
			this.groupBox10.Controls.Add(this.textBox_stby_bit);
			this.groupBox10.Controls.Add(this.textBox_shdn_bit);
			this.groupBox10.Controls.Add(this.label105);
			this.groupBox10.Controls.Add(this.label106);
			resources.ApplyResources(this.groupBox10, "groupBox10");
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.TabStop = false;
			// 
			// textBox_vpid_bit
			// 
			this.textBox_vpid_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_vpid_bit, "textBox_vpid_bit");
			this.textBox_vpid_bit.Name = "textBox_vpid_bit";
			this.textBox_vpid_bit.ReadOnly = true;
			// 
			// label115
			// 
			resources.ApplyResources(this.label115, "label115");
			this.label115.Name = "label115";
			// 
			// textBox_local_bit
			// 
			this.textBox_local_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_local_bit, "textBox_local_bit");
			this.textBox_local_bit.Name = "textBox_local_bit";
			this.textBox_local_bit.ReadOnly = true;
			// 
			// label117
			// 
			resources.ApplyResources(this.label117, "label117");
			this.label117.Name = "label117";
			// 
			// textBox_uir__bit
			// 
			this.textBox_uir__bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_uir__bit, "textBox_uir__bit");
			this.textBox_uir__bit.Name = "textBox_uir__bit";
			this.textBox_uir__bit.ReadOnly = true;
			// 
			// label107
			// 
			resources.ApplyResources(this.label107, "label107");
			this.label107.Name = "label107";
			// 
			// textBox_menu_bit
			// 
			this.textBox_menu_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_menu_bit, "textBox_menu_bit");
			this.textBox_menu_bit.Name = "textBox_menu_bit";
			this.textBox_menu_bit.ReadOnly = true;
			// 
			// label114
			// 
			resources.ApplyResources(this.label114, "label114");
			this.label114.Name = "label114";
			// 
			// textBox_remote_bit
			// 
			this.textBox_remote_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_remote_bit, "textBox_remote_bit");
			this.textBox_remote_bit.Name = "textBox_remote_bit";
			this.textBox_remote_bit.ReadOnly = true;
			// 
			// label104
			// 
			resources.ApplyResources(this.label104, "label104");
			this.label104.Name = "label104";
			// 
			// textBox_stby_bit
			// 
			this.textBox_stby_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_stby_bit, "textBox_stby_bit");
			this.textBox_stby_bit.Name = "textBox_stby_bit";
			this.textBox_stby_bit.ReadOnly = true;
			// 
			// textBox_shdn_bit
			// 
			this.textBox_shdn_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_shdn_bit, "textBox_shdn_bit");
			this.textBox_shdn_bit.Name = "textBox_shdn_bit";
			this.textBox_shdn_bit.ReadOnly = true;
			// 
			// label105
			// 
			resources.ApplyResources(this.label105, "label105");
			this.label105.Name = "label105";
			// 
			// label106
			// 
			resources.ApplyResources(this.label106, "label106");
			this.label106.Name = "label106";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.textBox_pv_bit);
			this.groupBox9.Controls.Add(this.label121);
			this.groupBox9.Controls.Add(this.textBox_wave_start_bit);
			this.groupBox9.Controls.Add(this.label108);
			this.groupBox9.Controls.Add(this.textBox_table_xy_bit);
			this.groupBox9.Controls.Add(this.textBox_fg_bit);
			this.groupBox9.Controls.Add(this.label109);
			this.groupBox9.Controls.Add(this.label110);
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			// 
			// textBox_pv_bit
			// 
			this.textBox_pv_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pv_bit, "textBox_pv_bit");
			this.textBox_pv_bit.Name = "textBox_pv_bit";
			this.textBox_pv_bit.ReadOnly = true;
			// 
			// label121
			// 
			resources.ApplyResources(this.label121, "label121");
			this.label121.Name = "label121";
			// 
			// textBox_wave_start_bit
			// 
			this.textBox_wave_start_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_wave_start_bit, "textBox_wave_start_bit");
			this.textBox_wave_start_bit.Name = "textBox_wave_start_bit";
			this.textBox_wave_start_bit.ReadOnly = true;
			// 
			// label108
			// 
			resources.ApplyResources(this.label108, "label108");
			this.label108.Name = "label108";
			// 
			// textBox_table_xy_bit
			// 
			this.textBox_table_xy_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_table_xy_bit, "textBox_table_xy_bit");
			this.textBox_table_xy_bit.Name = "textBox_table_xy_bit";
			this.textBox_table_xy_bit.ReadOnly = true;
			// 
			// textBox_fg_bit
			// 
			this.textBox_fg_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_fg_bit, "textBox_fg_bit");
			this.textBox_fg_bit.Name = "textBox_fg_bit";
			this.textBox_fg_bit.ReadOnly = true;
			// 
			// label109
			// 
			resources.ApplyResources(this.label109, "label109");
			this.label109.Name = "label109";
			// 
			// label110
			// 
			resources.ApplyResources(this.label110, "label110");
			this.label110.Name = "label110";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.textBox_ms_enabled_bit);
			this.groupBox5.Controls.Add(this.label113);
			this.groupBox5.Controls.Add(this.textBox_ms_mode_bit);
			this.groupBox5.Controls.Add(this.textBox_ms_type_bit);
			this.groupBox5.Controls.Add(this.label111);
			this.groupBox5.Controls.Add(this.label112);
			this.groupBox5.Controls.Add(this.textBox_ms_bus_bias);
			this.groupBox5.Controls.Add(this.textBox_ms_bus_term);
			this.groupBox5.Controls.Add(this.label88);
			this.groupBox5.Controls.Add(this.label89);
			this.groupBox5.Controls.Add(this.textBox_ms_slaves);
			this.groupBox5.Controls.Add(this.textBox_ms_power);
			this.groupBox5.Controls.Add(this.textBox_ms_current);
			this.groupBox5.Controls.Add(this.label90);
			this.groupBox5.Controls.Add(this.label91);
			this.groupBox5.Controls.Add(this.label92);
			this.groupBox5.Controls.Add(this.textBox_ms_voltage);
			this.groupBox5.Controls.Add(this.textBox_ms_condition);
			this.groupBox5.Controls.Add(this.label93);
			this.groupBox5.Controls.Add(this.label94);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// textBox_ms_enabled_bit
			// 
			this.textBox_ms_enabled_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_enabled_bit, "textBox_ms_enabled_bit");
			this.textBox_ms_enabled_bit.Name = "textBox_ms_enabled_bit";
			this.textBox_ms_enabled_bit.ReadOnly = true;
			// 
			// label113
			// 
			resources.ApplyResources(this.label113, "label113");
			this.label113.Name = "label113";
			// 
			// textBox_ms_mode_bit
			// 
			this.textBox_ms_mode_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_mode_bit, "textBox_ms_mode_bit");
			this.textBox_ms_mode_bit.Name = "textBox_ms_mode_bit";
			this.textBox_ms_mode_bit.ReadOnly = true;
			// 
			// textBox_ms_type_bit
			// 
			this.textBox_ms_type_bit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_type_bit, "textBox_ms_type_bit");
			this.textBox_ms_type_bit.Name = "textBox_ms_type_bit";
			this.textBox_ms_type_bit.ReadOnly = true;
			// 
			// label111
			// 
			resources.ApplyResources(this.label111, "label111");
			this.label111.Name = "label111";
			// 
			// label112
			// 
			resources.ApplyResources(this.label112, "label112");
			this.label112.Name = "label112";
			// 
			// textBox_ms_bus_bias
			// 
			this.textBox_ms_bus_bias.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_bus_bias, "textBox_ms_bus_bias");
			this.textBox_ms_bus_bias.Name = "textBox_ms_bus_bias";
			this.textBox_ms_bus_bias.ReadOnly = true;
			// 
			// textBox_ms_bus_term
			// 
			this.textBox_ms_bus_term.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_bus_term, "textBox_ms_bus_term");
			this.textBox_ms_bus_term.Name = "textBox_ms_bus_term";
			this.textBox_ms_bus_term.ReadOnly = true;
			// 
			// label88
			// 
			resources.ApplyResources(this.label88, "label88");
			this.label88.Name = "label88";
			// 
			// label89
			// 
			resources.ApplyResources(this.label89, "label89");
			this.label89.Name = "label89";
			// 
			// textBox_ms_slaves
			// 
			this.textBox_ms_slaves.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_slaves, "textBox_ms_slaves");
			this.textBox_ms_slaves.Name = "textBox_ms_slaves";
			this.textBox_ms_slaves.ReadOnly = true;
			// 
			// textBox_ms_power
			// 
			this.textBox_ms_power.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_power, "textBox_ms_power");
			this.textBox_ms_power.Name = "textBox_ms_power";
			this.textBox_ms_power.ReadOnly = true;
			// 
			// textBox_ms_current
			// 
			this.textBox_ms_current.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_current, "textBox_ms_current");
			this.textBox_ms_current.Name = "textBox_ms_current";
			this.textBox_ms_current.ReadOnly = true;
			// 
			// label90
			// 
			resources.ApplyResources(this.label90, "label90");
			this.label90.Name = "label90";
			// 
			// label91
			// 
			resources.ApplyResources(this.label91, "label91");
			this.label91.Name = "label91";
			// 
			// label92
			// 
			resources.ApplyResources(this.label92, "label92");
			this.label92.Name = "label92";
			// 
			// textBox_ms_voltage
			// 
			this.textBox_ms_voltage.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_voltage, "textBox_ms_voltage");
			this.textBox_ms_voltage.Name = "textBox_ms_voltage";
			this.textBox_ms_voltage.ReadOnly = true;
			// 
			// textBox_ms_condition
			// 
			this.textBox_ms_condition.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ms_condition, "textBox_ms_condition");
			this.textBox_ms_condition.Name = "textBox_ms_condition";
			this.textBox_ms_condition.ReadOnly = true;
			// 
			// label93
			// 
			resources.ApplyResources(this.label93, "label93");
			this.label93.Name = "label93";
			// 
			// label94
			// 
			resources.ApplyResources(this.label94, "label94");
			this.label94.Name = "label94";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textBox_opd_el_event);
			this.groupBox4.Controls.Add(this.textBox_opd_ps_event);
			this.groupBox4.Controls.Add(this.textBox_ocd_el_event);
			this.groupBox4.Controls.Add(this.textBox_ucd_el_event);
			this.groupBox4.Controls.Add(this.textBox_ocd_ps_event);
			this.groupBox4.Controls.Add(this.textBox_ucd_ps_event);
			this.groupBox4.Controls.Add(this.textBox_ovd_event);
			this.groupBox4.Controls.Add(this.textBox_uvd_event);
			this.groupBox4.Controls.Add(this.textBox_opd_el);
			this.groupBox4.Controls.Add(this.textBox_opd_ps);
			this.groupBox4.Controls.Add(this.textBox_ocd_el);
			this.groupBox4.Controls.Add(this.label79);
			this.groupBox4.Controls.Add(this.label80);
			this.groupBox4.Controls.Add(this.label81);
			this.groupBox4.Controls.Add(this.textBox_ucd_el);
			this.groupBox4.Controls.Add(this.textBox_ocd_ps);
			this.groupBox4.Controls.Add(this.textBox_ucd_ps);
			this.groupBox4.Controls.Add(this.label82);
			this.groupBox4.Controls.Add(this.label83);
			this.groupBox4.Controls.Add(this.label84);
			this.groupBox4.Controls.Add(this.textBox_ovd);
			this.groupBox4.Controls.Add(this.textBox_uvd);
			this.groupBox4.Controls.Add(this.label85);
			this.groupBox4.Controls.Add(this.label86);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// textBox_opd_el_event
			// 
			this.textBox_opd_el_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_opd_el_event, "textBox_opd_el_event");
			this.textBox_opd_el_event.Name = "textBox_opd_el_event";
			this.textBox_opd_el_event.ReadOnly = true;
			// 
			// textBox_opd_ps_event
			// 
			this.textBox_opd_ps_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_opd_ps_event, "textBox_opd_ps_event");
			this.textBox_opd_ps_event.Name = "textBox_opd_ps_event";
			this.textBox_opd_ps_event.ReadOnly = true;
			// 
			// textBox_ocd_el_event
			// 
			this.textBox_ocd_el_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ocd_el_event, "textBox_ocd_el_event");
			this.textBox_ocd_el_event.Name = "textBox_ocd_el_event";
			this.textBox_ocd_el_event.ReadOnly = true;
			// 
			// textBox_ucd_el_event
			// 
			this.textBox_ucd_el_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ucd_el_event, "textBox_ucd_el_event");
			this.textBox_ucd_el_event.Name = "textBox_ucd_el_event";
			this.textBox_ucd_el_event.ReadOnly = true;
			// 
			// textBox_ocd_ps_event
			// 
			this.textBox_ocd_ps_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ocd_ps_event, "textBox_ocd_ps_event");
			this.textBox_ocd_ps_event.Name = "textBox_ocd_ps_event";
			this.textBox_ocd_ps_event.ReadOnly = true;
			// 
			// textBox_ucd_ps_event
			// 
			this.textBox_ucd_ps_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ucd_ps_event, "textBox_ucd_ps_event");
			this.textBox_ucd_ps_event.Name = "textBox_ucd_ps_event";
			this.textBox_ucd_ps_event.ReadOnly = true;
			// 
			// textBox_ovd_event
			// 
			this.textBox_ovd_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ovd_event, "textBox_ovd_event");
			this.textBox_ovd_event.Name = "textBox_ovd_event";
			this.textBox_ovd_event.ReadOnly = true;
			// 
			// textBox_uvd_event
			// 
			this.textBox_uvd_event.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_uvd_event, "textBox_uvd_event");
			this.textBox_uvd_event.Name = "textBox_uvd_event";
			this.textBox_uvd_event.ReadOnly = true;
			// 
			// textBox_opd_el
			// 
			this.textBox_opd_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_opd_el, "textBox_opd_el");
			this.textBox_opd_el.Name = "textBox_opd_el";
			this.textBox_opd_el.ReadOnly = true;
			// 
			// textBox_opd_ps
			// 
			this.textBox_opd_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_opd_ps, "textBox_opd_ps");
			this.textBox_opd_ps.Name = "textBox_opd_ps";
			this.textBox_opd_ps.ReadOnly = true;
			// 
			// textBox_ocd_el
			// 
			this.textBox_ocd_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ocd_el, "textBox_ocd_el");
			this.textBox_ocd_el.Name = "textBox_ocd_el";
			this.textBox_ocd_el.ReadOnly = true;
			// 
			// label79
			// 
			resources.ApplyResources(this.label79, "label79");
			this.label79.Name = "label79";
			// 
			// label80
			// 
			resources.ApplyResources(this.label80, "label80");
			this.label80.Name = "label80";
			// 
			// label81
			// 
			resources.ApplyResources(this.label81, "label81");
			this.label81.Name = "label81";
			// 
			// textBox_ucd_el
			// 
			this.textBox_ucd_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ucd_el, "textBox_ucd_el");
			this.textBox_ucd_el.Name = "textBox_ucd_el";
			this.textBox_ucd_el.ReadOnly = true;
			// 
			// textBox_ocd_ps
			// 
			this.textBox_ocd_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ocd_ps, "textBox_ocd_ps");
			this.textBox_ocd_ps.Name = "textBox_ocd_ps";
			this.textBox_ocd_ps.ReadOnly = true;
			// 
			// textBox_ucd_ps
			// 
			this.textBox_ucd_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ucd_ps, "textBox_ucd_ps");
			this.textBox_ucd_ps.Name = "textBox_ucd_ps";
			this.textBox_ucd_ps.ReadOnly = true;
			// 
			// label82
			// 
			resources.ApplyResources(this.label82, "label82");
			this.label82.Name = "label82";
			// 
			// label83
			// 
			resources.ApplyResources(this.label83, "label83");
			this.label83.Name = "label83";
			// 
			// label84
			// 
			resources.ApplyResources(this.label84, "label84");
			this.label84.Name = "label84";
			// 
			// textBox_ovd
			// 
			this.textBox_ovd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ovd, "textBox_ovd");
			this.textBox_ovd.Name = "textBox_ovd";
			this.textBox_ovd.ReadOnly = true;
			// 
			// textBox_uvd
			// 
			this.textBox_uvd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_uvd, "textBox_uvd");
			this.textBox_uvd.Name = "textBox_uvd";
			this.textBox_uvd.ReadOnly = true;
			// 
			// label85
			// 
			resources.ApplyResources(this.label85, "label85");
			this.label85.Name = "label85";
			// 
			// label86
			// 
			resources.ApplyResources(this.label86, "label86");
			this.label86.Name = "label86";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.textBox_rmax_el);
			this.groupBox3.Controls.Add(this.textBox_rmax_ps);
			this.groupBox3.Controls.Add(this.label75);
			this.groupBox3.Controls.Add(this.label76);
			this.groupBox3.Controls.Add(this.textBox_pmax_el);
			this.groupBox3.Controls.Add(this.textBox_pmax_ps);
			this.groupBox3.Controls.Add(this.textBox_imin_el);
			this.groupBox3.Controls.Add(this.label72);
			this.groupBox3.Controls.Add(this.label73);
			this.groupBox3.Controls.Add(this.label74);
			this.groupBox3.Controls.Add(this.textBox_imax_el);
			this.groupBox3.Controls.Add(this.textBox_imin_ps);
			this.groupBox3.Controls.Add(this.textBox_imax_ps);
			this.groupBox3.Controls.Add(this.label57);
			this.groupBox3.Controls.Add(this.label58);
			this.groupBox3.Controls.Add(this.label69);
			this.groupBox3.Controls.Add(this.textBox_umin);
			this.groupBox3.Controls.Add(this.textBox_umax);
			this.groupBox3.Controls.Add(this.label70);
			this.groupBox3.Controls.Add(this.label71);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// textBox_rmax_el
			// 
			this.textBox_rmax_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_rmax_el, "textBox_rmax_el");
			this.textBox_rmax_el.Name = "textBox_rmax_el";
			this.textBox_rmax_el.ReadOnly = true;
			// 
			// textBox_rmax_ps
			// 
			this.textBox_rmax_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_rmax_ps, "textBox_rmax_ps");
			this.textBox_rmax_ps.Name = "textBox_rmax_ps";
			this.textBox_rmax_ps.ReadOnly = true;
			// 
			// label75
			// 
			resources.ApplyResources(this.label75, "label75");
			this.label75.Name = "label75";
			// 
			// label76
			// 
			resources.ApplyResources(this.label76, "label76");
			this.label76.Name = "label76";
			// 
			// textBox_pmax_el
			// 
			this.textBox_pmax_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pmax_el, "textBox_pmax_el");
			this.textBox_pmax_el.Name = "textBox_pmax_el";
			this.textBox_pmax_el.ReadOnly = true;
			// 
			// textBox_pmax_ps
			// 
			this.textBox_pmax_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pmax_ps, "textBox_pmax_ps");
			this.textBox_pmax_ps.Name = "textBox_pmax_ps";
			this.textBox_pmax_ps.ReadOnly = true;
			// 
			// textBox_imin_el
			// 
			this.textBox_imin_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_imin_el, "textBox_imin_el");
			this.textBox_imin_el.Name = "textBox_imin_el";
			this.textBox_imin_el.ReadOnly = true;
			// 
			// label72
			// 
			resources.ApplyResources(this.label72, "label72");
			this.label72.Name = "label72";
			// 
			// label73
			// 
			resources.ApplyResources(this.label73, "label73");
			this.label73.Name = "label73";
			// 
			// label74
			// 
			resources.ApplyResources(this.label74, "label74");
			this.label74.Name = "label74";
			// 
			// textBox_imax_el
			// 
			this.textBox_imax_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_imax_el, "textBox_imax_el");
			this.textBox_imax_el.Name = "textBox_imax_el";
			this.textBox_imax_el.ReadOnly = true;
			// 
			// textBox_imin_ps
			// 
			this.textBox_imin_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_imin_ps, "textBox_imin_ps");
			this.textBox_imin_ps.Name = "textBox_imin_ps";
			this.textBox_imin_ps.ReadOnly = true;
			// 
			// textBox_imax_ps
			// 
			this.textBox_imax_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_imax_ps, "textBox_imax_ps");
			this.textBox_imax_ps.Name = "textBox_imax_ps";
			this.textBox_imax_ps.ReadOnly = true;
			// 
			// label57
			// 
			resources.ApplyResources(this.label57, "label57");
			this.label57.Name = "label57";
			// 
			// label58
			// 
			resources.ApplyResources(this.label58, "label58");
			this.label58.Name = "label58";
			// 
			// label69
			// 
			resources.ApplyResources(this.label69, "label69");
			this.label69.Name = "label69";
			// 
			// textBox_umin
			// 
			this.textBox_umin.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_umin, "textBox_umin");
			this.textBox_umin.Name = "textBox_umin";
			this.textBox_umin.ReadOnly = true;
			// 
			// textBox_umax
			// 
			this.textBox_umax.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_umax, "textBox_umax");
			this.textBox_umax.Name = "textBox_umax";
			this.textBox_umax.ReadOnly = true;
			// 
			// label70
			// 
			resources.ApplyResources(this.label70, "label70");
			this.label70.Name = "label70";
			// 
			// label71
			// 
			resources.ApplyResources(this.label71, "label71");
			this.label71.Name = "label71";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBox_opp_el);
			this.groupBox2.Controls.Add(this.textBox_opp_ps);
			this.groupBox2.Controls.Add(this.textBox_ocp_el);
			this.groupBox2.Controls.Add(this.label59);
			this.groupBox2.Controls.Add(this.label60);
			this.groupBox2.Controls.Add(this.label66);
			this.groupBox2.Controls.Add(this.textBox_ocp_ps);
			this.groupBox2.Controls.Add(this.textBox_ovp);
			this.groupBox2.Controls.Add(this.label68);
			this.groupBox2.Controls.Add(this.label67);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// textBox_opp_el
			// 
			this.textBox_opp_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_opp_el, "textBox_opp_el");
			this.textBox_opp_el.Name = "textBox_opp_el";
			this.textBox_opp_el.ReadOnly = true;
			// 
			// textBox_opp_ps
			// 
			this.textBox_opp_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_opp_ps, "textBox_opp_ps");
			this.textBox_opp_ps.Name = "textBox_opp_ps";
			this.textBox_opp_ps.ReadOnly = true;
			// 
			// textBox_ocp_el
			// 
			this.textBox_ocp_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ocp_el, "textBox_ocp_el");
			this.textBox_ocp_el.Name = "textBox_ocp_el";
			this.textBox_ocp_el.ReadOnly = true;
			// 
			// label59
			// 
			resources.ApplyResources(this.label59, "label59");
			this.label59.Name = "label59";
			// 
			// label60
			// 
			resources.ApplyResources(this.label60, "label60");
			this.label60.Name = "label60";
			// 
			// label66
			// 
			resources.ApplyResources(this.label66, "label66");
			this.label66.Name = "label66";
			// 
			// textBox_ocp_ps
			// 
			this.textBox_ocp_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ocp_ps, "textBox_ocp_ps");
			this.textBox_ocp_ps.Name = "textBox_ocp_ps";
			this.textBox_ocp_ps.ReadOnly = true;
			// 
			// textBox_ovp
			// 
			this.textBox_ovp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_ovp, "textBox_ovp");
			this.textBox_ovp.Name = "textBox_ovp";
			this.textBox_ovp.ReadOnly = true;
			// 
			// label68
			// 
			resources.ApplyResources(this.label68, "label68");
			this.label68.Name = "label68";
			// 
			// label67
			// 
			resources.ApplyResources(this.label67, "label67");
			this.label67.Name = "label67";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBox_res_el);
			this.groupBox1.Controls.Add(this.textBox_pow_el);
			this.groupBox1.Controls.Add(this.textBox_pow_ps);
			this.groupBox1.Controls.Add(this.textBox_res_ps);
			this.groupBox1.Controls.Add(this.label55);
			this.groupBox1.Controls.Add(this.textBox_curr_el);
			this.groupBox1.Controls.Add(this.label56);
			this.groupBox1.Controls.Add(this.label61);
			this.groupBox1.Controls.Add(this.label62);
			this.groupBox1.Controls.Add(this.label63);
			this.groupBox1.Controls.Add(this.textBox_curr_ps);
			this.groupBox1.Controls.Add(this.textBox_volt);
			this.groupBox1.Controls.Add(this.label65);
			this.groupBox1.Controls.Add(this.label64);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBox_res_el
			// 
			this.textBox_res_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_res_el, "textBox_res_el");
			this.textBox_res_el.Name = "textBox_res_el";
			this.textBox_res_el.ReadOnly = true;
			// 
			// textBox_pow_el
			// 
			this.textBox_pow_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pow_el, "textBox_pow_el");
			this.textBox_pow_el.Name = "textBox_pow_el";
			this.textBox_pow_el.ReadOnly = true;
			// 
			// textBox_pow_ps
			// 
			this.textBox_pow_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_pow_ps, "textBox_pow_ps");
			this.textBox_pow_ps.Name = "textBox_pow_ps";
			this.textBox_pow_ps.ReadOnly = true;
			// 
			// textBox_res_ps
			// 
			this.textBox_res_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_res_ps, "textBox_res_ps");
			this.textBox_res_ps.Name = "textBox_res_ps";
			this.textBox_res_ps.ReadOnly = true;
			// 
			// label55
			// 
			resources.ApplyResources(this.label55, "label55");
			this.label55.Name = "label55";
			// 
			// textBox_curr_el
			// 
			this.textBox_curr_el.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_curr_el, "textBox_curr_el");
			this.textBox_curr_el.Name = "textBox_curr_el";
			this.textBox_curr_el.ReadOnly = true;
			// 
			// label56
			// 
			resources.ApplyResources(this.label56, "label56");
			this.label56.Name = "label56";
			// 
			// label61
			// 
			resources.ApplyResources(this.label61, "label61");
			this.label61.Name = "label61";
			// 
			// label62
			// 
			resources.ApplyResources(this.label62, "label62");
			this.label62.Name = "label62";
			// 
			// label63
			// 
			resources.ApplyResources(this.label63, "label63");
			this.label63.Name = "label63";
			// 
			// textBox_curr_ps
			// 
			this.textBox_curr_ps.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_curr_ps, "textBox_curr_ps");
			this.textBox_curr_ps.Name = "textBox_curr_ps";
			this.textBox_curr_ps.ReadOnly = true;
			// 
			// textBox_volt
			// 
			this.textBox_volt.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_volt, "textBox_volt");
			this.textBox_volt.Name = "textBox_volt";
			this.textBox_volt.ReadOnly = true;
			// 
			// label65
			// 
			resources.ApplyResources(this.label65, "label65");
			this.label65.Name = "label65";
			// 
			// label64
			// 
			resources.ApplyResources(this.label64, "label64");
			this.label64.Name = "label64";
			// 
			// tabPage_state
			// 
			this.tabPage_state.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.tabPage_state.Controls.Add(this.groupBox26);
			this.tabPage_state.Controls.Add(this.groupBox25);
			this.tabPage_state.Controls.Add(this.groupBox17);
			this.tabPage_state.Controls.Add(this.groupBox16);
			this.tabPage_state.Controls.Add(this.groupBox15);
			this.tabPage_state.Controls.Add(this.groupBox12);
			this.tabPage_state.Controls.Add(this.groupBox11);
			resources.ApplyResources(this.tabPage_state, "tabPage_state");
			this.tabPage_state.Name = "tabPage_state";
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.textBox_EEPROM_Bit5);
			this.groupBox26.Controls.Add(this.label161);
			this.groupBox26.Controls.Add(this.textBox_EEPROM_Bit4);
			this.groupBox26.Controls.Add(this.label16);
			this.groupBox26.Controls.Add(this.textBox_EEPROM_Bit3);
			this.groupBox26.Controls.Add(this.label19);
			this.groupBox26.Controls.Add(this.textBox_EEPROM_Bit2);
			this.groupBox26.Controls.Add(this.label52);
			this.groupBox26.Controls.Add(this.textBox_EEPROM_Bit1);
			this.groupBox26.Controls.Add(this.textBox_EEPROM_Bit0);
			this.groupBox26.Controls.Add(this.label159);
			this.groupBox26.Controls.Add(this.label160);
			resources.ApplyResources(this.groupBox26, "groupBox26");
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.TabStop = false;
			// 
			// textBox_EEPROM_Bit5
			// 
			this.textBox_EEPROM_Bit5.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_EEPROM_Bit5, "textBox_EEPROM_Bit5");
			this.textBox_EEPROM_Bit5.Name = "textBox_EEPROM_Bit5";
			this.textBox_EEPROM_Bit5.ReadOnly = true;
			// 
			// label161
			// 
			resources.ApplyResources(this.label161, "label161");
			this.label161.Name = "label161";
			// 
			// textBox_EEPROM_Bit4
			// 
			this.textBox_EEPROM_Bit4.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_EEPROM_Bit4, "textBox_EEPROM_Bit4");
			this.textBox_EEPROM_Bit4.Name = "textBox_EEPROM_Bit4";
			this.textBox_EEPROM_Bit4.ReadOnly = true;
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// textBox_EEPROM_Bit3
			// 
			this.textBox_EEPROM_Bit3.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_EEPROM_Bit3, "textBox_EEPROM_Bit3");
			this.textBox_EEPROM_Bit3.Name = "textBox_EEPROM_Bit3";
			this.textBox_EEPROM_Bit3.ReadOnly = true;
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// textBox_EEPROM_Bit2
			// 
			this.textBox_EEPROM_Bit2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_EEPROM_Bit2, "textBox_EEPROM_Bit2");
			this.textBox_EEPROM_Bit2.Name = "textBox_EEPROM_Bit2";
			this.textBox_EEPROM_Bit2.ReadOnly = true;
			// 
			// label52
			// 
			resources.ApplyResources(this.label52, "label52");
			this.label52.Name = "label52";
			// 
			// textBox_EEPROM_Bit1
			// 
			this.textBox_EEPROM_Bit1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_EEPROM_Bit1, "textBox_EEPROM_Bit1");
			this.textBox_EEPROM_Bit1.Name = "textBox_EEPROM_Bit1";
			this.textBox_EEPROM_Bit1.ReadOnly = true;
			// 
			// textBox_EEPROM_Bit0
			// 
			this.textBox_EEPROM_Bit0.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_EEPROM_Bit0, "textBox_EEPROM_Bit0");
			this.textBox_EEPROM_Bit0.Name = "textBox_EEPROM_Bit0";
			this.textBox_EEPROM_Bit0.ReadOnly = true;
			// 
			// label159
			// 
			resources.ApplyResources(this.label159, "label159");
			this.label159.Name = "label159";
			// 
			// label160
			// 
			resources.ApplyResources(this.label160, "label160");
			this.label160.Name = "label160";
			// 
			// groupBox25
			// 
			this.groupBox25.Controls.Add(this.textBox_Self_Bit4);
			this.groupBox25.Controls.Add(this.label13);
			this.groupBox25.Controls.Add(this.textBox_Self_Bit3);
			this.groupBox25.Controls.Add(this.label1);
			this.groupBox25.Controls.Add(this.textBox_Self_Bit2);
			this.groupBox25.Controls.Add(this.label4);
			this.groupBox25.Controls.Add(this.textBox_Self_Bit1);
			this.groupBox25.Controls.Add(this.textBox_Self_Bit0);
			this.groupBox25.Controls.Add(this.label7);
			this.groupBox25.Controls.Add(this.label10);
			resources.ApplyResources(this.groupBox25, "groupBox25");
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.TabStop = false;
			// 
			// textBox_Self_Bit4
			// 
			this.textBox_Self_Bit4.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Self_Bit4, "textBox_Self_Bit4");
			this.textBox_Self_Bit4.Name = "textBox_Self_Bit4";
			this.textBox_Self_Bit4.ReadOnly = true;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// textBox_Self_Bit3
			// 
			this.textBox_Self_Bit3.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Self_Bit3, "textBox_Self_Bit3");
			this.textBox_Self_Bit3.Name = "textBox_Self_Bit3";
			this.textBox_Self_Bit3.ReadOnly = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBox_Self_Bit2
			// 
			this.textBox_Self_Bit2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Self_Bit2, "textBox_Self_Bit2");
			this.textBox_Self_Bit2.Name = "textBox_Self_Bit2";
			this.textBox_Self_Bit2.ReadOnly = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// textBox_Self_Bit1
			// 
			this.textBox_Self_Bit1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Self_Bit1, "textBox_Self_Bit1");
			this.textBox_Self_Bit1.Name = "textBox_Self_Bit1";
			this.textBox_Self_Bit1.ReadOnly = true;
			// 
			// textBox_Self_Bit0
			// 
			this.textBox_Self_Bit0.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Self_Bit0, "textBox_Self_Bit0");
			this.textBox_Self_Bit0.Name = "textBox_Self_Bit0";
			this.textBox_Self_Bit0.ReadOnly = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.textBox_error_oxpload);
			this.groupBox17.Controls.Add(this.label151);
			this.groupBox17.Controls.Add(this.textBox_error_aio);
			this.groupBox17.Controls.Add(this.label152);
			this.groupBox17.Controls.Add(this.textBox_error_mss);
			this.groupBox17.Controls.Add(this.textBox_error_opd);
			this.groupBox17.Controls.Add(this.label153);
			this.groupBox17.Controls.Add(this.label154);
			this.groupBox17.Controls.Add(this.textBox_error_ocd);
			this.groupBox17.Controls.Add(this.label155);
			this.groupBox17.Controls.Add(this.textBox_error_ucd);
			this.groupBox17.Controls.Add(this.label156);
			this.groupBox17.Controls.Add(this.textBox_error_ovd);
			this.groupBox17.Controls.Add(this.textBox_error_uvd);
			this.groupBox17.Controls.Add(this.label157);
			this.groupBox17.Controls.Add(this.label158);
			resources.ApplyResources(this.groupBox17, "groupBox17");
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.TabStop = false;
			// 
			// textBox_error_oxpload
			// 
			this.textBox_error_oxpload.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_oxpload, "textBox_error_oxpload");
			this.textBox_error_oxpload.Name = "textBox_error_oxpload";
			this.textBox_error_oxpload.ReadOnly = true;
			// 
			// label151
			// 
			resources.ApplyResources(this.label151, "label151");
			this.label151.Name = "label151";
			// 
			// textBox_error_aio
			// 
			this.textBox_error_aio.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_aio, "textBox_error_aio");
			this.textBox_error_aio.Name = "textBox_error_aio";
			this.textBox_error_aio.ReadOnly = true;
			// 
			// label152
			// 
			resources.ApplyResources(this.label152, "label152");
			this.label152.Name = "label152";
			// 
			// textBox_error_mss
			// 
			this.textBox_error_mss.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_mss, "textBox_error_mss");
			this.textBox_error_mss.Name = "textBox_error_mss";
			this.textBox_error_mss.ReadOnly = true;
			// 
			// textBox_error_opd
			// 
			this.textBox_error_opd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_opd, "textBox_error_opd");
			this.textBox_error_opd.Name = "textBox_error_opd";
			this.textBox_error_opd.ReadOnly = true;
			// 
			// label153
			// 
			resources.ApplyResources(this.label153, "label153");
			this.label153.Name = "label153";
			// 
			// label154
			// 
			resources.ApplyResources(this.label154, "label154");
			this.label154.Name = "label154";
			// 
			// textBox_error_ocd
			// 
			this.textBox_error_ocd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_ocd, "textBox_error_ocd");
			this.textBox_error_ocd.Name = "textBox_error_ocd";
			this.textBox_error_ocd.ReadOnly = true;
			// 
			// label155
			// 
			resources.ApplyResources(this.label155, "label155");
			this.label155.Name = "label155";
			// 
			// textBox_error_ucd
			// 
			this.textBox_error_ucd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_ucd, "textBox_error_ucd");
			this.textBox_error_ucd.Name = "textBox_error_ucd";
			this.textBox_error_ucd.ReadOnly = true;
			// 
			// label156
			// 
			resources.ApplyResources(this.label156, "label156");
			this.label156.Name = "label156";
			// 
			// textBox_error_ovd
			// 
			this.textBox_error_ovd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_ovd, "textBox_error_ovd");
			this.textBox_error_ovd.Name = "textBox_error_ovd";
			this.textBox_error_ovd.ReadOnly = true;
			// 
			// textBox_error_uvd
			// 
			this.textBox_error_uvd.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_uvd, "textBox_error_uvd");
			this.textBox_error_uvd.Name = "textBox_error_uvd";
			this.textBox_error_uvd.ReadOnly = true;
			// 
			// label157
			// 
			resources.ApplyResources(this.label157, "label157");
			this.label157.Name = "label157";
			// 
			// label158
			// 
			resources.ApplyResources(this.label158, "label158");
			this.label158.Name = "label158";
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.textBox_error_pf3);
			this.groupBox16.Controls.Add(this.label147);
			this.groupBox16.Controls.Add(this.textBox_error_pf2);
			this.groupBox16.Controls.Add(this.label148);
			this.groupBox16.Controls.Add(this.textBox_error_pf1);
			this.groupBox16.Controls.Add(this.textBox_error_otpre);
			this.groupBox16.Controls.Add(this.label149);
			this.groupBox16.Controls.Add(this.label150);
			this.groupBox16.Controls.Add(this.textBox_error_ot);
			this.groupBox16.Controls.Add(this.label143);
			this.groupBox16.Controls.Add(this.textBox_error_opp);
			this.groupBox16.Controls.Add(this.label144);
			this.groupBox16.Controls.Add(this.textBox_error_ocp);
			this.groupBox16.Controls.Add(this.textBox_error_ovp);
			this.groupBox16.Controls.Add(this.label145);
			this.groupBox16.Controls.Add(this.label146);
			resources.ApplyResources(this.groupBox16, "groupBox16");
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.TabStop = false;
			// 
			// textBox_error_pf3
			// 
			this.textBox_error_pf3.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_pf3, "textBox_error_pf3");
			this.textBox_error_pf3.Name = "textBox_error_pf3";
			this.textBox_error_pf3.ReadOnly = true;
			// 
			// label147
			// 
			resources.ApplyResources(this.label147, "label147");
			this.label147.Name = "label147";
			// 
			// textBox_error_pf2
			// 
			this.textBox_error_pf2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_pf2, "textBox_error_pf2");
			this.textBox_error_pf2.Name = "textBox_error_pf2";
			this.textBox_error_pf2.ReadOnly = true;
			// 
			// label148
			// 
			resources.ApplyResources(this.label148, "label148");
			this.label148.Name = "label148";
			// 
			// textBox_error_pf1
			// 
			this.textBox_error_pf1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_pf1, "textBox_error_pf1");
			this.textBox_error_pf1.Name = "textBox_error_pf1";
			this.textBox_error_pf1.ReadOnly = true;
			// 
			// textBox_error_otpre
			// 
			this.textBox_error_otpre.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_otpre, "textBox_error_otpre");
			this.textBox_error_otpre.Name = "textBox_error_otpre";
			this.textBox_error_otpre.ReadOnly = true;
			// 
			// label149
			// 
			resources.ApplyResources(this.label149, "label149");
			this.label149.Name = "label149";
			// 
			// label150
			// 
			resources.ApplyResources(this.label150, "label150");
			this.label150.Name = "label150";
			// 
			// textBox_error_ot
			// 
			this.textBox_error_ot.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_ot, "textBox_error_ot");
			this.textBox_error_ot.Name = "textBox_error_ot";
			this.textBox_error_ot.ReadOnly = true;
			// 
			// label143
			// 
			resources.ApplyResources(this.label143, "label143");
			this.label143.Name = "label143";
			// 
			// textBox_error_opp
			// 
			this.textBox_error_opp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_opp, "textBox_error_opp");
			this.textBox_error_opp.Name = "textBox_error_opp";
			this.textBox_error_opp.ReadOnly = true;
			// 
			// label144
			// 
			resources.ApplyResources(this.label144, "label144");
			this.label144.Name = "label144";
			// 
			// textBox_error_ocp
			// 
			this.textBox_error_ocp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_ocp, "textBox_error_ocp");
			this.textBox_error_ocp.Name = "textBox_error_ocp";
			this.textBox_error_ocp.ReadOnly = true;
			// 
			// textBox_error_ovp
			// 
			this.textBox_error_ovp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_error_ovp, "textBox_error_ovp");
			this.textBox_error_ovp.Name = "textBox_error_ovp";
			this.textBox_error_ovp.ReadOnly = true;
			// 
			// label145
			// 
			resources.ApplyResources(this.label145, "label145");
			this.label145.Name = "label145";
			// 
			// label146
			// 
			resources.ApplyResources(this.label146, "label146");
			this.label146.Name = "label146";
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.textBox_state_alarm);
			this.groupBox15.Controls.Add(this.label142);
			this.groupBox15.Controls.Add(this.textBox_state_sense);
			this.groupBox15.Controls.Add(this.label139);
			this.groupBox15.Controls.Add(this.textBox_state_fgmode);
			this.groupBox15.Controls.Add(this.label140);
			this.groupBox15.Controls.Add(this.textBox_state_opmode);
			this.groupBox15.Controls.Add(this.label141);
			this.groupBox15.Controls.Add(this.textBox_state_remote);
			this.groupBox15.Controls.Add(this.label136);
			this.groupBox15.Controls.Add(this.textBox_state_reg);
			this.groupBox15.Controls.Add(this.label137);
			this.groupBox15.Controls.Add(this.textBox_state_cal);
			this.groupBox15.Controls.Add(this.label138);
			this.groupBox15.Controls.Add(this.textBox_state_stby);
			this.groupBox15.Controls.Add(this.label132);
			this.groupBox15.Controls.Add(this.textBox_state_mst);
			this.groupBox15.Controls.Add(this.label133);
			this.groupBox15.Controls.Add(this.textBox_state_encfg);
			this.groupBox15.Controls.Add(this.textBox_state_interface);
			this.groupBox15.Controls.Add(this.label134);
			this.groupBox15.Controls.Add(this.label135);
			resources.ApplyResources(this.groupBox15, "groupBox15");
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.TabStop = false;
			// 
			// textBox_state_alarm
			// 
			this.textBox_state_alarm.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_alarm, "textBox_state_alarm");
			this.textBox_state_alarm.Name = "textBox_state_alarm";
			this.textBox_state_alarm.ReadOnly = true;
			// 
			// label142
			// 
			resources.ApplyResources(this.label142, "label142");
			this.label142.Name = "label142";
			// 
			// textBox_state_sense
			// 
			this.textBox_state_sense.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_sense, "textBox_state_sense");
			this.textBox_state_sense.Name = "textBox_state_sense";
			this.textBox_state_sense.ReadOnly = true;
			// 
			// label139
			// 
			resources.ApplyResources(this.label139, "label139");
			this.label139.Name = "label139";
			// 
			// textBox_state_fgmode
			// 
			this.textBox_state_fgmode.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_fgmode, "textBox_state_fgmode");
			this.textBox_state_fgmode.Name = "textBox_state_fgmode";
			this.textBox_state_fgmode.ReadOnly = true;
			// 
			// label140
			// 
			resources.ApplyResources(this.label140, "label140");
		}
	}
}
