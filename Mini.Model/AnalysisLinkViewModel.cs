/*
 * Pairs a saved page with the links found in it, as analysis returns them.
 */
using System.Collections.Generic;

namespace Mini.Model
{
    public class AnalysisLinkViewModel
    {
        public IEnumerable<AnalysisLinkModel> AnalysisLinkModels { get; set; }
        public PageModel PageModel { get; set; }
    }
}
