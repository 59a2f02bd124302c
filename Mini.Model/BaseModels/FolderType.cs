using System.ComponentModel;

namespace Mini.Model.BaseModels
{
    /// <summary>
    /// The subfolders made beside each page; the Description is the folder name.
    /// </summary>
    public enum FolderType
    {
        [Description("css")]
        css,
        [Description("scripts")]
        scripts,
        [Description("images")]
        images
    }
}
