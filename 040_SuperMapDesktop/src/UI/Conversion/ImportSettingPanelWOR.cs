/*
 * Import settings panel derived from the vector import panel; its constructor builds the layout,
 * fills the encode-type choices, localizes text under the WOR header caption, then subscribes
 * events.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data.Conversion;
using SuperMap.Data;

namespace SuperMap.Desktop.UI.Conversion
{
    ///<summary>
    ///导入数字正射影像（*.wor,*.wld,*.tfw,*.bpw）数据集控件界面
    ///</summary>
    public partial class ImportSettingPanelWOR : ImportSettingPanelVectorBase
    {
        public ImportSettingPanelWOR()
        {
            InitializeComponent();
            InitializeEncodeType();
            ProcessUIString(ConversionResources.String_FormImportWOR_Text);
            RegistEvent();
        }
    }
}
