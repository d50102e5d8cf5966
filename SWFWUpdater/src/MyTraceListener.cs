using System.Diagnostics;

namespace SWFWUpdater
{
    /// <summary>
    /// Appends the trace to the file named in the constructor.
    /// </summary>
    class MyTraceListener : TextWriterTraceListener
    {
        public MyTraceListener(string sFileIn) : base(sFileIn)
        {
        }
    } //MyTraceListener
}
