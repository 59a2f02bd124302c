using System;
using System.Windows.Forms;
using Mini.Common;
using Mini.Resource;

namespace Mini.DownloadTool
{
    public class EventStatic : BaseHelper
    {
        private readonly DirectoryHelper _directoryHelper;
        public EventStatic()
        {
            _directoryHelper = new DirectoryHelper();
        }
        public void btnAbout_Click(object sender, EventArgs e)
        {

            var frm = new frmAboutMe();
            frm.Show();
        }

        public void btnOption_Click(object sender, EventArgs e)
        {
            var frm = new frmOption();
            frm.Show();
        }

        public void btnExit_Click(object sender, EventArgs e)
        {
            ShowMessageConfirmExit(false);
        }

        public void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ShowMessageConfirmExit();
        }

        /// <summary>
        /// Load các setting lên giao diện
        /// </summary>
        public void MainForm_Load(object sender, EventArgs e)
        {
            //Hien dia chi mac dinh
            var mainForm = sender as Form;

            if (mainForm != null)
            {
                mainForm.Controls[TextboxNameSaveTo].Text = DirectoryHelper.GetDirectoryDefault();
            }
        }

        /// <summary>
        /// Xac nhan dong form
        /// </summary>
        /// <param name="isButtonCloseForm">Bam N thi ko dong form, Y thi dong form</param>
        public void ShowMessageConfirmExit(bool isButtonCloseForm = true)
        {
            DialogResult dialogResultClose = MessageBox.Show(MessageResource.ConfirmExit, MessageResource.TitleMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);

            if (dialogResultClose.Equals(DialogResult.OK))
            {
                Application.Exit();
            }
            else if (!dialogResultClose.Equals(DialogResult.OK) && isButtonCloseForm)
            {
                Application.Run();
            }
        }
    }
}
