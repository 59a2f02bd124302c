/*
 * Pairs a tag type with a link string.
 */
using Mini.Model.BaseModels;

namespace Mini.Model
{
    public class HtmlNodeModel
    {
        public TagType TagType { get; set; }
        public string Link { get; set; }
    }
}
