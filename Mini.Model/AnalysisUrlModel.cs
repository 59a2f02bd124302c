/*
 * Holds a root page address and a list of path segments.
 */
using System.Collections.Generic;

namespace Mini.Model
{
    public class AnalysisUrlModel
    {
        public string RootPage { get; set; }
        public IList<string> Segments { get; set; }
    }
}
