/*
 * Printer models; Unknown is zero, so unset values read Unknown.
 */
namespace CalleLix
{
    public enum PrinterType
    {
        Unknown,
        LX1000,
        LX2000
    }
}
