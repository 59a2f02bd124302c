/*
 * Where a download was saved, and its path relative to the page folder.
 */
namespace Mini.Model
{
    public class DownloadResult
    {
        public string LocalLink { get; set; }
        public string ProjectLink { get; set; }
    }
}
