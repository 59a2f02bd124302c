namespace Mini.Resource
{
    public static class RegexResource
    {
        /// <summary>
        /// An absolute http or https address.
        /// </summary>
        public const string Url = @"^https?://[^\s/?#]+";

        /// <summary>
        /// One whole url(...) in CSS.
        /// </summary>
        public const string UrlCss = @"url\([^)]*\)";

        /// <summary>
        /// What is stripped from a url(...) to leave the bare address.
        /// </summary>
        public const string RegexContent = @"url\(|\)|[""']";
    }
}
