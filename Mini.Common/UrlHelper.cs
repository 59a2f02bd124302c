/*
 * Checks URLs: IsUrlExists sends a HEAD request and returns true only for a 200 OK response, with
 * any failure giving false. IsUrl tests text against the pattern in RegexResource, and BestUrl
 * removes the query string.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Mini.Resource;

namespace Mini.Common
{
    public class UrlHelper
    {
        public static bool IsUrlExists(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            HttpWebResponse response = null;
            try
            {
                // Create throws for malformed or unsupported URIs, and the outer catch turns that
                // into false.
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "HEAD";
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                    // Other success codes such as 204 also give false.
                    return response.StatusCode == HttpStatusCode.OK;
                }
                catch (WebException)
                {
                    /* A WebException will be thrown if the status of the response is not `200 OK` */
                    return false;
                }
                finally
                {
                    /* Don't forget to close your response. */
                    if (response != null)
                    {
                        response.Close();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsUrl(string url)
        {
            // The pattern is compiled again on every call, and a null url makes IsMatch throw.
            var regex = new Regex(RegexResource.Url);
            var isMatch = regex.IsMatch(url);
            return isMatch;
        }

        public static string BestUrl(string url)
        {
            // For example, "a.com/p?x=1" becomes "a.com/p"; a URL without '?' is returned
            // unchanged.
            var index = url.IndexOf('?');
            if (index != -1)
            {
                url = url.Substring(0, index);
            }

            return url;
        }
    }
}
