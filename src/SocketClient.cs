/*
 * Wraps one TCP socket to a device and exchanges requests and replies in two forms:
 * newline-terminated SCPI text and binary Modbus frames. Connect must run first. It builds the
 * socket, starts an asynchronous connect and pumps the Windows Forms message loop until the
 * completion callback or a 500 ms watchdog timer sets waittingConnectDone. The send methods share
 * thisLock and the 1024-byte response buffer, so only one exchange uses the socket and the buffer
 * at a time. In demo mode every public call except IsSocketConnected returns at once without
 * touching the network.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace Easy_Power
{
    class SocketClient
    {
        #region 屬性
        /// <summary>
        /// Carries the endpoint and the socket into ConnectAsync and back out to e_Completed.
        /// </summary>
        System.Net.Sockets.SocketAsyncEventArgs e = new System.Net.Sockets.SocketAsyncEventArgs();
        System.Net.IPAddress ipAddress;
        System.Net.IPEndPoint remoteEP;
        System.Net.Sockets.Socket mSocket;

        /// <summary>
        /// Shared receive buffer; each Receive writes from index 0, so callers copy out the bytes
        /// they got before the next read.
        /// </summary>
        Byte[] response = new Byte[1024];
        /// <summary>
        /// Set only once a complete Modbus reply has been collected into a right-sized array.
        /// </summary>
        Byte[] acknowledge = null;
        String socket_ip = "";
        int socket_port = 0;
        System.Timers.Timer timer_connection;

        /// <summary>
        /// Handshake flags written by e_Completed or the watchdog tick and read by the wait loop in
        /// Connect.
        /// </summary>
        bool waittingConnectDone;
        bool boolConnected;
        private object thisLock = new object();

        /// <summary>
        /// Seven-byte reply produced by sendMOBUSCommand_NewReadCoil after conversion.
        /// </summary>
        byte[] acknowledge_old_protocol;
        #endregion

        // *******************************************
        // Method : Connect()
        // 功能   : SocketClient連線給Server
        // *******************************************
        public bool Connect(String IP, int Port)
        {
            // Stored first so the log messages in the other methods can name the address.
            socket_ip = IP;
            socket_port = Port;

            bool IsConnect = true;

            if (GlobalVar.boolDemoMode)
                return true;

            try
            {
                ipAddress = System.Net.IPAddress.Parse(IP);
                remoteEP = new System.Net.IPEndPoint(ipAddress, Port);
                mSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                // A receive blocks at most one second; a timeout throws, and the send methods turn
                // that into an empty string or null.
                mSocket.ReceiveTimeout = 1 * 1000;

                // While an update is open, Nagle's algorithm stays on and sends keep the default
                // of no timeout.
                if (GlobalVar.update_is_open == false)
                {
                    mSocket.NoDelay = true;
                    mSocket.SendTimeout = 1 * 1000;
                }
            }
            catch
            {
                // A malformed IP string reaches this catch through IPAddress.Parse, so false comes
                // back before any connect is tried.
                System.Diagnostics.Debug.WriteLine("### Socket ### Connect setup exception! " + IP);
                IsConnect = false;
                return IsConnect;
            }

            try
            {
                waittingConnectDone = false;
                e.RemoteEndPoint = remoteEP;
                e.UserToken = mSocket;
                e.Completed += new EventHandler<SocketAsyncEventArgs>(e_Completed);
                // ConnectAsync returns false when it completed synchronously, and then Completed
                // is not raised, so the handler is called directly.
                if (!mSocket.ConnectAsync(e))
                    e_Completed(mSocket, e);

                // Watchdog: any tick that finds the socket not connected ends the wait with
                // failure, so a connect still pending after 500 ms is reported as failed.
                if (timer_connection != null)
                    timer_connection.Dispose();
                timer_connection = new System.Timers.Timer();

                timer_connection.Interval = 500;    //ms
                timer_connection.Elapsed += new System.Timers.ElapsedEventHandler(timer_connection_Tick);
                timer_connection.Start();

                // Busy-waits on the calling thread, pumping messages with DoEvents so the UI keeps
                // responding until one of the two writers sets the flag.
                while (true)
                {
                    if (waittingConnectDone == true) break;

                    System.Windows.Forms.Application.DoEvents();
                }

                IsConnect = boolConnected;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Socket ### Connect exception! " + socket_ip);
                IsConnect = false;
            }

            return IsConnect;
        }

        void e_Completed(object sender, SocketAsyncEventArgs e)
        {
            // boolConnected is set before waittingConnectDone so that Connect reads the final
            // result once the wait ends.
            boolConnected = (e.SocketError == SocketError.Success);
            waittingConnectDone = true;
        }

        private void timer_connection_Tick(object sender, EventArgs e)
        {
            // The timer stops only on failure; after a successful connect it keeps ticking every
            // 500 ms with no effect.
            if (mSocket.Connected == false)
            {
                timer_connection.Stop();
                boolConnected = false;
                waittingConnectDone = true;
            }
        }

        // *******************************************
        // Method : Disconnect()
        // 功能   : SocketClient斷線
        // *******************************************
        public void Disconnect()
        {
            if (GlobalVar.boolDemoMode)
                return;

            try
            {
                // Shutdown before Close ends both directions; errors such as an already closed
                // socket are only logged.
                mSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                mSocket.Close();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Socket ### Disconnect() exception!" + socket_ip);
            }
        }

        // *******************************************
        // Method : sendSCPICommand()
        // 功能   : SocketClient傳SCPI指令給Server
        // *******************************************
        public string sendSCPICommand(string cmd)
        {
            if (GlobalVar.boolDemoMode)
                return "";

            lock (thisLock)
            {
                try
                {
                    // SCPI commands end with a newline; Latin-1 turns each character below 256
                    // into one byte.
                    cmd += "\n";
                    Encoding encoding = Encoding.GetEncoding("iso-8859-1");
                    byte[] byteDatas = encoding.GetBytes(cmd);
                    int bytesSent = mSocket.Send(byteDatas);
                    System.Diagnostics.Debug.WriteLine("### Socket ### sendSCPICommand : " + cmd);
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Socket ### sendSCPICommand : mSocket.Send exception!");
                    return "";
                }

                // Only queries, which contain '?', expect a reply; any other command returns an
                // empty string right after sending.
                if (cmd.Contains("?") == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Socket ### sendSCPICommand : no reply CMD!");
                    return "";
                }

                try
                {
                    // One Receive is taken as the whole reply; for example, 12 received bytes are
                    // copied into a 12-byte array before text conversion.
                    int recv = mSocket.Receive(response);
                    Byte[] newReceive = new Byte[recv];
                    for (int i = 0; i < recv; i++)
                        newReceive[i] = response[i];
                    string reply = GlobalVar.ASCII8ToString(newReceive);
                    return reply;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("### Socket ### sendSCPICommand : mSocket.Receive exception!");
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                    return "";
                }
            }
        }

        // *******************************************
        // Method : sendMOBUSCommand()
        // 功能   : SocketClient傳MOBUS指令給Server
        // 說明   : 因為指令長度很小，所以可以不檢查是否有Timeout
        // *******************************************
        public byte[] sendMOBUSCommand(byte[] Cmp_TxData)
        {
            //*  acknowledge fail
            int bytesSent = 0, bytesRecv = 0;
            bool KeepRun = true;
            int recv = 0;
            byte[] newReceive = new Byte[1024];

            if (GlobalVar.boolDemoMode)
                return null;

            // Holding thisLock across send and receive keeps each reply paired with its own
            // request; get_device_ack_len gives the expected reply length, with 0 meaning none.
            lock (thisLock)
            {
                //*  Calculate ack length
                int ack_len = GlobalVar.get_device_ack_len(Cmp_TxData);

                //*  TX
                try
                {
                    bytesSent = mSocket.Send(Cmp_TxData);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("### Socket ### sendMOBUSCommand() TX Exception! bytesSent = {0}, " + socket_ip, bytesSent);
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                    return null;
                }

                // Frames that begin with the ASCII bytes of Stop get no read; null comes back
                // right after sending. The frame must be at least four bytes long.
                if (Cmp_TxData[0] == 'S' && Cmp_TxData[1] == 't' && Cmp_TxData[2] == 'o' && Cmp_TxData[3] == 'p')
                {
                    System.Diagnostics.Debug.WriteLine("### Socket ### Update STOP CMD, ignore read!");
                    return null;
                }

                //*  RX
                while (KeepRun)
                {
                    try
                    {
                        // Reads repeatedly, appending each chunk to newReceive at offset bytesRecv
                        // until an end condition is met.
                        recv = mSocket.Receive(response);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("### Socket ### Modbus RX Exception! recvd = {0}", recv);
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                        return null;
                    }

                    // A zero-byte read means the peer closed the connection, so the exchange fails
                    // with null.
                    if (recv > 0)
                    {
                        Array.Copy(response, 0, newReceive, bytesRecv, recv);
                        bytesRecv += recv;

                        if (ack_len != 0)   //* need acknowledge like         WriteModbus() / ReadModbus()
                        {
                            // Stops when exactly ack_len bytes are in, for example 8 after chunks
                            // of 5 and 3, or when the latest chunk's second byte is above 0x10.
                            // With ack_len 0, only a timeout, an exception or a zero read ends the
                            // loop, and each of these returns null.
                            if ((bytesRecv == ack_len)
                                || ( response[1] > 0x10 ))          //* Add for function code  0x8F Page 11 of 13. Example Query and Response
                                                                    //*  https://modbus.org/docs/Modbus_Application_Protocol_V1_1b3.pdf#%5B%7B%22num%22%3A99%2C%22gen%22%3A0%7D%2C%2290%20%2F%20924%22%5D
                            {
                                KeepRun = false;
                                // Trims the 1024-byte work array down to just the received bytes.
                                acknowledge = new Byte[bytesRecv]; // 將存有資料的陣列傳給中繼陣列
                                Array.Copy(newReceive, 0, acknowledge, 0, bytesRecv);
                            }
                        }
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Socket ### Modbus RX receives nothing!");
                        return null;
                    }
                }
            }

            return acknowledge;
        }

        public byte[] sendMOBUSCommand_NewReadCoil(byte[] Cmp_TxData)
        {
            //*  acknowledge fail
            int bytesSent = 0, bytesRecv = 0;
            bool KeepRun = true;
            int recv = 0;
            byte[] newReceive = new Byte[1024];
            // Fixed expected reply length of six bytes, in place of get_device_ack_len.
            int ack_len = 6;

            if (GlobalVar.boolDemoMode)
                return null;

            lock (thisLock)
            {
                //*  TX
                try
                {
                    bytesSent = mSocket.Send(Cmp_TxData);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("### Socket ### sendMOBUSCommand_NewReadCoil() TX Exception! bytesSent = {0}, " + socket_ip, bytesSent);
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                    return null;
                }

                if (Cmp_TxData[0] == 'S' && Cmp_TxData[1] == 't' && Cmp_TxData[2] == 'o' && Cmp_TxData[3] == 'p')
                {
                    System.Diagnostics.Debug.WriteLine("### Socket ### sendMOBUSCommand_NewReadCoil() Update STOP CMD, ignore read!");
                    return null;
                }

                //*  RX
                while (KeepRun)
                {
                    try
                    {
                        recv = mSocket.Receive(response);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("### Socket ### sendMOBUSCommand_NewReadCoil() Modbus RX Exception! recvd = {0}", recv);
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                        return null;
                    }

                    if (recv > 0)
                    {
                        Array.Copy(response, 0, newReceive, bytesRecv, recv);
                        bytesRecv += recv;

                        if (ack_len != 0)   //* need acknowledge like         WriteModbus() / ReadModbus()
                        {
                            if ((bytesRecv == ack_len)
                                || (response[1] > 0x10))          //* Add for function code  0x8F Page 11 of 13. Example Query and Response
                                                                  //*  https://modbus.org/docs/Modbus_Application_Protocol_V1_1b3.pdf#%5B%7B%22num%22%3A99%2C%22gen%22%3A0%7D%2C%2290%20%2F%20924%22%5D
                            {
                                KeepRun = false;
                                acknowledge = new Byte[bytesRecv]; // 將存有資料的陣列傳給中繼陣列
                                Array.Copy(newReceive, 0, acknowledge, 0, bytesRecv);
                            }
                        }
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Socket ### sendMOBUSCommand_NewReadCoil() Modbus RX receives nothing!");
                        return null;
                    }
                }

                //*  Convert from modbus protocol to FSP protocol
                acknowledge_old_protocol = new byte[7];
                // Fills the seven-byte array from the Modbus reply, so callers get the older reply
                // layout.
                GlobalVar.read_coil_convert_to_old_protocol(acknowledge, acknowledge_old_protocol);
            }

            return acknowledge_old_protocol;
        }

        public bool IsSocketConnected()
        {
            // Poll waits 1000 microseconds; a readable socket with no bytes available means the
            // peer closed, and Connected being false also counts as disconnected.
            if ((mSocket.Poll(1000, SelectMode.SelectRead) && (mSocket.Available == 0)) || !mSocket.Connected)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
