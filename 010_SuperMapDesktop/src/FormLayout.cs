/*
 * Declares the layout window's fields and builds the form. Both constructors call Initilize, which
 * first runs InitializeComponent to create the docked horizontal and vertical scroll bars and wire
 * their Scroll handlers. The fields hold state the other parts of the class share: the context
 * menus, the map binding used when adding arrows, scales and legends, and the flags of the
 * click-to-edit text flow. Dispose releases the bookmarks and the layout control before the base
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI;
using System.ComponentModel;
using DesktopResources = SuperMap.Desktop.Properties.LayoutViewResources;
using Rectangle = SuperMap.Data.Rectangle2D;

namespace SuperMap.Desktop
{
    public partial class FormLayout : FormBaseChild, IFormLayout
    {
        #region 控件成员
        private System.ComponentModel.IContainer components;

        private _LayoutHScrollBar m_hScrollBar;//对layoutControl中滚动条的重写的类
        private _LayoutVScrollBar m_vScrollBar;

        private SuperMap.Desktop.UI.ViewBookmarkManager m_viewBookmarkManager = null;
        private SuperMap.Desktop.UI._ViewBookmark m_viewBookmark = null;

        private DesktopMapLayoutControl m_mapLayoutControl;
        private _GeometryPropertyManager m_geometryPropertyManager;

        private int m_nSelectedMapID;   //选中的地图对象的ID，来绑定该地图对象

        private string m_strSelectedMapName;

        private string m_path;
        private bool m_isPictureOriginSize = false;

        /// <summary>
        /// Layout bounds grown by half on each side; SetSrollValue maps this range onto the scroll
        /// bars.
        /// </summary>
        private SuperMap.Data.Rectangle2D m_targetRect;

        /*两个标志滚动条是否可见的变量*/
        private bool m_bIsHorizontalScrollBarVisible = false;
        private bool m_bIsVerticalScrollBarVisible = false;

        private _ContextMenu m_formLayoutContextMenu = null;
        private _ContextMenu m_layoutElementsContextMenu = null;
        private _ContextMenu m_layoutGeometryContextMenu = null;
        private _ContextMenu m_layoutGeopictureContextMenu = null;
        private _ContextMenu m_layoutTextObjContextMenu = null;
        private _ContextMenu m_layoutMapObjContextMenu = null;
        private _ContextMenu m_layoutMapLegendObjContextMenu = null;
        private _ContextMenu m_layoutMapScaleObjContextMenu = null;
        private _ContextMenu m_layoutMapNorthArrowObjContextMenu = null;
        private _ContextMenu m_layoutGeoArtTextObjContextMenu = null;
        //文本样式
        private TextStyle m_currentTextStyle = null;

        /// <summary>
        /// Set by LayoutControl_MouseMove and cleared by LayoutControl_MouseDown, so a click that
        /// followed a drag does not start a text edit.
        /// </summary>
        private bool m_mousemove = false;

        //布局是否在被关闭，防止布局关闭的时候弹出提示框
        private bool m_inRemove = false;

        private System.Drawing.Point m_middleDownPoint = new System.Drawing.Point();
        /// <summary>
        /// Records a left click in text-creation actions so that the next right click skips the
        /// context menu.
        /// </summary>
        private bool m_isClickLeft = false;
        /// <summary>
        /// ID of the element selected on the previous click, or -1; two clicks on the same text
        /// start the edit timer.
        /// </summary>
        private int m_geometryID;
        /// <summary>
        /// The text being edited in a TextBox, or null when textBox_LostFocus should create a new
        /// text.
        /// </summary>
        private GeoText m_geoText;
        private System.Windows.Forms.Timer m_clickTimer;
        private bool m_isClickDouble = false;
        private bool m_isSelectedText = false;

        private List<int> m_selectTextIDs = null;

        private _StyleCtrlAction m_styleCtrlAction = null;
        #endregion

        #region Dispose资源释放
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // While m_inClosed is set, this override returns without disposing anything, including
            // the base form.
            if (m_inClosed)
            {
                return;
            }
            if (disposing && (this.components != null))
            {
                // The three disposals share one try, so an exception stops the rest and is only
                // logged; components is still disposed afterwards.
                try
                {
                    m_viewBookmarkManager.Dispose();
                    m_viewBookmark.Dispose();
                    m_mapLayoutControl.Dispose();
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初始化相关
        /// <summary>
        /// 修改控件布局
        /// </summary>
        private void InitializeComponent()
        {
            this.m_hScrollBar = new _LayoutHScrollBar();
            this.m_vScrollBar = new _LayoutVScrollBar();
            this.SuspendLayout();
            // 
            // m_hScrollBar
            // 
            this.m_hScrollBar.Dock = DockStyle.Bottom;
            this.m_hScrollBar.Location = new System.Drawing.Point(0, 236);
            this.m_hScrollBar.Name = "m_hScrollBar";
            this.m_hScrollBar.Size = new System.Drawing.Size(292, 16);
            this.m_hScrollBar.TabIndex = 2;
            this.m_hScrollBar.Scroll += new ScrollEventHandler(m_hScrollBar_Scroll);
            // 
            // m_vScrollBar
            // 
            this.m_vScrollBar.Dock = DockStyle.Right;
            this.m_vScrollBar.Location = new System.Drawing.Point(275, 0);
            this.m_vScrollBar.Name = "m_vScrollBar";
            this.m_vScrollBar.Size = new System.Drawing.Size(16, 235);
            this.m_vScrollBar.TabIndex = 3;
            this.m_vScrollBar.Scroll += new ScrollEventHandler(m_vScrollBar_Scroll);



            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.m_vScrollBar);
            this.Controls.Add(this.m_hScrollBar);
            this.Name = "_FormLayout";
            this.Text = "_FormLayout";

            this.ResumeLayout(false);
        }

        /// <summary>
        /// 创建一个新对象时创建布局
        /// </summary>
        public FormLayout()
        {
            // An empty name makes Initilize create a new layout with a generated name.
            this.Initilize(string.Empty);
        }

        /// <summary>
        /// 用指定的布局名初始化Layoutform的实例，用于创建新布局或者是打开已有布局
        /// </summary>
        /// <param name="strLayoutName"></param>
        public FormLayout(string strLayoutName)
        {
            // A name found in the workspace loads that layout; any other name starts a new layout,
            // named through GetAvailableLayoutName.
            this.Initilize(strLayoutName);
        }
        #endregion
    }
}
