using System;

namespace Easy_Power
{
    public class ProcessEventArgs : EventArgs
    {
        public int Index { get; internal set; }

        /// <summary>
        /// Index is stored as given, with no range check.
        /// </summary>
        public ProcessEventArgs(int Index)
        {
            this.Index = Index;
        }
    }

    public class UserTextProcessEventArgs : EventArgs
    {
        /// <summary>
        /// Setters are internal, so code outside this assembly can read the values but cannot
        /// change them after construction.
        /// </summary>
        public int index { get; internal set; }
        public string usertext { get; internal set; }

        public UserTextProcessEventArgs(int index, string usertext)
        {
            this.index = index;
            this.usertext = usertext;
        }
    }

    /// <summary>
    /// Unlike the other argument classes, every setter is public and there is no constructor, so
    /// all values start at their defaults.
    /// </summary>
    public class BatteryOptionsUpdatedEventArgs : EventArgs
    {
        public bool static_test { get; set; }

        /// <summary>
        /// File name of static test if created
        /// </summary>
        public string file_name { get; set; }

        /// <summary>
        /// True if log file name should be overwritten every time a new run is made
        /// </summary>
        public bool over_write { get; set; }

        /// <summary>
        /// Interval of log file
        /// </summary>
        public int interval { get; set; }
    }
}
