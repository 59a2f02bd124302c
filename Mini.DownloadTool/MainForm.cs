/*
 * Runs a site download from the main window: for each grid row it analyses and saves the page,
 * downloads each found link into subfolders beside it, rewrites the saved HTML to use the local
 * copies, then does the same for images named in the downloaded stylesheets. The constructor wires
 * the handlers the designer leaves out and ties the progress bar to DownloadHelper's static
 * events.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mini.Common;
using Mini.Model;
using Mini.Model.BaseModels;

namespace Mini.DownloadTool
{
    public partial class MainForm : BaseForm
    {
        public MainForm()
        {
            InitializeComponent();
            // The folder dialog goes to the object whose handler serves both the button and a
            // double-click on the save-to box.
            var eventStatic = new EventStatic();
            var eventSystem = new EventSystem(folderBrowserDialog);
            Load += eventStatic.MainForm_Load;
            FormClosing += eventStatic.MainForm_FormClosing;
            btnAbout.Click += eventStatic.btnAbout_Click;
            btnOption.Click += eventStatic.btnOption_Click;
            btnExit.Click += eventStatic.btnExit_Click;
            btnSaveTo.Click += eventSystem.SaveTo_FindFolder;
            txtSaveTo.DoubleClick += eventSystem.SaveTo_FindFolder;
            // A client takes the handlers present when it is built, so these come before any download.
            DownloadHelper.ProgressChanged += (sender, e) => progressBar.Value = e.ProgressPercentage;
            DownloadHelper.Completed += (sender, e) => progressBar.Value = progressBar.Maximum;
        }

        /// <summary>
        /// AllowUserToAddRows is off, so this empty row is the only way to add a page in the grid.
        /// </summary>
        private void btnAddPage_Click(object sender, EventArgs e)
        {
            dgvListPage.Rows.Add();
        }

        private async void btnDownload_Click(object sender, EventArgs e)
        {
            if (!ValidationHelper.ValidationTextBoxAfterStart(this)) return;
            ProgramHelper.EnableButton(this, false);
            // The site name becomes a folder under the save-to path, such as saveTo\mysite, and
            // each page then gets its own folder inside it.
            var projectFolder = Path.Combine(txtSaveTo.Text, txtSiteName.Text);
            DirectoryHelper.CreateProjectFolder(projectFolder);

            foreach (DataGridViewRow row in dgvListPage.Rows)
            {
                var pageModel = new PageModel
                {
                    PageName = row.Cells[colPageName.Index].Value as string,
                    PageLink = row.Cells[colPageLink.Index].Value as string
                };
                await ProgramHelper.SetStatus(100, $"Analysis page {pageModel.PageName}{Environment.NewLine}{pageModel.PageLink}", rtxtStatus);
                var analysis = await FilterHelper.AnalysisPage(pageModel, projectFolder);
                var page = analysis.PageModel;
                // PageDirectory holds the saved .html file's path, so its directory is the page
                // folder the downloads go under.
                var pageFolder = Path.GetDirectoryName(page.PageDirectory);

                // The loop below fills in each link's LocalLink, and the stylesheet step later
                // reads these same objects.
                var links = new BindingList<AnalysisLinkModel>(analysis.AnalysisLinkModels.ToList());
                var pageContent = page.PageContent;
                foreach (var link in links)
                {
                    await ProgramHelper.SetStatus(100, $"Download{Environment.NewLine}{link.OnlineLink}", rtxtStatus);
                    var result = await DownloadHelper.DownloadContentWebSite(link, pageFolder);
                    link.LocalLink = result.LocalLink;
                    // Replace changes every occurrence of the address text, so "js/app.js" becomes
                    // "scripts/app.js". A null ProjectLink leaves the text as written.
                    if (result.ProjectLink != null) pageContent = pageContent.Replace(link.BaseLink, result.ProjectLink);
                }
                // This overwrites the page saved during analysis with the rewritten text.
                await FileHelper.UpdateStringToFile(page.PageDirectory, pageContent);

                var cssFolder = Path.Combine(pageFolder, ConvertHelper.ConvertFolderTypeToString(FolderType.css));
                var cssFiles = await FilterHelper.FilterLinkInCssFiles(pageModel.PageLink, cssFolder, links, rtxtStatus);
                foreach (var cssFile in cssFiles)
                {
                    var cssData = cssFile.CssData;
                    foreach (var image in cssFile.ImageInCssLinks)
                    {
                        var imageLink = new AnalysisLinkModel { OnlineLink = image.OnlineLink, TagType = TagType.img };
                        var result = await DownloadHelper.DownloadContentWebSite(imageLink, pageFolder);
                        // Stylesheets sit in the css folder, so "images/bg.png" gets "../" to
                        // reach the images folder beside it.
                        if (result.ProjectLink != null) cssData = cssData.Replace(image.BaseLink, $"../{result.ProjectLink}");
                    }
                    await FileHelper.UpdateStringToFile(cssFile.CssLink, cssData);
                }
            }

            await ProgramHelper.SetStatus(0, $"Download finished: {dgvListPage.Rows.Count} page(s) saved in {projectFolder}", rtxtStatus);
            ProgramHelper.EnableButton(this, true);
        }
    }
}
