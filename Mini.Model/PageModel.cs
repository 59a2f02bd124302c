/*
 * One page to download: its name, address, saved content and status. PageDirectory holds the saved
 * .html file's path, not a folder.
 */
namespace Mini.Model
{
    public class PageModel
    {
        public string PageLink { get; set; }
        public string PageContent { get; set; }
        public string PageDirectory { get; set; }
        public string PageName { get; set; }
        public PageStatus PageStatus { get; set; }
    }
}
