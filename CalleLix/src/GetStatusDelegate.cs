/*
 * Callback type carrying a single enable flag for getting status.
 */
namespace CalleLix
{
    public delegate void GetStatusDelegate(bool enable);
}
