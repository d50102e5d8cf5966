/*
 * Four integer amounts, one public field for each ink color.
 */
namespace CalleLix
{
    class PrintHeadStatus
    {
        public int BlackMilligrams;
        public int CyanMilligrams;
        public int MagentaMilligrams;
        public int YellowMilligrams;
    }
}
