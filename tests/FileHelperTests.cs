/*
 * Checks how IsFileExistsAndRename numbers a name already taken in its folder.
 */
using System.IO;
using Mini.Common;
using Xunit;

namespace Mini.Tests
{
    public class FileHelperTests
    {
        [Fact]
        public void IsFileExistsAndRename_ExistingFile_PutsNumberBeforeTheNameDot()
        {
            var folder = Path.Combine(TestServer.NewFolder(), "site.v1");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "style.css"), "");
            File.WriteAllText(Path.Combine(folder, "readme"), "");

            // One "style.css" exists, so a count of 1 gives "style2.css", and the dot in "site.v1"
            // is not used. "readme" has no dot, so it gives "readme2".
            Assert.Equal(Path.Combine(folder, "style2.css"), FileHelper.IsFileExistsAndRename(folder, "style.css"));
            Assert.Equal(Path.Combine(folder, "readme2"), FileHelper.IsFileExistsAndRename(folder, "readme"));
        }
    }
}
