/*
 * Runs a device programming pass over a COM port through the FlashMagic library: connect, read the
 * signature, erase, program, verify, then disconnect. SetOptions and SetPath must be called before
 * flash, and SetOptions also picks which progress callbacks are used. The callbacks turn the
 * library's address values into a percentage string in GlobalVar.up_progress. In normal mode
 * programming fills 0–50% and verification 50–100%. In ext mode the ranges are 0–33% and 33–66%,
 * and flash never writes "complete".
 */
using FlashMagicARMCortexNET;
using System;

namespace Easy_Power
{
    class FlashUSB
    {

        /// <summary>
        /// An in_ex of "0" selects the normal callbacks and any other value the ext ones. device is
        /// parsed as an integer and cast to the library's device enum. port is a number appended to
        /// "COM", e.g. "3" gives "COM3".
        /// </summary>
        public void SetOptions(string device, string in_ex, string port)
        {
            if (in_ex == "0")
            {
                prog = new FlashMagic.PROGRESSFUNC(p_progress);
                very = new FlashMagic.PROGRESSFUNC(v_progress);
                ext = false;
            }
            else
            {
                prog = new FlashMagic.PROGRESSFUNC(p_progress_ext);
                very = new FlashMagic.PROGRESSFUNC(v_progress_ext);
                ext = true;
            }

            // Fixed link settings: an oscillator value of 12.0, and 57600 baud as both the start
            // and the maximum rate.
            Options.osc = 12.0;
            Options.port = "COM" + port;
            Options.baudrate = 57600;
            Options.selecteddevice = (Devices)(Convert.ToInt32(device));
            Options.highspeed = 0;
            Options.clocks = 0;
            Options.halfduplex = 0;
            Options.hwconfig = HardwareConfigurations.None;
            Options.reserved = 0;
            Options.maxbaudrate = 57600;
            Options.usinginterface = 0;
            Options.flashbank = 0;
            Options.protocoloptions = ProtocolOptions.ClockModeInvert;
            Options.postopendelay = 0;
        }

        public void flash()
        { 
            FlashMagic fm = new FlashMagic();

            fm.SelectDebugMode(DebugModes.ParametersToFile, GlobalVar.update_debug_log_file);
            try
            {
                // Any FMException from these steps goes to the catch, which disconnects and
                // reports an error; other exception types are not caught here.
                fm.Connect(Options);

                //Get Signature
                String str = fm.ReadSignature();
                //Erase
                fm.Erase(del, blocks, 1, new FlashMagic.PROGRESSFUNC(e_progress), null, hexPath);

                //Program
                fm.Program2(hexPath, 0, 0, (byte)1, 0, null, pfOpt, pOpt, prog, 0);

                //Verify
                fm.Verify(hexPath, 1, very, null);

                fm.Disconnect();
            }
            catch (FMException ex)
            {
                Console.WriteLine("{0} {1}", ex.Message, ex.Error);
                fm.Disconnect();
                // On failure the progress string becomes "Error" and GlobalVar.update_error_code
                // is set to 17.
                GlobalVar.up_progress = "Error";
                GlobalVar.update_error_code = 17;
                return;
            }

            // In ext mode the last percentage written by v_progress_ext is left in place.
            if (!ext)
            {
                GlobalVar.up_progress = "complete";
            } 

        }

        EraseTypes del = (EraseTypes)(-3);
        ProgrammingFinishingOptions pfOpt = ProgrammingFinishingOptions.None;
        ProgrammingOptions pOpt = ProgrammingOptions.None;

        /// <summary>
        /// endAddr is the value passed to the first programming callback and serves as the
        /// reference for every progress percentage. blockNum is the first erase callback's value;
        /// times 0x1000 it is the low end of the programming range.
        /// </summary>
        uint endAddr = 0;
        uint blockNum = 0;
        /// <summary>
        /// The first callback of each kind records its starting value and clears its flag. This
        /// class only ever clears these public flags.
        /// </summary>
        public bool firstTimeE = true;
        public bool firstTimeP = true;
        public bool firstTimeV = true;
        int[] blocks = new int[128];

        /// <summary>
        /// Progress grows as value falls from endAddr toward blockNum * 0x1000, scaled to 0–50%.
        /// E.g. endAddr 0x8000, blockNum 0, value 0x4000: end 32768, progress 16384, (3276800 −
        /// 1638400) / 32768 = 50, halved to "25%".
        /// </summary>
        public int p_progress(OperationStatus status, uint value, uint value2, object CallbackParam)
        {
            if (firstTimeP)
            {
                endAddr = value;
                firstTimeP = false;
            }

            uint end = endAddr - blockNum * 0x1000;
            uint progress = value - blockNum * 0x1000;
            GlobalVar.up_progress = (((end * 100 - progress * 100) / end) / 2).ToString() + "%";
            return 1;
        }

        /// <summary>
        /// Same computation divided by 3, so programming fills 0–33%.
        /// </summary>
        public int p_progress_ext(OperationStatus status, uint value, uint value2, object CallbackParam)
        {
            if (firstTimeP)
            {
                endAddr = value;
                firstTimeP = false;
            }
            uint end = endAddr - blockNum * 0x1000; //0x1000 = 4096
            uint progress = value - blockNum * 0x1000;
            GlobalVar.up_progress = (((end * 100 - progress * 100) / end) / 3).ToString() + "%";
            return 1;
        }

        /// <summary>
        /// Maps value to 50–100% of endAddr, writing "100%" once 100·value/endAddr exceeds 100.
        /// E.g. endAddr 0x8000 and value 0x4000 give 50·16384/32768 + 50 = "75%".
        /// </summary>
        public int v_progress(OperationStatus status, uint value, uint value2, object CallbackParam)
        {
            if (((100 * value) / endAddr) > 100)
            {
                GlobalVar.up_progress = "100%";
            }
            else
            {
                GlobalVar.up_progress = ((50 * value) / endAddr + 50).ToString() + "%";
            }
            return 1;
        }

        /// <summary>
        /// Ext counterpart mapping to 33–66% and capping at "66%"; e.g. value equal to endAddr
        /// gives 33 + 33 = 66.
        /// </summary>
        public int v_progress_ext(OperationStatus status, uint value, uint value2, object CallbackParam)
        {
            if ((33 * value) / endAddr + 33 > 66)
            {
                GlobalVar.up_progress = "66%";
            }
            else
            {
                GlobalVar.up_progress = ((33 * value) / endAddr + 33).ToString() + "%";
            }
            return 1;
        }

        /// <summary>
        /// Only the first erase callback matters: its value is kept in blockNum and later calls
        /// change nothing.
        /// </summary>
        public int e_progress(OperationStatus status, uint value, uint value2, object CallbackParam)
        {
            if (firstTimeE)
            {
                blockNum = value;
                firstTimeE = false;
            }
            return 1;
        }

        /// <summary>
        /// Stores the path even when it is null and reports false in that case.
        /// </summary>
        public bool SetPath(string input)
        {
            hexPath = input;
            if (hexPath == null)
                return false;
            return true;
        }

        private COMOptions Options;
        public bool ext;
        private FlashMagic.PROGRESSFUNC prog;
        private FlashMagic.PROGRESSFUNC very;
        string hexPath;


    }
}
