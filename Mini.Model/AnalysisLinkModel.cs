/*
 * A link found in a page, with its tag and the path of its downloaded file.
 */
using Mini.Model.BaseModels;

namespace Mini.Model
{
    public class AnalysisLinkModel : LinkBaseModel
    {
        public TagType TagType { get; set; }
        public string LocalLink { get; set; }
    }
}
