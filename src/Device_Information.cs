using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Shows the identity (manufacturer, model, serial and article number, class, firmware, user text,
    /// connection) and the nominal values of one device, as the device search read them.
    /// </summary>
    public partial class Device_Information : Form
    {
        private int device_index = 0;

        public Device_Information(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        private void add_info_row(string name, string value)
        {
            ListViewItem item = listView_info.Items.Add(name);
            item.SubItems.Add(value);
        }

        private void Device_Information_Load(object sender, EventArgs e)
        {
            try
            {
                DeviceInfo info = GlobalVar.mDeviceInfo;
                int i = device_index;

                this.Text = "Contoso Power Control - " + GlobalVar.language_general_device_info;

                string connection;
                if (info.getConnectType(i) == 1)
                    connection = info.getCOMPort(i);
                else
                    connection = info.getIpAddrSearch(i);

                add_info_row(GlobalVar.language_general_manufacturer, info.getManufacturer(i));
                add_info_row(GlobalVar.language_general_model_name, info.getModelName(i));
                add_info_row(GlobalVar.language_general_serial_number, info.getSerialNumber(i));
                add_info_row(GlobalVar.language_general_article_number, info.getArticleNumber(i));
                add_info_row(GlobalVar.language_general_device_class, info.getClassID(i).ToString());
                add_info_row(GlobalVar.language_general_fw_ver, "HMI: " + info.getFWVersion_HMI(i) + " - KE: " + info.getFWVersion_KE(i) + " - DR: " + info.getFWVersion_LT(i));
                add_info_row(GlobalVar.language_general_user_text, info.getUserText(i));
                add_info_row("USB / LAN", connection);
                add_info_row(GlobalVar.language_general_nominal_voltage, info.getNominalVoltage(i).ToString() + GlobalVar.language_general_v);
                add_info_row(GlobalVar.language_general_nominal_current, info.getNominalCurrent(i).ToString() + "A");
                add_info_row(GlobalVar.language_general_nominal_power, info.getNominalPower(i).ToString() + GlobalVar.language_general_w);
                add_info_row(GlobalVar.language_general_nominal_resist_max, info.getNominalResistanceMax(i).ToString() + "Ω");
                add_info_row(GlobalVar.language_general_nominal_resist_min, info.getNominalResistanceMin(i).ToString() + "Ω");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device_Information ### Device_Information_Load() exception!");
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
