/*
 * Drives one full download through the real main window against a local test server. It then
 * checks that the saved page, the rewritten stylesheet and each downloaded file match what was
 * served.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mini.DownloadTool;
using Xunit;

namespace Mini.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Download_SavesPageAndPointsItAtLocalCopies()
        {
            var files = new Dictionary<string, string>
            {
                ["shop/index.html"] = "<html><head><link rel=\"stylesheet\" href=\"css/site.css\"><script src=\"js/app.js\"></script></head>" +
                                      "<body><img src=\"img/logo.png\"></body></html>",
                ["shop/css/site.css"] = "body { background: url('../img/bg.png'); }",
                ["shop/js/app.js"] = "var app;",
                ["shop/img/logo.png"] = "logo",
                ["shop/img/bg.png"] = "bg"
            };
            using (var server = new TestServer(files))
            {
                var saveTo = TestServer.NewFolder();
                UiThread.Run(async () =>
                {
                    var form = new MainForm();
                    form.Show();
                    form.Controls["txtSiteName"].Text = "mysite";
                    form.Controls["txtSaveTo"].Text = saveTo;
                    ((DataGridView)form.Controls["dgvListPage"]).Rows.Add("home", server.Root + "shop/index.html");
                    var btnDownload = (Button)form.Controls["btnDownload"];
                    // PerformClick returns at the handler's first await, so the test polls until
                    // btnDownload is enabled again at the end of the run.
                    btnDownload.PerformClick();
                    while (!btnDownload.Enabled)
                    {
                        await Task.Delay(10);
                    }
                    form.Hide();
                });

                var pageFolder = Path.Combine(saveTo, "mysite", "home");
                var page = File.ReadAllText(Path.Combine(pageFolder, "home.html"));
                // Stylesheets go to a folder that is also named css, so this link reads the same
                // after rewriting.
                Assert.Contains("href=\"css/site.css\"", page);
                // Scripts and images move to the scripts and images folders, so their addresses
                // change.
                Assert.Contains("src=\"scripts/app.js\"", page);
                Assert.Contains("src=\"images/logo.png\"", page);
                // The image path gains "../" from the css folder, and the quotes around it are
                // gone.
                Assert.Equal("body { background: url(../images/bg.png); }", File.ReadAllText(Path.Combine(pageFolder, "css", "site.css")));
                Assert.Equal("var app;", File.ReadAllText(Path.Combine(pageFolder, "scripts", "app.js")));
                Assert.Equal("logo", File.ReadAllText(Path.Combine(pageFolder, "images", "logo.png")));
                Assert.Equal("bg", File.ReadAllText(Path.Combine(pageFolder, "images", "bg.png")));
            }
        }
    }
}
