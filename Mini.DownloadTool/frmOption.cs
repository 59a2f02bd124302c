/*
 * A bare titled window with a set size and no controls.
 */
namespace Mini.DownloadTool
{
    public class frmOption : BaseForm
    {
        public frmOption()
        {
            Text = "Option";
            ClientSize = new System.Drawing.Size(300, 150);
        }
    }
}
