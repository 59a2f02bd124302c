/*
 * Folder-picker click handler that writes the chosen path into a text box. When the sender is a
 * TextBox, that box gets the path; when it is a Button, the handler finds the txtSaveTo control on
 * the button's parent form instead.
 */
using System;
using System.Windows.Forms;

namespace Mini.DownloadTool
{
    public class EventSystem : BaseHelper
    {
        private readonly FolderBrowserDialog _folderBrowserDialog;
        public EventSystem(FolderBrowserDialog folderBrowserDialog)
        {
            _folderBrowserDialog = folderBrowserDialog;
        }
        public void SaveTo_FindFolder(object sender, EventArgs e)
        {
            var dialogResult = _folderBrowserDialog.ShowDialog();

            // Cancelling the dialog leaves the text unchanged.
            if (dialogResult != DialogResult.OK) return;
            //Gán link vào Textbox
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.Text = _folderBrowserDialog.SelectedPath;
            }
            else
            {
                var button = sender as Button;
                if (button == null) return;

                // Only a button placed directly on the form is handled, since a button inside a
                // panel has the panel as Parent.
                var parentForm = button.Parent as Form;
                if (parentForm == null) return;

                var control = (parentForm.Controls[TextboxNameSaveTo]);
                textBox = control as TextBox;
                if (textBox != null)
                {
                    textBox.Text = _folderBrowserDialog.SelectedPath;
                }
            }
        }
    }
}
