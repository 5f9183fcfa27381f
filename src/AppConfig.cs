/*
 * Holds application settings; its single field stores a COM port string.
 */
namespace PelbeBex
{
    public class AppConfig
    {
        public string ComPort;
    }
}
