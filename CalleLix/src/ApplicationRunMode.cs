/*
 * Two ways the application can start: normal window or minimized.
 */
namespace CalleLix
{
    public enum ApplicationRunMode
    {
        RunModeNormal,
        RunModeMinimized
    }
}
