// Stand-in for the world file path of the engine's picture import settings (PNG, TIF, JPG, GIF, BMP), which no file of part 001
// holds: the path is kept as set, as the export settings keep theirs.
namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingPNG
    {
        public string WorldFilePath { get; set; }
    }

    public partial class ImportSettingTIF
    {
        public string WorldFilePath { get; set; }
    }

    public partial class ImportSettingJPG
    {
        public string WorldFilePath { get; set; }
    }

    public partial class ImportSettingGIF
    {
        public string WorldFilePath { get; set; }
    }

    public partial class ImportSettingBMP
    {
        public string WorldFilePath { get; set; }
    }
}
