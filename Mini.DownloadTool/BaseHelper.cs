using System.Windows.Forms;


namespace Mini.DownloadTool
{
    /// <summary>
    /// Chứa tham chiếu tĩnh cho các class khác
    /// </summary>
    public class BaseHelper
    {
        protected const string TextboxNameSaveTo = "txtSaveTo";
    }
}
