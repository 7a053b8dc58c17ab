/*
 * Dialog that lists the attached devices with a check box per row and records which ones the user
 * picked. On load it swaps in a fresh check box column, lays a "select all" check box over that
 * column's header, fills the grid from GlobalVar.listView_device_g, and pre-checks rows from
 * stored flags. Each row's Tag holds the device index used for every GlobalVar.mDeviceInfo lookup.
 * When GlobalVar.update_is_open is set, the dialog works on the firmware-update selection instead
 * of the graph selection and polls once a second for disconnected devices. OK writes the check
 * states back to the stored flags; Cancel closes without writing anything.
 */
using System;
using System.Diagnostics;  
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Graph_Select_Device : System.Windows.Forms.Form  // select graph devices
    {
        /// <summary>
        /// Every row added by add_all_devices_to_list gets this height in pixels, whether or not
        /// its class ID matched.
        /// </summary>
        private const int LIST_ROW_HEIGHT = 33; // listView row height
        /// <summary>
        /// Cell indexes within a grid row; index 0 stays correct only because the load handler
        /// inserts its replacement check box column back at position 0.
        /// </summary>
        private const int COLUMN_NUM_CHECK = 0;
        private const int COLUMN_NUM_DEVICE = 1;
        private const int COLUMN_NUM_USER = 2;
        private const int COLUMN_NUM_CONNECT = 3;

        /// <summary>
        /// Created in the load handler and laid over the header cell of column 0; its
        /// CheckedChanged handler copies its state into every row.
        /// </summary>
        CheckBox cbHeader = null; // the header check box

        public Graph_Select_Device()
        {
            InitializeComponent(); 
        }

        private void Graph_Select_Device_Load(object sender, EventArgs e)
        {
            try
            {
                string sd = GlobalVar.language_general_select_device;
                this.Text = "DRASANEX Power Control - " + sd;

                // The designer's check column is replaced by a new one inserted at index 0, so
                // COLUMN_NUM_CHECK and the header rectangle below still refer to the check column.
                dataGridView_graph.Columns.RemoveAt(0);  // first remove the original check box
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.Width = 20;
                chk.Name = "CheckBoxes";
                chk.HeaderText = "";
                chk.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView_graph.Columns.Insert(0, chk);

                // add check box on header text
                Rectangle rect = dataGridView_graph.GetCellDisplayRectangle(0, -1, true);
                rect.X = rect.Location.X + (rect.Width / 4) - 2;
                rect.Y = rect.Location.Y + ((rect.Height / 2) - 7);
                cbHeader = new CheckBox();
                cbHeader.Name = "checkboxHeader";
                cbHeader.Size = new Size(14, 14);
                cbHeader.Location = rect.Location;
                cbHeader.CheckedChanged += new System.EventHandler(cbHeader_CheckedChanged);
                dataGridView_graph.Controls.Add(cbHeader);

                // Rows are added only after the check column exists, so each row clones the new
                // column layout.
                add_all_devices_to_list();

                // user want to update F/W - detect disconnect
                if (GlobalVar.update_is_open)
                    timer_check_disconnect.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Graph_Select_Device ### Graph_Select_Device_Load() exception!");
            }
        }

        /// <summary>
        /// Adds one row per usable device, skipping unknown-connection, duplicate-serial,
        /// disconnected and (in update mode) master/slave devices, then pre-checks rows from the
        /// stored selection flags.
        /// </summary>
        private void add_all_devices_to_list()
        {
            DeviceSupportFlag info = null;
            bool have_master_slave = false;
            bool IsMaster_Slave_Enable = false;

            try
            {
                // With adding enabled the grid always has its blank new row, so Rows[0] exists to
                // be cloned even before any device row is added.
                dataGridView_graph.AllowUserToAddRows = true;

                // The cap stops the loop once i passes max_device_number; e.g. with a maximum of
                // 8, items 1 to 8 are examined and item 9 ends the loop.
                for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)//index 0 is create new device button.
                {
                    if (i > GlobalVar.max_device_number)
                    {
                        Debug.WriteLine("### Graph Select ### SW can only support up to {0} devices!", GlobalVar.max_device_number);
                        break;
                    }

                    // The list item's Tag is the device index n used for every mDeviceInfo call
                    // below and stored in the row's Tag.
                    int n = (int)GlobalVar.listView_device_g.Items[i].Tag;
                    if (GlobalVar.mDeviceInfo.getConnectType(n) == (int)GlobalVar.DeviceConnectType.UNKNOWN)
                    {
                        Debug.WriteLine("### Graph Select ### Device with index {0} is in use by another APP! Do not add it to list!", n);
                        continue;
                    }

                    // check same serial number
                    string serial = GlobalVar.mDeviceInfo.getSerialNumber(n);
                    // Only rows added so far are searched, so the first device with a given serial
                    // number wins and later ones are dropped.
                    if (is_this_serial_already_on_the_list(serial))
                    {
                        Debug.WriteLine("### Graph Select ### Find device with same serial nmumber! i = {0}", i);
                        continue;
                    }


                    if (GlobalVar.mDeviceInfo.getDisconnect(n))
                    {
                        Debug.WriteLine("### Graph Select ### device dsconnected. i = {0}", i);
                        continue;
                    }

                    // user want to update F/W - check if Master/Slave mode
                    if (GlobalVar.update_is_open)
                    {
                        // Master/slave state is queried only when the device reports support for
                        // it; otherwise the device counts as not in master/slave mode.
                        info = GlobalVar.mDeviceInfo.device_get_support_structure(n);
                        have_master_slave = info.master_slave_advance;
                        IsMaster_Slave_Enable = false;
                        if (have_master_slave)
                            IsMaster_Slave_Enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(n);
                        if (IsMaster_Slave_Enable)
                        {
                            Debug.WriteLine("### Graph Select ### Device with index {0} is in Master/Slave mode! Do not add it to list!", n);
                            continue;
                        }
                    }

                    // add list
                    string model = GlobalVar.mDeviceInfo.getModelName(n);
                    string userText = GlobalVar.mDeviceInfo.getUserText(n);
                    string connect = "";
                    // RS232 devices show their COM port; every other connection type shows the
                    // searched IP address.
                    if (GlobalVar.mDeviceInfo.getConnectType(n) == (int)GlobalVar.DeviceConnectType.RS232)
                    {
                        connect = GlobalVar.mDeviceInfo.getCOMPort(n);
                    }
                    else
                    {
                        connect = GlobalVar.mDeviceInfo.getIpAddrSearch(n);
                    }

                    int class_id_num = 0;
                    int row_height = LIST_ROW_HEIGHT;
                    // The clone supplies a row with the grid's current column layout; it is filled
                    // and added only once, either in the match branch or in the fallback below.
                    DataGridViewRow row1 = (DataGridViewRow)dataGridView_graph.Rows[0].Clone();
                    // Each ClassId entry is parsed as an integer and compared with the device's
                    // class ID; a match fills all three text cells, adds the row, clears the
                    // device's multi-check flag and stops the search.
                    for (int j = 0; j < GlobalVar.ClassId.Length; j++)  // list to find matching class Id
                    {
                        if (Int32.TryParse(GlobalVar.ClassId[j], out class_id_num))
                        {
                            if (class_id_num == GlobalVar.mDeviceInfo.getClassID(n))
                            {
                                row1.Cells[COLUMN_NUM_DEVICE].Value = model;
                                row1.Cells[COLUMN_NUM_USER].Value = userText;
                                row1.Cells[COLUMN_NUM_CONNECT].Value = connect;
                                row1.Tag = n;
                                row1.Height = row_height;
                                dataGridView_graph.Rows.Add(row1);

                                GlobalVar.mDeviceInfo.setMultiCheck(n, false);
                                break;
                            }
                            else
                            {
                                // Resetting to 0 on a mismatch (TryParse also leaves 0 on a parse
                                // failure) means a nonzero value after the loop marks a match.
                                class_id_num = 0;
                            }
                        }
                    }
                    // With no matching class ID the row is still added, but with the model name
                    // only and without clearing the multi-check flag.
                    if (class_id_num == 0)
                    {
                        Debug.WriteLine("### Graph Select ### Add device class ID Error!");
                        row1.Cells[COLUMN_NUM_DEVICE].Value = model;
                        row1.Tag = n;
                        row1.Height = row_height;
                        dataGridView_graph.Rows.Add(row1);
                    }
                }
                // Turning adding off removes the blank new row, so every row left has an int Tag
                // for the casts that follow.
                dataGridView_graph.AllowUserToAddRows = false;

                // Only true values are written, so devices whose stored flag is false keep the
                // column's default unchecked state.
                foreach (DataGridViewRow dataRow in dataGridView_graph.Rows)
                {
                    int n = (int)dataRow.Tag;
                    if (n == 9999)
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(n))
                        continue;

                    if (GlobalVar.update_is_open)
                    {
                        if (GlobalVar.mDeviceInfo.get_fw_update_select(n) == true)
                            dataRow.Cells[COLUMN_NUM_CHECK].Value = true;
                    }
                    else
                    {
                        if (GlobalVar.mDeviceInfo.get_graph_select(n) == true)
                            dataRow.Cells[COLUMN_NUM_CHECK].Value = true;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Select ### add_all_devices_to_list() exception!");
                // Ensures the blank new row is removed even when the fill fails partway.
                dataGridView_graph.AllowUserToAddRows = false;
            }
        }

        /// <summary>
        /// Returns true when a row already in the grid has a device with the same serial number;
        /// rows with no Tag, such as the blank new row, are ignored, and an exception yields false
        /// so the device is still added.
        /// </summary>
        private bool is_this_serial_already_on_the_list(string device_serial)
        {
            try
            {
                // check already contain device
                if (dataGridView_graph.RowCount < 1)
                {
                    Debug.WriteLine("### Graph Select ### RowCount < 1");
                    return false;
                }

                foreach (DataGridViewRow dataRow in dataGridView_graph.Rows)
                {
                    // no device in the list!
                    if (dataRow.Tag == null)
                        continue;
                    int n = (int)dataRow.Tag;
                    string serial = GlobalVar.mDeviceInfo.getSerialNumber(n);
                    if (serial == device_serial)
                    {
                        Debug.WriteLine("### Graph Select ### Same serial number :" + device_serial);
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                Debug.WriteLine("### Graph Select ### is_this_serial_already_on_the_list() exception!");
                return false;
            }
        }

        /// <summary>
        /// The header box is found by its control name and its state copied to every row, so
        /// checking it selects all devices and unchecking clears them all.
        /// </summary>
        private void cbHeader_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dataGridView_graph.Rows)
            {
                dr.Cells[COLUMN_NUM_CHECK].Value = ((CheckBox)dataGridView_graph.Controls.Find("checkboxHeader", true)[0]).Checked;
            }
            // RefreshEdit makes a check cell that is currently in edit mode show the new value
            // instead of its edited one.
            dataGridView_graph.RefreshEdit();
        }

        private void button_log_ok_Click(object sender, EventArgs e)
        {
            // Flags are written before closing so the caller sees the new selection once the
            // dialog returns OK.
            set_graph_select_flag();
            
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Writes each row's check state to the firmware-update flag in update mode, otherwise to
        /// the graph flag; rows tagged 9999 and disconnected devices keep their previous flag.
        /// </summary>
        private void set_graph_select_flag()
        {
            foreach (DataGridViewRow dataRow in dataGridView_graph.Rows)
            {
                int n = (int)dataRow.Tag;
                if (n == 9999)
                    continue;

                if (GlobalVar.mDeviceInfo.getDisconnect(n))
                    continue;

                if (GlobalVar.update_is_open)
                {
                    // Convert.ToBoolean turns a null cell value (never checked) into false, so
                    // such a row clears its flag.
                    if (Convert.ToBoolean(dataRow.Cells[COLUMN_NUM_CHECK].Value))
                        GlobalVar.mDeviceInfo.set_fw_update_select(n, true);
                    else
                        GlobalVar.mDeviceInfo.set_fw_update_select(n, false);
                }
                else
                {
                    if (Convert.ToBoolean(dataRow.Cells[COLUMN_NUM_CHECK].Value))
                        GlobalVar.mDeviceInfo.set_graph_select(n, true);
                    else
                        GlobalVar.mDeviceInfo.set_graph_select(n, false);
                }
            }
        }

        /// <summary>
        /// Cancel leaves every selection flag as it was.
        /// </summary>
        private void button_log_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Checks each listed, connected device by opening and then closing it; a device that fails
        /// to open is reported to the user and its row removed.
        /// </summary>
        private void timer_check_disconnect_Tick(object sender, EventArgs e) // detect disconnect timer
        {
            string model = "";
            string user = "";
            int dev = 0;
            int count = 0;

            try
            {
                // The timer is stopped during the pass so no new tick starts while the message box
                // or the per-device sleeps are running.
                this.timer_check_disconnect.Enabled = false;

                foreach (DataGridViewRow dataRow in dataGridView_graph.Rows)
                {
                    dev = (int)dataRow.Tag;
                    if (dev == 9999)
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(dev))
                        continue;

                    if (!GlobalVar.mDeviceInfo.openDevice(dev))
                    {
                        // CloseDevice is called even after a failed open, so every device handled
                        // in this pass ends up closed.
                        GlobalVar.mDeviceInfo.closeDevice(dev);
                        Debug.WriteLine("### Graph Select ### Detect disconnect!");
                        model = GlobalVar.mDeviceInfo.getModelName(dev);
                        user = GlobalVar.mDeviceInfo.getUserText(dev);
                        MessageBox.Show(GlobalVar.language_general_detect_disconnect_short + " " + model + " - " + user);
                        dataGridView_graph.Rows.Remove(dataGridView_graph.Rows[dataRow.Index]);  // remove when device has disconnected!
                        // check list
                        count = dataGridView_graph.Rows.Count;
                        // Once no rows remain there is nothing to select, so OK is disabled and
                        // only Cancel can close the dialog.
                        if (count == 0)
                        {
                            button_log_ok.Enabled = false;
                        }
                        continue;
                    }
                    // A device that opened is held open for 20 ms before being closed again.
                    System.Threading.Thread.Sleep(20);
                    GlobalVar.mDeviceInfo.closeDevice(dev);
                }
                // The timer is restarted only after a pass completes; the catch path leaves it
                // stopped, which ends polling.
                this.timer_check_disconnect.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Graph Select ### timer_check_disconnect_Tick() exception!");
            }
        }

        /// <summary>
        /// Stopping the timer here keeps a tick from touching the grid or the devices after the
        /// dialog closes, whichever button closed it.
        /// </summary>
        private void Graph_Select_Device_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer_check_disconnect.Enabled = false;
        }
    }
}
