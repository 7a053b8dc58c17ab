namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// used for Up_Down_Button event argument
        /// </summary>
        public enum Up_Down_Event_Type
        {
            /// <summary>
            /// Enter_text is a typed entry, not a button click.
            /// </summary>
            Click_Up, Click_Down, Enter_text
        };
    }
}
