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

        public void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit closes the form too; only the user's own close asks first.
            if (e.CloseReason == CloseReason.UserClosing) e.Cancel = !ShowMessageConfirmExit();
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
        /// <param name="isButtonCloseForm">Bam N thi ko dong form, Y thi dong form. True when the window is closing itself, so OK only lets it close.</param>
        /// <returns>true on OK</returns>
        public bool ShowMessageConfirmExit(bool isButtonCloseForm = true)
        {
            DialogResult dialogResultClose = MessageBox.Show(MessageResource.ConfirmExit, MessageResource.TitleMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);

            if (dialogResultClose.Equals(DialogResult.OK) && !isButtonCloseForm)
            {
                Application.Exit();
            }
            return dialogResultClose.Equals(DialogResult.OK);
        }
    }
}
