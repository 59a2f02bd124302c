/*
 * Fixed text for the main window's title, dialogs and validation messages.
 */
namespace Mini.Resource
{
    public static class MessageResource
    {
        public const string WarningWebSiteExists = "The folder of this page already exists.{0}OK overwrites it, Cancel saves the page under a new name.";
        /// <summary>
        /// Doubled braces come out of one string.Format as "{0}", so this text takes two Format
        /// calls: the first fills {0}, and the second fills what the first left.
        /// </summary>
        public const string QuestionCreateNewProject = "Save the page under the new name {{0}}?{0}OK accepts it, Cancel lets you type a name.";
        public const string WarningTitle = "Warning";
        public const string MessageEnterProjectName = "New page name:";
        public const string TitleMessage = "Mini Download Tool";
        public const string ConfirmExit = "Do you want to exit?";
        public const string FolderRequired = "Please enter the site name.";
        public const string PageRequired = "Please add at least one page.";
    }
}
