/*
 * Event data carrying one boolean flag, graph_close, for handlers to read.
 */
using System;

namespace Easy_Power
{
    public class CloseEventArgs : EventArgs
    {
        public bool graph_close { get; set; }
    }    
}
