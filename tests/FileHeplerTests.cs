using System.IO;
using Mini.Common;
using Xunit;

namespace Mini.Tests
{
    public class FileHeplerTests
    {
        [Fact]
        public void IsFileExitsAndRename_ExistingFile_PutsNumberBeforeTheNameDot()
        {
            var folder = Path.Combine(TestServer.NewFolder(), "site.v1");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "style.css"), "");
            File.WriteAllText(Path.Combine(folder, "readme"), "");

            Assert.Equal(Path.Combine(folder, "style2.css"), FileHepler.IsFileExitsAndRename(folder, "style.css"));
            Assert.Equal(Path.Combine(folder, "readme2"), FileHepler.IsFileExitsAndRename(folder, "readme"));
        }
    }
}
