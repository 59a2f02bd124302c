/*
 * Creates page folders on disk, each holding one subfolder per FolderType value, named by that
 * value's description attribute in lower case. CreatePageDirectory first makes the project
 * directory if it is missing. If the page folder already exists, a message box asks the user what
 * to do: OK empties the folder and rebuilds its subfolders, while any other answer gets a new name
 * from RenameProjectName and calls CreatePageDirectory again with it. Existence checks and folder
 * creation go through thin wrappers over Directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mini.Model.BaseModels;
using Mini.Resource;
using Z.ExtensionMethods;

namespace Mini.Common
{
    public class DirectoryHelper
    {
        /// <summary>
        /// Creates pageDirectory if it is absent, then adds any missing FolderType subfolders;
        /// folders that already exist and their contents are left as they are, and the same path is
        /// returned.
        /// </summary>
        public static string CreateDirectoryDefault(string pageDirectory)
        {
            if (!IsDirectoryExists(pageDirectory))
            {
                CreateDirectory(pageDirectory);
            }

            var fileTypes = Enum.GetValues(typeof(FolderType));
            foreach (var fileType in fileTypes)
            {
                // For example, a value described as "Css" gives a subfolder named "css" under
                // pageDirectory.
                var folderName = fileType.GetCustomAttributeDescription().ToLower();
                var folderPath = Path.Combine(pageDirectory, folderName);
                if (!IsDirectoryExists(folderPath))
                {
                    CreateDirectory(folderPath);
                }
            }
            return pageDirectory;
        }

        public static string GetDirectoryDefault()
        {
            var rootPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            return rootPath;
        }

        /// <summary>
        /// Empties the folder but keeps the folder itself: top-level files are deleted one by one,
        /// then each subdirectory is removed with its whole tree; a missing path makes GetFiles
        /// throw.
        /// </summary>
        public static void DeleteFolder(string path)
        {
            var directory = new DirectoryInfo(path);
            var files = directory.GetFiles();
            foreach (var file in files)
            {
                file.Delete();
            }

            var subDirectories = directory.GetDirectories();
            foreach (var subDirectory in subDirectories)
            {
                subDirectory.Delete(true);
            }
        }

        public static string CreatePageDirectory(string projectDirectory, string pageName)
        {
            var isDirectoryExists = IsDirectoryExists(projectDirectory);
            if (!isDirectoryExists) CreateDirectory(projectDirectory);

            var pageDirectory = Path.Combine(projectDirectory, pageName);
            var isPageDirectoryExists = IsDirectoryExists(pageDirectory);
            // Overwriting must empty the folder before CreateDirectoryDefault runs, because that
            // method only adds folders that are missing and never clears old content.
            if (isPageDirectoryExists)
            {
                var dialog = MessageBox.Show(string.Format(MessageResource.WarningWebSiteExists,Environment.NewLine), "Warning !", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dialog == DialogResult.OK)
                {
                    DeleteFolder(pageDirectory);
                    CreateDirectoryDefault(pageDirectory);
                    return pageDirectory;
                }

                var name = RenameProjectName(pageName);
                // The new name may also be taken, so the prompt and rename repeat until the user
                // accepts an overwrite or a free name is found.
                return CreatePageDirectory(projectDirectory, name);
            }

            return CreateDirectoryDefault(pageDirectory);
        }

        /// <summary>
        /// Random.Next(0, 100) excludes 100, so a name such as "shop" becomes "shop_0" through
        /// "shop_99"; on Cancel the user types a replacement, which ShowDialog never returns empty.
        /// </summary>
        public static string RenameProjectName(string projectName)
        {
            var randomObj = new Random();
            var randomNumber = randomObj.Next(0, 100);
            projectName = string.Format("{0}_{1}", projectName, randomNumber);
            // Formatting runs in two passes: the resource text is first formatted with the
            // newline, and that result is then formatted with the suggested name.
            var dialog = MessageBox.Show(string.Format(string.Format(MessageResource.QuestionCreateNewProject, Environment.NewLine), projectName), MessageResource.WarningTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dialog == DialogResult.Cancel)
            {
                projectName = ProgramHelper.ShowDialog(MessageResource.MessageEnterProjectName,MessageResource.TitleMessage);
            }

            return projectName;
        }

        public static bool IsDirectoryExists(string directoryPath)
        {
            return Directory.Exists(directoryPath);
        }

        public static void CreateDirectory(string directoryPath)
        {
            Directory.CreateDirectory(directoryPath);
        }

        /// <summary>
        /// Ensures only the project directory exists, with no page folder or subfolders.
        /// </summary>
        public static void CreateProjectFolder(string projectDirectory)
        {
            var isDirectoryExists = IsDirectoryExists(projectDirectory);
            if (!isDirectoryExists) CreateDirectory(projectDirectory);
        }
    }
}
