/*
 * Checks FilterHelper against a local test server. AnalysisPage must save the page unchanged,
 * create the three subfolders and return each wanted link once, with its tag and a working online
 * address. FilterLinkInCssFiles must find a relative image in a downloaded stylesheet and resolve
 * its online address.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mini.Common;
using Mini.Model;
using Mini.Model.BaseModels;
using Xunit;

namespace Mini.Tests
{
    public class FilterHelperTests
    {
        /// <summary>
        /// The page mixes several cases: a stylesheet with a query, a fonts link and an addthis
        /// script that should be skipped, an icon in a link tag, a CSS url() in a style element,
        /// and an image the server does not serve.
        /// </summary>
        private const string Page = @"<html><head>
<link rel=""stylesheet"" href=""css/a.css?v=1"">
<link rel=""stylesheet"" href=""https://fonts.googleapis.com/css?family=Roboto"">
<script src=""//s7.addthis.com/js/addthis_widget.js""></script>
<link rel=""icon"" href=""favicon.ico"">
<script src=""js/app.js""></script>
<style>body { background: url('img/bg.png'); }</style>
</head><body><img src=""img/logo.png""><img src=""img/missing.png""></body></html>";

        [Fact]
        public async Task AnalysisPage_SavesPageAndFindsOnlineLinks()
        {
            var files = new Dictionary<string, string>
            {
                ["site/index.html"] = Page,
                ["site/css/a.css"] = "body{}",
                ["favicon.ico"] = "ico",
                ["site/js/app.js"] = "var a;",
                ["site/img/bg.png"] = "bg",
                ["site/img/logo.png"] = "logo"
            };
            using (var server = new TestServer(files))
            {
                var project = TestServer.NewFolder();
                var pageModel = new PageModel { PageName = "home", PageLink = server.Root + "site/index.html" };

                var result = await FilterHelper.AnalysisPage(pageModel, project);

                var pageFolder = Path.Combine(project, "home");
                Assert.Equal(Path.Combine(pageFolder, "home.html"), result.PageModel.PageDirectory);
                Assert.Equal(Page, File.ReadAllText(result.PageModel.PageDirectory));
                // All three FolderType folders must exist beside the page.
                Assert.All(new[] { "css", "scripts", "images" }, f => Assert.True(Directory.Exists(Path.Combine(pageFolder, f))));
                // ToDictionary throws on a repeated BaseLink, so this also requires each address
                // to appear only once.
                var links = result.AnalysisLinkModels.ToDictionary(l => l.BaseLink);
                // img/missing.png, the fonts link and the addthis script are not among these five.
                Assert.Equal(new[] { "css/a.css?v=1", "favicon.ico", "img/bg.png", "img/logo.png", "js/app.js" },
                    links.Keys.OrderBy(k => k));
                Assert.Equal(TagType.link, links["css/a.css?v=1"].TagType);
                Assert.Equal(TagType.script, links["js/app.js"].TagType);
                // The icon comes from a link tag yet is expected as img, as Global.Ico says.
                Assert.Equal(TagType.img, links["favicon.ico"].TagType);
                Assert.Equal(TagType.img, links["img/bg.png"].TagType);
                Assert.Equal(TagType.img, links["img/logo.png"].TagType);
                // Each OnlineLink must fetch the served file, so "css/a.css?v=1" must reach
                // site/css/a.css, the only file serving "body{}".
                var client = new WebClient();
                Assert.Equal("body{}", client.DownloadString(links["css/a.css?v=1"].OnlineLink));
                Assert.Equal("ico", client.DownloadString(links["favicon.ico"].OnlineLink));
                Assert.Equal("var a;", client.DownloadString(links["js/app.js"].OnlineLink));
                Assert.Equal("bg", client.DownloadString(links["img/bg.png"].OnlineLink));
                Assert.Equal("logo", client.DownloadString(links["img/logo.png"].OnlineLink));
            }
        }

        [Fact]
        public async Task FilterLinkInCssFiles_FindsOnlineAddressOfRelativeImage()
        {
            var files = new Dictionary<string, string>
            {
                ["site/css/a.css"] = "body { background: url(\"../img/bg.png\"); }",
                ["site/img/bg.png"] = "bg"
            };
            using (var server = new TestServer(files))
            {
                var pageFolder = DirectoryHelper.CreateDirectoryDefault(TestServer.NewFolder());
                var link = new AnalysisLinkModel { OnlineLink = server.Root + "site/css/a.css", TagType = TagType.link };
                // The stylesheet is downloaded first because the result's CssLink must equal its
                // LocalLink.
                link.LocalLink = (await DownloadHelper.DownloadContentWebSite(link, pageFolder)).LocalLink;

                List<ImageInCssModel> result = null;
                UiThread.Run(async () => result = (await FilterHelper.FilterLinkInCssFiles(server.Root + "site/index.html",
                    Path.Combine(pageFolder, "css"), new BindingList<AnalysisLinkModel> { link }, new RichTextBox())).ToList());

                Assert.Equal(link.LocalLink, result.Single().CssLink);
                var image = result.Single().ImageInCssLinks.Single();
                // The BaseLink must appear in CssData as written, so that MainForm's Replace can
                // find it.
                Assert.Contains(image.BaseLink, result.Single().CssData);
                // Only site/img/bg.png serves "bg", and that is where "../img/bg.png" points from
                // site/css/a.css.
                Assert.Equal("bg", new WebClient().DownloadString(image.OnlineLink));
            }
        }
    }
}
