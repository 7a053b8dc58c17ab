/*
 * Keeps a list of connected devices, each a DeviceDetailInfo, and gives access to their per-device
 * settings and I/O through methods that take the device's position in that list. Most methods are
 * a guard followed by a forward. If the index is at or past the list's count, a getter returns a
 * fixed default (false, 0, -1 or an empty string) and a setter does nothing. Otherwise the call
 * goes to the entry at that position. The Modbus and text command paths also check
 * GlobalVar.boolDemoMode: in demo mode the Modbus request bytes come back instead of being sent,
 * and text writes are dropped. Clear empties and replaces the list, after which DeviceCount is 0
 * and every index falls back to the defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;

namespace Easy_Power
{
    #region class DeviceInfo(Store all information of the connected device)
    public partial class DeviceInfo
    {
        /// <summary>
        /// Raised with a ProcessEventArgs that carries the index of the device that went away.
        /// Entries are addressed by position, so after a removal any stored index may point at a
        /// different device.
        /// </summary>
        public delegate void DisconnectEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Handlers receive a plain EventArgs, so they must cast it to ProcessEventArgs to read the
        /// index. The event field stays null until a handler subscribes, so code that raises it has
        /// to allow for that.
        /// </summary>
        public event DisconnectEventHandler onDisconnectEvent;

        /// <summary>
        /// Raised with a UserTextProcessEventArgs that carries the device index and the new text.
        /// </summary>
        public delegate void UserTextEventHandler(object sender, EventArgs e);
        /// <summary>
        /// As with the disconnect event, the payload arrives typed as EventArgs and must be cast to
        /// UserTextProcessEventArgs before the index and text can be read.
        /// </summary>
        public event UserTextEventHandler onUserTextchangeEvent;

        #region Member Function
      
        /// <summary>
        /// Every accessor below treats an index equal to or above this count as out of range. A
        /// loop from 0 to DeviceCount()-1 therefore reaches each stored entry exactly once.
        /// </summary>
        public int DeviceCount()
        {
            return mDeviceDetail.Count;
        }
             
        /// <summary>
        /// Empties the current list and swaps in a new empty one. Until entries are added again,
        /// every index-based getter returns its default and every setter is ignored.
        /// </summary>
        public  void Clear()
        {
            mDeviceDetail.Clear();
            mDeviceDetail = null;
            // A new list is assigned right after clearing, so later accessors that read
            // mDeviceDetail.Count find an empty list rather than a null reference.
            mDeviceDetail = new List<DeviceDetailInfo>();
        }

#region Get and Set function

        /// <summary>
        /// This guard repeats in every accessor, and only the upper bound is checked, so callers
        /// must pass a non-negative index. With two devices stored, getEnable(2) returns false
        /// instead of throwing. That result looks the same as a device whose flag really is false.
        /// </summary>
        public bool getEnable(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getEnable();
        }
        /// <summary>
        /// Setters use the same guard and silently drop the value when the index is out of range. A
        /// call made after Clear therefore changes nothing and reports nothing.
        /// </summary>
        public void setEnable(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return ;
            mDeviceDetail[index].setEnable(b);
        }

        public bool getModbusComplianceEnable(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getModbusComplianceEnable();
        }
        /// <summary>
        /// The value is forwarded as given. This layer does not compare it with
        /// getModbusComplianceSupport, so enabling is not refused for an entry whose support flag
        /// is false.
        /// </summary>
        public void setModbusComplianceEnable(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setModbusComplianceEnable(b);
        }

        public bool getModbusComplianceSupport(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getModbusComplianceSupport();
        }
        /// <summary>
        /// Support and enable are separate flags on the entry, and each has its own getter and
        /// setter here.
        /// </summary>
        public void setModbusComplianceSupport(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setModbusComplianceSupport(b);
        }

        public bool getOutputSelect(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getOutputSelect();
        }
        /// <summary>
        /// Out of range, getOutputSelect returns false, which matches an entry whose selection is
        /// off.
        /// </summary>
        public void setOutputSelect(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOutputSelect(b);
        }
      
        /// <summary>
        /// Returns 0 for an index past the end. There is no setter here, so the class ID can only
        /// be read through this class.
        /// </summary>
        public int getClassID(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getClassID();
        }
        /// <summary>
        /// The count lives on each entry. The setter overwrites it with the number given, so
        /// resetting it means passing 0.
        /// </summary>
        public int getMultiSeqRxErrCount(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getMultiSeqRxErrCount();
        }
        public void setMultiSeqRxErrCount(int index, int count)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMultiSeqRxErrCount(count);
        }
        /// <summary>
        /// Unlike the other integer getters here, which return 0, an out-of-range index gives -1.
        /// </summary>
        public int getConnectType(int index)
        {
            if (index >= mDeviceDetail.Count())
                return -1;
            return mDeviceDetail[index].getConnectType();
        }
        /// <summary>
        /// Forwards to setConnectionType on the entry; the getter and setter names differ between
        /// this class and the entry.
        /// </summary>
        public void setConnectType(int index, int connect_type)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setConnectionType(connect_type);
        }
        /// <summary>
        /// String getters return an empty string, not null, for an out-of-range index. On that path
        /// callers can compare or concatenate the result without a null check.
        /// </summary>
        public String getCOMPort(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getCOMPort();
        }
        public String getIP(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getIP();
        }
        public String getIpAddrSearch(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getIpAddrSearch();
        }
        /// <summary>
        /// The search address is stored as given; no format check is made at this layer.
        /// </summary>
        public void setIpAddrSearch(int index, string ip)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setIpAddrSearch(ip);
        }
        public String getDNS(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getDNS();
        }
        /// <summary>
        /// There is no setter for the user text in this class, although onUserTextchangeEvent
        /// carries a new text value.
        /// </summary>
        public String getUserText(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getUserText();
        }
        public String getHostName(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getHostName();
        }
        public String getDomainName(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getDomainName();
        }
        public String getMAC(int index) 
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getMAC();
        }
        /// <summary>
        /// The MAC string is forwarded unchanged; its format is not checked here.
        /// </summary>
        public void setMAC(int index, string mac)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setMAC(mac);
        }
        public String getDeviceName(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getDeviceName();
        }
        /// <summary>
        /// Returns false both for a closed entry and for an index past the end, so false does not
        /// prove that a device exists.
        /// </summary>
        public bool getIsOpen(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getIsOpen();
        }

        public String getManufacturer(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getManufacturer();
        }

        /// <summary>
        /// Firmware versions are kept per part (HMI, KE, LT and CAN), each with its own getter and
        /// setter. HMI, KE and LT also have an _All form, stored through separate calls.
        /// </summary>
        public String getFWVersion_HMI(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getFWVersion_HMI();
        }
        public String getFWVersion_KE(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getFWVersion_KE();
        }
        public String getFWVersion_LT(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getFWVersion_LT();
        }
        public String getFWVersion_CAN(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getFWVersion_CAN();
        }

        /// <summary>
        /// Version setters store the string exactly as passed; there is no parsing or validation at
        /// this layer.
        /// </summary>
        public void setFWVersion_HMI(int index, string ver)
        {
            if (index >= mDeviceDetail.Count())
                return ;
            mDeviceDetail[index].setFWVersion_HMI(ver);
        }
        public void setFWVersion_KE(int index, string ver)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setFWVersion_KE(ver);
        }
        public void setFWVersion_LT(int index, string ver)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setFWVersion_LT(ver);
        }
        public void setFWVersion_CAN(int index, string ver)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setFWVersion_CAN(ver);
        }

        /// <summary>
        /// The _All values are read and written separately from the plain version strings, so
        /// updating one does not update the other here. No _All form exists for CAN.
        /// </summary>
        public String getFWVersion_HMI_All(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getFWVersion_HMI_All();
        }
        public String getFWVersion_KE_All(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getFWVersion_KE_All();
        }
        public String getFWVersion_LT_All(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getFWVersion_LT_All();
        }         

        public void setFWVersion_HMI_All(int index, string ver)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setFWVersion_HMI_All(ver);
        }
        public void setFWVersion_KE_All(int index, string ver)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setFWVersion_KE_All(ver);
        }
        public void setFWVersion_LT_All(int index, string ver)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setFWVersion_LT_All(ver);
        }


        /// <summary>
        /// Returns false both when the index is out of range and when the entry's Open reports
        /// failure, so the caller cannot tell which happened.
        /// </summary>
        public bool openDevice(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].Open();
        }
        /// <summary>
        /// With an out-of-range index this does nothing, so closing after Clear has no effect.
        /// </summary>
        public void closeDevice(int index)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].Close();
        }
        public void setIsShow(int index,bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setIsShow(b);
        }
        public bool getIsShow(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getIsShow();
        }
        /// <summary>
        /// The kW display flag is stored per device, so two devices can show power in different
        /// units.
        /// </summary>
        public void set_power_in_kw_unit(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].set_power_in_kw_unit(b);
        }
        public bool get_power_in_kw_unit(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].get_power_in_kw_unit();
        }

        public String getModelName(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getModelName();
            
        }
        /// <summary>
        /// Returns an empty string for an index past the end, which looks the same as an entry with
        /// no stored serial number.
        /// </summary>
        public String getSerialNumber(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getSerialNumber();
        }

        public String getArticleNumber(int index)
        {
            if (index >= mDeviceDetail.Count())
                return "";
            return mDeviceDetail[index].getArticleNumber();
        }

        public void setArticleNumber(int index, string article)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setArticleNumber(article);
        }

        
        /// <summary>
        /// The command text is turned into bytes by GlobalVar.ArabicNumStrToHexValue before any
        /// check, so the conversion runs even in demo mode or with a bad index. In those two cases
        /// the converted request comes back as if it were the reply, so callers see an echo rather
        /// than an error.
        /// </summary>
        public byte[] sendMOBUSCommand(int index, string cmd)
        {
            byte[] hex_bytes, byt_recieve;
            hex_bytes = GlobalVar.ArabicNumStrToHexValue(cmd);
            //device not open,not send command

            if (GlobalVar.boolDemoMode)
                return hex_bytes;
            // Demo mode is tested first, so with demo mode on, even an index past the end returns
            // the request bytes.
            if (index >= mDeviceDetail.Count())
                return hex_bytes;
            //write to serial port
            byt_recieve = mDeviceDetail[index].sendMOBUSCommand(hex_bytes);
            // Whatever the entry returns is passed back unchanged; this layer does not check its
            // length or content.
            return byt_recieve;

        }

        /// <summary>
        /// Same gates as the string overload, without the conversion. In demo mode or with an
        /// out-of-range index, the very array passed in is returned. The caller gets its own
        /// request object back, and writing into the result also changes Cmp_TxData.
        /// </summary>
        public byte[] sendMOBUSCommand(int index, byte[] Cmp_TxData)
        {
            /* Serial port receive data buffer */
            byte[] Cmp_RxData;
                     
            if (GlobalVar.boolDemoMode)
                return Cmp_TxData;

            //device not open,not send command
            if (index >= mDeviceDetail.Count())
                return Cmp_TxData;

            //write to serial port
            Cmp_RxData = mDeviceDetail[index].sendMOBUSCommand(Cmp_TxData);

            return Cmp_RxData;

        }
        /// <summary>
        /// Returns without sending in demo mode or for an out-of-range index. Because the method is
        /// void, neither case is reported. The register number, text and register count go to the
        /// entry untouched.
        /// </summary>
        public void send_text_string_command(int index, ushort reg_cmd_num, string str_text, int reg_num)
        {
            if(GlobalVar.boolDemoMode)
                return;
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].send_text_string_command(reg_cmd_num, str_text, reg_num);
        }

        /// <summary>
        /// There is no demo-mode check here, unlike the Modbus paths, so a SCPI command goes to the
        /// entry whenever the index is in range. Out of range, it yields an empty string without
        /// sending.
        /// </summary>
        public string sendSCPICommand(int index, string cmd)
        {
            String strReturn = "";

            if (index >= mDeviceDetail.Count())
                return "";
            strReturn = mDeviceDetail[index].sendSCPICommand(cmd);
            return strReturn; 
        }
        /// <summary>
        /// Returns a number stored inside the entry, which is separate from the list position used
        /// to find it. If position 1 holds an entry whose stored index is 3, getIndex(1) returns 3.
        /// </summary>
        public int getIndex(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getIndex();
        }
        /// <summary>
        /// Rewrites that stored number without moving the entry in the list, so position and stored
        /// index can be set to differ.
        /// </summary>
        public void setIndex(int index,int i)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setIndex(i);
        }
        /// <summary>
        /// Returns 0 for an out-of-range index, which cannot be told apart from an entry whose
        /// active function is 0.
        /// </summary>
        public int getActiveFunction(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getActiveFunction();
        }
        public void setActiveFunction(int index,int i)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setActiveFunction(i);
        }

        /// <summary>
        /// Only a setter exists for DHCP here; reading the flag back needs the entry itself.
        /// </summary>
        public void setDHCP(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setDHCP(b);

        }
        /// <summary>
        /// Forwards the output state to the entry. An out-of-range index drops it without any
        /// signal.
        /// </summary>
        public void setOutput(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOutput(b);
        }

        /// <summary>
        /// This flag is separate from setOutput, and each has its own stored state on the entry.
        /// </summary>
        public void setOutputAfterPowerOn(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOutputAfterPowerOn(b);

        }
        public bool getOutputAfterPowerOn(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getOutputAfterPowerOn();
        }

        public void setEnableTracking(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setEnableTracking(b);

        }
        public bool getEnableTracking(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getEnableTracking();
        }


        /// <summary>
        /// This flag is read-only through this class; no matching setter is defined here.
        /// </summary>
        public bool get_dc_slope_check_disable(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].get_dc_slope_check_disable();
        }

          /// <summary>
          /// The analog remote flags (Vref, remote and remote-active) are three independent
          /// booleans, each forwarded on its own.
          /// </summary>
          public void setVrefAnalog(int index,bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setVrefAnalog(b);
        }


        public void setAnalogRem(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnalogRem(b);
        }

        public void setAnalogRemAct(int index, bool b)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnalogRemAct(b);
        }

        public bool getVrefAnalog(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getVrefAnalog();
        }

        /// <summary>
        /// Pin selections are plain ints passed through without a range check at this layer. An
        /// out-of-range index reads as 0.
        /// </summary>
        public int getAnalogPin6(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnalogPin6();
        }

        public void setAnalogPin6(int index, int select)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnalogPin6(select);
        }
        public int getAnalogPin14(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnalogPin14();
        }

        public void setAnalogPin14(int index, int select)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnalogPin14(select);
        }

        public int getAnalogPin15(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnalogPin15();
        }

        public void setAnalogPin15(int index, int select)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnalogPin15(select);
        }

        /// <summary>
        /// Pins 9 and 10 share a single selection value rather than having one each.
        /// </summary>
        public int getAnalogPin_9_10(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getAnalogPin_9_10();
        }

        public void setAnalogPin_9_10(int index, int select)
        {
            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setAnalogPin_9_10(select);
        }

        public bool getAnalogRem(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getAnalogRem();
        }
        public bool getAnalogRemAct(int index)
        {
            if (index >= mDeviceDetail.Count())
                return false;
            return mDeviceDetail[index].getAnalogRemAct();
        }

        /// <summary>
        /// Threshold values are floats stored as given, with no range or sign check here. The
        /// matching getters return 0 for an out-of-range index.
        /// </summary>
        public void setUVD(int index, float vol)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUVD(vol);
        }

        public float getUVD(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getUVD();
        }

        public void setOVD(int index, float vol)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOVD(vol);
        }

        public float getOVD(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOVD();
        }

        public void setUCD(int index, float cur)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUCD(cur);
        }

        public float getUCD(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getUCD();
        }

        public void setOCD(int index, float cur)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOCD(cur);
        }

        public float getOCD(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOCD();
        }

        public void setOPD(int index, float pow)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOPD(pow);
        }

        public float getOPD(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOPD();
        }

        /// <summary>
        /// The sink thresholds have their own accessor pairs, separate from the source ones above.
        /// </summary>
        public void setUCD_sink(int index, float cur)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUCD_sink(cur);

        }

        public float getUCD_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getUCD_sink();
        }

        public void setOCD_sink(int index, float cur)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOCD_sink(cur);

        }

        public float getOCD_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOCD_sink();
        }

        public void setOPD_sink(int index, float pow)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOPD_sink(pow);
        }

        public float getOPD_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOPD_sink();
        }


        /// <summary>
        /// The _adjust values are ushort, so they hold 0 to 65535 only. Casting an int to ushort in
        /// an unchecked context wraps it, so 65536 becomes 0 before it reaches this method.
        /// </summary>
        public void setUCD_adjust_sink(int index, ushort adjust)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUCD_adjust_sink(adjust);

        }

        public ushort getUCD_adjust_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getUCD_adjust_sink();
        }

        public void setOCD_adjust_sink(int index, ushort adjust)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOCD_adjust_sink(adjust);

        }

        public ushort getOCD_adjust_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOCD_adjust_sink();
        }

        public void setOPD_adjust_sink(int index, ushort adjust)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOPD_adjust_sink(adjust);
        }

        public ushort getOPD_adjust_sink(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOPD_adjust_sink();
        }


        //source functions

        public void setUVD_adjust(int index, ushort adjust)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUVD_adjust(adjust);

        }

        /// <summary>
        /// Source _adjust getters return 0 for an out-of-range index, the same value a stored
        /// adjust of 0 gives.
        /// </summary>
        public ushort getUVD_adjust(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getUVD_adjust();
        }

        public void setOVD_adjust(int index, ushort adjust)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setOVD_adjust(adjust);

        }

        public ushort getOVD_adjust(int index)
        {
            if (index >= mDeviceDetail.Count())
                return 0;
            return mDeviceDetail[index].getOVD_adjust();
        }

        /// <summary>
        /// Like the other source _adjust setters, this drops the value silently when the index is
        /// at or past DeviceCount().
        /// </summary>
        public void setUCD_adjust(int index, ushort adjust)
        {

            if (index >= mDeviceDetail.Count())
                return;
            mDeviceDetail[index].setUCD_adjust(adjust);

        }
#endregion
#endregion

    }

#endregion

}
