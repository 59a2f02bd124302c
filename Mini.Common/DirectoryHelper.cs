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
        public static string CreateDirectoryDefault(string pageDirectory)
        {
            if (!IsDirectoryExits(pageDirectory))
            {
                CreateDirectory(pageDirectory);
            }

            var fileTypes = Enum.GetValues(typeof(FolderType));
            foreach (var fileType in fileTypes)
            {
                var folderName = fileType.GetCustomAttributeDescription().ToLower();
                var folderPath = Path.Combine(pageDirectory, folderName);
                if (!IsDirectoryExits(folderPath))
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
            var isDirectoryExit = IsDirectoryExits(projectDirectory);
            if (!isDirectoryExit) CreateDirectory(projectDirectory);

            var pageCrawData = Path.Combine(projectDirectory, pageName);
            var isFolderCrawDataExits = IsDirectoryExits(pageCrawData);
            if (isFolderCrawDataExits)
            {
                var dialog = MessageBox.Show(string.Format(MessageResource.WaringWebSiteExists,Environment.NewLine), "Warning !", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dialog == DialogResult.OK)
                {
                    DeleteFolder(pageCrawData);
                    CreateDirectoryDefault(pageCrawData);
                    return pageCrawData;
                }

                var name = RenameProjectName(pageName);
                return CreatePageDirectory(projectDirectory, name);
            }

            return CreateDirectoryDefault(pageCrawData);
        }

        public static string RenameProjectName(string projectName)
        {
            var randomObj = new Random();
            var randomNumber = randomObj.Next(0, 100);
            projectName = string.Format("{0}_{1}", projectName, randomNumber);
            var dialog = MessageBox.Show(string.Format(string.Format(MessageResource.QuestionCreateNewProject, Environment.NewLine), projectName), MessageResource.WarningTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dialog == DialogResult.Cancel)
            {
                projectName = ProgramHelper.ShowDialog(MessageResource.MessageEnterProjectName,MessageResource.TitleMessage);
            }

            return projectName;
        }

        public static bool IsDirectoryExits(string directoryPath)
        {
            return Directory.Exists(directoryPath);
        }

        public static void CreateDirectory(string directoryPath)
        {
            Directory.CreateDirectory(directoryPath);
        }

        public static void CreateProjectFolder(string projectDirectory)
        {
            var isDirectoryExit = IsDirectoryExits(projectDirectory);
            if (!isDirectoryExit) CreateDirectory(projectDirectory);
        }
    }
}
