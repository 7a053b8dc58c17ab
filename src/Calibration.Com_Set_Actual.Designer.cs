#region Using directives
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Easy_Power
{
    partial class Calibration
    {
        private void InitializeComponentPart5()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
			this.label140.Name = "label140";
			this.textBox_state_opmode.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_opmode, "textBox_state_opmode");
			this.textBox_state_opmode.Name = "textBox_state_opmode";
			this.textBox_state_opmode.ReadOnly = true;
			resources.ApplyResources(this.label141, "label141");
			this.label141.Name = "label141";
			this.textBox_state_remote.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_remote, "textBox_state_remote");
			this.textBox_state_remote.Name = "textBox_state_remote";
			this.textBox_state_remote.ReadOnly = true;
			resources.ApplyResources(this.label136, "label136");
			this.label136.Name = "label136";
			this.textBox_state_reg.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_reg, "textBox_state_reg");
			this.textBox_state_reg.Name = "textBox_state_reg";
			this.textBox_state_reg.ReadOnly = true;
			resources.ApplyResources(this.label137, "label137");
			this.label137.Name = "label137";
			this.textBox_state_cal.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_cal, "textBox_state_cal");
			this.textBox_state_cal.Name = "textBox_state_cal";
			this.textBox_state_cal.ReadOnly = true;
			resources.ApplyResources(this.label138, "label138");
			this.label138.Name = "label138";
			this.textBox_state_stby.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_stby, "textBox_state_stby");
			this.textBox_state_stby.Name = "textBox_state_stby";
			this.textBox_state_stby.ReadOnly = true;
			resources.ApplyResources(this.label132, "label132");
			this.label132.Name = "label132";
			this.textBox_state_mst.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_mst, "textBox_state_mst");
			this.textBox_state_mst.Name = "textBox_state_mst";
			this.textBox_state_mst.ReadOnly = true;
			resources.ApplyResources(this.label133, "label133");
			this.label133.Name = "label133";
			this.textBox_state_encfg.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_encfg, "textBox_state_encfg");
			this.textBox_state_encfg.Name = "textBox_state_encfg";
			this.textBox_state_encfg.ReadOnly = true;
			this.textBox_state_interface.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_interface, "textBox_state_interface");
			this.textBox_state_interface.Name = "textBox_state_interface";
			this.textBox_state_interface.ReadOnly = true;
			resources.ApplyResources(this.label134, "label134");
			this.label134.Name = "label134";
			resources.ApplyResources(this.label135, "label135");
			this.label135.Name = "label135";
			this.groupBox12.Controls.Add(this.textBox_state_unr);
			this.groupBox12.Controls.Add(this.label125);
			this.groupBox12.Controls.Add(this.textBox_state_cte);
			this.groupBox12.Controls.Add(this.label122);
			this.groupBox12.Controls.Add(this.textBox_state_sf);
			this.groupBox12.Controls.Add(this.textBox_state_fovp);
			this.groupBox12.Controls.Add(this.label123);
			this.groupBox12.Controls.Add(this.label124);
			resources.ApplyResources(this.groupBox12, "groupBox12");
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.TabStop = false;
			this.textBox_state_unr.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_unr, "textBox_state_unr");
			this.textBox_state_unr.Name = "textBox_state_unr";
			this.textBox_state_unr.ReadOnly = true;
			resources.ApplyResources(this.label125, "label125");
			this.label125.Name = "label125";
			this.textBox_state_cte.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_cte, "textBox_state_cte");
			this.textBox_state_cte.Name = "textBox_state_cte";
			this.textBox_state_cte.ReadOnly = true;
			resources.ApplyResources(this.label122, "label122");
			this.label122.Name = "label122";
			this.textBox_state_sf.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_sf, "textBox_state_sf");
			this.textBox_state_sf.Name = "textBox_state_sf";
			this.textBox_state_sf.ReadOnly = true;
			this.textBox_state_fovp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_state_fovp, "textBox_state_fovp");
			this.textBox_state_fovp.Name = "textBox_state_fovp";
			this.textBox_state_fovp.ReadOnly = true;
			resources.ApplyResources(this.label123, "label123");
			this.label123.Name = "label123";
			resources.ApplyResources(this.label124, "label124");
			this.label124.Name = "label124";
			this.groupBox11.Controls.Add(this.textBox_actual_pow);
			this.groupBox11.Controls.Add(this.label126);
			this.groupBox11.Controls.Add(this.textBox_actual_curr);
			this.groupBox11.Controls.Add(this.textBox_actual_volt);
			this.groupBox11.Controls.Add(this.label127);
			this.groupBox11.Controls.Add(this.label128);
			resources.ApplyResources(this.groupBox11, "groupBox11");
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.TabStop = false;
			this.textBox_actual_pow.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_actual_pow, "textBox_actual_pow");
			this.textBox_actual_pow.Name = "textBox_actual_pow";
			this.textBox_actual_pow.ReadOnly = true;
			resources.ApplyResources(this.label126, "label126");
			this.label126.Name = "label126";
			this.textBox_actual_curr.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_actual_curr, "textBox_actual_curr");
			this.textBox_actual_curr.Name = "textBox_actual_curr";
			this.textBox_actual_curr.ReadOnly = true;
			this.textBox_actual_volt.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_actual_volt, "textBox_actual_volt");
			this.textBox_actual_volt.Name = "textBox_actual_volt";
			this.textBox_actual_volt.ReadOnly = true;
			resources.ApplyResources(this.label127, "label127");
			this.label127.Name = "label127";
			resources.ApplyResources(this.label128, "label128");
			this.label128.Name = "label128";
			// 
			// tabPage_Com
			// 
			this.tabPage_Com.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.tabPage_Com.Controls.Add(this.groupBox31);
			this.tabPage_Com.Controls.Add(this.groupBox30);
			this.tabPage_Com.Controls.Add(this.groupBox29);
			this.tabPage_Com.Controls.Add(this.groupBox28);
			this.tabPage_Com.Controls.Add(this.groupBox27);
			resources.ApplyResources(this.tabPage_Com, "tabPage_Com");
			this.tabPage_Com.Name = "tabPage_Com";
			this.groupBox31.Controls.Add(this.textBox_Profi_Station);
			this.groupBox31.Controls.Add(this.label215);
			this.groupBox31.Controls.Add(this.textBox_Profi_Desc);
			this.groupBox31.Controls.Add(this.label216);
			this.groupBox31.Controls.Add(this.textBox_Profi_Inst);
			this.groupBox31.Controls.Add(this.label217);
			this.groupBox31.Controls.Add(this.textBox_Profi_Loc);
			this.groupBox31.Controls.Add(this.label218);
			this.groupBox31.Controls.Add(this.textBox_Profi_Func);
			this.groupBox31.Controls.Add(this.label219);
			this.groupBox31.Controls.Add(this.textBox_Profi_Node);
			this.groupBox31.Controls.Add(this.textBox_Profi_Id);
			this.groupBox31.Controls.Add(this.label220);
			this.groupBox31.Controls.Add(this.label221);
			resources.ApplyResources(this.groupBox31, "groupBox31");
			this.groupBox31.Name = "groupBox31";
			this.groupBox31.TabStop = false;
			this.textBox_Profi_Station.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Profi_Station, "textBox_Profi_Station");
			this.textBox_Profi_Station.Name = "textBox_Profi_Station";
			this.textBox_Profi_Station.ReadOnly = true;
			resources.ApplyResources(this.label215, "label215");
			this.label215.Name = "label215";
			this.textBox_Profi_Desc.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Profi_Desc, "textBox_Profi_Desc");
			this.textBox_Profi_Desc.Name = "textBox_Profi_Desc";
			this.textBox_Profi_Desc.ReadOnly = true;
			resources.ApplyResources(this.label216, "label216");
			this.label216.Name = "label216";
			this.textBox_Profi_Inst.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Profi_Inst, "textBox_Profi_Inst");
			this.textBox_Profi_Inst.Name = "textBox_Profi_Inst";
			this.textBox_Profi_Inst.ReadOnly = true;
			resources.ApplyResources(this.label217, "label217");
			this.label217.Name = "label217";
			this.textBox_Profi_Loc.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Profi_Loc, "textBox_Profi_Loc");
			this.textBox_Profi_Loc.Name = "textBox_Profi_Loc";
			this.textBox_Profi_Loc.ReadOnly = true;
			resources.ApplyResources(this.label218, "label218");
			this.label218.Name = "label218";
			this.textBox_Profi_Func.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Profi_Func, "textBox_Profi_Func");
			this.textBox_Profi_Func.Name = "textBox_Profi_Func";
			this.textBox_Profi_Func.ReadOnly = true;
			resources.ApplyResources(this.label219, "label219");
			this.label219.Name = "label219";
			this.textBox_Profi_Node.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Profi_Node, "textBox_Profi_Node");
			this.textBox_Profi_Node.Name = "textBox_Profi_Node";
			this.textBox_Profi_Node.ReadOnly = true;
			this.textBox_Profi_Id.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Profi_Id, "textBox_Profi_Id");
			this.textBox_Profi_Id.Name = "textBox_Profi_Id";
			this.textBox_Profi_Id.ReadOnly = true;
			resources.ApplyResources(this.label220, "label220");
			this.label220.Name = "label220";
			resources.ApplyResources(this.label221, "label221");
			this.label221.Name = "label221";
			this.groupBox30.Controls.Add(this.textBox_If_AnybusTyp);
			this.groupBox30.Controls.Add(this.label194);
			this.groupBox30.Controls.Add(this.textBox_IF_NoScpi);
			this.groupBox30.Controls.Add(this.label205);
			this.groupBox30.Controls.Add(this.textBox_IF_NoModBus);
			this.groupBox30.Controls.Add(this.label206);
			this.groupBox30.Controls.Add(this.textBox_IF_Compliance);
			this.groupBox30.Controls.Add(this.label207);
			this.groupBox30.Controls.Add(this.textBox_IF_CTO_Timeout);
			this.groupBox30.Controls.Add(this.label208);
			this.groupBox30.Controls.Add(this.textBox_IF_CTO);
			this.groupBox30.Controls.Add(this.textBox_IF_UsbTimeout);
			this.groupBox30.Controls.Add(this.label209);
			this.groupBox30.Controls.Add(this.label210);
			resources.ApplyResources(this.groupBox30, "groupBox30");
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.TabStop = false;
			this.textBox_If_AnybusTyp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_If_AnybusTyp, "textBox_If_AnybusTyp");
			this.textBox_If_AnybusTyp.Name = "textBox_If_AnybusTyp";
			this.textBox_If_AnybusTyp.ReadOnly = true;
			resources.ApplyResources(this.label194, "label194");
			this.label194.Name = "label194";
			this.textBox_IF_NoScpi.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_IF_NoScpi, "textBox_IF_NoScpi");
			this.textBox_IF_NoScpi.Name = "textBox_IF_NoScpi";
			this.textBox_IF_NoScpi.ReadOnly = true;
			resources.ApplyResources(this.label205, "label205");
			this.label205.Name = "label205";
			this.textBox_IF_NoModBus.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_IF_NoModBus, "textBox_IF_NoModBus");
			this.textBox_IF_NoModBus.Name = "textBox_IF_NoModBus";
			this.textBox_IF_NoModBus.ReadOnly = true;
			resources.ApplyResources(this.label206, "label206");
			this.label206.Name = "label206";
			this.textBox_IF_Compliance.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_IF_Compliance, "textBox_IF_Compliance");
			this.textBox_IF_Compliance.Name = "textBox_IF_Compliance";
			this.textBox_IF_Compliance.ReadOnly = true;
			resources.ApplyResources(this.label207, "label207");
			this.label207.Name = "label207";
			this.textBox_IF_CTO_Timeout.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_IF_CTO_Timeout, "textBox_IF_CTO_Timeout");
			this.textBox_IF_CTO_Timeout.Name = "textBox_IF_CTO_Timeout";
			this.textBox_IF_CTO_Timeout.ReadOnly = true;
			resources.ApplyResources(this.label208, "label208");
			this.label208.Name = "label208";
			this.textBox_IF_CTO.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_IF_CTO, "textBox_IF_CTO");
			this.textBox_IF_CTO.Name = "textBox_IF_CTO";
			this.textBox_IF_CTO.ReadOnly = true;
			this.textBox_IF_UsbTimeout.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_IF_UsbTimeout, "textBox_IF_UsbTimeout");
			this.textBox_IF_UsbTimeout.Name = "textBox_IF_UsbTimeout";
			this.textBox_IF_UsbTimeout.ReadOnly = true;
			resources.ApplyResources(this.label209, "label209");
			this.label209.Name = "label209";
			resources.ApplyResources(this.label210, "label210");
			this.label210.Name = "label210";
			this.groupBox29.Controls.Add(this.textBox_Intern_Dhcp);
			this.groupBox29.Controls.Add(this.label178);
			this.groupBox29.Controls.Add(this.textBox_Intern_KeepAlive);
			this.groupBox29.Controls.Add(this.label192);
			this.groupBox29.Controls.Add(this.textBox_Intern_Port);
			this.groupBox29.Controls.Add(this.label177);
			this.groupBox29.Controls.Add(this.textBox_Intern_Timeout);
			this.groupBox29.Controls.Add(this.label180);
			this.groupBox29.Controls.Add(this.textBox_Intern_Mac);
			this.groupBox29.Controls.Add(this.label193);
			this.groupBox29.Controls.Add(this.textBox_Intern_DNS);
			this.groupBox29.Controls.Add(this.label195);
			this.groupBox29.Controls.Add(this.textBox_Intern_Domain);
			this.groupBox29.Controls.Add(this.label196);
			this.groupBox29.Controls.Add(this.textBox_Intern_Host);
			this.groupBox29.Controls.Add(this.label197);
			this.groupBox29.Controls.Add(this.textBox_Intern_Gateway);
			this.groupBox29.Controls.Add(this.label198);
			this.groupBox29.Controls.Add(this.textBox_Intern_Subnet);
			this.groupBox29.Controls.Add(this.textBox_Intern_IP);
			this.groupBox29.Controls.Add(this.label199);
			this.groupBox29.Controls.Add(this.label200);
			resources.ApplyResources(this.groupBox29, "groupBox29");
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.TabStop = false;
			this.textBox_Intern_Dhcp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Dhcp, "textBox_Intern_Dhcp");
			this.textBox_Intern_Dhcp.Name = "textBox_Intern_Dhcp";
			this.textBox_Intern_Dhcp.ReadOnly = true;
			resources.ApplyResources(this.label178, "label178");
			this.label178.Name = "label178";
			this.textBox_Intern_KeepAlive.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_KeepAlive, "textBox_Intern_KeepAlive");
			this.textBox_Intern_KeepAlive.Name = "textBox_Intern_KeepAlive";
			this.textBox_Intern_KeepAlive.ReadOnly = true;
			resources.ApplyResources(this.label192, "label192");
			this.label192.Name = "label192";
			this.textBox_Intern_Port.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Port, "textBox_Intern_Port");
			this.textBox_Intern_Port.Name = "textBox_Intern_Port";
			this.textBox_Intern_Port.ReadOnly = true;
			resources.ApplyResources(this.label177, "label177");
			this.label177.Name = "label177";
			this.textBox_Intern_Timeout.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Timeout, "textBox_Intern_Timeout");
			this.textBox_Intern_Timeout.Name = "textBox_Intern_Timeout";
			this.textBox_Intern_Timeout.ReadOnly = true;
			resources.ApplyResources(this.label180, "label180");
			this.label180.Name = "label180";
			this.textBox_Intern_Mac.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Mac, "textBox_Intern_Mac");
			this.textBox_Intern_Mac.Name = "textBox_Intern_Mac";
			this.textBox_Intern_Mac.ReadOnly = true;
			resources.ApplyResources(this.label193, "label193");
			this.label193.Name = "label193";
			this.textBox_Intern_DNS.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_DNS, "textBox_Intern_DNS");
			this.textBox_Intern_DNS.Name = "textBox_Intern_DNS";
			this.textBox_Intern_DNS.ReadOnly = true;
			resources.ApplyResources(this.label195, "label195");
			this.label195.Name = "label195";
			this.textBox_Intern_Domain.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Domain, "textBox_Intern_Domain");
			this.textBox_Intern_Domain.Name = "textBox_Intern_Domain";
			this.textBox_Intern_Domain.ReadOnly = true;
			resources.ApplyResources(this.label196, "label196");
			this.label196.Name = "label196";
			this.textBox_Intern_Host.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Host, "textBox_Intern_Host");
			this.textBox_Intern_Host.Name = "textBox_Intern_Host";
			this.textBox_Intern_Host.ReadOnly = true;
			resources.ApplyResources(this.label197, "label197");
			this.label197.Name = "label197";
			this.textBox_Intern_Gateway.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Gateway, "textBox_Intern_Gateway");
			this.textBox_Intern_Gateway.Name = "textBox_Intern_Gateway";
			this.textBox_Intern_Gateway.ReadOnly = true;
			resources.ApplyResources(this.label198, "label198");
			this.label198.Name = "label198";
			this.textBox_Intern_Subnet.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_Subnet, "textBox_Intern_Subnet");
			this.textBox_Intern_Subnet.Name = "textBox_Intern_Subnet";
			this.textBox_Intern_Subnet.ReadOnly = true;
			this.textBox_Intern_IP.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Intern_IP, "textBox_Intern_IP");
			this.textBox_Intern_IP.Name = "textBox_Intern_IP";
			this.textBox_Intern_IP.ReadOnly = true;
			resources.ApplyResources(this.label199, "label199");
			this.label199.Name = "label199";
			resources.ApplyResources(this.label200, "label200");
			this.label200.Name = "label200";
			this.groupBox28.Controls.Add(this.textBox_Anybus_Dhcp);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Port);
			this.groupBox28.Controls.Add(this.label211);
			this.groupBox28.Controls.Add(this.label179);
			this.groupBox28.Controls.Add(this.textBox_Anybus_KeepAlive);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Speed2);
			this.groupBox28.Controls.Add(this.label212);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Timeout);
			this.groupBox28.Controls.Add(this.label181);
			this.groupBox28.Controls.Add(this.label182);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Speed1);
			this.groupBox28.Controls.Add(this.label183);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Mac);
			this.groupBox28.Controls.Add(this.label184);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Dns2);
			this.groupBox28.Controls.Add(this.label185);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Dns1);
			this.groupBox28.Controls.Add(this.label186);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Domain);
			this.groupBox28.Controls.Add(this.label187);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Host);
			this.groupBox28.Controls.Add(this.label188);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Gateway);
			this.groupBox28.Controls.Add(this.label189);
			this.groupBox28.Controls.Add(this.textBox_Anybus_Subnet);
			this.groupBox28.Controls.Add(this.textBox_Anybus_IP);
			this.groupBox28.Controls.Add(this.label190);
			this.groupBox28.Controls.Add(this.label191);
			resources.ApplyResources(this.groupBox28, "groupBox28");
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.TabStop = false;
			this.textBox_Anybus_Dhcp.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Dhcp, "textBox_Anybus_Dhcp");
			this.textBox_Anybus_Dhcp.Name = "textBox_Anybus_Dhcp";
			this.textBox_Anybus_Dhcp.ReadOnly = true;
			this.textBox_Anybus_Port.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Port, "textBox_Anybus_Port");
			this.textBox_Anybus_Port.Name = "textBox_Anybus_Port";
			this.textBox_Anybus_Port.ReadOnly = true;
			resources.ApplyResources(this.label211, "label211");
			this.label211.Name = "label211";
			resources.ApplyResources(this.label179, "label179");
			this.label179.Name = "label179";
			this.textBox_Anybus_KeepAlive.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_KeepAlive, "textBox_Anybus_KeepAlive");
			this.textBox_Anybus_KeepAlive.Name = "textBox_Anybus_KeepAlive";
			this.textBox_Anybus_KeepAlive.ReadOnly = true;
			this.textBox_Anybus_Speed2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Speed2, "textBox_Anybus_Speed2");
			this.textBox_Anybus_Speed2.Name = "textBox_Anybus_Speed2";
			this.textBox_Anybus_Speed2.ReadOnly = true;
			resources.ApplyResources(this.label212, "label212");
			this.label212.Name = "label212";
			this.textBox_Anybus_Timeout.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Timeout, "textBox_Anybus_Timeout");
			this.textBox_Anybus_Timeout.Name = "textBox_Anybus_Timeout";
			this.textBox_Anybus_Timeout.ReadOnly = true;
			resources.ApplyResources(this.label181, "label181");
			this.label181.Name = "label181";
			resources.ApplyResources(this.label182, "label182");
			this.label182.Name = "label182";
			this.textBox_Anybus_Speed1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Speed1, "textBox_Anybus_Speed1");
			this.textBox_Anybus_Speed1.Name = "textBox_Anybus_Speed1";
			this.textBox_Anybus_Speed1.ReadOnly = true;
			resources.ApplyResources(this.label183, "label183");
			this.label183.Name = "label183";
			this.textBox_Anybus_Mac.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Mac, "textBox_Anybus_Mac");
			this.textBox_Anybus_Mac.Name = "textBox_Anybus_Mac";
			this.textBox_Anybus_Mac.ReadOnly = true;
			resources.ApplyResources(this.label184, "label184");
			this.label184.Name = "label184";
			this.textBox_Anybus_Dns2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Dns2, "textBox_Anybus_Dns2");
			this.textBox_Anybus_Dns2.Name = "textBox_Anybus_Dns2";
			this.textBox_Anybus_Dns2.ReadOnly = true;
			resources.ApplyResources(this.label185, "label185");
			this.label185.Name = "label185";
			this.textBox_Anybus_Dns1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Dns1, "textBox_Anybus_Dns1");
			this.textBox_Anybus_Dns1.Name = "textBox_Anybus_Dns1";
			this.textBox_Anybus_Dns1.ReadOnly = true;
			resources.ApplyResources(this.label186, "label186");
			this.label186.Name = "label186";
			this.textBox_Anybus_Domain.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Domain, "textBox_Anybus_Domain");
			this.textBox_Anybus_Domain.Name = "textBox_Anybus_Domain";
			this.textBox_Anybus_Domain.ReadOnly = true;
			resources.ApplyResources(this.label187, "label187");
			this.label187.Name = "label187";
			this.textBox_Anybus_Host.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Host, "textBox_Anybus_Host");
			this.textBox_Anybus_Host.Name = "textBox_Anybus_Host";
			this.textBox_Anybus_Host.ReadOnly = true;
			resources.ApplyResources(this.label188, "label188");
			this.label188.Name = "label188";
			this.textBox_Anybus_Gateway.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Gateway, "textBox_Anybus_Gateway");
			this.textBox_Anybus_Gateway.Name = "textBox_Anybus_Gateway";
			this.textBox_Anybus_Gateway.ReadOnly = true;
			resources.ApplyResources(this.label189, "label189");
			this.label189.Name = "label189";
			this.textBox_Anybus_Subnet.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_Subnet, "textBox_Anybus_Subnet");
			this.textBox_Anybus_Subnet.Name = "textBox_Anybus_Subnet";
			this.textBox_Anybus_Subnet.ReadOnly = true;
			this.textBox_Anybus_IP.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Anybus_IP, "textBox_Anybus_IP");
			this.textBox_Anybus_IP.Name = "textBox_Anybus_IP";
			this.textBox_Anybus_IP.ReadOnly = true;
			resources.ApplyResources(this.label190, "label190");
			this.label190.Name = "label190";
			resources.ApplyResources(this.label191, "label191");
			this.label191.Name = "label191";
			this.groupBox27.Controls.Add(this.textBox_Can_Time7);
			this.groupBox27.Controls.Add(this.label176);
			this.groupBox27.Controls.Add(this.textBox_Can_Time6);
			this.groupBox27.Controls.Add(this.textBox_Can_Time3);
			this.groupBox27.Controls.Add(this.label173);
			this.groupBox27.Controls.Add(this.label162);
			this.groupBox27.Controls.Add(this.textBox_Can_Time5);
			this.groupBox27.Controls.Add(this.label174);
			this.groupBox27.Controls.Add(this.textBox_Can_Time2);
			this.groupBox27.Controls.Add(this.textBox_Can_Time4);
			this.groupBox27.Controls.Add(this.label163);
			this.groupBox27.Controls.Add(this.label175);
			this.groupBox27.Controls.Add(this.textBox_Can_Time1);
			this.groupBox27.Controls.Add(this.label164);
			this.groupBox27.Controls.Add(this.textBox_Can_CycSendId);
			this.groupBox27.Controls.Add(this.label165);
			this.groupBox27.Controls.Add(this.textBox_Can_CycReadId);
			this.groupBox27.Controls.Add(this.label166);
			this.groupBox27.Controls.Add(this.textBox_Can_Len);
			this.groupBox27.Controls.Add(this.label167);
			this.groupBox27.Controls.Add(this.textBox_Can_BroadId);
			this.groupBox27.Controls.Add(this.label168);
			this.groupBox27.Controls.Add(this.textBox_Can_BaseId);
			this.groupBox27.Controls.Add(this.label169);
			this.groupBox27.Controls.Add(this.textBox_Can_Term);
			this.groupBox27.Controls.Add(this.label170);
			this.groupBox27.Controls.Add(this.textBox_Can_Format);
			this.groupBox27.Controls.Add(this.textBox_Can_Baud);
			this.groupBox27.Controls.Add(this.label171);
			this.groupBox27.Controls.Add(this.label172);
			resources.ApplyResources(this.groupBox27, "groupBox27");
			this.groupBox27.Name = "groupBox27";
			this.groupBox27.TabStop = false;
			this.textBox_Can_Time7.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Time7, "textBox_Can_Time7");
			this.textBox_Can_Time7.Name = "textBox_Can_Time7";
			this.textBox_Can_Time7.ReadOnly = true;
			resources.ApplyResources(this.label176, "label176");
			this.label176.Name = "label176";
			this.textBox_Can_Time6.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Time6, "textBox_Can_Time6");
			this.textBox_Can_Time6.Name = "textBox_Can_Time6";
			this.textBox_Can_Time6.ReadOnly = true;
			this.textBox_Can_Time3.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Time3, "textBox_Can_Time3");
			this.textBox_Can_Time3.Name = "textBox_Can_Time3";
			this.textBox_Can_Time3.ReadOnly = true;
			resources.ApplyResources(this.label173, "label173");
			this.label173.Name = "label173";
			resources.ApplyResources(this.label162, "label162");
			this.label162.Name = "label162";
			this.textBox_Can_Time5.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Time5, "textBox_Can_Time5");
			this.textBox_Can_Time5.Name = "textBox_Can_Time5";
			this.textBox_Can_Time5.ReadOnly = true;
			resources.ApplyResources(this.label174, "label174");
			this.label174.Name = "label174";
			this.textBox_Can_Time2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Time2, "textBox_Can_Time2");
			this.textBox_Can_Time2.Name = "textBox_Can_Time2";
			this.textBox_Can_Time2.ReadOnly = true;
			this.textBox_Can_Time4.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Time4, "textBox_Can_Time4");
			this.textBox_Can_Time4.Name = "textBox_Can_Time4";
			this.textBox_Can_Time4.ReadOnly = true;
			resources.ApplyResources(this.label163, "label163");
			this.label163.Name = "label163";
			resources.ApplyResources(this.label175, "label175");
			this.label175.Name = "label175";
			this.textBox_Can_Time1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Time1, "textBox_Can_Time1");
			this.textBox_Can_Time1.Name = "textBox_Can_Time1";
			this.textBox_Can_Time1.ReadOnly = true;
			resources.ApplyResources(this.label164, "label164");
			this.label164.Name = "label164";
			this.textBox_Can_CycSendId.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_CycSendId, "textBox_Can_CycSendId");
			this.textBox_Can_CycSendId.Name = "textBox_Can_CycSendId";
			this.textBox_Can_CycSendId.ReadOnly = true;
			resources.ApplyResources(this.label165, "label165");
			this.label165.Name = "label165";
			this.textBox_Can_CycReadId.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_CycReadId, "textBox_Can_CycReadId");
			this.textBox_Can_CycReadId.Name = "textBox_Can_CycReadId";
			this.textBox_Can_CycReadId.ReadOnly = true;
			resources.ApplyResources(this.label166, "label166");
			this.label166.Name = "label166";
			this.textBox_Can_Len.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Len, "textBox_Can_Len");
			this.textBox_Can_Len.Name = "textBox_Can_Len";
			this.textBox_Can_Len.ReadOnly = true;
			resources.ApplyResources(this.label167, "label167");
			this.label167.Name = "label167";
			this.textBox_Can_BroadId.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_BroadId, "textBox_Can_BroadId");
			this.textBox_Can_BroadId.Name = "textBox_Can_BroadId";
			this.textBox_Can_BroadId.ReadOnly = true;
			resources.ApplyResources(this.label168, "label168");
			this.label168.Name = "label168";
			this.textBox_Can_BaseId.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_BaseId, "textBox_Can_BaseId");
			this.textBox_Can_BaseId.Name = "textBox_Can_BaseId";
			this.textBox_Can_BaseId.ReadOnly = true;
			resources.ApplyResources(this.label169, "label169");
			this.label169.Name = "label169";
			this.textBox_Can_Term.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Term, "textBox_Can_Term");
			this.textBox_Can_Term.Name = "textBox_Can_Term";
			this.textBox_Can_Term.ReadOnly = true;
			resources.ApplyResources(this.label170, "label170");
			this.label170.Name = "label170";
			this.textBox_Can_Format.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Format, "textBox_Can_Format");
			this.textBox_Can_Format.Name = "textBox_Can_Format";
			this.textBox_Can_Format.ReadOnly = true;
			this.textBox_Can_Baud.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_Can_Baud, "textBox_Can_Baud");
			this.textBox_Can_Baud.Name = "textBox_Can_Baud";
			this.textBox_Can_Baud.ReadOnly = true;
			resources.ApplyResources(this.label171, "label171");
			this.label171.Name = "label171";
			resources.ApplyResources(this.label172, "label172");
			this.label172.Name = "label172";
			// 
			// panel_set_actual
			// 
			this.panel_set_actual.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.panel_set_actual.Controls.Add(this.label_power_name);
			this.panel_set_actual.Controls.Add(this.panel_power);
			this.panel_set_actual.Controls.Add(this.label_voltage_name);
			this.panel_set_actual.Controls.Add(this.label_current_name);
			this.panel_set_actual.Controls.Add(this.panel_current);
			this.panel_set_actual.Controls.Add(this.panel_voltage);
			resources.ApplyResources(this.panel_set_actual, "panel_set_actual");
			this.panel_set_actual.Name = "panel_set_actual";
			// 
			// label_power_name
			// 
			this.label_power_name.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_power_name, "label_power_name");
			this.label_power_name.ForeColor = SystemColors.ControlText;
			this.label_power_name.Name = "label_power_name";
			// 
			// panel_power
			// 
			this.panel_power.BackColor = Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (190)))), ((int) (((byte) (66)))));
			this.panel_power.BorderStyle = BorderStyle.FixedSingle;
			this.panel_power.Controls.Add(this.numericUpDown_preset_power);
			this.panel_power.Controls.Add(this.label_W_preset);
			this.panel_power.Controls.Add(this.label_W_actual);
			this.panel_power.Controls.Add(this.labActualPower);
			resources.ApplyResources(this.panel_power, "panel_power");
			this.panel_power.Name = "panel_power";
			// 
			// numericUpDown_preset_power
			// 
			this.numericUpDown_preset_power.BackColor = Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (190)))), ((int) (((byte) (66)))));
			this.numericUpDown_preset_power.BorderStyle = BorderStyle.None;
			resources.ApplyResources(this.numericUpDown_preset_power, "numericUpDown_preset_power");
			this.numericUpDown_preset_power.ForeColor = Color.White;
			this.numericUpDown_preset_power.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numericUpDown_preset_power.Name = "numericUpDown_preset_power";
			this.numericUpDown_preset_power.Tag = "";
			this.numericUpDown_preset_power.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_ValueChanged);
			// 
			// label_W_preset
			// 
			this.label_W_preset.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_W_preset, "label_W_preset");
			this.label_W_preset.ForeColor = Color.White;
			this.label_W_preset.Name = "label_W_preset";
			// 
			// label_W_actual
			// 
			this.label_W_actual.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_W_actual, "label_W_actual");
			this.label_W_actual.ForeColor = Color.White;
			this.label_W_actual.Name = "label_W_actual";
			// 
			// labActualPower
			// 
			this.labActualPower.BackColor = Color.Transparent;
			resources.ApplyResources(this.labActualPower, "labActualPower");
			this.labActualPower.ForeColor = Color.White;
			this.labActualPower.Name = "labActualPower";
			// 
			// label_voltage_name
			// 
			this.label_voltage_name.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_voltage_name, "label_voltage_name");
			this.label_voltage_name.ForeColor = SystemColors.ControlText;
			this.label_voltage_name.Name = "label_voltage_name";
			// 
			// label_current_name
			// 
			this.label_current_name.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_current_name, "label_current_name");
			this.label_current_name.ForeColor = SystemColors.ControlText;
			this.label_current_name.Name = "label_current_name";
			// 
			// panel_current
			// 
			this.panel_current.BackColor = Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (0)))), ((int) (((byte) (0)))));
			this.panel_current.BorderStyle = BorderStyle.FixedSingle;
			this.panel_current.Controls.Add(this.numericUpDown_preset_current);
			this.panel_current.Controls.Add(this.label_A_preset);
			this.panel_current.Controls.Add(this.label_A_actual);
			this.panel_current.Controls.Add(this.labActualCurrent);
			resources.ApplyResources(this.panel_current, "panel_current");
			this.panel_current.Name = "panel_current";
			// 
			// numericUpDown_preset_current
			// 
			this.numericUpDown_preset_current.BackColor = Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (0)))), ((int) (((byte) (0)))));
			this.numericUpDown_preset_current.BorderStyle = BorderStyle.None;
			resources.ApplyResources(this.numericUpDown_preset_current, "numericUpDown_preset_current");
			this.numericUpDown_preset_current.ForeColor = Color.White;
			this.numericUpDown_preset_current.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numericUpDown_preset_current.Name = "numericUpDown_preset_current";
			this.numericUpDown_preset_current.Tag = "";
			this.numericUpDown_preset_current.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_ValueChanged);
			// 
			// label_A_preset
			// 
			this.label_A_preset.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_A_preset, "label_A_preset");
			this.label_A_preset.ForeColor = Color.White;
			this.label_A_preset.Name = "label_A_preset";
			// 
			// label_A_actual
			// 
			this.label_A_actual.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_A_actual, "label_A_actual");
			this.label_A_actual.ForeColor = Color.White;
			this.label_A_actual.Name = "label_A_actual";
			// 
			// labActualCurrent
			// 
			this.labActualCurrent.BackColor = Color.Transparent;
			resources.ApplyResources(this.labActualCurrent, "labActualCurrent");
			this.labActualCurrent.ForeColor = Color.White;
			this.labActualCurrent.Name = "labActualCurrent";
			// 
			// panel_voltage
			// 
			this.panel_voltage.BackColor = Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (77)))), ((int) (((byte) (163)))));
			this.panel_voltage.BorderStyle = BorderStyle.FixedSingle;
			this.panel_voltage.Controls.Add(this.numericUpDown_preset_voltage);
			this.panel_voltage.Controls.Add(this.label_V_preset);
			this.panel_voltage.Controls.Add(this.label_V_actual);
			this.panel_voltage.Controls.Add(this.labActualVoltage);
			resources.ApplyResources(this.panel_voltage, "panel_voltage");
			this.panel_voltage.Name = "panel_voltage";
			// 
			// numericUpDown_preset_voltage
			// 
			this.numericUpDown_preset_voltage.BackColor = Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (77)))), ((int) (((byte) (163)))));
			this.numericUpDown_preset_voltage.BorderStyle = BorderStyle.None;
			resources.ApplyResources(this.numericUpDown_preset_voltage, "numericUpDown_preset_voltage");
			this.numericUpDown_preset_voltage.ForeColor = Color.White;
			this.numericUpDown_preset_voltage.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numericUpDown_preset_voltage.Name = "numericUpDown_preset_voltage";
			this.numericUpDown_preset_voltage.Tag = "";
			this.numericUpDown_preset_voltage.ValueChanged += new System.EventHandler(this.numericUpDown_preset_voltage_ValueChanged);
			// 
			// label_V_preset
			// 
			this.label_V_preset.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_V_preset, "label_V_preset");
			this.label_V_preset.ForeColor = Color.White;
			this.label_V_preset.Name = "label_V_preset";
			// 
			// label_V_actual
			// 
			this.label_V_actual.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_V_actual, "label_V_actual");
			this.label_V_actual.ForeColor = Color.White;
			this.label_V_actual.Name = "label_V_actual";
			// 
			// labActualVoltage
			// 
			this.labActualVoltage.BackColor = Color.Transparent;
			resources.ApplyResources(this.labActualVoltage, "labActualVoltage");
			this.labActualVoltage.ForeColor = Color.White;
			this.labActualVoltage.Name = "labActualVoltage";
			// 
			// label_open
			// 
			resources.ApplyResources(this.label_open, "label_open");
			this.label_open.Name = "label_open";
			// 
			// button_open
			// 
			this.button_open.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.button_open.BackgroundImage = Easy_Power.Properties.Resources.Open_Icon_WIN;
			resources.ApplyResources(this.button_open, "button_open");
			this.button_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
			this.button_open.Name = "button_open";
			this.button_open.UseVisualStyleBackColor = false;
			this.button_open.Click += new System.EventHandler(this.button_open_Click);
			// 
			// label_save
			// 
			resources.ApplyResources(this.label_save, "label_save");
			this.label_save.Name = "label_save";
			// 
			// button_save
			// 
			this.button_save.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.button_save.BackgroundImage = Easy_Power.Properties.Resources.Save_Data_WIN;
			resources.ApplyResources(this.button_save, "button_save");
			this.button_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
			this.button_save.Name = "button_save";
			this.button_save.UseVisualStyleBackColor = false;
			this.button_save.Click += new System.EventHandler(this.button_save_Click);
			// 
			// saveFileDialog_calibration
			// 
			resources.ApplyResources(this.saveFileDialog_calibration, "saveFileDialog_calibration");
			// 
			// openFileDialog_calibration
			// 
			resources.ApplyResources(this.openFileDialog_calibration, "openFileDialog_calibration");
			// 
			// openFileDialog_calibration_ini
			// 
			this.openFileDialog_calibration_ini.FileName = "openFileDialog1";
			resources.ApplyResources(this.openFileDialog_calibration_ini, "openFileDialog_calibration_ini");
			// 
			// saveFileDialog_calibration_ini
			// 
			resources.ApplyResources(this.saveFileDialog_calibration_ini, "saveFileDialog_calibration_ini");
			// 
			// pictureBox_on_green
			// 
			this.pictureBox_on_green.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBox_on_green.Image = Easy_Power.Properties.Resources.Green_Light_Icon;
			resources.ApplyResources(this.pictureBox_on_green, "pictureBox_on_green");
			this.pictureBox_on_green.Name = "pictureBox_on_green";
			this.pictureBox_on_green.TabStop = false;
			this.pictureBox_on_green.Click += new System.EventHandler(this.pictureBox_on_green_Click);
			// 
			// pictureBox_off_red
			// 
			this.pictureBox_off_red.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBox_off_red.Image = Easy_Power.Properties.Resources.Red_Light_Icon;
			resources.ApplyResources(this.pictureBox_off_red, "pictureBox_off_red");
			this.pictureBox_off_red.Name = "pictureBox_off_red";
			this.pictureBox_off_red.TabStop = false;
			this.pictureBox_off_red.Click += new System.EventHandler(this.pictureBox_off_red_Click);
			// 
			// button_OnOff
			// 
			this.button_OnOff.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.button_OnOff, "button_OnOff");
			this.button_OnOff.Name = "button_OnOff";
			this.button_OnOff.UseVisualStyleBackColor = false;
			this.button_OnOff.Click += new System.EventHandler(this.button_OnOff_Click);
			// 
			// button_remote
			// 
			this.button_remote.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.button_remote, "button_remote");
			this.button_remote.Name = "button_remote";
			this.button_remote.UseVisualStyleBackColor = false;
			this.button_remote.Click += new System.EventHandler(this.button_remote_Click);
			// 
			// panel_set_actual_psb
			// 
			this.panel_set_actual_psb.BackColor = SystemColors.ScrollBar;
			this.panel_set_actual_psb.Controls.Add(this.label_power_psb);
			this.panel_set_actual_psb.Controls.Add(this.panel_power_psb);
			this.panel_set_actual_psb.Controls.Add(this.panel_current_psb);
			this.panel_set_actual_psb.Controls.Add(this.panel_voltage_psb);
			this.panel_set_actual_psb.Controls.Add(this.label_voltage_psb);
			this.panel_set_actual_psb.Controls.Add(this.label_current_psb);
			resources.ApplyResources(this.panel_set_actual_psb, "panel_set_actual_psb");
			this.panel_set_actual_psb.Name = "panel_set_actual_psb";
			// 
			// label_power_psb
			// 
			this.label_power_psb.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_power_psb, "label_power_psb");
			this.label_power_psb.ForeColor = SystemColors.ControlText;
			this.label_power_psb.Name = "label_power_psb";
			// 
			// panel_power_psb
			// 
			this.panel_power_psb.BackColor = Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (190)))), ((int) (((byte) (66)))));
			this.panel_power_psb.BorderStyle = BorderStyle.FixedSingle;
			this.panel_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_source);
			this.panel_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_sink);
			this.panel_power_psb.Controls.Add(this.label_set_power_source);
			this.panel_power_psb.Controls.Add(this.label_set_power_sink);
			this.panel_power_psb.Controls.Add(this.label_W_preset_psb);
			this.panel_power_psb.Controls.Add(this.label_W_sink_psb);
			this.panel_power_psb.Controls.Add(this.label_W_actual_psb);
			this.panel_power_psb.Controls.Add(this.labActualPower_psb);
			resources.ApplyResources(this.panel_power_psb, "panel_power_psb");
			this.panel_power_psb.Name = "panel_power_psb";
			// 
			// numericUpDown_preset_power_psb_source
			// 
			this.numericUpDown_preset_power_psb_source.BackColor = Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (190)))), ((int) (((byte) (66)))));
			this.numericUpDown_preset_power_psb_source.BorderStyle = BorderStyle.None;
			resources.ApplyResources(this.numericUpDown_preset_power_psb_source, "numericUpDown_preset_power_psb_source");
			this.numericUpDown_preset_power_psb_source.ForeColor = Color.White;
			this.numericUpDown_preset_power_psb_source.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numericUpDown_preset_power_psb_source.Name = "numericUpDown_preset_power_psb_source";
			this.numericUpDown_preset_power_psb_source.Tag = "";
			this.numericUpDown_preset_power_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_source_ValueChanged);
			// 
			// numericUpDown_preset_power_psb_sink
			// 
			this.numericUpDown_preset_power_psb_sink.BackColor = Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (190)))), ((int) (((byte) (66)))));
			this.numericUpDown_preset_power_psb_sink.BorderStyle = BorderStyle.None;
			resources.ApplyResources(this.numericUpDown_preset_power_psb_sink, "numericUpDown_preset_power_psb_sink");
			this.numericUpDown_preset_power_psb_sink.ForeColor = Color.White;
			this.numericUpDown_preset_power_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numericUpDown_preset_power_psb_sink.Name = "numericUpDown_preset_power_psb_sink";
			this.numericUpDown_preset_power_psb_sink.Tag = "";
			this.numericUpDown_preset_power_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_sink_ValueChanged);
			// 
			// label_set_power_source
			// 
			this.label_set_power_source.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_set_power_source, "label_set_power_source");
			this.label_set_power_source.ForeColor = Color.White;
			this.label_set_power_source.Name = "label_set_power_source";
			// 
			// label_set_power_sink
			// 
			this.label_set_power_sink.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_set_power_sink, "label_set_power_sink");
			this.label_set_power_sink.ForeColor = Color.White;
			this.label_set_power_sink.Name = "label_set_power_sink";
			// 
			// label_W_preset_psb
			// 
			this.label_W_preset_psb.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_W_preset_psb, "label_W_preset_psb");
			this.label_W_preset_psb.ForeColor = Color.White;
			this.label_W_preset_psb.Name = "label_W_preset_psb";
			// 
			// label_W_sink_psb
			// 
			this.label_W_sink_psb.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_W_sink_psb, "label_W_sink_psb");
			this.label_W_sink_psb.ForeColor = Color.White;
			this.label_W_sink_psb.Name = "label_W_sink_psb";
			// 
			// label_W_actual_psb
			// 
			this.label_W_actual_psb.BackColor = Color.Transparent;
			resources.ApplyResources(this.label_W_actual_psb, "label_W_actual_psb");
			this.label_W_actual_psb.ForeColor = Color.White;
			this.label_W_actual_psb.Name = "label_W_actual_psb";
			// 
			// labActualPower_psb
			// 
			this.labActualPower_psb.BackColor = Color.Transparent;
			resources.ApplyResources(this.labActualPower_psb, "labActualPower_psb");
			this.labActualPower_psb.ForeColor = Color.White;
			this.labActualPower_psb.Name = "labActualPower_psb";
			// 
			// panel_current_psb
			// 
			this.panel_current_psb.BackColor = Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (0)))), ((int) (((byte) (0)))));
			this.panel_current_psb.BorderStyle = BorderStyle.FixedSingle;
		}
    }
}
