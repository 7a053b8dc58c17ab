/*
 * Programs a device over Ethernet through the FlashMagic library. Call SetOptions for the
 * connection settings and SetPath for the hex file, then call flash, which connects, erases,
 * programs, verifies, resets and disconnects. The library's callbacks turn addresses into a
 * percentage in GlobalVar.up_progress: programming fills 0–50% and verification fills 50–100%. The
 * endAddr and blockNum fields keep values caught on the first callback of a run. A library error
 * sets the status to "Error" and the code to 0x10.
 */
using FlashMagicARMCortexEthernetNET;
using System;

namespace Easy_Power
{
    class FlashEth
    {
        EraseTypes del = EraseTypes.ChipErase;
        ProgrammingFinishingOptions pfOpt = ProgrammingFinishingOptions.None;
        ProgrammingOptions pOpt = ProgrammingOptions.None;
        ResetTypes rTyp = ResetTypes.SAM3S_BL;
        ResetOptions rOpt = ResetOptions.WaitForProgramStart;

        EthernetOptions options;

        UInt32 endAddr = 0;
        UInt32 blockNum = 0;

        public void SetOptions(string device, string ip, string mac, string delay, string hmi_lt)
        {
            // An hmi_lt of "1" selects mass erase; any other value keeps the chip-erase default.
            if (hmi_lt == "1")
            {
                del = EraseTypes.MassErase;
            }

            options.adapterindex = 14;
            options.flashbank = 0;
            // The IP address arrives as a hex string, so "C0A80001" parses to 0xC0A80001.
            options.ipaddr = Convert.ToUInt32(ip, 16);
            options.macaddr = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                // The MAC must be twelve hex digits with no separators, two digits per byte; a
                // shorter string makes Substring throw.
                string sub = mac.Substring(i * 2, 2);
                options.macaddr[i] = byte.Parse(sub, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            }
            options.selecteddevice = (Devices)Convert.ToInt32(device);
            options.udptxdelay = Convert.ToInt32(delay);
        }

        int[] blocks = new int[128];
        public bool firstTimeE = true;
        public bool firstTimeP = true;

        public void flash()
        {
            FlashMagic fm = new FlashMagic();
            try
            {

                fm.Connect(options);

                if (del == EraseTypes.MassErase)
                {
                    // Marks blocks 0 to 7 one at a time and erases after each mark, so each call
                    // sees one more marked entry than the call before.
                    for (int i = 0; i < 8; i++)
                    {
                        blocks[i] = 1;
                        fm.Erase(del, blocks, 0, e_progress, null, hexPath);
                    }
                }
                else if (del == EraseTypes.ChipErase)
                {
                    fm.Erase(del, blocks, 1, e_progress, null, hexPath);
                }

                fm.Program2(hexPath, 0, 0, (Byte)1, 0, null, pfOpt, pOpt, p_progress, 0);
                fm.Verify(hexPath, 0, v_progress, null);

                fm.Connect(options);
                fm.Reset(rTyp, 0, rOpt, 50);
                fm.Disconnect();
            }

            catch (FMException ex)
            {
                Console.WriteLine("{0} {1}", ex.Message, ex.Error);
                fm.Disconnect();
                // Lets the next run capture blockNum again from its first erase callback.
                firstTimeE = true;
                GlobalVar.up_progress = "Error";
                GlobalVar.update_error_code = 0x10;
                return;
            }
            GlobalVar.up_progress = "complete";

        }

        public int p_progress(OperationStatus status, UInt32 value, UInt32 value2, Object CallbackParam)
        {
            if (firstTimeP == true)
            {
                endAddr = value;
                firstTimeP = false;
            }

            // Programming maps to 0–50%. Example: endAddr 0x20000, blockNum 0 and value 0x10000
            // give (13107200 − 6553600) / 131072 / 2 = 25%.
            UInt32 total = endAddr - blockNum * 0x1000;
            UInt32 current = value - blockNum * 0x1000;

            GlobalVar.up_progress = ((total * 100 - current * 100) / total / 2).ToString() + "%";
            return 1;
        }

        public int v_progress(OperationStatus status, UInt32 value, UInt32 value2, Object CallbackParam)
        {
            // Verification fills the upper half: a value of 0x10000 against an endAddr of 0x20000
            // gives 25 + 50 = 75%. A value that reaches more than 100% is capped at "100%".
            if (100 * value / endAddr > 100)
            {
                GlobalVar.up_progress = "100%";
            }
            else
            {
                GlobalVar.up_progress = ((50 * value / endAddr) + 50).ToString() + "%";
            }
            return 1;
        }

        public int e_progress(OperationStatus status, UInt32 value, UInt32 value2, Object CallbackParam)
        {
            if (firstTimeE == true)
            {
                blockNum = value;
                firstTimeE = false;
            }
            return 1;
        }

        public bool SetPath(string input)
        {
            hexPath = input;
            if (hexPath == null)
                return false;
            else
                return true;
        }

        string hexPath;
    }
}
