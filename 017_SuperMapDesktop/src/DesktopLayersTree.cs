/*
 * Windows Forms layers tree that clears its map reference and then runs the base disposal.
 */
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class DesktopLayersTree:LayersTree
    {
        protected override void Dispose(bool disposing)
        {
            base.Map = null;
            base.Dispose(disposing);
            
        }
    }
}
