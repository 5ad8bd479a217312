using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using ImageType = SuperMap.Mapping.ImageType;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 输出为图片：asks for a picture file and writes the map's current view to it, in the
    /// format the file's extension names.
    /// </summary>
    internal class _FormSavePicture : UIForm
    {
        private const int Dpi = 96;

        /// <summary>
        /// The map to write; set before the dialog is shown.
        /// </summary>
        public Map Map { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            DialogResult = Save() ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private bool Save()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = MapViewResources.String_SavePictureFilter;
                dialog.FileName = Map.Name;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                return Map.OutputMapToFile(dialog.FileName, GetImageType(dialog.FileName), Dpi, Map.ViewBounds, false);
            }
        }

        /// <summary>
        /// The picture format of a file name's extension; PNG for any other.
        /// </summary>
        internal static ImageType GetImageType(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return ImageType.JPG;
                case ".bmp": return ImageType.BMP;
                case ".gif": return ImageType.GIF;
                case ".tif":
                case ".tiff": return ImageType.TIFF;
                default: return ImageType.PNG;
            }
        }
    }
}
