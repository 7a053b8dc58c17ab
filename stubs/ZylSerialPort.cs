// Stand-in for the ZylSerialPort library (ZylSoft.Serial): only the member the program calls,
// the list of the machine's serial port names, taken from System.IO.Ports.
namespace ZylSoft.Serial
{
    public class SerialPort
    {
        public static string[] GetExistingCommPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }
    }
}
