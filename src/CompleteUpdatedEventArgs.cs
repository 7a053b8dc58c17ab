/*
 * Event data that carries one settable boolean about a completion update.
 */
using System;

namespace Easy_Power
{
    public class CompleteUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false unless whoever raises the event sets it.
        /// </summary>
        public bool complete_ok { get; set; }
    }
}
