/*
 * Lists the files in the update error folder under GlobalVar.USER_PUBLIC_DOC, one grid row per
 * file showing its MAC and serial lines, and lets the user check the ones to update. Load swaps in
 * a fresh checkbox column, lays a select-all checkbox over its header, then fills the rows. The
 * update button gathers the file paths of the checked rows into selected_file and closes the form.
 * No DialogResult is set, so the caller reads selected_file and getMAC after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Update_Error_List : Form
    {
        private const int LIST_ROW_HEIGHT = 33;
        /// <summary>
        /// Column positions used with row.Cells; MAC and DEVICE are the designer's second and third
        /// columns.
        /// </summary>
        private const int COLUMN_NUM_CHECK = 0;
        private const int COLUMN_NUM_MAC = 1;
        private const int COLUMN_NUM_DEVICE = 2;

        /// <summary>
        /// Select-all checkbox placed over the check column's header cell in Load.
        /// </summary>
        System.Windows.Forms.CheckBox cbHeader = null;

        /// <summary>
        /// Parallel arrays indexed by file position: stringArray_FileName[i] is the file whose MAC
        /// and serial sit at index i in the other two.
        /// </summary>
        private string[] stringArray_FileName = null;
        private string[] stringArray_MAC = null;
        private string[] stringArray_DeviceInfo = null;

        private int error_file_count = 0;
        /// <summary>
        /// Filled only by button_update_Click, so it stays empty when the form is cancelled.
        /// </summary>
        private List<string> list_selected_file = new List<string>();

        public List<string> selected_file
        {
            get { return list_selected_file; }
        }

        public Update_Error_List()
        {
            InitializeComponent();
        }

        private void Update_Error_List_Load(object sender, EventArgs e)
        {
            try
            {
                string title = GlobalVar.language_general_update;
                this.Text = "Voltaris Power Control - " + title;

                // Replaces the designer's check column at the same index, so COLUMN_NUM_CHECK
                // still points at the checkboxes.
                dataGridView_update.Columns.RemoveAt(COLUMN_NUM_CHECK);
                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.Width = 20;
                checkBoxColumn.Name = "CheckBoxes";
                checkBoxColumn.HeaderText = "";
                checkBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView_update.Columns.Insert(COLUMN_NUM_CHECK, checkBoxColumn);

                // Row index -1 gives the header cell's rectangle. The offsets place the 14x14
                // checkbox a quarter of the way into the cell and centre it vertically; for
                // example, a header 20 wide and 30 high gives X+3 and Y+8.
                Rectangle rect = dataGridView_update.GetCellDisplayRectangle(COLUMN_NUM_CHECK, -1, true);
                rect.X = rect.Location.X + rect.Width / 4 - 2;
                rect.Y = rect.Location.Y + (rect.Height / 2 - 7);

                cbHeader = new CheckBox();
                cbHeader.Name = "checkboxHeader";
                cbHeader.Size = new Size(14, 14);
                cbHeader.Location = rect.Location;
                cbHeader.CheckedChanged += new EventHandler(cbHeader_CheckedChanged);
                dataGridView_update.Controls.Add(cbHeader);

                add_all_errors_to_list();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Update_Error_List ### Update_Error_List_Load() exception!");
            }

        }

        public string[] getMAC()
        {
            return stringArray_MAC;
        }

        private void cbHeader_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView_update.Rows)
            {
                // Copies the header checkbox state to every row. RefreshEdit afterwards makes a
                // cell that is in edit mode show the new value.
                row.Cells[COLUMN_NUM_CHECK].Value = ((CheckBox)dataGridView_update.Controls.Find("checkboxHeader", true)[0]).Checked;
            }

            dataGridView_update.RefreshEdit();
        }

        private void add_all_errors_to_list()
        {
            try
            {
                // Turning on the new-row placeholder makes sure Rows[0] exists to clone below.
                // Turning it off again after the rows are added removes the placeholder.
                dataGridView_update.AllowUserToAddRows = true;

                string path = GlobalVar.USER_PUBLIC_DOC + "\\update\\error";
                if (System.IO.Directory.Exists(path))
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
                    // Counts the files in the folder; a count of zero ends here with no rows.
                    error_file_count = di.GetFiles("*.*").Length;

                    if (error_file_count == 0)
                    {
                        System.Diagnostics.Debug.WriteLine("### Update Error List ### No file in the error folder!");
                        return;
                    }

                }

                stringArray_FileName = System.IO.Directory.GetFiles(path);
                stringArray_MAC = new string[error_file_count];
                stringArray_DeviceInfo = new string[error_file_count];

                string firmware;
                string driver;
                string item_name;
                string item_sn;
                string model_name;
                string cal_date;
                string MAC;

                //save device info and MAC address
                firmware = "";
                driver = "";
                item_name = "";
                item_sn = "";
                model_name = "";
                cal_date = "";
                MAC = "";

                for (int i = 0; i < error_file_count; i++)
                {
                    // Each error file is read as lines: the fourth is taken as the serial shown in
                    // the device column and the seventh as the MAC. A file with fewer lines gives
                    // null for the missing ones.
                    System.IO.StreamReader sr = new System.IO.StreamReader(System.IO.File.OpenRead(stringArray_FileName[i]));
                    firmware = sr.ReadLine();
                    driver = sr.ReadLine();
                    item_name = sr.ReadLine();
                    item_sn = sr.ReadLine();
                    model_name = sr.ReadLine();
                    cal_date = sr.ReadLine();
                    MAC = sr.ReadLine();
                    sr.Close();

                    stringArray_MAC[i] = MAC;
                    stringArray_DeviceInfo[i] = item_sn;
                }

                // Rows are added in file order with no other rows in the grid. A row's Tag holds
                // its index into stringArray_FileName, which button_update_Click
                // relies on.
                for (int i = 0; i < error_file_count; i++)
                {
                    DataGridViewRow row = (DataGridViewRow)dataGridView_update.Rows[0].Clone();
                    row.Cells[COLUMN_NUM_MAC].Value = stringArray_MAC[i];
                    row.Cells[COLUMN_NUM_DEVICE].Value = stringArray_DeviceInfo[i];
                    row.Height = LIST_ROW_HEIGHT;
                    row.Tag = i;
                    dataGridView_update.Rows.Add(row);
                }

                dataGridView_update.AllowUserToAddRows = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Update Error List ### add_all_errors_to_list() exception!");
            }
        }

        private bool is_any_valid_device_checked()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView_update.Rows)
                {
                    // Convert.ToBoolean turns a never-set (null) cell value into false, so
                    // untouched rows count as unchecked.
                    if (Convert.ToBoolean(row.Cells[COLUMN_NUM_CHECK].Value)) return true;
                }

                return false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Update Error List ### is_any_valid_device_checked() exception!");
                return false;
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            if (!is_any_valid_device_checked())
            {
                // With nothing checked, the form stays open after this message.
                MessageBox.Show(GlobalVar.language_update_err_list_select_one);
                return;
            }
            else
            {
                try
                {
                    foreach (DataGridViewRow row in dataGridView_update.Rows)
                    {
                        //Check any error file item is checked
                        if (Convert.ToBoolean(row.Cells[COLUMN_NUM_CHECK].Value))
                        {
                            // The row's Tag, not its position, picks the file, so the path still
                            // matches the row if the grid has been sorted.
                            list_selected_file.Add(stringArray_FileName[(int)row.Tag]);
                        }
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Update Error List ### button_update_Click() exception!");
                }

                this.Close();
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
