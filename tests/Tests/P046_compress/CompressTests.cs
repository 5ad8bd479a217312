using System.IO;
using System.IO.Packaging;
using System.Linq;
using Tests.Support;
using Xunit;

namespace Tests.P046_compress
{
    public class CompressTests
    {
        [Fact]
        public void PacksTheFolderIntoAPackageBesideIt()
        {
            string root = Programs.NewFolder("pics");
            File.WriteAllText(Path.Combine(root, "a.jpg"), "first");
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            File.WriteAllText(Path.Combine(root, "sub", "b.jpg"), "second");

            Programs.Run("compress.exe", "out.zip " + root);

            string target = Path.Combine(Path.GetDirectoryName(root), "out.zip");
            using (Package package = Package.Open(target, FileMode.Open, FileAccess.Read))
            {
                var parts = package.GetParts().ToDictionary(p => p.Uri.ToString(), p => new StreamReader(p.GetStream()).ReadToEnd());
                Assert.Equal("first", parts["/a.jpg"]);
                Assert.Equal("second", parts["/sub/b.jpg"]);
            }
        }

        [Fact]
        public void PacksAFolderGivenWithATrailingSeparatorIntoAPackageBesideIt()
        {
            string root = Programs.NewFolder("pics");
            File.WriteAllText(Path.Combine(root, "a.jpg"), "first");

            string output = Programs.Run("compress.exe", "out.zip " + root + Path.DirectorySeparatorChar);

            string target = Path.Combine(Path.GetDirectoryName(root), "out.zip");
            Assert.True(File.Exists(target), output);
            using (Package package = Package.Open(target, FileMode.Open, FileAccess.Read))
            {
                Assert.Equal("/a.jpg", string.Join(", ", package.GetParts().Select(p => p.Uri.ToString())));
            }
        }

        [Fact]
        public void RelativePathsKeepTheFolderBelowTheRoot()
        {
            char s = Path.DirectorySeparatorChar;
            Assert.Equal("b" + s + "c.jpg", compress.Program.GetRelativePath(s + "x" + s + "a", s + "x" + s + "a" + s + "b" + s + "c.jpg"));
            Assert.Equal(".." + s + "d.jpg", compress.Program.GetRelativePath(s + "x" + s + "a", s + "x" + s + "d.jpg"));
        }
    }
}
