/*
 * Second error set of single bits up to 8, fitting one byte.
 */
namespace CalleLix
{
    public enum TorlafenError2
    {
        None = 0,
        HPPowerSupply = 1,
        UnrecoverableHPError = 2,
        InvalidHPHeadData = 4,
        FeedCableError = 8
    }
}
