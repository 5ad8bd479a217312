// Stand-in for the engine's SuperMap.UI.ImageBuilder: plain, only the members that callers use.
using System;
using System.Drawing;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public static class ImageBuilder
    {
        /// <summary>
        /// The small picture of a layer on the background colour; the engine draws the layer's
        /// style on it, the stand-in leaves only the background.
        /// </summary>
        public static Image BuildImage(Layer layer, Map map, Color backColor)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(backColor);
            }
            return bitmap;
        }
    }
}
