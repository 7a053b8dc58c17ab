using System;
using System.Text;
using System.IO.Ports;

namespace Easy_Power
{
    /// <summary>
    /// One serial (USB virtual COM) connection to one device: the serial twin of SocketClient.
    /// The same raw Modbus RTU frames and newline-terminated SCPI text go over the port; SCPI and
    /// Modbus sends share thisLock, so only one request and reply exchange runs at a time.
    /// </summary>
    class RS232
    {
        SerialPort mPort;
        Byte[] response = new Byte[1024];
        private object thisLock = new object();

        // *******************************************
        // Method : open()
        // 功能   : 開啟COM Port
        // *******************************************
        public bool open(string port)
        {
            if (GlobalVar.boolDemoMode)
                return true;

            try
            {
                mPort = new SerialPort(port, 115200, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                mPort.Handshake = System.IO.Ports.Handshake.None;
                mPort.DtrEnable = true;
                mPort.RtsEnable = true;
                // A read blocks at most about 1 s, as on the LAN socket.
                mPort.ReadTimeout = 1 * 1000;
                mPort.WriteTimeout = 1 * 1000;
                mPort.Encoding = Encoding.GetEncoding("iso-8859-1");
                mPort.Open();
                mPort.DiscardInBuffer();
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### RS232 ### open() exception! " + port);
                mPort = null;
                return false;
            }
        }

        // *******************************************
        // Method : close()
        // 功能   : 關閉COM Port
        // *******************************************
        public void close()
        {
            if (GlobalVar.boolDemoMode)
                return;

            try
            {
                if (mPort != null)
                {
                    mPort.Close();
                    mPort.Dispose();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### RS232 ### close() exception!");
            }
            mPort = null;
        }

        // *******************************************
        // Method : RS232sendSCPICommand()
        // 功能   : 傳SCPI指令, 回傳null表示沒有回應
        // *******************************************
        public string RS232sendSCPICommand(string cmd)
        {
            if (GlobalVar.boolDemoMode)
                return "";

            lock (thisLock)
            {
                try
                {
                    mPort.DiscardInBuffer();
                    cmd += "\n";
                    byte[] byteDatas = Encoding.GetEncoding("iso-8859-1").GetBytes(cmd);
                    mPort.Write(byteDatas, 0, byteDatas.Length);
                    System.Diagnostics.Debug.WriteLine("### RS232 ### RS232sendSCPICommand : " + cmd);
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### RS232 ### RS232sendSCPICommand : Write exception!");
                    return null;
                }

                // Only queries get a reply read.
                if (cmd.Contains("?") == false)
                    return "";

                try
                {
                    // The reply is one line; whatever arrived before the timeout counts.
                    int recv = 0;
                    while (recv < response.Length)
                    {
                        int n = mPort.Read(response, recv, response.Length - recv);
                        if (n <= 0) break;
                        recv += n;
                        if (response[recv - 1] == '\n') break;
                    }
                    Byte[] newReceive = new Byte[recv];
                    Array.Copy(response, 0, newReceive, 0, recv);
                    return GlobalVar.ASCII8ToString(newReceive);
                }
                catch (TimeoutException)
                {
                    System.Diagnostics.Debug.WriteLine("### RS232 ### RS232sendSCPICommand : no reply!");
                    return null;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("### RS232 ### RS232sendSCPICommand : Read exception!");
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                    return null;
                }
            }
        }

        // *******************************************
        // Method : RS232sendMOBUSCommand()
        // 功能   : 傳MOBUS指令, 讀回ack
        // *******************************************
        public byte[] RS232sendMOBUSCommand(byte[] Cmp_TxData)
        {
            if (GlobalVar.boolDemoMode)
                return null;

            lock (thisLock)
            {
                //*  Calculate ack length
                int ack_len = GlobalVar.get_device_ack_len(Cmp_TxData);
                return send_and_receive(Cmp_TxData, ack_len);
            }
        }

        public byte[] RS232sendMOBUSCommand_NewReadCoil(byte[] Cmp_TxData)
        {
            if (GlobalVar.boolDemoMode)
                return null;

            lock (thisLock)
            {
                // A read-coil reply is always taken as 6 bytes.
                byte[] acknowledge = send_and_receive(Cmp_TxData, 6);
                if (acknowledge == null)
                    return null;

                //*  Convert from modbus protocol to FSP protocol
                byte[] acknowledge_old_protocol = new byte[7];
                GlobalVar.read_coil_convert_to_old_protocol(acknowledge, acknowledge_old_protocol);
                return acknowledge_old_protocol;
            }
        }

        /// <summary>
        /// Sends the frame and reads until exactly ack_len bytes have arrived, or until byte 1 is
        /// above 0x10 (a Modbus exception reply, shorter than ack_len). A short or overshooting
        /// reply runs into the read timeout and gives null. Called under thisLock.
        /// </summary>
        private byte[] send_and_receive(byte[] Cmp_TxData, int ack_len)
        {
            try
            {
                mPort.DiscardInBuffer();
                mPort.Write(Cmp_TxData, 0, Cmp_TxData.Length);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### RS232 ### Modbus TX Exception!");
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return null;
            }

            // Commands starting with "Stop" get no reply read.
            if (Cmp_TxData.Length >= 4 && Cmp_TxData[0] == 'S' && Cmp_TxData[1] == 't' && Cmp_TxData[2] == 'o' && Cmp_TxData[3] == 'p')
                return null;

            if (ack_len == 0)
                return null;

            int bytesRecv = 0;
            try
            {
                while (true)
                {
                    int recv = mPort.Read(response, bytesRecv, response.Length - bytesRecv);
                    if (recv <= 0)
                        return null;
                    bytesRecv += recv;
                    if ((bytesRecv == ack_len) || (bytesRecv >= 2 && response[1] > 0x10))
                        break;
                    if (bytesRecv > ack_len)
                        return null;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### RS232 ### Modbus RX Exception! recvd = {0}", bytesRecv);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return null;
            }

            byte[] acknowledge = new Byte[bytesRecv];
            Array.Copy(response, 0, acknowledge, 0, bytesRecv);
            return acknowledge;
        }
    }
}
