using System.IO;
using Tests.Support;
using Xunit;

namespace Tests.P035_OSGB
{
    public class OsgbIndexTests
    {
        [Fact]
        public void WritesAnIndexOfTheTilesThatHoldTheirOwnOsgb()
        {
            string folder = Programs.NewFolder("city");
            Directory.CreateDirectory(Path.Combine(folder, "Tile_01"));
            File.WriteAllText(Path.Combine(folder, "Tile_01", "Tile_01.osgb"), "tile");
            Directory.CreateDirectory(Path.Combine(folder, "Tile_02"));
            File.WriteAllText(Path.Combine(folder, "Tile_02", "other.osgb"), "tile");

            Programs.Run("OSGB.exe", "", folder + "\n\n");

            string index = File.ReadAllText(Path.Combine(folder, "city.scp"));
            Assert.Contains("<sml:FileName>.\\Tile_01\\Tile_01.osgb</sml:FileName>", index);
            Assert.DoesNotContain("Tile_02", index);
            Assert.EndsWith("</SuperMapCache_Unicode>", index.TrimEnd());
        }

        [Fact]
        public void RunningAgainOnTheFolderReplacesItsIndex()
        {
            string folder = Programs.NewFolder("city");

            Programs.Run("OSGB.exe", "", folder + "\n\n");
            Programs.Run("OSGB.exe", "", folder + "\n\n");

            var index = new System.Xml.XmlDocument();
            index.Load(Path.Combine(folder, "city.scp"));
            Assert.Equal("SuperMapCache_Unicode", index.DocumentElement.Name);
        }
    }
}
