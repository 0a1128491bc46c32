using System.IO;
using System.Linq;

namespace TorriNix.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] InvalidNameChars =
            Path.GetInvalidPathChars().Concat(new[] { ':', '*', '?', '"', '<', '>', '|' }).Distinct().ToArray();

        /// <summary>
        /// Replaces each character that a file or folder name may not hold with '_'; the folder
        /// separators stay, so a name may carry sub-folders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Select(c => InvalidNameChars.Contains(c) ? '_' : c).ToArray());
        }
    }
}
