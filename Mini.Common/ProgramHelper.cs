/*
 * Windows Forms helpers: a modal text prompt built in code, clearing a form's text boxes, enabling
 * or disabling its buttons, and showing a status message followed by an awaitable delay.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Mini.Common
{
    public class ProgramHelper
    {
        /// <summary>
        /// Blocks until the prompt closes, either through Ok or the window's close box; an empty
        /// answer reopens the prompt, so only non-empty text is returned.
        /// </summary>
        public static string ShowDialog(string text, string caption)
        {
            var prompt = new Form()
            {
                Width = 500,
                Height = 150,
                Text = caption,
            };
            var textLabel = new Label() { Left = 50, Top = 20, Text = text };
            var textBox = new TextBox() { Left = 50, Top = 50, Width = 400 };
            var confirmation = new Button() { Text = "Ok", Left = 350, Width = 100, Top = 70 };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            prompt.Controls.Add(textBox);
            prompt.ShowDialog();
            // The text is read before Dispose, because the text box is disposed along with the
            // form.
            var answer = textBox.Text;
            prompt.Dispose();
            if (string.IsNullOrEmpty(answer))
            {
                return ShowDialog(text, caption);
            }

            return answer;
        }

        /// <summary>
        /// Only the form's direct children are visited, so text boxes nested in panels or group
        /// boxes are not cleared; EnableButton has the same limit.
        /// </summary>
        public static void ClearInputForm(Form form)
        {
            foreach (var control in form.Controls)
            {
                if (control is TextBox)
                {
                    (control as TextBox).Text = string.Empty;
                }
            }
        }

        public static void EnableButton(Form form, bool enable)
        {
            foreach (var control in form.Controls)
            {
                if (control is Button)
                {
                    (control as Button).Enabled = enable;
                }
            }
        }

        /// <summary>
        /// The message appears at once, and the returned task finishes after timeDelay
        /// milliseconds, so a caller that awaits it pauses while the message is shown.
        /// </summary>
        public static async Task SetStatus(int timeDelay,string message, RichTextBox rtxtStatus)
        {
            rtxtStatus.Text = message;
            await Task.Delay(timeDelay);
        }
    }
}
