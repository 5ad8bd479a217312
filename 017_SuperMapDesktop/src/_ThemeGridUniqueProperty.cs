using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 单值专题图属性面板。
    /// </summary>
    internal partial class _ThemeGridUniqueProperty : UIUserControl
    {
        //是否需要保存
        public bool m_bNeedSave;

        //专题图相关的变量
        // 数据集
        private DatasetGrid m_datasetGrid = null;
        // 图层
        private Layer m_layer = null;
        // 单值专题图
        private ThemeGridUnique m_theme = null;
        //地图窗口对象
        private IFormMap m_formMap;

        // 用于区别grid，image的专题图
        private string m_themeGridUniqueName = null;
    }
}
