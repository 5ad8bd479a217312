using System.IO;
using System.IO.Packaging;
using System.Linq;
using Tests.Support;
using Xunit;

namespace Tests.P042_ExtractZip
{
    public class ExtractZipTests
    {
        private static string MakePackage(string folder, string fileName, string partName = "/maps/world map.txt")
        {
            string zip = Path.Combine(folder, fileName);
            using (Package package = Package.Open(zip, FileMode.Create))
            {
                PackagePart part = package.CreatePart(new System.Uri(partName, System.UriKind.Relative), "text/plain");
                using (var writer = new StreamWriter(part.GetStream()))
                {
                    writer.Write("continents");
                }
            }
            return zip;
        }

        [Fact]
        public void UnpacksThePackageIntoTheNamedFolderBesideIt()
        {
            string folder = Programs.NewFolder("packages");
            string zip = MakePackage(folder, "data.zip");
            Directory.CreateDirectory(Path.Combine(folder, "unpacked", "old"));

            Programs.Run("ExtractZip.exe", "unpacked \"" + zip + "\"");

            Assert.Equal("continents", File.ReadAllText(Path.Combine(folder, "unpacked", "maps", "world map.txt")));
            Assert.False(Directory.Exists(Path.Combine(folder, "unpacked", "old")));
        }

        [Fact]
        public void RejoinsAPackagePathThatTheShellSplitAtSpaces()
        {
            string folder = Programs.NewFolder("with spaces");
            string zip = MakePackage(folder, "my data.zip");

            Programs.Run("ExtractZip.exe", "out " + zip);

            Assert.True(File.Exists(Path.Combine(folder, "out", "maps", "world map.txt")));
        }

        [Fact]
        public void WritesAnEntryWithAccentedLettersUnderItsOwnName()
        {
            string folder = Programs.NewFolder("packages");
            string zip = MakePackage(folder, "cities.zip", "/maps/Z%C3%BCrich.txt");

            Programs.Run("ExtractZip.exe", "out \"" + zip + "\"");

            Assert.Equal(new[] { "Z\u00fcrich.txt" }, Directory.GetFiles(Path.Combine(folder, "out", "maps")).Select(Path.GetFileName).ToArray());
        }
    }
}
