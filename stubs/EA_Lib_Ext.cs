// Stand-in for the device maker's EA_Lib_Ext library's enums (namespaces EA_Lib_Ext.Data.Hardware and
// EA_Lib_Ext.HMI), which no registry serves. Only the members the program calls (the Settings dialog), with the
// values its code implies: DevicePara1 follows the order of Settings' input boxes (Umax_right..OCP_right are
// 23..26 there), Anybus the module type numbers read from register 10020, Device_Class the class id that has
// the tracking option, and every other enum the index of its item in the Settings combo box it is compared with.

namespace EA_Lib_Ext.Data.Hardware
{
    /// <summary>Settings' numeric input boxes, as handed to textbox_set_device_value.</summary>
    public enum DevicePara1
    {
        OVP = 0,
        OCP,
        OPP,
        OCP_sink,
        OPP_sink,
        UVD,
        OVD,
        UCD,
        OCD,
        OPD,
        UCD_sink,
        OCD_sink,
        OPD_sink,
        Umin,
        Umax,
        Imin,
        Imax,
        Pmax,
        Rmax,
        Imin_sink,
        Imax_sink,
        Pmax_sink,
        Rmax_sink,
        Umax_right = 23,
        Imax_right = 24,
        OVP_right = 25,
        OCP_right = 26
    }

    /// <summary>Anybus module types (low byte of register 10020).</summary>
    public enum Anybus
    {
        PROFIBUS = 5,
        RS232 = 9,
        CANOPEN = 16,
        PROFINET = 19,
        PROFINET_M = 23,
        CANBUS = 25
    }

    /// <summary>comboBox_can_data_len items: 0 = data length as needed, 1 = always 8 bytes.</summary>
    public enum CAN_DATALEN
    {
        DATALEN1 = 0
    }

    /// <summary>comboBox_can_id_format items, compared as the data length of an Anybus frame: 0 = 2 bytes.</summary>
    public enum Anybus_dataLen
    {
        LEN_2 = 0
    }

    /// <summary>comboBox_can_id_format items: 0 = standard (11 bit), 1 = extended (29 bit).</summary>
    public enum ID_FORMAT
    {
        STANDARD = 0
    }

    /// <summary>Device class ids.</summary>
    public enum Device_Class
    {
        PBS = 24
    }

    /// <summary>
    /// The analog interface combo boxes: comboBox_Analog_Interface 0 = 10 V, 1 = 5 V reference;
    /// comboBox_Analog_Interface_Rem 0 = disable, 1 = enable; comboBox_Analog_Interface_Rem_action
    /// 0 = DC off, 1 = DC on/off.
    /// </summary>
    public enum Analog_Interface
    {
        Vref5v = 1,
        Enable = 1,
        Remote_ON_OFF = 1
    }
}

namespace EA_Lib_Ext.HMI
{
    /// <summary>comboBox_Output_after_* items: 0 = off, 1 = auto (on).</summary>
    public enum Output_Settting
    {
        OFF = 0
    }

    /// <summary>comboBox_operation_mode items: 0 = U/I/P, 1 = U/I/R.</summary>
    public enum Operation_Mode
    {
        CURRENT = 0
    }

    /// <summary>comboBox_voltage_controller items: 0 = slow, 1 = fast.</summary>
    public enum Voltage_Controller
    {
        SLOW = 0
    }

    /// <summary>comboBox_semi_f47 items: 0 = off, 1 = on.</summary>
    public enum Semi_F47
    {
        OFF = 0
    }

    /// <summary>comboBox_master_slave_onoff items: 0 = off, 1 = master, 2 = slave.</summary>
    public enum MASTER_SLAVE_ONOFF
    {
        OFF = 0
    }

    /// <summary>comboBox_share_bus_mode items: 0 = stand-alone (separate), 1 = share bus.</summary>
    public enum MASTER_SLAVE_SHARE_BUS
    {
        STAND_ALONE = 0
    }
}
