/*
 * Gets a file's name without its extension by passing its full path to
 * Path.GetFileNameWithoutExtension.
 */
using System.IO;

namespace BelvaNo.Extensions.FileExtensions
{
    public static class FileExtensions
    {
        public static string NameWithoutExtension(this FileInfo file)
        {
            return Path.GetFileNameWithoutExtension(file.FullName);
        }
    }
}
