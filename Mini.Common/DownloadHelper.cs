/*
 * Downloads pages and linked files through WebClient, putting each linked file in a subfolder of
 * the page folder named after its tag type. DownloadContentWebSite builds the target path and
 * refuses any path that leaves that subfolder. It then downloads the file and returns both the
 * local path and a relative project link. Each new client gets the static ProgressChanged and
 * Completed handlers, so subscribers hear from every download.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Mini.Model;
using Mini.Model.BaseModels;

namespace Mini.Common
{
    public class DownloadHelper
    {
        public static event DownloadProgressChangedEventHandler ProgressChanged;
        public static event DownloadStringCompletedEventHandler Completed;

        public static WebClient WebClientSetup()
        {
            var client = new WebClient
            {
                Encoding = Encoding.UTF8
            };
            // The handlers are combined at this moment, so a subscriber added later never reaches
            // clients that already exist.
            client.DownloadStringCompleted += Completed;
            client.DownloadProgressChanged += ProgressChanged;
            return client;
        }

        public static async Task<string> DownloadString(string url)
        {
            if (string.IsNullOrEmpty(url)) return string.Empty;
            var htmlCode = await WebClientSetup().DownloadStringTaskAsync(new Uri(url));
            return htmlCode;
        }

        public static async Task DownloadFile(string url, string directory)
        {
            if (string.IsNullOrEmpty(url)) return;
            await WebClientSetup().DownloadFileTaskAsync(new Uri(url), directory);
        }

        public static async Task<DownloadResult> DownloadContentWebSite(AnalysisLinkModel linkInPage, string sitePage)
        {
            string url = linkInPage.OnlineLink;
            var result = new DownloadResult();
            // A blank link returns a DownloadResult with no links set, and nothing is downloaded.
            if (string.IsNullOrWhiteSpace(url)) return result;
            var fileName = FileHelper.GetFileNameFromUrl(url);
            var folderName = ConvertHelper.ConvertTagTypeToFolderTypeString(linkInPage.TagType);
            var folderPath = Path.Combine(sitePage, folderName);
            var file = Path.Combine(folderPath, fileName);
            // A last URL segment such as ".." could resolve outside folderPath; such a link
            // returns an empty result without downloading.
            if (!IsInsideFolder(folderPath, file)) return result;
            await DownloadFile(url, file);
            result.LocalLink = file;
            // The project link is relative and always slash-separated, for example "css/site.css",
            // unlike the OS-specific LocalLink.
            result.ProjectLink = $@"{folderName}/{fileName}";
            return result;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The added trailing separator keeps a sibling folder from matching by prefix, so
            // "C:\site\css\" is not a prefix of "C:\site\css2\a.js".
            var folderFull = Path.GetFullPath(folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var pathFull = Path.GetFullPath(path);
            return pathFull.StartsWith(folderFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
