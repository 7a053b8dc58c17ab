/*
 * Discovers instruments over serial ports and over the local network, and appends each one it
 * finds to GlobalVar.mDeviceInfo. The network path first pings a range of last-octet values on a
 * background thread. It blocks the caller on a shared AutoResetEvent until every ping has
 * completed or a 6-second timer fires, then opens a socket to each address that answered. Both
 * paths send nearly the same series of Modbus reads and, when the first read gets no answer and
 * SCPI reports Modbus disabled, offer to enable it. After a device is added, it is opened through
 * mDeviceInfo for further reads and closed again. Serial ports are first matched to Plug and Play
 * names through WMI so that unnamed and Bluetooth ports can be set aside, and both loops stop once
 * GlobalVar.search_form_closed_by_user is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace Easy_Power
{
    /// <summary>
    /// Instances keep only the ping bookkeeping below; every discovered device goes into the shared
    /// GlobalVar.mDeviceInfo, so results outlive this object and are emptied only by
    /// clearDeviceInfo.
    /// </summary>
    class SearchForDevice
    {
        /// <summary>
        /// One-shot timer, created anew for each network search; its Elapsed handler releases the
        /// blocked search thread even if some ping completions never arrive.
        /// </summary>
        System.Timers.Timer pingTimeoutTimer;
        /// <summary>
        /// Compared with total_RX_ping_count to tell when every sent ping has finished; both
        /// counters are reset at the start of each ping pass.
        /// </summary>
        private int total_TX_ping_count = 0;                            // When sign ping, add 1
        private int total_RX_ping_count = 0;                            // When ping reply reach, add 1
        /// <summary>
        /// Filled in the order completions arrive, so the addresses are not sorted; findNetwork
        /// walks this list once the wait is over.
        /// </summary>
        private List<string> ping_ok_ip_list = new List<string>();		// Store the IP that get ping reply
        /// <summary>
        /// Shared by the ping thread, the completion callbacks, the timeout timer and
        /// make_ping_ok_list: a Set releases the single WaitOne and the event resets itself. It is
        /// also passed as the UserState of every SendAsync call, which is how the callback reaches
        /// it.
        /// </summary>
        private AutoResetEvent waiter = new AutoResetEvent(false);
        /// <summary>
        /// Volatile because it is written on the ping thread and read in the completion callbacks.
        /// The callback signals only once this is true, so a fast reply arriving while later pings
        /// are still being sent cannot end the wait early.
        /// </summary>
        private volatile bool ping_send_done = false;                   // Set when every ping of the range is sent

        public SearchForDevice()
        {
        }

        // Part 1: Clear information of devices
        public void clearDeviceInfo()
        {
            // Searches only append through addDevice, and serial_already_exist compares against
            // whatever is already stored. Call this first when a fresh list is wanted; otherwise a
            // network search drops devices whose serial and type are already present.
            GlobalVar.mDeviceInfo.Clear();		// Clear arrays before scan
        }

        // Part 2 - 1 : Search USB
        public void USBSearch()
        {
            // Runs entirely on the calling thread, including the Modbus prompts and the
            // Application.DoEvents call made for each port.
            findUSB();
        }

        // Part 2 - 2 : Search Ethernet
        public void NETSearch()
        {
            // Blocks the caller through the ping wait, at most about 6 s from the timer, before
            // any socket work starts; the responding addresses are then handled one after another.
            findNetwork();
        }


        /// <summary>
        /// Maps a numeric class ID to a model name by scanning the parallel arrays
        /// GlobalVar.ClassId and GlobalVar.ClassInfo_Name. Entries that do not parse as a whole
        /// int, such as "100+200", are skipped, so such combined IDs are never matched here. The
        /// first match wins. With no match, or on an exception, the result is the empty string,
        /// which the callers store as the name.
        /// </summary>
        private string get_device_name(int class_num)
        {
            string tmp_device_info_name = "";

            try
            {
                int tmp_val = 0;

                // Bypass unknown model
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    if (int.TryParse(GlobalVar.ClassId[i], out tmp_val))		// For '+' symbol issue (ClassId may be "100+200")
                    {
                        if (tmp_val == class_num)
                        {
                            // Index i is shared by both arrays, so ClassInfo_Name must be at least
                            // as long as ClassId; a shorter one throws, the catch logs it, and ""
                            // is returned.
                            tmp_device_info_name = GlobalVar.ClassInfo_Name[i];
                            break;
                        }
                    }
                }

                if (tmp_device_info_name == "")
                    Debug.WriteLine("### ERROR ### get_device_name() error!");
            }
            catch
            {
                Debug.WriteLine("### Search ### get_device_name() exception!");
            }

            return tmp_device_info_name;
        }

        /// <summary>
        /// Walks every stored device through the getIndex mapping and returns true when both the
        /// serial and the name equal the given pair. findNetwork passes the type-series text read
        /// from the device as current_name, so that string is what gets compared with getModelName.
        /// An exception is logged and treated as not present, which lets the device be added.
        /// </summary>
        private bool serial_already_exist(string current_serial, string current_name)
        {
            try
            {
                int dev_idx = 0;
                string tmp_name = "";
                string dev_serial_num = "";

                for (int k = 0; k < GlobalVar.mDeviceInfo.DeviceCount(); k++)
                {
                    // k counts positions in the list, and getIndex(k) turns a position into the
                    // slot the getters take; findNetwork fills this mapping with setIndex after
                    // each addDevice.
                    dev_idx = GlobalVar.mDeviceInfo.getIndex(k);
                    tmp_name = GlobalVar.mDeviceInfo.getModelName(dev_idx);
                    dev_serial_num = GlobalVar.mDeviceInfo.getSerialNumber(dev_idx);

                    // Both values must match; the same serial under a different name counts as a
                    // different device.
                    if (current_serial == dev_serial_num && current_name == tmp_name)
                        return true;
                }

                return false;
            }
            catch
            {
                Debug.WriteLine("### Search ### serial_already_exist() exception!");
                return false;
            }
        }

        /// <summary>
        /// Starts the ping sweep on its own thread, arms a 6000 ms one-shot timer and blocks on
        /// waiter. Whichever comes first releases it: the last completion callback, the ping thread
        /// finding all replies already in, or the timer. Worked example: 254 addresses at about 10
        /// ms apart take about 2.5 s to send; with the 3000 ms per-ping timeout the last one ends
        /// by about 5.5 s, inside the 6 s window.
        /// </summary>
        private void make_ping_ok_list()
        {
            try
            {
                // The thread starts before the timer is armed, so the 6 s window opens after
                // sending has already begun.
                Thread pingThread = new Thread(new ThreadStart(pingThreadFunction));

                pingThread.Start();

                int pingTotalTimeout = 6000;
                pingTimeoutTimer = new System.Timers.Timer(pingTotalTimeout);
                pingTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(PingTimeoutEvent);
                // With AutoReset false the timer fires once per search.
                pingTimeoutTimer.AutoReset = false;
                pingTimeoutTimer.Enabled = true;

                // Block search thread until timeout.
                waiter.WaitOne();
            }
            catch
            {
                Debug.WriteLine("### Search ### make_ping_ok_list() exception!");
            }
        }

        /// <summary>
        /// Sends one asynchronous ping per address, after resetting the counters and the list. Only
        /// the last octet varies: the first three octets always come from search_ip_start, and
        /// those of search_ip_end are ignored. Example: start a.b.c.10 and end x.y.z.12 pings
        /// a.b.c.10, a.b.c.11 and a.b.c.12.
        /// </summary>
        private void pingThreadFunction()
        {
            // User setting: ip range
            string ip_start = GlobalVar.search_ip_start;
            string ip_end = GlobalVar.search_ip_end;

            // Split string with dots, results are stored in tokens
            string[] ip_start_array = ip_start.Split(new char[] { '.' });
            // If either address has fewer than four dot-separated parts, the [3] index in the loop
            // throws. The catch ends the pass with nothing sent, and the equal zero counts release
            // the waiter at once.
            string[] ip_end_array = ip_end.Split(new char[] { '.' });

            // Reset before any ping goes out, so the counts and the list describe only this pass.
            ping_send_done = false;
            total_TX_ping_count = 0;
            total_RX_ping_count = 0;
            ping_ok_ip_list.Clear();

            // Ping settings
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";       // 32 byte
            // 32 ASCII bytes of payload.
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
            // Per-ping timeout in ms, half of the 6000 ms overall timer.
            int timeout = 3000;
            // Time to live of 64, with the don't-fragment flag set.
            System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions(64, true);

            // Both loop bounds are parsed with Convert.ToInt16 on every iteration. A start octet
            // above the end octet sends nothing and leaves both counts at 0, and a non-numeric
            // octet throws into the catch below.
            try
            {
                // Use byte [0],[1],[2] as fixed, and just consider [3]
                for (int i = Convert.ToInt16(ip_start_array[3]); i <= Convert.ToInt16(ip_end_array[3]); i++)
                {
                    // Counted before SendAsync, so TX never trails RX. If SendAsync throws, TX
                    // stays one ahead of the completions that can still arrive, and only the timer
                    // ends the wait.
                    total_TX_ping_count++;

                    // A new Ping per address, since one Ping object allows only one outstanding
                    // SendAsync at a time.
                    System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();

                    pingSender.PingCompleted += new System.Net.NetworkInformation.PingCompletedEventHandler(PingCompletedCallback);
                    string ping_ip = ip_start_array[0] + "." + ip_start_array[1] + "." + ip_start_array[2] + "." + i.ToString();

                    // waiter travels as the UserState and comes back in
                    // PingCompletedEventArgs.UserState for the callback to Set.
                    pingSender.SendAsync(ping_ip, timeout, buffer, options, waiter);


                    // We need to block here to avoid lost the PingCompleted event. 
                    Thread.Sleep(10); 
                }
            }
            catch
            {
                Debug.WriteLine("### Search ### Ping sender exception!");
            }

            // Set only after the loop, so completions during sending cannot signal. The check
            // below covers the case where all of them arrived before this point.
            ping_send_done = true;

            // No PC LAN can be used, or every reply already came in while sending
            if (total_RX_ping_count == total_TX_ping_count)
                waiter.Set();
        }

        /// <summary>
        /// Runs when the 6000 ms timer elapses and releases make_ping_ok_list whether or not
        /// replies are still outstanding, so findNetwork works with whatever ping_ok_ip_list holds
        /// at that moment.
        /// </summary>
        private void PingTimeoutEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            Debug.WriteLine("### Search ### PingTimeoutEvent let main thread resume. total_RX_ping_count = {0}", total_RX_ping_count);
            waiter.Set();

            pingTimeoutTimer.Enabled = false;
        }

        /// <summary>
        /// Called once per ping, whether it succeeded, failed, timed out or was cancelled.
        /// Cancelled and failed pings fall through to the same counter as successes, so
        /// total_RX_ping_count reaches total_TX_ping_count even when hosts are down. Only
        /// IPStatus.Success adds the replying address to the list.
        /// </summary>
        private void PingCompletedCallback(object sender, System.Net.NetworkInformation.PingCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    Debug.WriteLine("Ping canceled.");
                }

                // If an error occurred, display the exception to the user.
                if (e.Error != null)
                {
                    Debug.WriteLine("Ping failed:");
                    Debug.WriteLine(e.Error.ToString());
                }

                // Reply is null when the ping ended with an error; then only the count advances.
                System.Net.NetworkInformation.PingReply reply = e.Reply;

                if (reply != null)
                {
                    // A host that does not answer in time still yields a reply object, with a
                    // status other than Success, so it is counted but not listed.
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        ping_ok_ip_list.Add(reply.Address.ToString());

                    }
                    else
                    {
                        // do nothing
                    }
                }

                total_RX_ping_count++;

                // Signals only when sending is finished and this is the last completion. With 20
                // pings sent, the 20th completion sets the event and the earlier ones do nothing.
                if (ping_send_done && total_RX_ping_count == total_TX_ping_count)
                {
                    ((AutoResetEvent)e.UserState).Set();
                }
            }
            catch
            {
                Debug.WriteLine("### Search ### PingCompletedCallback() exception!");
            }

        }


        // Part 2 - 1.2 : Search ethernet (find available IP)
        private void findNetwork()
        {
            // For each address that answered a ping, the loop body does the following in order. It
            // skips the address if it is already open and enabled, then connects by socket. When
            // the first class-ID read returns nothing it falls back to an SCPI Modbus check, then
            // reads the identity registers. It drops serial and type duplicates, adds the device
            // as kind 2 and reopens it through mDeviceInfo for further reads. A failure is logged
            // and the loop moves on to the next address.
            byte[] command_ary = null;
            byte[] readBuf = null;
            // Set when the address belongs to a row already in the device list; it also exempts
            // the device from the duplicate-serial check further down.
            bool exist_client_dev_same_ip = false;
            int exist_client_dev_same_ip_idx = 0;

            // Clear & rebuild list for OK ip from ping
            make_ping_ok_list();     // It will return when pingTimeoutTimer is timeout.

            // Pause through GlobalVar.sleep_with_doevent(500, 50) between the end of the ping wait
            // and the first connection.
            GlobalVar.sleep_with_doevent(500, 50);

            // User setting: ip range
            string ip_start = GlobalVar.search_ip_start;
            string ip_end = GlobalVar.search_ip_end;

            string[] ip_start_array = ip_start.Split(new char[] { '.' });
            string[] ip_end_array = ip_end.Split(new char[] { '.' });

            // Declared outside the loop; every address that reaches the class-ID retry overwrites
            // it before it is used.
            int id = 0;

            for (int i = 0; i < ping_ok_ip_list.Count; i++)
            {
                // User closed the searchfrm
                if (GlobalVar.search_form_closed_by_user)
                {
                    Debug.WriteLine("### Search ### Break ping OK loop");
                    return;
                }

                string ip_addr = ping_ok_ip_list[i];

                // Don't re-init & re-open device if the ip is already open
                exist_client_dev_same_ip = false;
                // Existing rows are searched for this address only when search_with_open_function
                // is set; otherwise every responding address is probed.
                if (GlobalVar.search_with_open_function)
                {
                    // Exclude last row
                    for (int k = 0; k < GlobalVar.listView_device_g.Items.Count - 1; k++)
                    {
                        // The row count comes from the list view, with its last row left out,
                        // while the address comes from mDeviceInfo at the same position k, so row
                        // k of the view and entry k of mDeviceInfo must describe the same device.
                        string exist_dev_ip_addr = GlobalVar.mDeviceInfo.getIpAddrSearch(k);

                        if (exist_dev_ip_addr == ip_addr)
                        {
                            Debug.WriteLine("### Search ## This IP is already connected: " + ping_ok_ip_list[i]);

                            exist_client_dev_same_ip = true;
                            exist_client_dev_same_ip_idx = k;
                            break;
                        }
                    }

                    if (exist_client_dev_same_ip)
                    {
                        // An existing but disabled entry is not skipped. It is probed again, and
                        // because the flag stays true it bypasses the duplicate-serial check, so
                        // addDevice appends it as a new entry.
                        if (GlobalVar.mDeviceInfo.getEnable(exist_client_dev_same_ip_idx))
                        {
                            Debug.WriteLine("### Search ## This IP is already open and device is connect well: " + ip_addr);
                            continue;     // go next for-loop, because this ip is already open and device is connect well
                        }
                    }
                }


                /* Connect ETHERNET */
                SocketClient sClient = new SocketClient();
                try
                {
                    // When Connect returns false the failure is only logged, and nothing is added
                    // for that address.
                    if (sClient.Connect(ip_addr, GlobalVar.NetPort))
                    {
                        Debug.WriteLine("### Search ### Socket connect success with " + ip_addr);

                        string mydeivce = "";
                        string dev_user_text = "";
                        string dev_fw_ver_hmi = "";
                        string dev_serial_num = "";
                        string hw_ver = "";
                        string dev_fw_ver_ke = "";
                        string dev_manufacturer = "";
                        string dev_fw_ver_low = "";
                        string dev_fw_ver_ko_hmi = "";
                        string dev_fw_ver_ko_ke = "";
                        string dev_fw_ver_ko_lt = "";

                        int start_i, start_j, length_j, zero_idx;

                        // Device model name
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");    // Class ID
                        // First class-ID read; a null or empty answer starts the recovery path
                        // below.
                        readBuf = sClient.sendMOBUSCommand(command_ary);
                        if (readBuf == null || readBuf.Length == 0)
                        {
                            Debug.WriteLine("### Search ### Disconnect (LAN)");
                            // The socket is dropped and reopened, with 200 ms pauses, before the
                            // SCPI query is sent on the fresh connection.
                            sClient.Disconnect();
                            Debug.WriteLine("### Search ### Wait 200 ms (LAN)");
                            GlobalVar.sleep_with_doevent(200, 50);

                            Debug.WriteLine("### Search ### Connect (LAN)");
                            sClient = new SocketClient();
                            sClient.Connect(ip_addr, GlobalVar.NetPort);
                            Debug.WriteLine("### Search ### Wait 200 ms (LAN)");
                            GlobalVar.sleep_with_doevent(200, 50);

                            string tmp_ret = "";
                            string tmp_cmd = "SYSTEM:COMMUNICATE:PROTOCOL:MODBUS:ENABLE?";
                            tmp_ret = sClient.sendSCPICommand(tmp_cmd);

                            // An empty SCPI answer counts as no usable reply, so the address is
                            // skipped.
                            if ("" == tmp_ret)
                            {
                                Debug.WriteLine("### Search ### Receive nothing for SCPI MODBUS:ENABLE? CMD! (LAN)");
                                sClient.Disconnect();
                                continue;
                            }
                            else
                            {
                                // Only a reply containing "DISABLE" leads to the prompt; any other
                                // reply skips the address.
                                if (tmp_ret.Contains("DISABLE"))
                                {
                                    string msg = GlobalVar.language_search_modbus_disable + " " + ip_addr;
                                    msg = msg + Environment.NewLine + GlobalVar.language_search_ask_modbus_enable;

                                    // The prompt names the address, and ServiceNotification shows
                                    // it without an owner window. Yes reconnects and enables
                                    // Modbus; No disconnects and skips the address.
                                    DialogResult tmp_ask = MessageBox.Show(msg, "", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                    if (tmp_ask == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        Debug.WriteLine("### Search ### Disconnect (LAN)");
                                        sClient.Disconnect();
                                        Debug.WriteLine("### Search ### Wait 200 ms (LAN)");
                                        GlobalVar.sleep_with_doevent(200, 50);
                                        sClient = new SocketClient();
                                        // Reconnect after a 200 ms pause. The enable commands go
                                        // out on this new connection, and the search then carries
                                        // on to the class-ID retry with it.
                                        if (sClient.Connect(ip_addr, GlobalVar.NetPort))
                                        {
                                            Debug.WriteLine("### Search ### Ethernet RE-connect OK");

                                            // The enable command is wrapped between SYST:LOCK ON
                                            // and SYST:LOCK OFF; the replies are assigned but not
                                            // inspected.
                                            tmp_cmd = "SYST:LOCK ON";
                                            tmp_ret = sClient.sendSCPICommand(tmp_cmd);

                                            tmp_cmd = "SYSTEM:COMMUNICATE:PROTOCOL:MODBUS ENABLE";
                                            tmp_ret = sClient.sendSCPICommand(tmp_cmd);

                                            tmp_cmd = "SYST:LOCK OFF";      // No matter any condition, SYST:LOCK OFF
                                            tmp_ret = sClient.sendSCPICommand(tmp_cmd);

                                            Debug.WriteLine("### Search ### User enables MODBUS protocol (LAN)");
                                        }
                                        else
                                        {
                                            Debug.WriteLine("### Search ### Ethernet RE-connect NG");
                                            continue;
                                        }
                                    }
                                    else if (tmp_ask == System.Windows.Forms.DialogResult.No)
                                    {
                                        sClient.Disconnect();
                                        Debug.WriteLine("### Search ### User does not want to enables MODBUS protocol (LAN)");
                                        continue;
                                    }
                                }
                                else
                                {
                                    sClient.Disconnect();
                                    Debug.WriteLine("### Search ### No reply for MODBUS:ENABLE? CMD (LAN)");
                                    continue;
                                }
                            }
                        }

                        // Retry get
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");    // Class ID
                        // The class ID is read again in every case, even when the first read
                        // succeeded, so id always comes from this second answer.
                        readBuf = sClient.sendMOBUSCommand(command_ary);

                        // A null reply, or a second byte above 0x10, counts as an error throughout
                        // this method. An empty non-null buffer makes readBuf[1] throw, and the
                        // catch at the end then skips the address.
                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### LAN GET_DEVICE_CLASS error! Set ID to 0!");
                            id = 0;
                        }
                        else
                        {
                            // Only byte 4 is taken, so id is 0 to 255 before the optional +900
                            // below.
                            id = (int)readBuf[4];
                        }


                        // HMI FW version search -------------------------------- START
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");
                        readBuf = sClient.sendMOBUSCommand(command_ary);

                        // Both HMI strings fall back to "V0.00" when the answer is missing, is an
                        // error, or has no 'V' at index 3.
                        if (readBuf == null || readBuf[1] > 0x10 || (86 != readBuf[3]))     // 86="V"
                        {
                            dev_fw_ver_hmi = "V0.00";
                            dev_fw_ver_ko_hmi = "V0.00";
                            Debug.WriteLine("### Search ### LAN GET_FW_VER_HMI error!");
                        }
                        else
                        {
                            // The short form is the five bytes from index 3, e.g. "V3.12". The
                            // long form takes 20 bytes from index 3 with NUL characters removed,
                            // so the reply needs at least 23 bytes; a shorter one throws into the
                            // catch.
                            dev_fw_ver_hmi = Encoding.UTF8.GetString(readBuf, 3, 5);       // 5 = length of "3.120"
                            dev_fw_ver_ko_hmi = Encoding.UTF8.GetString(readBuf, 3, 20);
                            dev_fw_ver_ko_hmi = dev_fw_ver_ko_hmi.Replace("\0", "");
                        }
                        // HMI FW version search ------------------------------------ END




                        // KE FW version search --------------------------- START
                        if (41 != id)
                        {
                            // KE FW version is disable for DIGITAL (=41)
                            command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");
                            // Skipped when id is 41, in which case both KE strings stay empty
                            // instead of "V0.00".
                            readBuf = sClient.sendMOBUSCommand(command_ary);

                            if (readBuf == null || readBuf[1] > 0x10 || (86 != readBuf[3]))     // 86="V"
                            {
                                dev_fw_ver_ke = "V0.00";
                                dev_fw_ver_ko_ke = "V0.00";
                                Debug.WriteLine("### Search ### LAN GET_FW_VER_KE error!");
                            }
                            else
                            {
                                dev_fw_ver_ke = Encoding.UTF8.GetString(readBuf, 3, 5);
                                dev_fw_ver_ko_ke = Encoding.UTF8.GetString(readBuf, 3, 20);
                                dev_fw_ver_ko_ke = dev_fw_ver_ko_ke.Replace("\0", "");
                            }
                        }
                        // KE FW version search ------------------------------------ END



                        // LT FW version search ----------------------- START
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");
                        // On this path the LT query runs for every id; the serial path skips it
                        // for id 16.
                        readBuf = sClient.sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10 || (86 != readBuf[3]))     // 86="V"
                        {
                            dev_fw_ver_low = "V0.00";
                            dev_fw_ver_ko_lt = "V0.00";
                            Debug.WriteLine("### Search ### LAN GET_FW_VER_LT error!");
                        }
                        else
                        {
                            // Problem : we don't know how long this device info is
                            start_j = 3;       // result store from index 3
                            // Counts non-zero bytes from index 3 up to index 20 inclusive and
                            // stops at the first zero. Example: 'V','1','.','0','5' at indexes 3
                            // to 7 followed by 0 at index 8 gives length 5 and the text "V1.05".
                            // With no zero byte the length caps at 18.
                            length_j = 0;
                            for (int j = 3; j <= 20; j++)
                            {
                                if (readBuf[j] == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    length_j++;
                                }
                            }
                            dev_fw_ver_low = Encoding.UTF8.GetString(readBuf, start_j, length_j);
                            // The long form always spans 20 bytes from index 3, two more than the
                            // short scan can take.
                            dev_fw_ver_ko_lt = Encoding.UTF8.GetString(readBuf, 3, 20);
                            dev_fw_ver_ko_lt = dev_fw_ver_ko_lt.Replace("\0", "");
                        }
                        // LT FW version search ----------------------------------- END


                        // Device User Text
                        start_i = 3;
                        // Offset of the text in every string reply read below.
                        zero_idx = 0;
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 ab 00 14 35 f4");
                        readBuf = sClient.sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### LAN GET_USER_TEXT error!");
                        }
                        else
                        {
                            // The text runs from index 3 up to the index returned by
                            // GlobalVar.find_zero_byte_index; a result of 12 gives 9 bytes. On an
                            // error reply the string keeps its empty default.
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            dev_user_text = Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }

                        // Device Serial Number
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 97 00 14 f5 f8");
                        readBuf = sClient.sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### LAN GET_SERIAL_NUM error!");
                        }
                        else
                        {
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            // Same decoding as the user text. On an error the serial stays empty,
                            // and that empty serial is still used in the duplicate check.
                            dev_serial_num = Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }

                        // Device Type Series
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 01 00 14 15 d4");
                        readBuf = sClient.sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### LAN GET_DEVICE_TYPE error!");
                        }
                        else
                        {
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            // This type-series text is passed as the name to serial_already_exist
                            // and stored through addDevice.
                            hw_ver = Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }

                        // Device Manufacturer
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 15 00 14 55 d0");
                        readBuf = sClient.sendMOBUSCommand(command_ary);
                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### LAN GET_MANUFACTURER error!");
                        }
                        else
                        {
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            dev_manufacturer = Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }

                        // For TFT display OPT (900)
                        if (28 == id || 38 == id || 43 == id)
                        {
                            // Only class IDs 28, 38 and 43 get this extra read. When bytes 3 and 4
                            // of the reply are both 168, id becomes id + 900; 38 becomes 938, for
                            // example. That larger id is then used for the name lookup, the stored
                            // device and the function-support check.
                            command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 FF 00 01 B5 EB");    // HMI HW ver
                            readBuf = sClient.sendMOBUSCommand(command_ary);
                            if (readBuf == null || readBuf[1] > 0x10)
                            {
                                Debug.WriteLine("### Search ### LAN TFT display GET_HW_VER_HMI error!");
                            }
                            else
                            {
                                // The marker is checked at bytes 3 and 4, the same as over USB.
                                if ((168 == readBuf[3]) && (168 == readBuf[4]))
                                {
                                    Debug.WriteLine("### Search ### LAN sees device is with TFT display");
                                    id += 900;
                                }
                            }
                        }
                        // End of : For TFT display OPT (900)


                        mydeivce = get_device_name(id);


                        // Only check it when it's not already under Search!!
                        if (serial_already_exist(dev_serial_num, hw_ver) && !exist_client_dev_same_ip)
                        {
                            // A device whose serial and type series are already stored is dropped
                            // here, unless its address matched an existing row.
                            sClient.Disconnect();
                            continue;
                        }


                        int search_dev_index;
                        search_dev_index = 0;

                        // New device would be added at the end of array
                        search_dev_index = GlobalVar.mDeviceInfo.addDevice(2, id, dev_manufacturer, hw_ver, dev_serial_num, dev_fw_ver_hmi, dev_fw_ver_ke, dev_fw_ver_low, dev_user_text, ip_addr, mydeivce);
                        // Every call below passes search_dev_index - 1, so the result of addDevice
                        // is treated as one past the new entry's slot. setIndex then records
                        // DeviceCount() - 1 for that slot, which is the mapping
                        // serial_already_exist reads back through getIndex.
                        GlobalVar.mDeviceInfo.setIndex(search_dev_index - 1, GlobalVar.mDeviceInfo.DeviceCount() - 1);
                        // The full 20-byte firmware strings are stored apart from the short forms
                        // passed to addDevice.
                        GlobalVar.mDeviceInfo.setFWVersion_HMI_All(search_dev_index - 1, dev_fw_ver_ko_hmi);
                        GlobalVar.mDeviceInfo.setFWVersion_KE_All(search_dev_index - 1, dev_fw_ver_ko_ke);
                        GlobalVar.mDeviceInfo.setFWVersion_LT_All(search_dev_index - 1, dev_fw_ver_ko_lt);

                        bool modbus_read_coil_status_is_support = false;
                        bool modbus_read_coil_status_is_enable = false;
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 01 27 1d 00 01 66 a9");  // Read coil status - SCPI MODBUS:ENABLE
                        readBuf = sClient.sendMOBUSCommand(command_ary);

                        // The reply is read three ways. No reply leads to a retry with
                        // sendMOBUSCommand_NewReadCoil, and a non-null answer to that retry marks
                        // both support and enable true. An error reply, with a second byte above
                        // 0x10, leaves both flags false. Any other reply marks support true with
                        // enable false.
                        if (readBuf == null)
                        {
                            readBuf = sClient.sendMOBUSCommand_NewReadCoil(command_ary);
                            if (readBuf != null)
                            {
                                // Support new modbus read coil command
                                modbus_read_coil_status_is_support = true;
                                modbus_read_coil_status_is_enable = true;
                            }
                        }
                        else
                        {
                            if (readBuf[1] > 0x10)
                            {
                                // Not to set, because it is default flag.
                            }
                            else
                            {
                                modbus_read_coil_status_is_support = true;
                                modbus_read_coil_status_is_enable = false;      // User disable modbus
                            }
                        }

                        GlobalVar.mDeviceInfo.setModbusComplianceSupport(search_dev_index - 1, modbus_read_coil_status_is_support);
                        GlobalVar.mDeviceInfo.setModbusComplianceEnable(search_dev_index - 1, modbus_read_coil_status_is_enable);

                        // The search socket is closed, and 50 ms pass, before
                        // mDeviceInfo.openDevice opens the device for the reads that follow.
                        sClient.Disconnect();
                        System.Threading.Thread.Sleep(50);

                        // Seems after sClient.Disconnect(), device's status is still have network connection 
                        // that will leas to read info fail. So... wait 50ms to let MCU change their status.
                        GlobalVar.mDeviceInfo.openDevice(search_dev_index - 1);

                        // Read parameter -Before read_all_nominal_values, we must open it.
                        GlobalVar.mDeviceInfo.read_all_nominal_values(search_dev_index - 1);
                        // These reads run between openDevice and closeDevice; their results stay
                        // inside mDeviceInfo and are not checked here.
                        GlobalVar.mDeviceInfo.device_read_mac(search_dev_index - 1);
                        GlobalVar.mDeviceInfo.device_read_can_fw_ver(search_dev_index - 1);
                        GlobalVar.mDeviceInfo.device_read_article_number(search_dev_index - 1);
                        // The operation counter is read only where
                        // GlobalVar.get_is_function_support(34, id) allows it, using id after any
                        // +900 adjustment.
                        if (GlobalVar.get_is_function_support(34, id))
                        {
                            GlobalVar.mDeviceInfo.device_read_operation_counter(search_dev_index - 1);
                        }

                        GlobalVar.mDeviceInfo.closeDevice(search_dev_index - 1);
                    }
                    else
                        Debug.WriteLine("### Search ### Socket connect fail with " + ip_addr);
                }
                catch
                {
                    // Any exception for this address, including index errors from short replies,
                    // ends its handling here. An entry already added by addDevice stays in the
                    // list.
                    Debug.WriteLine("### Search ### findNetwork() exception!");
                    sClient.Disconnect();
                }
            }
        }


        // This function were used to show the unknown serial port device is ours or not
        private string is_it_our_device(string this_device_info)
        {
            // Returns the first entry of GlobalVar.Support_Device_Name found as a substring of the
            // port's Plug and Play name, or "" for null input, no match or an exception. Order
            // matters: when a name contains two supported entries, the one listed earlier wins.
            int i = 0;

            if (this_device_info == null)
            {
                Debug.WriteLine("### Search ### this_device_info = null!");
                return "";
            }

            try
            {
                for (i = 0; i < GlobalVar.Support_Device_Name.Length; i++)
                {
                    if (this_device_info.Contains(GlobalVar.Support_Device_Name[i]))
                    {
                        string str = "### Search ### It's our device : " + this_device_info;
                        Debug.WriteLine(str);
                        return GlobalVar.Support_Device_Name[i];
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Search ### is_it_our_device() exception!");
            }

            return "";
        }


        /// <summary>
        /// Takes object so that it fits the ParameterizedThreadStart signature. The argument is
        /// cast to string, so any other type throws InvalidCastException.
        /// </summary>
        private void show_error_message_thread(object info)
        {
            string msg = (string)info;
            MessageBox.Show(msg);
        }


        // Part 2 - 1.2 : Search USB
        private void findUSB()
        {
            // Probes every serial port name returned by SerialPort.GetPortNames. Ports without a
            // matched Plug and Play name are skipped, and Bluetooth ports are closed again. The
            // rest get the same Modbus reads as the network path, and each is added as kind 1
            // under its port name.
            byte[] command_ary = null;
            byte[] readBuf = null;

            // Same name as in findNetwork, but here it tracks a port already in the list; on this
            // path it affects nothing after the skip test.
            bool exist_client_dev_same_ip = false;
            int exist_client_dev_same_ip_idx = 0;

            int id = 0;

            // Stored in GlobalVar.COMPortList, and all_device_info below is indexed in parallel
            // with it.
            GlobalVar.COMPortList = System.IO.Ports.SerialPort.GetPortNames();

            if (GlobalVar.COMPortList.Length == 0)
            {
                Debug.WriteLine("### Search ### Find No Com Port!");
                return;
            }

            // Avoid connect bluetooth comport to check features query issue
            string[] all_device_info = new string[GlobalVar.COMPortList.Length];
            // all_device_test holds Plug and Play names in query order. all_device_info holds the
            // same names reordered so that slot j belongs to COMPortList[j]. Both are sized by the
            // port count.
            string[] all_device_test = new string[GlobalVar.COMPortList.Length];

            // So ...
            // We need to know device detail info before test it.
            // Using ManagementObject to search all device name of all com port.
            // We got all device name of com port, then if device name contains 
            // bluetooth., we can ignore test it.
            try
            {
                int find_info_idx = 0;

                // Lists Win32_PnPEntity objects of a single device class; the matching below
                // relies on each Name containing the port name.
                using (var searcher = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\""))
                {
                    foreach (System.Management.ManagementObject queryObj in searcher.Get())
                    {
                        // Stops once as many names are kept as there are ports, so any further
                        // entities are ignored.
                        if (find_info_idx >= GlobalVar.COMPortList.Length)
                            break;

                        // A null Name throws here. The catch leaves all_device_info partly filled,
                        // and the ports without a name are skipped later.
                        all_device_test[find_info_idx] = queryObj["Name"].ToString();       // ex: (ET 6564 - USB A)(COM6)


                        // Save the same name in the list
                        bool do_continue = false;
                        // The slot is kept, by advancing find_info_idx, only when the name
                        // contains some port name; otherwise the next entity overwrites it. This
                        // loose Contains also finds COM1 inside COM10, so the second pass below
                        // uses the bracketed form for an exact match.
                        for (int i = 0; i < GlobalVar.COMPortList.Length; i++)
                        {
                            if (all_device_test[find_info_idx].Contains(GlobalVar.COMPortList[i]))
                                do_continue = true;
                        }

                        if (!do_continue)
                            continue;


                        find_info_idx++;
                    }

                    // Second pass: for kept name i, it finds the port j whose "(COMx)" text the
                    // name contains and copies the name to all_device_info[j]. Example: a name
                    // ending in "(COM6)" with COMPortList = {COM1, COM6} lands in slot 1. The
                    // parentheses keep "(COM1)" from matching "(COM10)".
                    for (int i = 0; i < GlobalVar.COMPortList.Length; i++)
                    {
                        for (int j = 0; j < GlobalVar.COMPortList.Length; j++)
                        {
                            // Slots stay null when fewer names than ports were kept; for those the
                            // inner loop just stops.
                            if (all_device_test[i] == null)
                            {
                                Debug.WriteLine("### Search ### findUSB() all_device_test = null!");
                                break;
                            }

                            string comport_str = "(" + GlobalVar.COMPortList[j] + ")";
                            if (all_device_test[i].Contains(comport_str))
                            {
                                all_device_info[j] = all_device_test[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Search ### Create all_device_info[] exception!");
            }





            // Start search USB
            for (int i = 0; i < GlobalVar.COMPortList.Length; i++)
            {
                // User closed the searchfrm
                if (GlobalVar.search_form_closed_by_user)
                {
                    Debug.WriteLine("### Search ### Break USB search loop");
                    return;
                }

                // A port with no matched name is never opened, so ports missing from the query are
                // left out of the search.
                if (all_device_info[i] == null)
                {
                    Debug.WriteLine("### Search ### Device info is null for comport {0}! Ignore it!", i);
                    continue;
                }

                // Don't re-init & re-open device if the com port is already open
                exist_client_dev_same_ip = false;
                // Same already-open test as in findNetwork, but by port name through
                // getCOMPort(k).
                if (GlobalVar.search_with_open_function)
                {
                    // Exclude last row
                    for (int k = 0; k < GlobalVar.listView_device_g.Items.Count - 1; k++)
                    {
                        string exist_dev_com_port = GlobalVar.mDeviceInfo.getCOMPort(k);

                        if (exist_dev_com_port == GlobalVar.COMPortList[i])
                        {
                            Debug.WriteLine("### Search ## This USB port is already open: " + GlobalVar.COMPortList[i]);

                            exist_client_dev_same_ip = true;
                            exist_client_dev_same_ip_idx = k;
                            break;
                        }
                    }

                    if (exist_client_dev_same_ip)
                    {
                        if (GlobalVar.mDeviceInfo.getEnable(exist_client_dev_same_ip_idx))
                        {
                            Debug.WriteLine("### Search ## This USB port is already open and device is connect well: " + GlobalVar.COMPortList[i]);
                            continue;   // go next for-loop, because this comport is already open and device is connect well
                        }
                    }
                }

                // Avoid UI not reactive when search (and last search still running).
                Application.DoEvents();

                // If serial port can't be open, it's maybe the device
                // doesn't support USB, we create an unknown device
                RS232 RS232Test = new RS232();
                // If the port cannot be opened and search_with_open_function is set, the port is
                // only closed. Otherwise, when its name matches a supported device, a kind-0 entry
                // is added with "dummy" fields, the port name and the matched model name.
                if (!RS232Test.open(GlobalVar.COMPortList[i]))
                {
                    Debug.WriteLine("### Search ## Can't open USB port: " + GlobalVar.COMPortList[i]);

                    if (GlobalVar.search_with_open_function)
                    {
                        RS232Test.close();
                    }
                    else
                    {
                        string dev_name_search = is_it_our_device(all_device_info[i]);
                        if ("" != dev_name_search)
                        {
                            // The returned index is not used further, and no firmware or Modbus
                            // data is read for this entry.
                            int dev_index = GlobalVar.mDeviceInfo.addDevice(0, 0, "dummy", "dummy", "dummy", "dummy", "dummy", "dummy", "dummy", GlobalVar.COMPortList[i], dev_name_search);
                        }
                        RS232Test.close();
                    }
                }
                else
                {
                    try
                    {
                        // We use ManageObject to get all com port detail information, 
                        // then get ignore these bluetooth comport.
                        if (all_device_info[i].Contains("Bluetooth"))
                        {
                            // Bluetooth ports are recognised by the word "Bluetooth" in their Plug
                            // and Play name, and only after the open has succeeded; they are
                            // closed and skipped before any command is sent.
                            Debug.WriteLine("### Search ### Ignore this bluetooth comport : " + all_device_info[i]);
                            RS232Test.close();
                            continue;
                        }
                    }
                    catch
                    {
                        Debug.WriteLine("### Search ### Check bluetooth comport exception!");
                    }

                    Debug.WriteLine("Start to search : " + GlobalVar.COMPortList[i]);

                    /* Open USB */
                    try
                    {
                        // Device model name
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");    // Class ID
                        // Same recovery as on the network path, but without reconnecting: a
                        // missing answer triggers the SCPI MODBUS:ENABLE? query on the port that
                        // is already open.
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);
                        if (readBuf == null || readBuf.Length == 0)
                        {
                            // Step 2.1 : If command fail, use SCPI query to check it's old product or new product.
                            string ret = "";
                            string cmd = "SYSTEM:COMMUNICATE:PROTOCOL:MODBUS:ENABLE?";
                            ret = RS232Test.RS232sendSCPICommand(cmd);
                            // Here a null SCPI answer skips the port, where the network path tests
                            // for an empty string instead.
                            if (ret == null)
                            {
                                RS232Test.close();
                                continue;
                            }
                            else
                            {
                                if (ret.Contains("DISABLE"))
                                {
                                    string dev_name_search = is_it_our_device(all_device_info[i]);

                                    Debug.WriteLine("### Search ### MODBUS is disabled!");

                                    string msg = GlobalVar.language_search_modbus_disable + " " +GlobalVar.COMPortList[i];
                                    msg = msg + Environment.NewLine + GlobalVar.language_search_ask_modbus_enable;
                                    
                                    // Yes sends LOCK ON, ENABLE and LOCK OFF with 50 ms pauses,
                                    // then carries on to the class-ID retry on the same open port;
                                    // No closes the port and skips it.
                                    DialogResult tmp_ask = MessageBox.Show(msg, "", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                    if (tmp_ask == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        cmd = "SYST:LOCK ON";
                                        ret = RS232Test.RS232sendSCPICommand(cmd);
                                        Thread.Sleep(50);
                                        cmd = "SYSTEM:COMMUNICATE:PROTOCOL:MODBUS ENABLE";
                                        ret = RS232Test.RS232sendSCPICommand(cmd);
                                        Thread.Sleep(50);
                                        cmd = "SYST:LOCK OFF";      // No matter any condition, SYST:LOCK OFF
                                        ret = RS232Test.RS232sendSCPICommand(cmd);
                                        Thread.Sleep(50);

                                        Debug.WriteLine("### Search ### User enables MODBUS protocol");
                                    }
                                    else if (tmp_ask == System.Windows.Forms.DialogResult.No)
                                    {
                                        RS232Test.close();
                                        Debug.WriteLine("### Search ### User does not want to enables MODBUS");
                                        continue;
                                    }
                                }
                                else
                                {
                                    // A reply without "DISABLE" is treated like no reply, and the
                                    // port is skipped.
                                    RS232Test.close();
                                    Debug.WriteLine("### Search ### No reply for MODBUS:ENABLE?");
                                    continue;
                                }
                            }
                        }

                        // Init.
                        string mydeivce = "";
                        string dev_fw_ver_low = "";
                        string dev_fw_ver_hmi = "";
                        string dev_fw_ver_ke = "";
                        string dev_fw_ver_ko_hmi = "";
                        string dev_fw_ver_ko_ke = "";
                        string dev_fw_ver_ko_lt = "";
                        string dev_manufacturer = "";

                        int start_i, start_j, lenth_j, zero_idx;

                        // Retry get
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 00 00 01 85 db");    // Class ID
                        // As on the network path, the class ID is read a second time in every
                        // case.
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### USB GET_DEVICE_CLASS error! Set ID to 0!");
                            id = 0;
                        }
                        else
                        {
                            // Byte 4 of the reply, 0 to 255.
                            id = (int)readBuf[4];
                        }

                        // HMI FW version search -------------------------------- START
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 d3 00 14 b5 ed");
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10 || (86 != readBuf[3]))     // 86="V"
                        {
                            dev_fw_ver_hmi = "V0.00";
                            dev_fw_ver_ko_hmi = "V0.00";
                            Debug.WriteLine("### Search ### USB GET_FW_VER_HMI error!");
                        }
                        else
                        {
                            // Same layout as on the network path: five bytes for the short form,
                            // and 20 bytes with NULs removed for the full form.
                            dev_fw_ver_hmi = System.Text.Encoding.UTF8.GetString(readBuf, 3, 5);       // 5 = lenth of "3.120"
                            dev_fw_ver_ko_hmi = System.Text.Encoding.UTF8.GetString(readBuf, 3, 20);
                            dev_fw_ver_ko_hmi = dev_fw_ver_ko_hmi.Replace("\0", "");
                        }
                        // HMI FW version search ------------------------------------ END




                        // KE FW version search --------------------------- START
                        if (41 != id)
                        {
                            // KE FW version is disable for DIGITAL (=41)
                            command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 bf 00 14 75 f0");
                            // Skipped for id 41, in which case both KE strings stay empty.
                            readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                            if (readBuf == null || readBuf[1] > 0x10 || (86 != readBuf[3]))     // 86="V"
                            {
                                dev_fw_ver_ke = "V0.00";
                                dev_fw_ver_ko_ke = "V0.00";
                                Debug.WriteLine("### Search ### USB GET_FW_VER_KE error!");
                            }
                            else
                            {
                                dev_fw_ver_ke = System.Text.Encoding.UTF8.GetString(readBuf, 3, 5);
                                dev_fw_ver_ko_ke = System.Text.Encoding.UTF8.GetString(readBuf, 3, 20);
                                dev_fw_ver_ko_ke = dev_fw_ver_ko_ke.Replace("\0", "");
                            }
                        }
                        // KE FW version search ------------------------------------ END

                        // Old stype device without LT FW ver ---------------------------- START
                        if (16 != id)
                        {
                            // LT FW version search ----------------------- START
                            command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 e7 00 14 f4 23");
                            // Skipped for id 16, in which case both LT strings stay empty instead
                            // of "V0.00".
                            readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                            if (readBuf == null || readBuf[1] > 0x10 || (86 != readBuf[3]))     // 86="V"
                            {
                                dev_fw_ver_low = "V0.00";
                                dev_fw_ver_ko_lt = "V0.00";
                                Debug.WriteLine("### Search ### USB GET_FW_VER_LT error!");
                            }
                            else
                            {
                                // Problem : we don't know how long this device info is
                                start_j = 3;       // result store from index 3
                                // Same scan as on the network path: bytes 3 to 20, stopping at the
                                // first zero, at most 18 bytes.
                                lenth_j = 0;
                                for (int j = 3; j <= 20; j++)
                                {
                                    if (readBuf[j] == 0)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        lenth_j++;
                                    }
                                }
                                dev_fw_ver_low = System.Text.Encoding.UTF8.GetString(readBuf, start_j, lenth_j);
                                dev_fw_ver_ko_lt = System.Text.Encoding.UTF8.GetString(readBuf, 3, 20);
                                dev_fw_ver_ko_lt = dev_fw_ver_ko_lt.Replace("\0", "");
                            }
                        }
                        // LT FW version search ----------------------------------- END
                        // Old stype device without LT FW ver ------------------------------ END










                        // Device User Text
                        start_i = 3;
                        zero_idx = 0;
                        string dev_user_text = "";
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 ab 00 14 35 f4");
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### USB Modbus GET_USER_TEXT error!");
                        }
                        else
                        {
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            // The text spans from index 3 to the index given by
                            // find_zero_byte_index, and stays empty on an error reply.
                            dev_user_text = System.Text.Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }

                        // Device Serial Number
                        string hw_ver = "";
                        string dev_serial_num = "";
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 97 00 14 f5 f8");
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### USB Modbus GET_SERIAL_NUM error!");
                        }
                        else
                        {
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            dev_serial_num = System.Text.Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }

                        // Device Type Series
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 01 00 14 15 d4");
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### USB Modbus GET_DEVICE_TYPE error!");
                        }
                        else
                        {
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            hw_ver = System.Text.Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }

                        // Device Manufacturer
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 15 00 14 55 d0");
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                        if (readBuf == null || readBuf[1] > 0x10)
                        {
                            Debug.WriteLine("### Search ### USB Modbus GET_MANUFACTURER error!");
                        }
                        else
                        {
                            zero_idx = GlobalVar.find_zero_byte_index(readBuf);
                            dev_manufacturer = System.Text.Encoding.UTF8.GetString(readBuf, start_i, zero_idx - start_i);
                        }


                        // OPT 900 (TFT Display)
                        if (28 == id || 38 == id || 43 == id)
                        {
                            // HMI hw version search -------------------------------- START
                            command_ary = GlobalVar.ArabicNumStrToHexValue("00 03 00 FF 00 01 B5 EB");
                            // Runs only for ids 28, 38 and 43. The same 168 and 168 marker at
                            // bytes 3 and 4 adds 900 to id; 28 becomes 928, for example.
                            readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);
                            if (readBuf == null || readBuf[1] > 0x10)
                            {
                                Debug.WriteLine("### Search ### USB TFT display GET_HW_VER_HMI error!");
                            }
                            else
                            {
                                // Re-assigned new id: class ID + 900
                                if ((168 == readBuf[3]) && (168 == readBuf[4]))
                                {
                                    Debug.WriteLine("### Search ### USB sees device is with TFT display! Class ID + 900!");
                                    id += 900;
                                }
                            }
                        }
                        // End of : For TFT display OPT (900)


                        // Decide Model Name
                        mydeivce = get_device_name(id);

                        int search_dev_index;
                        search_dev_index = 0;

                        // Kind 1, with the port name in the position where the network path passes
                        // the address; no duplicate-serial check is made on this path.
                        search_dev_index = GlobalVar.mDeviceInfo.addDevice(1, id, dev_manufacturer, hw_ver, dev_serial_num, dev_fw_ver_hmi, dev_fw_ver_ke, dev_fw_ver_low, dev_user_text, GlobalVar.COMPortList[i], mydeivce);
                        GlobalVar.mDeviceInfo.setFWVersion_HMI_All(search_dev_index - 1, dev_fw_ver_ko_hmi);
                        GlobalVar.mDeviceInfo.setFWVersion_KE_All(search_dev_index - 1, dev_fw_ver_ko_ke);
                        GlobalVar.mDeviceInfo.setFWVersion_LT_All(search_dev_index - 1, dev_fw_ver_ko_lt);

                        bool modbus_read_coil_status_is_support = false;
                        bool modbus_read_coil_status_is_enable = false;
                        command_ary = GlobalVar.ArabicNumStrToHexValue("00 01 27 1d 00 01 66 a9");  // Read coil status - SCPI MODBUS:ENABLE
                        readBuf = RS232Test.RS232sendMOBUSCommand(command_ary);

                        // Same three-way reading of the coil-status reply as on the network path.
                        if (readBuf == null)
                        {
                            readBuf = RS232Test.RS232sendMOBUSCommand_NewReadCoil(command_ary);
                            if (readBuf != null)
                            {
                                // Support new modbus read coil command
                                modbus_read_coil_status_is_support = true;
                                modbus_read_coil_status_is_enable = true;
                            }
                        }
                        else
                        {
                            if (readBuf[1] > 0x10)
                            {
                                // Not to set, because it is default flag.
                            }
                            else
                            {
                                modbus_read_coil_status_is_support = true;
                                modbus_read_coil_status_is_enable = false;      // User disable modbus
                            }
                        }

                        GlobalVar.mDeviceInfo.setModbusComplianceSupport(search_dev_index - 1, modbus_read_coil_status_is_support);
                        GlobalVar.mDeviceInfo.setModbusComplianceEnable(search_dev_index - 1, modbus_read_coil_status_is_enable);

                        // The probe port is closed, and 50 ms pass, before mDeviceInfo.openDevice
                        // opens the device for the further reads.
                        RS232Test.close();
                        System.Threading.Thread.Sleep(50);

                        GlobalVar.mDeviceInfo.openDevice(search_dev_index - 1);

                        // Read parameter -Before read_all_nominal_values, we must open it.
                        GlobalVar.mDeviceInfo.read_all_nominal_values(search_dev_index - 1);
                        GlobalVar.mDeviceInfo.device_read_mac(search_dev_index - 1);
                        GlobalVar.mDeviceInfo.device_read_can_fw_ver(search_dev_index - 1);
                        GlobalVar.mDeviceInfo.device_read_article_number(search_dev_index - 1);
                        // The operation counter is read only where get_is_function_support(34, id)
                        // allows it, using the possibly adjusted id.
                        if (GlobalVar.get_is_function_support(34, id))
                        {
                            GlobalVar.mDeviceInfo.device_read_operation_counter(search_dev_index - 1);
                        }

                        GlobalVar.mDeviceInfo.closeDevice(search_dev_index - 1);
                    }
                    catch
                    {
                        // Logs the port and closes it. As on the network path, an entry already
                        // added stays in the list.
                        Debug.WriteLine("### Search ### findUSB() exception! " + GlobalVar.COMPortList[i]);
                        RS232Test.close();
                    }
                }
            }
        }
    }
}
