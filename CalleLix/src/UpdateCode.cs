/*
 * Update check outcomes; Unknown is zero, so an unset value reads Unknown.
 */
namespace CalleLix
{
    public enum UpdateCode
    {
        Unknown = 0,
        NoUpdate = 1,
        UpdateNoReboot = 2,
        UpdateRebootRequired = 3
    }
}
