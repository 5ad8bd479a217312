/*
 * Art-text property action that adds nothing to _CtrlActionMapLayoutElementProperty and has only a
 * parameterless constructor.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
namespace SuperMap.Desktop
{
    class _CtrlActionGeoArtTextProperty : _CtrlActionMapLayoutElementProperty
    {
        public _CtrlActionGeoArtTextProperty()
        {
        }
    }
}
