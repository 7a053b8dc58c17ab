namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// more generic type used for dynamic control timing
        /// same type with SourceSinkCmdType, different value
        /// </summary>                
        public enum SourceSinkBidirEitherType { SOURCE, SINK, BIDIR, EITHER };

        /// <summary>
        /// used for debug
        /// </summary>
        public enum TerminalLogType { ASCII, HEX };

        /// <summary>
        /// used for debug
        /// </summary>
        public enum TerminalModbusCmdType { COMMAND, CUSTOM }
        
        /// <summary>
        /// used for debug
        /// </summary>
        public enum TerminalCmdType {SCPI,MODBUS,SCRIPT };
    }
}
