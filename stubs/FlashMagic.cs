// Stands in for the Flash Magic .NET libraries (namespaces FlashMagicARMCortexNET, FlashMagicARMCortexEthernetNET
// and FlashMagicExtFlashNET), which program a device's flash through its bootloader over a COM port or Ethernet.
// No registry serves them. Plain stand-in: there is no bootloader to talk to, so Connect reports that no device
// answers (FMException), and every other call made without a connection does the same. Only the called members.
using System;

namespace FlashMagicARMCortexNET
{
    public enum Devices { }
    public enum HardwareConfigurations { None = 0 }
    public enum ProtocolOptions { ClockModeInvert = 1 }
    public enum EraseTypes { }
    public enum ProgrammingFinishingOptions { None = 0 }
    public enum ProgrammingOptions { None = 0 }
    public enum DebugModes { ParametersToFile = 1 }
    public enum OperationStatus { }

    public struct COMOptions
    {
        public double osc;
        public string port;
        public int baudrate;
        public Devices selecteddevice;
        public int highspeed, clocks, halfduplex, reserved, maxbaudrate, usinginterface, flashbank, postopendelay;
        public HardwareConfigurations hwconfig;
        public ProtocolOptions protocoloptions;
    }

    public class FMException : Exception
    {
        public int Error;
        public FMException(string message, int error) : base(message) { Error = error; }
    }

    public class FlashMagic
    {
        public delegate int PROGRESSFUNC(OperationStatus status, uint value, uint value2, object CallbackParam);

        public void SelectDebugMode(DebugModes mode, string file) { }

        public void Connect(COMOptions options) { throw new FMException("No device answers (" + options.port + " " + options.baudrate + ")", 1); }

        public string ReadSignature() { throw NotConnected(); }

        public void Erase(EraseTypes type, int[] blocks, int confirm, PROGRESSFUNC callback, object callbackParam, string hexFile) { throw NotConnected(); }

        public void Program2(string hexFile, int a, int b, byte c, int d, object e, ProgrammingFinishingOptions finishing, ProgrammingOptions options, PROGRESSFUNC callback, object callbackParam) { throw NotConnected(); }

        public void Verify(string hexFile, int mode, PROGRESSFUNC callback, object callbackParam) { throw NotConnected(); }

        public void Disconnect() { }

        static FMException NotConnected() { return new FMException("Not connected", 2); }
    }
}

namespace FlashMagicARMCortexEthernetNET
{
    public enum Devices { }
    public enum EraseTypes { ChipErase = 0, MassErase = 1 }
    public enum ProgrammingFinishingOptions { None = 0 }
    public enum ProgrammingOptions { None = 0 }
    public enum ResetTypes { SAM3S_BL = 0 }
    public enum ResetOptions { WaitForProgramStart = 0 }
    public enum OperationStatus { }

    public struct EthernetOptions
    {
        public int adapterindex, flashbank, udptxdelay;
        public uint ipaddr;
        public byte[] macaddr;
        public Devices selecteddevice;
    }

    public class FMException : Exception
    {
        public int Error;
        public FMException(string message, int error) : base(message) { Error = error; }
    }

    public class FlashMagic
    {
        public delegate int PROGRESSFUNC(OperationStatus status, uint value, uint value2, object CallbackParam);

        public void Connect(EthernetOptions options)
        {
            throw new FMException("No device answers (IP 0x" + options.ipaddr.ToString("X8") + ")", 1);
        }

        public void Erase(EraseTypes type, int[] blocks, int confirm, PROGRESSFUNC callback, object callbackParam, string hexFile) { throw NotConnected(); }

        public void Program2(string hexFile, int a, int b, byte c, int d, object e, ProgrammingFinishingOptions finishing, ProgrammingOptions options, PROGRESSFUNC callback, object callbackParam) { throw NotConnected(); }

        public void Verify(string hexFile, int mode, PROGRESSFUNC callback, object callbackParam) { throw NotConnected(); }

        public void Reset(ResetTypes type, int address, ResetOptions options, int delay) { throw NotConnected(); }

        public void Disconnect() { }

        static FMException NotConnected() { return new FMException("Not connected", 2); }
    }
}

namespace FlashMagicExtFlashNET
{
    public enum Devices { }
    public enum EraseTypes { }
    public enum ProgrammingFinishingOptions { }
    public enum ProgrammingOptions { }
    public enum HardwareConfigurations { }
    public enum ProtocolOptions { }
    public enum Interfaces { }
    public enum OperationStatus { }

    public class COMOptions
    {
        public double osc;
        public string port, bootloaderpath;
        public int baudrate;
        public Devices selecteddevice;
        public int highspeed, clocks, halfduplex, maxbaudrate, usinginterface, flashbank, postopendelay, hwt1, hwt2;
        public HardwareConfigurations hwconfig;
        public Interfaces interfacetype;
        public ProtocolOptions protocoloptions;
    }

    public class FMException : Exception
    {
        public int Error;
        public FMException(string message, int error) : base(message) { Error = error; }
    }

    public class FlashMagic
    {
        public delegate int PROGRESSFUNC(OperationStatus status, uint value, uint value2, object CallbackParam);

        public void Connect(COMOptions options) { throw new FMException("No device answers (" + options.port + " " + options.baudrate + ")", 1); }

        public void Erase(EraseTypes type, int[] blocks, int confirm, PROGRESSFUNC callback, object callbackParam, string hexFile) { throw NotConnected(); }

        public void Program2(string hexFile, int a, int b, byte c, int d, object e, ProgrammingFinishingOptions finishing, ProgrammingOptions options, PROGRESSFUNC callback, object callbackParam) { throw NotConnected(); }

        public void Disconnect() { }

        static FMException NotConnected() { return new FMException("Not connected", 2); }
    }
}
