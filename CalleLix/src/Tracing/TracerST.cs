using System;
using System.IO;
using System.Diagnostics;

namespace Tracing
{
    /// <summary>
    /// Process-wide singleton. Log calls made before SetupTraceSource are dropped. Each log call
    /// flushes, so entries written before a crash are kept.
    /// </summary>
    class TracerST
    {
        private TraceSource trace;
        private static readonly TracerST instance = new TracerST();

        private TracerST()
        {
        }

        public void SetupTraceSource(string sTraceIn, string sFolderIn, string sFileIn)
        {
            if (!Directory.Exists(sFolderIn))
            {
                Directory.CreateDirectory(sFolderIn);
            }

            trace = new TraceSource(sTraceIn, SourceLevels.All);

            // Create a listener that will write to a file.
            var listener = new TextWriterTraceListener(sFolderIn + sFileIn);
            listener.TraceOutputOptions = TraceOptions.DateTime;

            // Add the listener to the trace TraceSource.
            trace.Listeners.Add(listener);
        } //SetupTraceSource

        public void LogMsg(string sMsg)
        {
            Log(TraceEventType.Information, sMsg);
        } //Log

        public void LogError(string sMsg)
        {
            Log(TraceEventType.Error, sMsg);
        } //Log

        public void LogException(Exception ex, bool fStackTrace)
        {
            Log(TraceEventType.Error, fStackTrace ? ex.ToString() : ex.GetType().Name + ": " + ex.Message);
        }

        private void Log(TraceEventType type, string sMsg)
        {
            if (trace != null)
            {
                trace.TraceEvent(type, 1, sMsg);
                trace.Flush();
            }
        }

        public static TracerST Instance
        {
            get { return instance; }
        }
    } //TracerST
}
