using System.IO;

namespace Utils
{
    /// <summary>
    /// File helpers shared by CalleLix and SWFWUpdater.
    /// </summary>
    static class MyFile
    {
        /// <summary>
        /// Deletes the file. True when the file is gone afterwards, also when it never existed.
        /// </summary>
        public static bool Delete(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch
            {
            }
            return !File.Exists(path);
        }
    }
}
