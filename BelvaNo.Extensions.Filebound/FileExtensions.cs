using FileBound;
namespace BelvaNo.Extensions.Filebound
{
    public static class FileExtensions
    {
        /// <summary>
        /// Soft remove a file from a cabinet.
        /// </summary>
        public static void Remove(this File file)
        {
            // Only the status changes, so the record stays and Save persists the removal.
            file.Status = FBEnumerations.FileStatus.Deleted;
            file.Save();
        }
    }
}
