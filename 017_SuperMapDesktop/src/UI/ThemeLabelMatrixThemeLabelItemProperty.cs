/*
 * Hosts the tabbed property pages for one label theme inside a label matrix, and rebuilds them
 * whenever a ThemeLabel is assigned. Setting ThemeLabel clears the tab manager and adds a Property
 * tab first, then a style tab chosen from the label's content, then an Advanced tab last. Each
 * page is configured from the layer, map window and root/matrix flags held here. Every page's
 * RefreshLabelTheme event goes to one handler, which syncs the Property and Advanced pages and
 * then raises RefreshThemeLabel to the owner. ChangeJoinFields pushes a new join recordset into
 * the pages that use fields.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    internal class ThemeLabelMatrixThemeLabelItemProperty : UIUserControl
    {
        /// <summary>
        /// Tab host that fills the control; its pages are cleared and rebuilt on each ThemeLabel
        /// assignment, so no references to old pages are kept here.
        /// </summary>
        private _ThemePropertyManager m_dockBarTabControl;

        private Layer m_layer;
        /// <summary>
        /// These flags are copied into the Property and Advanced pages only when the pages are
        /// built; changing them later has no effect until ThemeLabel is assigned again.
        /// </summary>
        private Boolean m_isRootTheme;
        private Boolean m_isMatrixRoot;
        private Boolean m_isSubMatrix;
        private ThemeLabel m_themeLabel;
        /// <summary>
        /// Passed only to the range style page, as its ThemeLabelRangeName, in the Count &gt; 0
        /// case.
        /// </summary>
        private string m_themeLabelMatrixRangeName;
        private IFormMap m_formMap;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised after a page reports a change and the Property and Advanced pages have been
        /// synced with it.
        /// </summary>
        public event RefreshLabelThemeEventHandler RefreshThemeLabel;

        public ThemeLabelMatrixThemeLabelItemProperty()
        {
            this.InitializeComponent();
            // Defaults: the control is treated as a root theme, neither matrix root nor
            // sub-matrix, until the owner sets the flags.
            m_isRootTheme = true;
            m_isMatrixRoot = false;
            m_isSubMatrix = false;

            m_dockBarTabControl = new _ThemePropertyManager();
            m_dockBarTabControl.Dock = DockStyle.Fill;
            this.Controls.Add(m_dockBarTabControl);
        }

        public Layer Layer
        {
            get
            {
                return this.m_layer;
            }
            set
            {
                this.m_layer = value;
            }
        }

        public Boolean IsRootTheme
        {
            get
            {
                return this.m_isRootTheme;
            }
            set
            {
                this.m_isRootTheme = value;
            }
        }

        /// <summary>
        ///  专题统计的ROOT
        /// </summary>
        public Boolean IsMatrixRoot
        {
            get
            {
                return this.m_isMatrixRoot;
            }
            set
            {
                this.m_isMatrixRoot = value;
            }
        }

        /// <summary>
        /// 子专题统计
        /// </summary>
        public Boolean IsSubMatrix
        {
            get
            {
                return this.m_isSubMatrix;
            }
            set
            {
                this.m_isSubMatrix = value;
            }
        }

        public ThemeLabel ThemeLabel
        {
            get
            {
                return this.m_themeLabel;
            }
            set
            {
                this.m_themeLabel = value;
                // Assigning rebuilds every page, so Layer, FormMap, the three flags and
                // ThemeLabelMatrixRangeName must be set before this; assigning the same object
                // again still rebuilds.
                this.RefreshThemeLabelInfo();
            }
        }

        internal string ThemeLabelMatrixRangeName
        {
            get
            {
                return this.m_themeLabelMatrixRangeName;
            }
            set
            {
                this.m_themeLabelMatrixRangeName = value;
            }
        }

        /// <summary>
        /// 刷新标签专题图
        /// </summary>
        private void RefreshThemeLabelInfo()
        {
            try
            {
                // Old pages are removed first. If a later step throws, the empty catch leaves only
                // the pages added so far; for example, none are added when Layer is null, because
                // its Dataset is read before any page is added.
                this.m_dockBarTabControl.ClearPages();

                // The Property and Advanced pages are built in every case; only the middle style
                // page varies.
                _ThemeLabelAdvanced themelabelAdvanced = new _ThemeLabelAdvanced();
                themelabelAdvanced.RefreshLabelTheme += new RefreshLabelThemeEventHandler(themeLabel_RefreshLabelTheme);
                themelabelAdvanced.IsRootTheme = this.m_isRootTheme;
                themelabelAdvanced.IsMatrixRoot = this.m_isMatrixRoot;
                themelabelAdvanced.IsSubMatrix = this.m_isSubMatrix;
                themelabelAdvanced.FormMap = this.m_formMap;
                themelabelAdvanced.Layer = this.m_layer;
                // A dataset that is not a DatasetVector yields null through the as cast rather
                // than an exception.
                themelabelAdvanced.DatasetVector = this.m_layer.Dataset as DatasetVector;
                themelabelAdvanced.Matrixlabel = true;
                themelabelAdvanced.ThemeLabel = this.m_themeLabel;

                _ThemeLabelProperty themelabelProperty = new _ThemeLabelProperty();
                themelabelProperty.RefreshLabelTheme += new RefreshLabelThemeEventHandler(themeLabel_RefreshLabelTheme);
                themelabelProperty.IsRootTheme = this.m_isRootTheme;
                themelabelProperty.IsMatrixRoot = this.m_isMatrixRoot;
                themelabelProperty.IsSubMatrix = this.m_isSubMatrix;
                themelabelProperty.FormMap = this.m_formMap;
                themelabelProperty.Layer = this.m_layer;
                themelabelProperty.DatasetVector = this.m_layer.Dataset as DatasetVector;
                themelabelProperty.ThemeLabel = this.m_themeLabel;
                themelabelProperty.Matrixlabel = true;

                // Chooses the layout by precedence. If Labels is present there is no style tab.
                // Otherwise Count > 0 gives a range style, a non-null UniformMixedStyle gives a
                // mixed style, and anything else gives a uniform style. For example, a label with
                // null Labels and Count 3 gets Property, range Style, Advanced.
                if (this.m_themeLabel.Labels != null)
                {
                    this.m_dockBarTabControl.AddUserControl(themelabelProperty, MapViewResources.String_Theme_Property);
                    this.m_dockBarTabControl.AddUserControl(themelabelAdvanced, MapViewResources.String_Theme_Advanced);
                }
                else if (this.m_themeLabel.Count > 0)
                {  
                    _ThemeLabelRangeStyle themeLabelRangeStyle = new _ThemeLabelRangeStyle();
                    themeLabelRangeStyle.RefreshLabelTheme += new RefreshLabelThemeEventHandler(themeLabel_RefreshLabelTheme);
                    themeLabelRangeStyle.FormMap = this.m_formMap;
                    themeLabelRangeStyle.Layer = this.m_layer;
                    themeLabelRangeStyle.DatasetVector = this.m_layer.Dataset as DatasetVector;
                    // Only this page receives the matrix range name.
                    themeLabelRangeStyle.ThemeLabelRangeName = m_themeLabelMatrixRangeName;
                    themeLabelRangeStyle.Matrixlabel = true;
                    themeLabelRangeStyle.ThemeLabel = this.m_themeLabel;  
                    
                    this.m_dockBarTabControl.AddUserControl(themelabelProperty, MapViewResources.String_Theme_Property);
                    this.m_dockBarTabControl.AddUserControl(themeLabelRangeStyle, MapViewResources.String_Theme_Style);
                    this.m_dockBarTabControl.AddUserControl(themelabelAdvanced, MapViewResources.String_Theme_Advanced);
                }
                else if (this.m_themeLabel.UniformMixedStyle != null)
                {
                    _ThemeLabelMixedStyle themeLabelMixedStyle = new _ThemeLabelMixedStyle();
                    themeLabelMixedStyle.RefreshLabelTheme += new RefreshLabelThemeEventHandler(themeLabel_RefreshLabelTheme);
                    themeLabelMixedStyle.FormMap = this.m_formMap;
                    themeLabelMixedStyle.Layer = this.m_layer;
                    themeLabelMixedStyle.DatasetVector = this.m_layer.Dataset as DatasetVector;
                    themeLabelMixedStyle.ThemeLabel = this.m_themeLabel;
                    themeLabelMixedStyle.Matrixlabel = true;
                    this.m_dockBarTabControl.AddUserControl(themelabelProperty, MapViewResources.String_Theme_Property);
                    this.m_dockBarTabControl.AddUserControl(themeLabelMixedStyle, MapViewResources.String_Theme_Style);
                    this.m_dockBarTabControl.AddUserControl(themelabelAdvanced, MapViewResources.String_Theme_Advanced);
                }
                else
                {
                    // Fallback when the label has no Labels, no items and no UniformMixedStyle.
                    _ThemeLabelUniformStyle themeLabelUniformStyle = new _ThemeLabelUniformStyle();
                    themeLabelUniformStyle.RefreshLabelTheme += new RefreshLabelThemeEventHandler(themeLabel_RefreshLabelTheme);
                    themeLabelUniformStyle.FormMap = this.m_formMap;
                    themeLabelUniformStyle.Layer = this.m_layer;
                    themeLabelUniformStyle.ThemeLabel = this.m_themeLabel;   
                    themeLabelUniformStyle.Matrixlabel = true;

                    this.m_dockBarTabControl.AddUserControl(themelabelProperty, MapViewResources.String_Theme_Property);
                    this.m_dockBarTabControl.AddUserControl(themeLabelUniformStyle, MapViewResources.String_Theme_Style);
                    this.m_dockBarTabControl.AddUserControl(themelabelAdvanced, MapViewResources.String_Theme_Advanced);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 连接表改变，要同步更改难题属性中参与统计的字段
        /// </summary>
        /// <param name="recordset"></param>
        public void ChangeJoinFields(Recordset recordset)
        {
            try
            {
                // Each page's page control is read as its first child. The Property and range
                // style pages receive the recordset and other pages are skipped. A page with no
                // children throws into the empty catch, which ends the loop for the remaining
                // pages.
                foreach (TabPage page in this.m_dockBarTabControl.TabPages)
                {
                    Control control = page.Controls[0];

                    _ThemeLabelProperty themelabelProperty = control as _ThemeLabelProperty;

                    if (themelabelProperty != null)
                    {
                        themelabelProperty.ChangeJoinFields(recordset);
                        continue;
                    }

                    _ThemeLabelRangeStyle themeLabelRangeStyle = control as _ThemeLabelRangeStyle;

                    if (themeLabelRangeStyle != null)
                    {
                        themeLabelRangeStyle.ChangeJoinFields(recordset);
                        continue;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新专题图
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void themeLabel_RefreshLabelTheme(object sender, RefreshLabelThemeEventArgs e)
        {
            try
            {
                // Without a subscriber nothing happens, including the page syncing below.
                if (RefreshThemeLabel != null)
                {
                    try
                    {
                        // Indexes 0 and 2 match the Property and Advanced positions in the
                        // three-tab layouts built by RefreshThemeLabelInfo. A failed lookup or
                        // cast is swallowed by the inner catch, so the owner is still notified.
                        _ThemeLabelProperty themelabelProperty = this.m_dockBarTabControl.GetControl(0).Controls[0] as _ThemeLabelProperty;
                        if (themelabelProperty != null)
                        {
                            themelabelProperty.UpdateThemeLabel(e.ThemeLabel);
                        }

                        _ThemeLabelAdvanced themelabelAdvanced = this.m_dockBarTabControl.GetControl(2).Controls[0] as _ThemeLabelAdvanced;
                        if (themelabelAdvanced != null)
                        {
                            themelabelAdvanced.UpdateThemeLabel(e.ThemeLabel);
                        }
                    }
                    catch
                    {
                    }
                    // Forwards the original sender and arguments after the sync, so the owner sees
                    // pages already updated with e.ThemeLabel.
                    RefreshThemeLabel(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 关联的地图窗口
        /// </summary>
        internal IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
            set
            {
                this.m_formMap = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ThemeLabelMatrixThemeLabelItemProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "ThemeLabelMatrixThemeLabelItemProperty";
            this.Size = new System.Drawing.Size(270, 237);
            this.ResumeLayout(false);

        }

    }
}
