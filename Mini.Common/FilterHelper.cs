/*
 * Gathers the resource links of a saved HTML page and maps each one to an online address by
 * probing candidate URLs. AnalysisPage saves the page, FilterLinkInDocumentByTag reads links from
 * tag attributes and from url(...) references in style blocks, and FindOnlineLink resolves them
 * against the page's URL. Relative links are resolved by FindOnlineLinkOfLocalLink, which tries
 * the site root and then ever longer path prefixes of the page URL. FilterLinkInCssFiles applies
 * the same resolution to url(...) references inside CSS files that were saved locally. Both
 * resolving loops remember the last root that worked and try it first on the next link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;
using Mini.Model;
using Mini.Model.BaseModels;
using Mini.Resource;
using Z.ExtensionMethods;

namespace Mini.Common
{
    public class FilterHelper
    {
        /// <summary>
        /// Returns true when the URL contains either Global string as an ordinal substring. The
        /// Select is lazy, so Any stops at the first match.
        /// </summary>
        private static bool BlackList(string url)
        {
            var listBlackList = new List<string>
            {
                Global.FontLink,
                Global.addthis
            };
            var lstFilter = listBlackList.Select(item => url.IndexOf(item, StringComparison.Ordinal));
            return lstFilter.Any(index => index != -1);
        }

        /// <summary>
        /// Each TagType value supplies both the element name (its lowercased name) and the
        /// attribute to read (its description). Blank and blacklisted values are dropped. Any
        /// url(...) found inside a style element is added as an img entry.
        /// </summary>
        public static List<HtmlNodeModel> FilterLinkInDocumentByTag(string urlFile)
        {
            var doc = CreateDocument(urlFile);
            var tagValues = Enum.GetValues(typeof(TagType));
            var listHtmlNodeModels = new List<HtmlNodeModel>();
            foreach (var tagValue in tagValues)
            {
                var tag = tagValue.ToString().ToLower();
                var attType = tagValue.GetCustomAttributeDescription();
                var htmlNodes = doc.DocumentNode.Descendants(tag).ToList();
                foreach (var htmlNode in htmlNodes)
                {
                    var attributeValueFile = htmlNode.GetAttributeValue(attType, null);

                    if (string.IsNullOrWhiteSpace(attributeValueFile))
                    {
                        continue;
                    }
                    var html = new HtmlNodeModel();
                    // Round-trips the boxed enum value back to TagType so it can be assigned.
                    var tagType = (TagType)Enum.Parse(typeof(TagType), tagValue.ToString());
                    html.TagType = tagType;

                    // The model built above is simply discarded when the link is blacklisted.
                    if (BlackList(attributeValueFile))
                    {
                        continue;
                    }
                    
                    // A link containing Global.Ico anywhere is reclassified as img, whatever tag
                    // it came from.
                    var index = attributeValueFile.IndexOf(Global.Ico, StringComparison.Ordinal);
                    if (index != -1)
                    {
                        html.TagType = TagType.img;
                    }
                    html.Link = attributeValueFile;
                    listHtmlNodeModels.Add(html);
                }
            }
            var lstStyle = doc.DocumentNode.Descendants("style").ToList();
            if (!lstStyle.Any())
                return listHtmlNodeModels;
            foreach (var htmlNode in lstStyle)
            {
                var innerText = htmlNode.InnerText;
                // ToList materialises the deferred sequence that RegexContent returns, so Any and
                // the loop do not run the regex twice.
                var linkCss = RegexContent(innerText, RegexResource.UrlCss).ToList();
                if (!linkCss.Any())
                {
                    continue;
                }
                foreach (var link in linkCss)
                {
                    var htmlNodeModel = new HtmlNodeModel
                    {
                        Link = link,
                        TagType = TagType.img
                    };
                    listHtmlNodeModels.Add(htmlNodeModel);
                    
                }
            }
            return listHtmlNodeModels;
        }

        public static async Task<IEnumerable<string>> FilterLinkInFile(string urlFile, string regexLinkString) {
            var fileString = await FileHelper.ReadTextAsync(urlFile);
            return RegexContent(fileString, regexLinkString);
        }

        /// <summary>
        /// Returns a deferred sequence: the pattern is applied to each match text only when the
        /// result is enumerated. Every match has all RegexResource.RegexContent matches removed.
        /// </summary>
        public static IEnumerable<string> RegexContent(string content, string regexString) {
            var regex = new Regex(regexString);
            var list = regex.Matches(content);
            return list.Cast<object>().Select(item => Regex.Replace(item.ToString(), RegexResource.RegexContent, ""));
        }

        public static HtmlAgilityPack.HtmlDocument CreateDocument(string urlFile) {
            var hw = new HtmlWeb();
            return hw.Load(urlFile);
        }

        /// <summary>
        /// Only .css files that match a link-tag entry in the binding list by LocalLink are
        /// processed. Each such file yields one ImageInCssModel, even if none of its references
        /// resolve. References that cannot be resolved are left out of ImageInCssLinks.
        /// </summary>
        public static async Task<IEnumerable<ImageInCssModel>> FilterLinkInCssFiles
            (string pageLink, string folderItemPage,
                BindingList<AnalysisLinkModel> listLinkBindingSource, RichTextBox rtxtStatus) {
            var resultImageInCssModel = new List<ImageInCssModel>();
            var cssExtension = $".{ConvertHelper.ConvertFolderTypeToString(FolderType.css)}";
            var lstLocalCssLink = FileHelper.GetAllFileFromFolder(folderItemPage, cssExtension);
            var regexUrlCss = new Regex(RegexResource.UrlCss);
            var regexContent = new Regex(RegexResource.RegexContent);
            foreach (var file in lstLocalCssLink) {
                var localLink = listLinkBindingSource.FirstOrDefault(c => c.TagType == TagType.link &&
                                                                           c.LocalLink == file);
                if (localLink == null) continue;
                // Reports progress to rtxtStatus before each file is read.
                await ProgramHelper.SetStatus(200, $"filter file css {Environment.NewLine} {file}", rtxtStatus);
                var fileContent = await FileHelper.ReadTextAsync(file);
                var matches = regexUrlCss.Matches(fileContent);
                var imageInCssModel = new ImageInCssModel
                {
                    CssData = fileContent,
                    CssLink = file
                };
                // The remembered root is reset for each CSS file, so a root found in one file is
                // not reused in the next.
                var pageOfImageOnline = string.Empty;
                foreach (var match in matches) {
                    var link = match.ToString();

                    await ProgramHelper.SetStatus(200, $"Get link online of Image{Environment.NewLine}({link})" +
                                               $" in css {Environment.NewLine} {file}", rtxtStatus);

                    if (string.IsNullOrEmpty(link)) continue;
                    // These two Substring calls strip a four-character prefix and one trailing
                    // character. For example, url(img/a.png) becomes img/a.png. A match shorter
                    // than five characters would make Substring throw.
                    link = link.Substring(4, link.Length - 4);
                    link = link.Substring(0, link.Length - 1);
                    // filterLink is the cleaned form that is used for probing. The uncleaned link
                    // is kept as BaseLink, and it is also the OnlineLink when it is already
                    // absolute.
                    var filterLink = regexContent.Replace(link, "");
                    link = UrlHelper.BestUrl(link);
                    filterLink = UrlHelper.BestUrl(filterLink);
                    if (string.IsNullOrEmpty(filterLink)) continue;

                    var imageInCssLinkModel = new LinkBaseModel
                    {
                        BaseLink = link,
                    };
                    if (UrlHelper.IsUrl(filterLink)) {
                        imageInCssLinkModel.OnlineLink = link;
                        imageInCssModel.ImageInCssLinks.Add(imageInCssLinkModel);
                        continue;
                    }

                    if (!string.IsNullOrEmpty(pageOfImageOnline)) {
                        var con = $"{pageOfImageOnline}/{filterLink}";
                        if (UrlHelper.IsUrlExists(con)) {
                            imageInCssLinkModel.OnlineLink = con;
                            imageInCssModel.ImageInCssLinks.Add(imageInCssLinkModel);
                            continue;
                        }
                    }

                    // AnalysisUrl depends only on pageLink, so it is re-parsed here for every
                    // reference that the remembered root fails to resolve.
                    var analysisUrl = AnalysisUrl(pageLink);

                    var linkOnline = FindOnlineLinkOfLocalLink(analysisUrl, filterLink);
                    if (linkOnline == null) continue;
                    pageOfImageOnline = linkOnline.RootOnlineLink;
                    imageInCssLinkModel.OnlineLink = linkOnline.OnlineLink;
                    imageInCssModel.ImageInCssLinks.Add(imageInCssLinkModel);

                }
                resultImageInCssModel.Add(imageInCssModel);
            }
            return resultImageInCssModel;
        }
        public static OnlineLinkOfLocalLinkModel FindOnlineLinkOfLocalLink(AnalysisUrlModel analysisUrl, string link) {
            if (string.IsNullOrWhiteSpace(link)) return null;
            var rootPage = analysisUrl.RootPage;
            var onlineLink = $"{rootPage}/{link}";
            if (UrlHelper.IsUrlExists(onlineLink))
                return new OnlineLinkOfLocalLinkModel { OnlineLink = onlineLink, RootOnlineLink = rootPage };

            var rootOnlineLink = rootPage;
            foreach (var segment in analysisUrl.Segments) {
                // IndexOf returns the first equal segment, so only segments equal to Segments[0]
                // are skipped. That first segment is already part of RootPage.
                var indexOf = analysisUrl.Segments.IndexOf(segment);
                if (indexOf <= 0) {
                    continue;
                }
                rootOnlineLink = $"{rootOnlineLink}{segment}";
                onlineLink = $"{rootOnlineLink}/{link}";
                if (UrlHelper.IsUrlExists(onlineLink))
                    return new OnlineLinkOfLocalLinkModel
                        {OnlineLink = onlineLink, RootOnlineLink = rootOnlineLink};
            }
            return null;
        }

        public static AnalysisUrlModel AnalysisUrl(string url) {
            var uri = new Uri(url);
            var splitSegments = uri.Segments;
            var rootUrl = $"{uri.Scheme}://{uri.Authority}{splitSegments[0]}";

            var analysisUrlModel = new AnalysisUrlModel {RootPage = rootUrl, Segments = splitSegments};
            return analysisUrlModel;
        }

        /// <summary>
        /// Absolute links are always kept, with an empty OnlineLink when the probe fails. Relative
        /// links are kept only if they resolve. The result lists all absolute links before any
        /// relative ones, which changes the document order.
        /// </summary>
        public static IEnumerable<AnalysisLinkModel> FindOnlineLink(string pageLink, List<HtmlNodeModel> links) {
            var onlineLinks = links.Where(c => UrlHelper.IsUrl(c.Link)).ToList();
            var localLinks = links.Where(c => !UrlHelper.IsUrl(c.Link)).ToList();
            var listLink = new List<AnalysisLinkModel>();

            onlineLinks.ForEach(htmlNodeModel => {
                // For absolute links, BaseLink holds the BestUrl form. For relative links,
                // BaseLink keeps the raw Link.
                var link = UrlHelper.BestUrl(htmlNodeModel.Link);
                var isUrl = UrlHelper.IsUrlExists(link);
                var linkModel = new AnalysisLinkModel
                {
                    BaseLink = link,
                    OnlineLink = isUrl ? link : string.Empty,
                    TagType = htmlNodeModel.TagType
                };
                listLink.Add(linkModel);
            });

            if (!localLinks.Any())
                return listLink;
            // The page URL is parsed only when there are relative links, so a page with only
            // absolute links never reaches the Uri constructor.
            var analysisUrl = AnalysisUrl(pageLink);
            var rootPage = string.Empty;
            foreach (var htmlNodeModel in localLinks) {
                var link = UrlHelper.BestUrl(htmlNodeModel.Link);
                var analysisLinkModel = new AnalysisLinkModel();
                // Reusing the last successful root avoids running the full prefix search for links
                // that sit in the same folder.
                if (!string.IsNullOrEmpty(rootPage)) {
                    var con = $"{rootPage}/{link}";
                    if (UrlHelper.IsUrlExists(con)) {
                        analysisLinkModel.BaseLink = htmlNodeModel.Link;
                        analysisLinkModel.OnlineLink = con;
                        analysisLinkModel.TagType = htmlNodeModel.TagType;
                        listLink.Add(analysisLinkModel);
                        continue;
                    }
                }

                var linkOnline = FindOnlineLinkOfLocalLink(analysisUrl, link);
                if (linkOnline == null) continue;
                rootPage = linkOnline.RootOnlineLink;
                analysisLinkModel.BaseLink = htmlNodeModel.Link;
                analysisLinkModel.OnlineLink = linkOnline.OnlineLink;
                analysisLinkModel.TagType = htmlNodeModel.TagType;
                listLink.Add(analysisLinkModel);
            }
            return listLink;
        }

        public static async Task<AnalysisLinkViewModel> AnalysisPage(PageModel pageModel, string projectDirectory)
        {
            var page = await FileHelper.SavePage(pageModel.PageLink, pageModel.PageName, projectDirectory);

            // The saved file at PageDirectory is parsed, but links are resolved against the
            // original PageLink.
            var listLinks = FilterLinkInDocumentByTag(page.PageDirectory);
            var analysisLinkModels = FindOnlineLink(pageModel.PageLink, listLinks);

            var analysisLinkViewModel = new AnalysisLinkViewModel();
            analysisLinkViewModel.AnalysisLinkModels = analysisLinkModels;
            analysisLinkViewModel.PageModel = page;
            return analysisLinkViewModel;
        }
    }
}
