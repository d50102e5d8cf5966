using System;
using System.IO;
using System.Threading;

namespace Tracing
{
    /// <summary>
    /// Writes an unhandled UI-thread exception to the crash file and to the log.
    /// </summary>
    class ThreadExceptionHandler
    {
        private readonly string _crashFile;

        public ThreadExceptionHandler(string crashFileBase)
        {
            _crashFile = crashFileBase + ".txt";
        }

        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            TracerST.Instance.LogException(e.Exception, true);
            try
            {
                File.AppendAllText(_crashFile, DateTime.Now + Environment.NewLine + e.Exception + Environment.NewLine);
            }
            catch (Exception ex)
            {
                TracerST.Instance.LogException(ex, false);
            }
        }
    }
}
