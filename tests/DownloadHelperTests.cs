/*
 * Checks DownloadContentWebSite: a stylesheet from a local test server lands in the css subfolder
 * of the page folder with a relative project path, and an address ending in "/" gives no paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Mini.Common;
using Mini.Model;
using Mini.Model.BaseModels;
using Xunit;

namespace Mini.Tests
{
    public class DownloadHelperTests
    {
        [Fact]
        public async Task DownloadContentWebSite_SavesStylesheetIntoCssFolder()
        {
            using (var server = new TestServer(new Dictionary<string, string> { ["site/css/a.css"] = "body{}" }))
            {
                var pageFolder = DirectoryHelper.CreateDirectoryDefault(TestServer.NewFolder());
                var link = new AnalysisLinkModel { OnlineLink = server.Root + "site/css/a.css", TagType = TagType.link };

                var result = await DownloadHelper.DownloadContentWebSite(link, pageFolder);

                // The project link is relative to the page folder and uses forward slashes, the
                // form that gets written into pages.
                Assert.Equal("css/a.css", result.ProjectLink);
                Assert.Equal(Path.Combine(pageFolder, "css", "a.css"), result.LocalLink);
                Assert.Equal("body{}", File.ReadAllText(result.LocalLink));
            }
        }

        [Fact]
        public async Task DownloadContentWebSite_AddressWithNoFileName_ReturnsNoLinks()
        {
            var pageFolder = DirectoryHelper.CreateDirectoryDefault(TestServer.NewFolder());
            // No server is started, and the address ends in "/", leaving no file name.
            var link = new AnalysisLinkModel { OnlineLink = "http://127.0.0.1:1/site/css/", TagType = TagType.link };

            var result = await DownloadHelper.DownloadContentWebSite(link, pageFolder);

            Assert.Null(result.LocalLink);
            Assert.Null(result.ProjectLink);
        }
    }
}
