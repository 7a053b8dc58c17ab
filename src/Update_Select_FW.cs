using System;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Asks for another .upd file when the one recorded for an update retry is gone. selecte_fw_file
    /// starts as the recorded file and holds the chosen one after OK.
    /// </summary>
    public partial class Update_Select_FW : Form
    {
        public string selecte_fw_file;

        public Update_Select_FW(string original_file)
        {
            InitializeComponent();
            selecte_fw_file = original_file;
        }

        private void Update_Select_FW_Load(object sender, EventArgs e)
        {
            this.Text = "Power Control - " + GlobalVar.language_general_update;
            label_info.Text = GlobalVar.language_update_file_err;
            textBox_file.Text = selecte_fw_file;
            button_ok.Enabled = File.Exists(selecte_fw_file);
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = Path.GetDirectoryName(selecte_fw_file);
                openFileDialog_upd.InitialDirectory = Directory.Exists(folder) ? folder : GlobalVar.USER_PUBLIC_DOC;
            }
            catch
            {
                openFileDialog_upd.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
            }
            openFileDialog_upd.FileName = "";

            if (openFileDialog_upd.ShowDialog() == DialogResult.OK)
            {
                textBox_file.Text = openFileDialog_upd.FileName;
                button_ok.Enabled = true;
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            selecte_fw_file = textBox_file.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
