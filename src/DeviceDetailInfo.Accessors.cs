using System;
using System.Collections.Generic;

namespace Easy_Power
{
    /// <summary>
    /// The get/set accessors that DeviceInfo forwards to by device index. Each one holds and returns
    /// the device's value in the field that the device-read code (DeviceDetailInfo.ReadTcpipLimits,
    /// .ReadAllStatus, .SasCommands, .AnybusScript, .ProfileSave, .ReadIdentity) stores, or that
    /// the setter alone keeps (names, versions, flags the program sets).
    /// The protection getters return the demo values in demo mode, as getDNS/getIP do.
    /// </summary>
    public partial class DeviceDetailInfo
    {
        private int _ActiveFunction;
        private string _DeviceName = "";
        private bool _Disconnect;
        private string _FWVersion_HMI = "";
        private string _FWVersion_HMI_All = "";
        private string _FWVersion_KE_All = "";
        private string _FWVersion_LT = "";
        private string _FWVersion_LT_All = "";
        private bool _IsAnybusCanSupport;
        private bool _IsShow;
        private string _Manufacturer = "";
        private int _MultiSeqRxErrCount;
        private uint _Slave_Detected;
        private bool fg_udv_error;
        private bool fw_update_select;
        private bool graph_select;
        private float pi_config_i_value_f;
        private float pi_config_p_value_f;
        private ushort pi_config_variant_id;
        private bool power_in_kw_unit;

        public bool DHCP()
        {
            return _DHCP;
        }

        public int getActiveFunction()
        {
            return _ActiveFunction;
        }
        public void setActiveFunction(int value)
        {
            _ActiveFunction = value;
        }
        public int getAnalogPin14()
        {
            return _AnalogPin14;
        }
        public void setAnalogPin14(int value)
        {
            _AnalogPin14 = (ushort)value;
        }
        public int getAnalogPin15()
        {
            return _AnalogPin15;
        }
        public void setAnalogPin15(int value)
        {
            _AnalogPin15 = (ushort)value;
        }
        public int getAnalogPin6()
        {
            return _AnalogPin6;
        }
        public void setAnalogPin6(int value)
        {
            _AnalogPin6 = (ushort)value;
        }
        public int getAnalogPin_9_10()
        {
            return _AnalogPin_9_10;
        }
        public void setAnalogPin_9_10(int value)
        {
            _AnalogPin_9_10 = (ushort)value;
        }
        public bool getAnalogRem()
        {
            return _AnalogRem;
        }
        public void setAnalogRem(bool value)
        {
            _AnalogRem = value;
        }
        public bool getAnalogRemAct()
        {
            return _AnalogRemAct;
        }
        public void setAnalogRemAct(bool value)
        {
            _AnalogRemAct = value;
        }
        public string getArticleNumber()
        {
            return _ArticleNumber;
        }
        public void setArticleNumber(string value)
        {
            _ArticleNumber = value;
        }
        public int getClassID()
        {
            return _ClassID;
        }
        public void setClassID(int value)
        {
            _ClassID = value;
        }
        public void setConnectionType(int value)
        {
            _ConnectType = value;
        }
        public int getConnectType()
        {
            return _ConnectType;
        }
        public string getDeviceName()
        {
            return _DeviceName;
        }
        public void setDeviceName(string value)
        {
            _DeviceName = value;
        }
        public void setDHCP(bool value)
        {
            _DHCP = value;
        }
        public bool getDHCP_internal()
        {
            return _DHCP_internal;
        }
        public void setDHCP_internal(bool value)
        {
            _DHCP_internal = value;
        }
        public bool getDisconnect()
        {
            return _Disconnect;
        }
        public void setDisconnect(bool value)
        {
            _Disconnect = value;
        }
        public string getDNSAddr_internal()
        {
            return _DNSAddr_internal;
        }
        public void setDNSAddr_internal(string value)
        {
            _DNSAddr_internal = value;
        }
        public string getDomainName()
        {
            return _DomainName;
        }
        public string getDomainName_internal()
        {
            return _DomainName_internal;
        }
        public void setDomainName_internal(string value)
        {
            _DomainName_internal = value;
        }
        public bool getEnable()
        {
            return _Enable;
        }
        public void setEnable(bool value)
        {
            _Enable = value;
        }
        public bool getEnableTracking()
        {
            return _enable_tracking;
        }
        public void setEnableTracking(bool value)
        {
            _enable_tracking = value;
        }
        public int getEthernet_connect_timeout_internal()
        {
            return _ethernet_connect_timeout_internal;
        }
        public void setEthernet_connect_timeout_internal(int value)
        {
            _ethernet_connect_timeout_internal = (ushort)value;
        }
        public int getEthernetConnectTimeout()
        {
            return _ethernet_connect_timeout;
        }
        public void setEthernetConnectTimeout(int value)
        {
            _ethernet_connect_timeout = (ushort)value;
        }
        public bool getExternal_Sense()
        {
            return _External_Sense;
        }
        public void setExternal_Sense(bool value)
        {
            _External_Sense = value;
        }
        public int get_fg_bat_test_mode()
        {
            return fg_bat_test_mode;
        }
        public void set_fg_bat_test_mode(int value)
        {
            fg_bat_test_mode = value;
        }
        public int get_fg_feature_type()
        {
            return _fg_feature_type;
        }
        public void set_fg_feature_type(int value)
        {
            _fg_feature_type = value;
        }
        public int get_fg_mppt_mode()
        {
            return fg_mppt_mode;
        }
        public void set_fg_mppt_mode(int value)
        {
            fg_mppt_mode = value;
        }
        public float get_fg_pv_efficiency()
        {
            return fg_pv_efficiency;
        }
        public double get_fg_pv_sum_actual_power()
        {
            return fg_pv_sum_actual_power;
        }
        public void set_fg_pv_sum_actual_power(double value)
        {
            fg_pv_sum_actual_power = value;
        }
        public bool get_fg_udv_error()
        {
            return fg_udv_error;
        }
        public void set_fg_udv_error(bool value)
        {
            fg_udv_error = value;
        }
        public bool getFgIsLoadingCmd()
        {
            return _FgIsLoadingCmd;
        }
        public void setFgIsLoadingCmd(bool value)
        {
            _FgIsLoadingCmd = value;
        }
        public bool getFgIsReadingRecords()
        {
            return _FgIsReadingRecords;
        }
        public bool getFgIsRunning()
        {
            return _FgIsRunning;
        }
        public void setFgIsRunning(bool value)
        {
            _FgIsRunning = value;
        }
        public bool getFgMpptIsRunning()
        {
            return _FgMpptIsRunning;
        }
        public void setFgMpptIsRunning(bool value)
        {
            _FgMpptIsRunning = value;
        }
        public bool get_fw_update_select()
        {
            return fw_update_select;
        }
        public void set_fw_update_select(bool value)
        {
            fw_update_select = value;
        }
        public string getFWVersion_CAN()
        {
            return _FWVersion_CAN;
        }
        public void setFWVersion_CAN(string value)
        {
            _FWVersion_CAN = value;
        }
        public string getFWVersion_HMI()
        {
            return _FWVersion_HMI;
        }
        public void setFWVersion_HMI(string value)
        {
            _FWVersion_HMI = value;
        }
        public string getFWVersion_HMI_All()
        {
            return _FWVersion_HMI_All;
        }
        public void setFWVersion_HMI_All(string value)
        {
            _FWVersion_HMI_All = value;
        }
        public string getFWVersion_KE()
        {
            return _FWVersion_KE;
        }
        public void setFWVersion_KE(string value)
        {
            _FWVersion_KE = value;
        }
        public string getFWVersion_KE_All()
        {
            return _FWVersion_KE_All;
        }
        public void setFWVersion_KE_All(string value)
        {
            _FWVersion_KE_All = value;
        }
        public string getFWVersion_LT()
        {
            return _FWVersion_LT;
        }
        public void setFWVersion_LT(string value)
        {
            _FWVersion_LT = value;
        }
        public string getFWVersion_LT_All()
        {
            return _FWVersion_LT_All;
        }
        public void setFWVersion_LT_All(string value)
        {
            _FWVersion_LT_All = value;
        }
        public string getGatewat()
        {
            return _Gateway;
        }
        public string getGateway_internal()
        {
            return _Gateway_internal;
        }
        public void setGateway_internal(string value)
        {
            _Gateway_internal = value;
        }
        public bool get_graph_select()
        {
            return graph_select;
        }
        public void set_graph_select(bool value)
        {
            graph_select = value;
        }
        public string getHostName()
        {
            return _HostName;
        }
        public string getHostName_internal()
        {
            return _HostName_internal;
        }
        public void setHostName_internal(string value)
        {
            _HostName_internal = value;
        }
        public float getImax()
        {
            return _Imax;
        }
        public void setImax(float value)
        {
            _Imax = value;
        }
        public float getImax_sink()
        {
            return _Imax_sink;
        }
        public void setImax_sink(float value)
        {
            _Imax_sink = value;
        }
        public float getImaxOutput2()
        {
            return _Imax_output_2;
        }
        public void setImaxOutput2(float value)
        {
            _Imax_output_2 = value;
        }
        public float getImin()
        {
            return _Imin;
        }
        public void setImin(float value)
        {
            _Imin = value;
        }
        public float getImin_sink()
        {
            return _Imin_sink;
        }
        public void setImin_sink(float value)
        {
            _Imin_sink = value;
        }
        public int getIndex()
        {
            return _index;
        }
        public void setIndex(int value)
        {
            _index = value;
        }
        public string getIPAddr_internal()
        {
            return _IPAddr_internal;
        }
        public void setIPAddr_internal(string value)
        {
            _IPAddr_internal = value;
        }
        public bool getIsAnybusCanSupport()
        {
            return _IsAnybusCanSupport;
        }
        public void setIsAnybusCanSupport(bool value)
        {
            _IsAnybusCanSupport = value;
        }
        public bool getIsShow()
        {
            return _IsShow;
        }
        public void setIsShow(bool value)
        {
            _IsShow = value;
        }
        public string getMAC()
        {
            return _MAC;
        }
        public void setMAC(string value)
        {
            _MAC = value;
        }
        public string getMAC_internal()
        {
            return _MAC_internal;
        }
        public void setMAC_internal(string value)
        {
            _MAC_internal = value;
        }
        public string getManufacturer()
        {
            return _Manufacturer;
        }
        public void setManufacturer(string value)
        {
            _Manufacturer = value;
        }
        public bool getMaster_Slave()
        {
            return _Master_Slave;
        }
        public void setMaster_Slave(bool value)
        {
            _Master_Slave = value;
        }
        public int getMaster_Slave_Addr()
        {
            return _Master_Slave_Addr;
        }
        public void setMaster_Slave_Addr(int value)
        {
            _Master_Slave_Addr = value;
        }
        public bool getMaster_Slave_Bus_Bias()
        {
            return _Master_Slave_Bus_Bias;
        }
        public void setMaster_Slave_Bus_Bias(bool value)
        {
            _Master_Slave_Bus_Bias = value;
        }
        public bool getMaster_Slave_Bus_Termination()
        {
            return _Master_Slave_Bus_Termination;
        }
        public void setMaster_Slave_Bus_Termination(bool value)
        {
            _Master_Slave_Bus_Termination = value;
        }
        public bool getMaster_Slave_Enable()
        {
            return _Master_Slave_Enable;
        }
        public void setMaster_Slave_Enable(bool value)
        {
            _Master_Slave_Enable = value;
        }
        public ushort getMaster_Slave_Init_Status()
        {
            return _Master_Slave_Init_Status;
        }
        public void setMaster_Slave_Init_Status(ushort value)
        {
            _Master_Slave_Init_Status = value;
        }
        public bool getMaster_Slave_Share_Bus()
        {
            return _Master_Slave_Share_Bus;
        }
        public void setMaster_Slave_Share_Bus(bool value)
        {
            _Master_Slave_Share_Bus = value;
        }
        public bool getModbusComplianceEnable()
        {
            return _modbus_compliance_enable;
        }
        public void setModbusComplianceEnable(bool value)
        {
            _modbus_compliance_enable = value;
        }
        public bool getModbusComplianceSupport()
        {
            return _modbus_compliance_support;
        }
        public void setModbusComplianceSupport(bool value)
        {
            _modbus_compliance_support = value;
        }
        public string getModelName()
        {
            return _ModelName;
        }
        public void setModelName(string value)
        {
            _ModelName = value;
        }
        public float getMpptImpp()
        {
            return _MpptImpp;
        }
        public float getMpptPmpp()
        {
            return _MpptPmpp;
        }
        public float getMpptUmpp()
        {
            return _MpptUmpp;
        }
        public int getMultiSeqRxErrCount()
        {
            return _MultiSeqRxErrCount;
        }
        public void setMultiSeqRxErrCount(int value)
        {
            _MultiSeqRxErrCount = value;
        }
        public string getNetMask()
        {
            return _NetMask;
        }
        public string getNetMask_internal()
        {
            return _NetMask_internal;
        }
        public void setNetMask_internal(string value)
        {
            _NetMask_internal = value;
        }
        public float getOCD()
        {
            if (GlobalVar.boolDemoMode)
                return _OCD_Demo;
            return _OCD;
        }
        public void setOCD(float value)
        {
            _OCD = value;
        }
        public ushort getOCD_adjust()
        {
            return _OCD_adjust;
        }
        public void setOCD_adjust(ushort value)
        {
            _OCD_adjust = value;
        }
        public ushort getOCD_adjust_sink()
        {
            return _OCD_adjust_sink;
        }
        public void setOCD_adjust_sink(ushort value)
        {
            _OCD_adjust_sink = value;
        }
        public float getOCD_sink()
        {
            if (GlobalVar.boolDemoMode)
                return _OCD_sink_Demo;
            return _OCD_sink;
        }
        public void setOCD_sink(float value)
        {
            _OCD_sink = value;
        }
        public float getOCP()
        {
            if (GlobalVar.boolDemoMode)
                return _OCP_Demo;
            return _OCP;
        }
        public void setOCP(float value)
        {
            _OCP = value;
        }
        public float getOCP_sink()
        {
            if (GlobalVar.boolDemoMode)
                return _OCP_sink_Demo;
            return _OCP_sink;
        }
        public void setOCP_sink(float value)
        {
            _OCP_sink = value;
        }
        public float getOcpOutput2()
        {
            return _OCP_output_2;
        }
        public void setOcpOutput2(float value)
        {
            _OCP_output_2 = value;
        }
        public int getOff_Master_Slave()
        {
            return _Off_Master_Slave;
        }
        public void setOff_Master_Slave(int value)
        {
            _Off_Master_Slave = value;
        }
        public float getOPD()
        {
            if (GlobalVar.boolDemoMode)
                return _OPD_Demo;
            return _OPD;
        }
        public void setOPD(float value)
        {
            _OPD = value;
        }
        public ushort getOPD_adjust()
        {
            return _OPD_adjust;
        }
        public void setOPD_adjust(ushort value)
        {
            _OPD_adjust = value;
        }
        public ushort getOPD_adjust_sink()
        {
            return _OPD_adjust_sink;
        }
        public void setOPD_adjust_sink(ushort value)
        {
            _OPD_adjust_sink = value;
        }
        public float getOPD_sink()
        {
            if (GlobalVar.boolDemoMode)
                return _OPD_sink_Demo;
            return _OPD_sink;
        }
        public void setOPD_sink(float value)
        {
            _OPD_sink = value;
        }
        public bool getOperation_Mode()
        {
            return _Operation_Mode;
        }
        public void setOperation_Mode(bool value)
        {
            _Operation_Mode = value;
        }
        public bool getOperation_Mode_sink()
        {
            return _Operation_Mode_sink;
        }
        public void setOperation_Mode_sink(bool value)
        {
            _Operation_Mode_sink = value;
        }
        public float getOPP()
        {
            if (GlobalVar.boolDemoMode)
                return _OPP_Demo;
            return _OPP;
        }
        public void setOPP(float value)
        {
            _OPP = value;
        }
        public float getOPP_sink()
        {
            if (GlobalVar.boolDemoMode)
                return _OPP_sink_Demo;
            return _OPP_sink;
        }
        public void setOPP_sink(float value)
        {
            _OPP_sink = value;
        }
        public bool getOutput()
        {
            return _Output;
        }
        public void setOutput(bool value)
        {
            _Output = value;
        }
        public bool getOutputAfterOTAlarm()
        {
            return _OutputAfterOTAlarm;
        }
        public void setOutputAfterOTAlarm(bool value)
        {
            _OutputAfterOTAlarm = value;
        }
        public bool getOutputAfterPFAlarm()
        {
            return _OutputAfterPFAlarm;
        }
        public void setOutputAfterPFAlarm(bool value)
        {
            _OutputAfterPFAlarm = value;
        }
        public bool getOutputAfterPowerOn()
        {
            return _OutputAfterPowerOn;
        }
        public void setOutputAfterPowerOn(bool value)
        {
            _OutputAfterPowerOn = value;
        }
        public bool getOutputAfterRemote()
        {
            return _OutputAfterRemote;
        }
        public void setOutputAfterRemote(bool value)
        {
            _OutputAfterRemote = value;
        }
        public bool getOutputSelect()
        {
            return _output_select;
        }
        public void setOutputSelect(bool value)
        {
            _output_select = value;
        }
        public float getOVD()
        {
            if (GlobalVar.boolDemoMode)
                return _OVD_Demo;
            return _OVD;
        }
        public void setOVD(float value)
        {
            _OVD = value;
        }
        public ushort getOVD_adjust()
        {
            return _OVD_adjust;
        }
        public void setOVD_adjust(ushort value)
        {
            _OVD_adjust = value;
        }
        public float getOVP()
        {
            if (GlobalVar.boolDemoMode)
                return _OVP_Demo;
            return _OVP;
        }
        public void setOVP(float value)
        {
            _OVP = value;
        }
        public float getOvpOutput2()
        {
            return _OVP_output_2;
        }
        public void setOvpOutput2(float value)
        {
            _OVP_output_2 = value;
        }
        public float get_pi_config_i_default_f()
        {
            return pi_config_i_default_f;
        }
        public uint get_pi_config_i_default_uint()
        {
            return pi_config_i_default_uint;
        }
        public void set_pi_config_i_default_uint(uint value)
        {
            pi_config_i_default_uint = value;
        }
        public float get_pi_config_i_max_f()
        {
            return pi_config_i_max_f;
        }
        public uint get_pi_config_i_max_uint()
        {
            return pi_config_i_max_uint;
        }
        public void set_pi_config_i_max_uint(uint value)
        {
            pi_config_i_max_uint = value;
        }
        public float get_pi_config_i_min_f()
        {
            return pi_config_i_min_f;
        }
        public uint get_pi_config_i_min_uint()
        {
            return pi_config_i_min_uint;
        }
        public void set_pi_config_i_min_uint(uint value)
        {
            pi_config_i_min_uint = value;
        }
        public uint get_pi_config_i_scale_uint()
        {
            return pi_config_i_scale_uint;
        }
        public void set_pi_config_i_scale_uint(uint value)
        {
            pi_config_i_scale_uint = value;
        }
        public float get_pi_config_i_value_f()
        {
            return pi_config_i_value_f;
        }
        public void set_pi_config_i_value_f(float value)
        {
            pi_config_i_value_f = value;
        }
        public uint get_pi_config_i_value_uint()
        {
            return pi_config_i_value_uint;
        }
        public void set_pi_config_i_value_uint(uint value)
        {
            pi_config_i_value_uint = value;
        }
        public float get_pi_config_p_default_f()
        {
            return pi_config_p_default_f;
        }
        public uint get_pi_config_p_default_uint()
        {
            return pi_config_p_default_uint;
        }
        public void set_pi_config_p_default_uint(uint value)
        {
            pi_config_p_default_uint = value;
        }
        public float get_pi_config_p_max_f()
        {
            return pi_config_p_max_f;
        }
        public uint get_pi_config_p_max_uint()
        {
            return pi_config_p_max_uint;
        }
        public void set_pi_config_p_max_uint(uint value)
        {
            pi_config_p_max_uint = value;
        }
        public float get_pi_config_p_min_f()
        {
            return pi_config_p_min_f;
        }
        public uint get_pi_config_p_min_uint()
        {
            return pi_config_p_min_uint;
        }
        public void set_pi_config_p_min_uint(uint value)
        {
            pi_config_p_min_uint = value;
        }
        public uint get_pi_config_p_scale_uint()
        {
            return pi_config_p_scale_uint;
        }
        public void set_pi_config_p_scale_uint(uint value)
        {
            pi_config_p_scale_uint = value;
        }
        public float get_pi_config_p_value_f()
        {
            return pi_config_p_value_f;
        }
        public void set_pi_config_p_value_f(float value)
        {
            pi_config_p_value_f = value;
        }
        public uint get_pi_config_p_value_uint()
        {
            return pi_config_p_value_uint;
        }
        public void set_pi_config_p_value_uint(uint value)
        {
            pi_config_p_value_uint = value;
        }
        public ushort get_pi_config_variant_id()
        {
            return pi_config_variant_id;
        }
        public void set_pi_config_variant_id(ushort value)
        {
            pi_config_variant_id = value;
        }
        public float getPmax()
        {
            return _Pmax;
        }
        public void setPmax(float value)
        {
            _Pmax = value;
        }
        public float getPmax_sink()
        {
            return _Pmax_sink;
        }
        public void setPmax_sink(float value)
        {
            _Pmax_sink = value;
        }
        public int getPort()
        {
            return _Port;
        }
        public int getPort_internal()
        {
            return _Port_internal;
        }
        public void setPort_internal(int value)
        {
            _Port_internal = value;
        }
        public bool get_power_in_kw_unit()
        {
            return power_in_kw_unit;
        }
        public void set_power_in_kw_unit(bool value)
        {
            power_in_kw_unit = value;
        }
        public float getRmax()
        {
            return _Rmax;
        }
        public void setRmax(float value)
        {
            _Rmax = value;
        }
        public float getRmax_sink()
        {
            return _Rmax_sink;
        }
        public void setRmax_sink(float value)
        {
            _Rmax_sink = value;
        }
        public List<string> get_sequence_file_error_list()
        {
            return sequence_file_error_list;
        }
        public string getSerialNumber()
        {
            return _SerialNumber;
        }
        public void setSerialNumber(string value)
        {
            _SerialNumber = value;
        }
        public bool getSettings_is_open()
        {
            return settings_is_open;
        }
        public void setSettings_is_open(bool value)
        {
            settings_is_open = value;
        }
        public uint getSlave_Detected()
        {
            return _Slave_Detected;
        }
        public void setSlave_Detected(uint value)
        {
            _Slave_Detected = value;
        }
        public ushort getSlave_Number()
        {
            return _Slave_Number;
        }
        public void setSlave_Number(ushort value)
        {
            _Slave_Number = value;
        }
        public bool getSlaveCountChange()
        {
            return slave_number_change;
        }
        public void setSlaveCountChange(bool value)
        {
            slave_number_change = value;
        }
        public float getUCD()
        {
            return _UCD;
        }
        public void setUCD(float value)
        {
            _UCD = value;
        }
        public ushort getUCD_adjust()
        {
            return _UCD_adjust;
        }
        public void setUCD_adjust(ushort value)
        {
            _UCD_adjust = value;
        }
        public ushort getUCD_adjust_sink()
        {
            return _UCD_adjust_sink;
        }
        public void setUCD_adjust_sink(ushort value)
        {
            _UCD_adjust_sink = value;
        }
        public float getUCD_sink()
        {
            return _UCD_sink;
        }
        public void setUCD_sink(float value)
        {
            _UCD_sink = value;
        }
        public float getUmax()
        {
            return _Umax;
        }
        public void setUmax(float value)
        {
            _Umax = value;
        }
        public float getUmaxOutput2()
        {
            return _Umax_output_2;
        }
        public void setUmaxOutput2(float value)
        {
            _Umax_output_2 = value;
        }
        public float getUmin()
        {
            return _Umin;
        }
        public void setUmin(float value)
        {
            _Umin = value;
        }
        public string getUserText()
        {
            return _UserText;
        }
        public void setUserText(string value)
        {
            _UserText = value;
        }
        public float getUVD()
        {
            return _UVD;
        }
        public void setUVD(float value)
        {
            _UVD = value;
        }
        public ushort getUVD_adjust()
        {
            return _UVD_adjust;
        }
        public void setUVD_adjust(ushort value)
        {
            _UVD_adjust = value;
        }
        public bool get_Voltage_Control_Speed()
        {
            return _Voltage_Control_Speed;
        }
        public void set_Voltage_Control_Speed(bool value)
        {
            _Voltage_Control_Speed = value;
        }
        public bool getVrefAnalog()
        {
            return _VrefAnalog;
        }
        public void setVrefAnalog(bool value)
        {
            _VrefAnalog = value;
        }

        // SEMI F47 ride-through state as MultiControl last saw it, and the one before, so it can
        // tell a change.
        private bool multi_semi_f47_active;
        private bool multi_semi_f47_active_previous;

        public bool multi_get_semi_f47_active()
        {
            return multi_semi_f47_active;
        }
        public void multi_set_semi_f47_active(bool value)
        {
            multi_semi_f47_active = value;
        }
        public bool multi_get_semi_f47_active_previous()
        {
            return multi_semi_f47_active_previous;
        }
        public void multi_set_semi_f47_active_previous(bool value)
        {
            multi_semi_f47_active_previous = value;
        }
    }
}
