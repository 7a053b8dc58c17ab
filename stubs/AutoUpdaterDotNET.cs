// Stands in for AutoUpdater.NET (namespace AutoUpdaterDotNET), the client of the program's software update server,
// which no registry serves here. Plain stand-in: there is no update server, so a check finds no update.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AutoUpdaterDotNET
{
    /// <summary>The answer of an update check.</summary>
    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }
        public string CurrentVersion { get; set; }
        public Version InstalledVersion { get; set; }
    }

    public static class AutoUpdater
    {
        public delegate void ApplicationExitEventHandler();
        public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

        /// <summary>Raised when the updater wants the application to exit for an update (never, here).</summary>
        public static event ApplicationExitEventHandler ApplicationExitEvent;
        /// <summary>Raised with the result of each check started by Start.</summary>
        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        public static Size? UpdateFormSize;
        public static string DownloadPath;
        public static bool Mandatory;

        /// <summary>
        /// Checks for an update described at appCast. With no update server the check finds none: the latest
        /// version is the installed one.
        /// </summary>
        public static void Start(string appCast)
        {
            Assembly entry = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Version installed = entry.GetName().Version;
            UpdateInfoEventArgs args = new UpdateInfoEventArgs
            {
                InstalledVersion = installed,
                CurrentVersion = installed.ToString(),
                IsUpdateAvailable = false
            };
            CheckForUpdateEventHandler handler = CheckForUpdateEvent;
            if (handler != null) handler(args);
        }

        /// <summary>Shows the result of a check to the user.</summary>
        public static void ShowUpdateForm(UpdateInfoEventArgs args)
        {
            if (args.IsUpdateAvailable)
                MessageBox.Show("Version " + args.CurrentVersion + " is available.", "Software update");
            else
                MessageBox.Show("There is no update available. Installed version: " + args.InstalledVersion + ".", "Software update");
        }
    }
}
