namespace Mini.Resource
{
    public static class Global
    {
        /// <summary>
        /// Links holding this host or addthis are skipped.
        /// </summary>
        public const string FontLink = "fonts.googleapis.com";
        public const string addthis = "addthis";

        /// <summary>
        /// A link holding this is saved as an image.
        /// </summary>
        public const string Ico = ".ico";
    }
}
