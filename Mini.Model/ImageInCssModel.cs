/*
 * One stylesheet's text and path, with the image addresses found in it. The list starts out empty
 * rather than null.
 */
using System.Collections.Generic;
using Mini.Model.BaseModels;

namespace Mini.Model
{
    public class ImageInCssModel
    {
        public string CssData { get; set; }
        public string CssLink { get; set; }
        public List<LinkBaseModel> ImageInCssLinks { get; set; } = new List<LinkBaseModel>();
    }
}
