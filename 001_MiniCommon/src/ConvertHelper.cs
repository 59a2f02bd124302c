using System;
using Mini.Model.BaseModels;

namespace Mini.Common
{
    /// <summary>
    /// Each tag type picks the local subfolder its downloads go into.
    /// </summary>
    public static class ConvertHelper
    {
        public static FolderType ConvertTagTypeToFolderType(TagType tagType)
        {
            switch (tagType)
            {
                case TagType.Css:
                    return FolderType.Css;
                case TagType.Js:
                    return FolderType.scripts;
                // Any tag type other than Css or Js is saved under images.
                default:
                    return FolderType.images;
            }
        }

        public static string ConvertTagTypeToFolderTypeString(TagType tagType)
        {
            var folderType = ConvertTagTypeToFolderType(tagType);
            return ConvertFolderTypeToString(folderType);
        }

        public static string ConvertFolderTypeToString(FolderType folderType)
        {
            return folderType.ToString().ToLower();
        }
    }
}
