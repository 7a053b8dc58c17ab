/*
 * Holds one Uart instance, created together with the wrapper and exposed as a public field.
 */
namespace Easy_Power
{
    public class PortWrapper
    {
        public Uart Port = new Uart();
    }
}
