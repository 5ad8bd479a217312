/*
 * Hosts a text style picker that edits a 3D label theme's uniform style. Setting Theme3DLabel
 * gives the theme's UniformStyle to the picker. Each TextStyleChanged from the picker then updates
 * the dataset layer and refreshes the scene. FormScene, Layer3DDataset and a non-null Theme3DLabel
 * must be set before the picker raises changes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
    internal partial class _ThemeLabel3DUniformStyleManager : UIUserControl
    {
        #region 字段

        private IFormScene m_formScene;
        private Theme3DLabel m_themeLabel3D;//三维标签专题图（可以是从本地打开的；可以是文件上打开的;可以是新建的）
        private Layer3DDataset m_layer3DDataset;//三维点数据集图层
        #endregion 字段

        #region 构造方法

        public _ThemeLabel3DUniformStyleManager()
        {

            m_formScene = null;
            m_themeLabel3D = null;

            InitializeComponent();

            // The handler writes nothing to the theme; it only updates the layer and redraws the
            // scene.
            this.m_textStylePicker.TextStyleChanged += new TextStyleChangedEventHandler(m_textStylePicker_TextStyleChanged);
        }
        #endregion 构造方法

        #region 方法

        private void m_textStylePicker_TextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            try
            {
                // UpdateData runs before Refresh so the redraw uses the updated layer. A null
                // layer or scene is caught and its stack trace logged.
                this.Layer3DDataset.UpdateData();
                this.m_formScene.SceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 方法

        #region 属性
        public IFormScene FormScene
        {
            get
            {
                return this.m_formScene;
            }
            set
            {
                this.m_formScene = value;
            }
        }

        /// <summary>
        /// 设置或获取专题图
        /// </summary>
        public Theme3DLabel Theme3DLabel
        {
            get
            {
                return this.m_themeLabel3D;
            }
            set
            {
                this.m_themeLabel3D = value;
                // Requires a non-null theme, since its UniformStyle is read immediately.
                this.m_textStylePicker.TextStyle = this.m_themeLabel3D.UniformStyle;
            }
        }

        /// <summary>
        /// 用于设置或获取三维点数据集图层
        /// </summary>
        public Layer3DDataset Layer3DDataset
        {
            get
            {
                return m_layer3DDataset;
            }
            set
            {
                m_layer3DDataset = value;
            }
        }
        #endregion 属性
    }
}
