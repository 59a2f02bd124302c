/*
 * Builds a small About window in code, with one label showing the program title and, on the next
 * line, the version of the running assembly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Mini.Resource;

namespace Mini.DownloadTool
{
    public class frmAboutMe : BaseForm
    {
        public frmAboutMe()
        {
            Text = "About";
            ClientSize = new System.Drawing.Size(300, 80);
            var lblAbout = new Label
            {
                AutoSize = true,
                Left = 20,
                Top = 20,
                Text = $"{MessageResource.TitleMessage}{Environment.NewLine}Version {Assembly.GetExecutingAssembly().GetName().Version}"
            };
            Controls.Add(lblAbout);
        }
    }
}
