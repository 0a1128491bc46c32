using System.IO;

namespace TorriNix.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A temporary name beside the file: its name with "~" before it.
        /// </summary>
        public static string GetFileTempName(string fullPath)
        {
            return Path.Combine(Path.GetDirectoryName(fullPath), "~" + Path.GetFileName(fullPath));
        }
    }
}
