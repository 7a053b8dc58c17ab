/*
 * Maps the shared major, minor and build version fields to a display name in windows_ver_name, and
 * sets detect_windows_11_or_greater for version 10.0 builds from 22000 up, so those fields must be
 * filled before calling it.
 */
using System.Windows.Forms;


namespace Easy_Power
{
    partial class GlobalVar
    {
        public static void set_windows_friendly_name()
        {
            try
            {
                // Starts from the generic name, so unmatched versions such as 10.1, 6.4 or major 4
                // end as "Windows".
                windows_ver_name = "Windows";
                switch (windows_major_ver)
                {
                    case 10:               /* --- win   10 and win 11 --- */
                        if (windows_minor_ver == 0)
                        {
                            // Major 10 minor 0 covers both releases, and the build splits them:
                            // build 22000 gives Windows 11, build 19045 gives Windows 10.
                            if (windows_build_ver >= 22000)         /* Update Date: 2021-10-04, 10.0.22000. -------- Refer to: https://en.wikipedia.org/wiki/Windows_11_version_history  */
                            {
                                windows_ver_name = "Windows 11";
                                // This flag is only ever set true here and never cleared.
                                detect_windows_11_or_greater = true;

                                System.Diagnostics.Debug.WriteLine("### Global ### -------> Detect windows 11 or greater!");
                            }
                            else
                            {
                                windows_ver_name = "Windows 10";
                            }
                        }
                        break;

                    case 6:              /* --- win Vista / 7 / 8 / 8.1 --- */
                        if (windows_minor_ver == 3)
                        {
                            windows_ver_name = "Windows 8.1";
                        }
                        else if (windows_minor_ver == 2)
                        {
                            windows_ver_name = "Windows 8";
                        }
                        else if (windows_minor_ver == 1)
                        {
                            windows_ver_name = "Windows 7";
                        }
                        else if (windows_minor_ver == 0)
                        {
                            windows_ver_name = "Windows Vista";
                        }
                        break;

                    case 5:           /* --- win XP --- */

                        // Every minor version under major 5 maps to XP.
                        windows_ver_name = "Windows XP";
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                // Errors are only logged, and windows_ver_name keeps its last assigned value.
                System.Diagnostics.Debug.WriteLine("### Global ### set_windows_friendly_name() exception!");
            }
        }

    }
}
