/*
 * Carries three boolean flags as event data; deriving from EventArgs lets it be passed through a
 * standard .NET event handler.
 */
using ElektroAutomatik;
using System;
using System.Windows.Forms;
using System.Resources;
using System.Media;
using System.Management;
using System.Security.Cryptography;
using System.IO.Ports;

namespace Easy_Power
{
    /// <summary>
    /// OptionsUpdatedEventArgs
    /// </summary>
    public class OptionsUpdatedEventArgs : EventArgs
    {
        public bool repeat_enable { get; set; }
        public bool sequencing_file_correct { get; set; }
        public bool logging_file_exist { get; set; }

    }

}
