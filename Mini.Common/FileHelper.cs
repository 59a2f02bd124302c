/*
 * Handles the files of saved pages: it appends, overwrites and reads UTF-8 text, takes file names
 * from URLs, and lists and renames clashing files. It also spots font files by name. SavePage ties
 * these together: it creates the page folder, downloads the HTML, appends it to "<pageName>.html"
 * and returns a PageModel with the content and full path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Mini.Model;

namespace Mini.Common
{
    public class FileHelper
    {
        public static async Task WriteStringToFile(string url, string htmlString)
        {
            // The true argument appends, so an existing file grows instead of being replaced;
            // UpdateStringToFile is the overwriting counterpart.
            using (StreamWriter sw = new StreamWriter(url, true, Encoding.UTF8))
            {
                await sw.WriteAsync(htmlString);
            }
        }

        public static async Task UpdateStringToFile(string url, string htmlString)
        {
            // File.WriteAllText is synchronous, so it runs on the thread pool, and it replaces any
            // earlier content.
            await Task.Run(() => File.WriteAllText(url, htmlString));
        }

        public static async Task<string> ReadTextAsync(string filePath)
        {
            using (var sourceStream = new FileStream(filePath,
                FileMode.Open, FileAccess.Read, FileShare.Read,
                4096, useAsync: true))
            {
                var sb = new StringBuilder();

                var buffer = new byte[4096];
                // The decoder keeps a character split between two chunks until its last bytes come.
                var decoder = Encoding.UTF8.GetDecoder();
                // GetMaxCharCount sizes the array so that the characters decoded from one full
                // 4096-byte read always fit.
                var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                int numRead;
                while ((numRead = await sourceStream.ReadAsync(buffer, 0, buffer.Length)) != 0)
                {
                    var charCount = decoder.GetChars(buffer, 0, numRead, chars, 0);
                    sb.Append(chars, 0, charCount);
                }

                return sb.ToString();
            }
        }

        public static string GetFileNameFromUrl(string url, bool client = false)
        {
            char type = client ? '\\' : '/';
            return url.Split(type)[url.Split(type).Length - 1].ToString(CultureInfo.InvariantCulture);
        }

        public static IList<string> GetAllFileFromFolder(string folderUrl, string fileType = "")
        {
            string[] fileArray = Directory.GetFiles(folderUrl);
            return string.IsNullOrWhiteSpace(fileType)
                ? fileArray.ToList()
                : fileArray.Where(extension => Path.GetExtension(extension) == fileType).ToList();
        }

        public static string IsFileExistsAndRename(string folderLink, string fileName)
        {
            // A name that contains folderLink anywhere is treated as a full path; any other name
            // is joined to the folder.
            int index = fileName.IndexOf(folderLink, StringComparison.Ordinal);
            if (index == -1) fileName = Path.Combine(folderLink, fileName);
            var file = new FileInfo(fileName);
            if (!file.Exists) return fileName;
            var fileArray = Directory.GetFiles(folderLink);
            var name = Path.GetFileName(fileName);
            // For "a.min.js" existing once, count is 1, and the number goes before the first dot,
            // giving "a2.min.js"; a name with no dot gets the number at its end.
            var count = fileArray.Count(a => Path.GetFileName(a) == name);
            var indexFirst = name.IndexOf(".", StringComparison.Ordinal);
            if (indexFirst == -1) indexFirst = name.Length;
            // The result is not checked again, so it may itself name an existing file.
            return fileName.Insert(fileName.Length - name.Length + indexFirst, (count + 1).ToString(CultureInfo.InvariantCulture));
        }

        public static bool IsFolderExists(string folderLink)
        {
            return Directory.Exists(folderLink);
        }

        public static bool IsFont(string fileName)
        {
            // Each test is a case-sensitive substring match anywhere in the name, so "x.woff2"
            // matches and every ".svg" file counts.
            return fileName.IndexOf(".eot", StringComparison.Ordinal) != -1 ||
                   fileName.IndexOf(".woff", StringComparison.Ordinal) != -1 ||
                   fileName.IndexOf(".ttf", StringComparison.Ordinal) != -1 ||
                   fileName.IndexOf(".svg", StringComparison.Ordinal) != -1;
        }

        public static async Task<PageModel> SavePage(string pageLink, string pageName, string saveTo)
        {
            var pageDirectory = DirectoryHelper.CreatePageDirectory(saveTo, pageName);
            // An empty pageLink yields empty HTML instead of an exception.
            var htmlCode = await DownloadHelper.DownloadString(pageLink);
            var pageNameWithHtml = $"{pageName}.html";
            var pageDirectoryFull = Path.Combine(pageDirectory, pageNameWithHtml);
            // Because WriteStringToFile appends, saving the same page twice duplicates its HTML in
            // the file.
            await WriteStringToFile(pageDirectoryFull, htmlCode);
            await Task.Delay(500);
            var result = new PageModel
            {
                PageLink = pageLink,
                PageContent = htmlCode,
                PageDirectory = pageDirectoryFull,
                PageName = pageName,
                PageStatus = PageStatus.Default
            };
            return result;
        }
    }
}
