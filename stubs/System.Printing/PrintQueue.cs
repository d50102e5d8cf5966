// Stand-in for the Windows print spooler's System.Printing API, with only the members
// Utils.PrintHelper calls. The installed printers are the folders of PRINTERS_DIR (default: a
// folder `printers` beside the program, else in its parent folder; see stubs/printers/README.md):
// one queue per folder, its driver name in the file `driver`, its jobs the files in its `jobs`
// folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Printing
{
    public class LocalPrintServer
    {
        public IEnumerable<PrintQueue> GetPrintQueues()
        {
            return Directory.GetDirectories(PrintersFolder.Get()).Select(folder => new PrintQueue(folder)).ToList();
        }

        public PrintQueue GetPrintQueue(string printQueueName)
        {
            return new PrintQueue(Path.Combine(PrintersFolder.Get(), printQueueName));
        }
    }

    public class PrintQueue
    {
        readonly string _folder;

        internal PrintQueue(string folder)
        {
            _folder = folder;
        }

        public string Name
        {
            get { return Path.GetFileName(_folder); }
        }

        public PrintDriver QueueDriver
        {
            get { return new PrintDriver { Name = File.ReadLines(Path.Combine(_folder, "driver")).First() }; }
        }

        public int NumberOfJobs
        {
            get { return GetPrintJobInfoCollection().Count(); }
        }

        /// <summary>
        /// The queued jobs, oldest first.
        /// </summary>
        public IEnumerable<PrintSystemJobInfo> GetPrintJobInfoCollection()
        {
            string jobs = Path.Combine(_folder, "jobs");
            if (!Directory.Exists(jobs))
            {
                return new List<PrintSystemJobInfo>();
            }
            return Directory.GetFiles(jobs).OrderBy(File.GetLastWriteTimeUtc).Select(file => new PrintSystemJobInfo(file)).ToList();
        }
    }

    public class PrintDriver
    {
        public string Name { get; internal set; }
    }

    public class PrintSystemJobInfo
    {
        readonly string _file;

        internal PrintSystemJobInfo(string file)
        {
            _file = file;
        }

        public string Name
        {
            get { return Path.GetFileName(_file); }
        }

        public void Cancel()
        {
            File.Delete(_file);
        }
    }
}
