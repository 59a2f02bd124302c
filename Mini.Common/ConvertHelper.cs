/*
 * Maps a tag type to the folder that its downloaded files go into, then turns that folder into the
 * lowercase name used in paths. ConvertTagTypeToFolderTypeString chains the two steps for the
 * download code.
 */
using System;
using Mini.Model.BaseModels;

namespace Mini.Common
{
    public static class ConvertHelper
    {
        public static FolderType ConvertTagTypeToFolderType(TagType tagType)
        {
            switch (tagType)
            {
                case TagType.link:
                    return FolderType.css;
                case TagType.script:
                    return FolderType.scripts;
                // Any tag type other than link or script is saved under images.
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
            // The enum name is lowercased with the current culture, so FolderType.scripts gives
            // "scripts".
            return folderType.ToString().ToLower();
        }
    }
}
