/*
 * Checks a form's required inputs before a download starts. It walks the names in ControlNameList
 * in list order and stops at the first failure, after showing a warning. A text box fails when it
 * is empty or whitespace only, and a grid fails when it has no rows.
 */
using Mini.Resource;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mini.DownloadTool
{
    public class ValidationHelper
    {
        /// <summary>
        /// Danh sách Control muốn validation
        /// </summary>
        public static List<string> ControlNameList = new List<string>()
        {
            "txtSiteName",
            "dgvListPage"
        };

        /// <summary>
        /// Kiểm tra sau khi nhấn tải
        /// </summary>
        /// <param name="form">Form muốn kiểm tra</param>
        public static bool ValidationTextBoxAfterStart(Form form)
        {
            foreach (var controlName in ControlNameList)
            {
                // Controls[name] searches only the form's direct children. A name that is not
                // found gives null, which both casts skip, so that entry passes.
                var control = form.Controls[controlName];

                //vaidation kiểu Control là TextBox
                var textBox = control as TextBox;
                if (textBox != null)
                {
                    if (string.IsNullOrWhiteSpace(textBox.Text))
                    {
                        MessageBox.Show(MessageResource.FolderRequired, MessageResource.WarningTitle);
                        textBox.Focus();
                        return false;
                    }
                    continue;
                }

                //vaidation kiểu Control là DataGridView
                var dataGridView = control as DataGridView;
                if (dataGridView != null)
                {
                    // If AllowUserToAddRows is on, the blank new row is counted, so Count is at
                    // least one.
                    if (dataGridView.Rows.Count <= 0)
                    {
                        MessageBox.Show(MessageResource.PageRequired, MessageResource.WarningTitle);
                        return false;
                    }
                }

            }
            // Reached only when every listed control passed or was not found.
            return true;
        }
    }
}
