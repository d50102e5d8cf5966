/*
 * Gives the process one shared trace source that writes Information and Error events to a file
 * listener, flushing after each event. SetupTraceSource assigns the source, so it must run before
 * LogMsg, LogError or Close. Calling it again replaces the source with a new one.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace SWFWUpdater
{
    class TracerST
    {
        private TraceSource trace;
        /// <summary>
        /// Created once when the class is first used; the private constructor leaves Instance as
        /// the only way in.
        /// </summary>
        private static readonly TracerST instance = new TracerST();

        private TracerST() 
        { 
        }

        /// <summary>
        /// The source is created with SourceLevels.All, so both Information and Error events pass
        /// to the listener.
        /// </summary>
        public void SetupTraceSource(string sTraceIn, string sFileIn)
        {
            trace = new TraceSource(sTraceIn, SourceLevels.All);

            // Create a listener that will write to a file.
            MyTraceListener listener = new MyTraceListener(sFileIn);

            // The log file's folder is created when it does not exist yet.
            DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(sFileIn));

            if (!di.Exists)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sFileIn));
            }


            // Each entry is written with its time.
            listener.TraceOutputOptions = TraceOptions.DateTime;


            // Add the listener to the trace TraceSource.
            trace.Listeners.Add(listener);

        } //SetupTraceSource

        public void LogMsg(string sMsg)
        {
            trace.TraceEvent(TraceEventType.Information, 1, sMsg);
            // Flushing after each event puts the entry in the file straight away.
            trace.Flush();
        } //Log

        public void LogError(string sMsg)
        {
            trace.TraceEvent(TraceEventType.Error, 1, sMsg);
            trace.Flush();
        } //Log

        public void Close()
        {
            // Closes the source's listeners; later log calls use the same closed source until
            // SetupTraceSource runs again.
            trace.Close();
        }  // Close

        public static TracerST Instance
        {
            get { return instance;  }
        }
    } //TracerST

}
