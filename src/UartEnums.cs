/*
 * Declares the five UART parity modes and five numbered codes naming UART error cases.
 */
namespace Easy_Power
{
    public enum Parity
    {
        None = 0,
        Odd = 1,
        Even = 2,
        Mark = 3,
        Space = 4,
    }

    public enum UartExceptionRef
    {
        PortInvalid = 0,
        BothTxBufHasData = 1,
        NoTxBufData = 2,
        LowerError = 3,
        HexStringInvalid = 4,
    }
}
