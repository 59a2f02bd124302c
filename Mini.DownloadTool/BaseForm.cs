/*
 * Empty Form subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace Mini.DownloadTool
{
    public class BaseForm : Form
    {
    }
}   
