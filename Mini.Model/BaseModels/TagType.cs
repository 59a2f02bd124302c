using System.ComponentModel;

namespace Mini.Model.BaseModels
{
    /// <summary>
    /// Each member is an HTML tag name; its Description names the attribute that holds the address.
    /// </summary>
    public enum TagType
    {
        [Description("src")]
        img,
        [Description("href")]
        link,
        [Description("src")]
        script
    }
}
