/*
 * Callback type carrying a single enable flag for first-launch tabs.
 */
namespace CalleLix
{
    public delegate void FirstLaunchTabsDelegate(bool enable);
}
