/*
 * Per-color job drop counts, as LXX000.JobDropCounts returns them from LEDM.
 */
namespace CalleLix
{
    class CartridgeDropCount
    {
        public long CyanJobDropCount;
        public long MagentaJobDropCount;
        public long YellowJobDropCount;
        public long BlackJobDropCount;
    }
}
