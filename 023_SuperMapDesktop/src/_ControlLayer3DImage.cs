/*
 * Image-layer property page; building it applies the size, position and anchor adjustments for the
 * image, filter and caption controls.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;


namespace SuperMap.Desktop
{
    internal partial class _ControlLayer3DImage : _ControlLayer3DImageProperty
    {
        public _ControlLayer3DImage()
        {
            this.InitializeComponent();
        }

    }
}
