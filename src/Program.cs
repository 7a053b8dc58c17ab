using System;
using System.Windows.Forms;

namespace Easy_Power
{
    static class Program
    {
        /// <summary>
        /// Starts the main window. The assembly also holds the main windows of two further programs:
        /// "Battery_Simulator" or "PID_Regulator" as the first argument starts that one instead.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string program = args.Length > 0 ? args[0] : "";
            if (program == "Battery_Simulator")
                Application.Run(new Battery_Simulator(0));
            else if (program == "PID_Regulator")
                Application.Run(new PID_Regulator(0));
            else
                Application.Run(new Main_Win());
        }
    }
}
