/*
 * Reprograms a device through the FlashMagic library: SetOptions fills the connection settings,
 * SetPath stores the hex file, and flash connects, erases, programs and disconnects. It reports
 * its state through GlobalVar. During programming the library calls p_progress, which turns each
 * reported address into a percentage string.
 */
using System;
using FlashMagicExtFlashNET;

namespace Easy_Power
{
    class ExtFlashUSB
    {
        private EraseTypes del = unchecked((EraseTypes)(-2));
        private ProgrammingFinishingOptions pfOpt = (ProgrammingFinishingOptions)0;
        private ProgrammingOptions pOpt = (ProgrammingOptions)0;
        private COMOptions Options = new COMOptions();
        private string hexPath;
        private uint refAddr = 0;
        /// <summary>
        /// Set false by the first p_progress call so that refAddr is captured only once.
        /// </summary>
        public Boolean firstTimeP = true;
        int[] blocks = new int[128];

        public void SetOptions(string device, string port, string bl_path)
        {
            Options.osc = 12.0;
            Options.bootloaderpath = bl_path;
            Options.port = "COM" + port;
            Options.baudrate = 115_200;
            Options.selecteddevice = (Devices)Convert.ToInt32(device);
            Options.highspeed = 0;
            Options.clocks = 0;
            Options.halfduplex = 0;
            Options.hwconfig = (HardwareConfigurations)0;
            Options.hwt1 = 0;
            Options.hwt2 = 0;
            Options.maxbaudrate = 115_200;
            Options.usinginterface = 0;
            Options.interfacetype = (Interfaces)0;
            Options.flashbank = 0;
            Options.protocoloptions = (ProtocolOptions)3;
            Options.postopendelay = 0;


        }

        public void flash()
        {
            // Blocks until Update_Process.flashThread has ended before the device is touched.
            Update_Process.flashThread.Join();
            var fm = new FlashMagic();
            try
            {

                fm.Connect(Options);

                fm.Erase(del, blocks, 1, null, null, hexPath);

                fm.Program2(hexPath, 0, 0, 1, 0, null, pfOpt, pOpt, p_progress, 0);

                fm.Disconnect();
            }

            catch (FMException ex)
            {
                Console.WriteLine("{0} {1}", ex.Message, ex.Error);
                // On a library error, flash disconnects, records error code 15 and returns before
                // "complete" is set.
                fm.Disconnect();
                GlobalVar.up_progress = "Error";
                GlobalVar.update_error_code = 15;
                return;
            }
            GlobalVar.up_progress = "complete";
        }

        public int p_progress(OperationStatus status, uint value, uint value2, object CallbackParam)
        {
            uint base1 = 0x80000000;

            if (firstTimeP == true) { refAddr = value - base1; firstTimeP = false; }

            // The offset above 0x80000000 is scaled against the first offset, in integer math.
            // With a first offset of 768, an offset of 384 gives 100*384/768 = 50, then 50/3 = 16,
            // so the result is 33-16+66 = "83%"; an offset of 0 gives "99%".
            GlobalVar.up_progress = (33 - ((value - base1) * 100 / refAddr / 3) + 66).ToString() + "%";

            return 1;
        }
        public bool SetPath(string input)
        {
            hexPath = input;
            // Only null is rejected, so an empty path still returns true.
            if (hexPath == null)
            {
                return false;
            } else
            return true;
        }
    }


}
