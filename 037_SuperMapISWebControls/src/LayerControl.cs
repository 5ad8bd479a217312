using System;
using System.Web.SessionState;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Specialized;
#if !STD20
using System.Drawing.Design;
#endif 
using System.Windows.Forms;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

using SuperMap.IS.WebControls.Design;
using SuperMap.IS.WebControls.Utility;
using SuperMap.IS.WebControls.EventArguments;
using Layer = SuperMap.IS.Utility.Layer;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// 图层控制条控件。
    /// </summary>
    [System.Web.UI.ToolboxData("<{0}:LayerControl runat=\"server\" Width=\"220px\" Height=\"260px\" BorderStyle=\"Solid\" BorderWidth=\"2px\" BorderColor=\"Gray\" MapControlID=\"\"></{0}:LayerControl>")]
    [ToolboxBitmap(typeof(LayerControl), "ToolboxBitmap.LayerControl.bmp")]
    [Designer("SuperMap.IS.WebControls.Design.LayerControlDesigner")]
    public class LayerControl : BaseControl, IPostBackDataHandler
    {
        #region Constructor
        public LayerControl()
        {
        }
        #endregion


        #region Inherited constant
        private const string DEFAULT_queryableText = "Queryable";
        private const string DEFAULT_layerNameText = "LayerName";
        private const string DEFAULT_visibleText = "Visible";
        private const string DEFAULT_submitButtonText = "Refresh";
        private const string DEFAULT_resetButtonText = "Reset";
        private const bool DEFAULT_quickSubmitEnabled = false;

        private const string DEFAULT_headerBackColor = "White";
        private const string DEFAULT_headerForeColor = "Black";
        private const string DEFAULT_itemBackColor = "White";
        private const string DEFAULT_itemForeColor = "Black";
        private const string DEFAULT_split = "@";
        private const bool DEFAULT_overFlowEnabled = true;
        #endregion

        #region Inherited members
        /// <summary>
        /// 保存需要控制的MapControl
        /// </summary>
        private MapControl m_MapControl;

        /// <summary>
        /// 图层控件
        /// </summary>
        private LayerItemCollection m_LayerItems = null;

        /// <summary>
        /// 图层筛选器
        /// </summary>
        private LayerFilter m_LayerFilter;
        #endregion 

        #region Private properties
        private LayerItemCollection LayerItems
        {
            get
            {
                if (m_LayerItems == null)
                {
                    if (this.Page != null && this.Page.Session != null)
                    {
                        m_LayerItems =
                            this.Page.Session[this.ClientID + "_LayerItems"]
                                as LayerItemCollection;
                    }
                    if (m_LayerItems == null)
                    {
                        m_LayerItems = new LayerItemCollection();
                        if (this.Page != null && this.Page.Session != null)
                        {
                            this.Page.Session[this.ClientID + "_LayerItems"] =
                                m_LayerItems;
                        }
                    }
                }

                return m_LayerItems;
            }
        }
        /// <summary>
        /// 用于记录每一图层修改后的值
        /// 值为true时表示该图层有修改
        /// </summary>
        private ArrayList m_IsLayerItemsRendered;
        private ArrayList IsLayerItemsRendered
        {
            get
            {
                if (m_IsLayerItemsRendered == null)
                {
                    if (this.Page != null && this.Page.Session != null)
                    {
                        m_IsLayerItemsRendered =
                            this.Page.Session[
                                this.ClientID + "_IsLayerItemsRendered" + this.Page.Request.Url.ToString()
                                    ] as ArrayList;
                    }
                    if (m_IsLayerItemsRendered == null)
                    {
                        m_IsLayerItemsRendered = new ArrayList();
                        if (this.Page != null && this.Page.Session != null)
                        {
                            this.Page.Session[
                                this.ClientID + "_IsLayerItemsRendered" + this.Page.Request.Url.ToString()
                                ] = m_IsLayerItemsRendered;
                        }
                    }
                }

                return m_IsLayerItemsRendered;
            }
        }



        /// <summary>
        /// 内部宽度
        /// </summary>
        private Unit InnerWidth
        {
            get
            {
                if (this.OverFlowEnabled)
                {
                    Unit width = this.Width;
                    return (Unit)(int)(width.Value - 20);
                }
                return (Unit)(int)this.Width.Value;
            }
            set
            {
                if (this.OverFlowEnabled)
                {
                    this.Width = (Unit)(int)(value.Value + 20);
                }
                else
                {
                    this.Width = (Unit)(int)value.Value;
                }
            }
        }

        /// <summary>
        /// 内部高度
        /// </summary>
        private Unit InnerHeight
        {
            get
            {
                if (this.OverFlowEnabled)
                {
                    Unit height = this.Height;
                    return (Unit)(int)(height.Value - 20);
                }
                return (Unit)(int)this.Height.Value;
            }
            set
            {
                if (this.OverFlowEnabled)
                {
                    this.Height = (Unit)(int)(value.Value + 20);
                }
                else
                {
                    this.Height = (Unit)(int)value.Value;
                }
            }
        }
        #endregion


        #region Private method
        /// <summary>
        /// 返回Visible的Layer保存的隐藏域的ID
        /// </summary>
        /// <returns></returns>
        private string HiddenVarVisibleLayer(int row)
        {
            return this.ClientID + ":V" + row;
        }

        /// <summary>
        /// 返回Queryable的Layer保存的隐藏域的ID
        /// </summary>
        /// <returns></returns>
        private string HiddenVarQueryableLayer(int row)
        {
            return this.ClientID + ":Q" + row.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 返回Layer数目保存的隐藏域的ID
        /// </summary>
        /// <returns></returns>
        private string HiddenVarLayerCount
        {
            get
            {
                return this.ClientID + ":LayerCount";
            }
        }
        #endregion

        #region Inherited properties

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }
        /// <summary>
        /// “可见”文本
        /// </summary>
        [LocalizedDescription("LayerControl_Des_VisibleText")]
        [DefaultValue(DEFAULT_visibleText)]
        public string VisibleText
        {
            get
            {
                string text = (string)ViewState["VisibleText"];
                return text == null ? DEFAULT_visibleText : text;
            }
            set
            {
                ViewState["VisibleText"] = value;
            }
        }

        /// <summary>
        /// “可查”文本
        /// </summary>
        [LocalizedDescription("LayerControl_Des_QueryableText")]
        [DefaultValue(DEFAULT_queryableText)]
        public string QueryableText
        {
            get
            {
                string text = (string)ViewState["QueryableText"];
                return text == null ? DEFAULT_queryableText : text;
            }
            set
            {
                ViewState["QueryableText"] = value;
            }
        }

        /// <summary>
        /// “图层名称”文本
        /// </summary>
        [DefaultValue(DEFAULT_layerNameText)]
        [LocalizedDescription("LayerControl_Des_LayerNameText")]
        public string LayerNameText
        {
            get
            {
                string text = (string)ViewState["LayerNameText"];
                return text == null ? DEFAULT_layerNameText : text;
            }
            set
            {
                ViewState["LayerNameText"] = value;
            }
        }

        /// <summary>
        /// 提交按钮文本
        /// </summary>
        [DefaultValue(DEFAULT_submitButtonText)]
        [LocalizedDescription("LayerControl_Des_SubmitButtonText")]
        public string SubmitButtonText
        {
            get
            {
                string text = (string)ViewState["SubmitButtonText"];
                return text == null ? DEFAULT_submitButtonText : text;
            }
            set
            {
                ViewState["SubmitButtonText"] = value;
            }
        }

        /// <summary>
        /// 重置按钮文本
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ResetButtonText")]
        [DefaultValue(DEFAULT_resetButtonText)]
        public string ResetButtonText
        {
            get
            {
                string text = (string)ViewState["ResetButtonText"];
                return text == null ? DEFAULT_resetButtonText : text;
            }
            set
            {
                ViewState["ResetButtonText"] = value;
            }
        }

        /// <summary>
        /// 快速提交特性
        /// </summary>
        [LocalizedDescription("LayerControl_Des_QuickSubmitEnabled")]
        [DefaultValue(DEFAULT_quickSubmitEnabled)]
        public bool QuickSubmitEnabled
        {
            get
            {
                object enabled = ViewState["QuickSubmitEnabled"];
                return enabled == null ? DEFAULT_quickSubmitEnabled : (bool)enabled;
            }
            set
            {
                ViewState["QuickSubmitEnabled"] = value;
            }
        }

        /// <summary>
        /// 表头背景色
        /// </summary>
        [LocalizedDescription("LayerControl_Des_HeaderBackColor")]
        [DefaultValue(typeof(Color), DEFAULT_headerBackColor)]
        public Color HeaderBackColor
        {
            get
            {
                Object color = ViewState["HeaderBackColor"];
                if (color != null)
                {
                    return (System.Drawing.Color)color;
                }
                return Color.FromName(DEFAULT_headerBackColor);
            }
            set
            {
                ViewState["HeaderBackColor"] = value;
            }
        }

        /// <summary>
        /// 条目背景色
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ItemBackColor")]
        [DefaultValue(typeof(Color), DEFAULT_itemBackColor)]
        public Color ItemBackColor
        {
            get
            {
                Object color = ViewState["ItemBackColor"];
                if (color != null)
                {
                    return (System.Drawing.Color)color;
                }
                return Color.FromName(DEFAULT_itemBackColor);
            }
            set
            {
                ViewState["ItemBackColor"] = value;
            }
        }

        /// <summary>
        /// 表头前景色
        /// </summary>
        [LocalizedDescription("LayerControl_Des_HeaderForeColor")]
        [DefaultValue(typeof(Color), DEFAULT_headerForeColor)]
        public Color HeaderForeColor
        {
            get
            {
                Object color = ViewState["HeaderForeColor"];
                if (color != null)
                {
                    return (System.Drawing.Color)color;
                }
                return Color.FromName(DEFAULT_headerForeColor);
            }
            set
            {
                ViewState["HeaderForeColor"] = value;
            }
        }

        /// <summary>
        /// 条目前景色
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ItemForeColor")]
        [DefaultValue(typeof(Color), DEFAULT_itemForeColor)]
        public Color ItemForeColor
        {
            get
            {
                Object color = ViewState["ItemForeColor"];
                if (color != null)
                {
                    return (System.Drawing.Color)color;
                }
                return Color.FromName(DEFAULT_itemForeColor);
            }
            set
            {
                ViewState["ItemForeColor"] = value;
            }
        }

        /// <summary>
        /// 表头字体
        /// </summary>
        [LocalizedDescription("LayerControl_Des_HeaderFont")]
        public Font HeaderFont
        {
            get
            {
                Object font = ViewState["HeaderFont"];
                if (font == null)
                {
                    font = new Font(FontFamily.GenericSansSerif, 10.0f);
                }
                return (Font)font;
            }
            set
            {
                ViewState["HeaderFont"] = value;
            }
        }

        /// <summary>
        /// 条目字体
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ItemFont")]
        public Font ItemFont
        {
            get
            {
                Object font = ViewState["ItemFont"];
                if (font == null)
                {
                    font = new Font(FontFamily.GenericSansSerif, 10.0f);
                }
                return (Font)font;
            }
            set
            {
                ViewState["ItemFont"] = value;
            }
        }

        /// <summary>
        /// 按钮的类名
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ButtonCssClass")]
        public string ButtonCssClass
        {
            get
            {
                string cssClass = (string)ViewState["ButtonCssClass"];
                if (cssClass == null)
                {
                    return String.Empty;
                }
                return cssClass;
            }

            set
            {
                ViewState["ButtonCssClass"] = value;
            }
        }

        /// <summary>
        /// 复选框的类名
        /// </summary>
        [LocalizedDescription("LayerControl_Des_CheckBoxCssClass")]
        public string CheckBoxCssClass
        {
            get
            {
                string cssClass = (string)ViewState["CheckBoxCssClass"];
                if (cssClass == null)
                {
                    return String.Empty;
                }
                return cssClass;
            }

            set
            {
                ViewState["CheckBoxCssClass"] = value;
            }
        }

        /// <summary>
        /// 滚动条特性
        /// </summary>
        [LocalizedDescription("LayerControl_Des_OverFlowEnabled")]
        [DefaultValue(DEFAULT_overFlowEnabled)]
        public bool OverFlowEnabled
        {
            get
            {
                object enabled = ViewState["OverFlowEnabled"];
                return enabled == null ? DEFAULT_overFlowEnabled : (bool)enabled;
            }
            set
            {
                ViewState["OverFlowEnabled"] = value;
            }
        }

        /// <summary>
        /// 分隔符
        /// </summary>
        [DefaultValue(DEFAULT_split)]
        [LocalizedDescription("LayerControl_Des_Separator")]
        public string Separator
        {
            get
            {
                string split = (string)ViewState["Separator"];
                return split == null ? DEFAULT_split : split;
            }
            set
            {
                ViewState["Separator"] = value;
            }
        }

        /// <summary>
        /// 可见性特性，
        /// 默认为可见
        /// </summary>
        [LocalizedDescription("LayerControl_Des_VisibleEnabled")]
        [DefaultValue(true)]
        public bool VisibleEnabled
        {
            get
            {
                object enabled = ViewState["VisibleEnabled"];
                return enabled == null ? true : (bool)enabled;
            }

            set
            {
                ViewState["VisibleEnabled"] = value;
            }
        }

        /// <summary>
        /// 可查询性特性，
        /// 默认可查询
        /// </summary>
        [LocalizedDescription("LayerControl_Des_QueryableEnabled")]
        [DefaultValue(true)]
        public bool QueryableEnabled
        {
            get
            {
                object enabled = ViewState["QueryableEnabled"];
                return enabled == null ? true : (bool)enabled;
            }

            set
            {
                ViewState["QueryableEnabled"] = value;
            }
        }

        /// <summary>
        /// 图层筛选器
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LayerFilter DisplayFilter
        {
            get
            {
                if (m_LayerFilter == null && Context != null)
                {
                    Object filterObj = Context.Cache.Get(Context.Session.SessionID + "_DisplayFilter_" + this.ID + Context.Request.Url.ToString());
                    if (filterObj != null)
                    {
                        LayerFilter filter = (LayerFilter)filterObj;
                        filter.LayerControl = this;
                        m_LayerFilter = filter;
                    }
                }
                return m_LayerFilter;
            }
            set
            {
                m_LayerFilter = value;
                m_LayerFilter.LayerControl = this;

                if (this.Context != null)
                {
                    Context.Cache.Insert(Context.Session.SessionID + "_DisplayFilter_" + this.ID + Context.Request.Url.ToString(), value, null, DateTime.Now.AddMinutes(30), TimeSpan.Zero, System.Web.Caching.CacheItemPriority.High, null);
                }

            }
        }

        #endregion

        #region Inherited event

        private static readonly object _layerItemsChangedEvent = new object();

        /// <summary>
        /// LayerItems改变时触发
        /// </summary>
        public event EventHandler LayerItemsChanged
        {
            add
            {
                Events.AddHandler(_layerItemsChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(_layerItemsChangedEvent, value);
            }
        }

        protected virtual void OnLayerItemsChanged(EventArgs e)
        {
            EventHandler handler = (EventHandler)Events[_layerItemsChangedEvent];
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region IPostBackDataHandler 成员

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postData)
        {
            int layerCount = LayerItems.Count;
            bool hasChanged = false;

            string visibleEnabled = postData[this.ClientID + "_VisibleEnabled"];
            string queryableEnabled = postData[this.ClientID + "_QueryableEnabled"];

            bool isVisibleEnabled = true;
            bool isQueryableEnabled = true;

            if (visibleEnabled != null)
            {
                isVisibleEnabled = false;
            }
            if (queryableEnabled != null)
            {
                isQueryableEnabled = false;
            }

            for (int i = 0; i < layerCount; i++)
            {
                LayerItem curLayerItem = LayerItems[i];
                if (curLayerItem.RenderStyle == RenderStyle.Normal)
                {
                    if ((bool)IsLayerItemsRendered[i])
                    {
                        string visible = postData[HiddenVarVisibleLayer(i)];
                        string queryable = postData[HiddenVarQueryableLayer(i)];

                        bool isVisible = (visible != null && visible.Length > 0);
                        if (curLayerItem.VisibleChecked != isVisible)
                        {
                            if (isVisibleEnabled)
                            {
                                hasChanged = true;
                                curLayerItem.VisibleChecked = isVisible;
                            }
                        }

                        bool isQueryable = (queryable != null && queryable.Length > 0);
                        if (curLayerItem.QueryableChecked != isQueryable)
                        {
                            if (isQueryableEnabled)
                            {
                                hasChanged = true;
                                curLayerItem.QueryableChecked = isQueryable;
                            }
                        }
                    }
                }
            }

            return hasChanged;
        }

        public void RaisePostDataChangedEvent()
        {
            OnLayerItemsChanged(EventArgs.Empty);
            this.UpdateMap();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_MapControl = this.MapControl;
            m_Layers = m_MapControl.Layers;
            m_MapControl.LayerVisibleChanged += new MapControl.LayerVisibleChangedEventHandler(MapControlLayerVisibleChanged);
            m_MapControl.LayerQueryableChanged += new MapControl.LayerQueryableChangedEventHandler(MapControlLayerQueryableChanged);
            m_MapControl.MapSwitched += new MapControl.MapSwitchedEventHandler(MapControlMapSwitched);

        }

        protected override void OnPreRender(EventArgs e)
        {
            this.Page.RegisterRequiresPostBack(this);
            if (!this.QueryableEnabled)
            {
                this.Page.ClientScript.RegisterHiddenField(this.ClientID + "_QueryableEnabled", "false");
            }
            if (!this.VisibleEnabled)
            {
                this.Page.ClientScript.RegisterHiddenField(this.ClientID + "_VisibleEnabled", "false");
            }
            base.OnPreRender(e);
        }
        #endregion

        #region Inherited method
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (!this.Height.IsEmpty || !this.Width.IsEmpty)
            {
                if (this.OverFlowEnabled)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.OverflowX, "auto");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.OverflowY, "auto");
                }
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            this.RenderTableHeader(writer);
            this.RenderLayerItems(writer);
            writer.RenderEndTag();
        }
        #endregion

        #region Public method


        public void Update()
        {
            if (m_MapControl != null && m_MapControl.Layers != null)
            {
                this.RefreshLayerItems(m_MapControl.Layers);
            }
        }

        /// <summary>
        /// 返回对应值的图层项
        /// </summary>
        /// <param name="value">每个图层的顺序号</param>
        /// <returns>图层项LayerItem</returns>
        public LayerItem GetLayerItemByValue(int value)
        {
            return LayerItems.GetItemOfValue(value);
        }

        /// <summary>
        /// 按照序号返回图层项
        /// </summary>
        /// <param name="index">表格中钻体的行号</param>
        /// <returns>图层项LayerItem</returns>
        public LayerItem GetLayerItemByIndex(int index)
        {
            return LayerItems[index];
        }

        /// <summary>
        /// 图层排序
        /// </summary>
        /// <param name="sortType"></param>
        /// <param name="isDescend"></param>
        public void SortLayerItem(LayerItemCompareModel sortType, bool isDescend)
        {
            LayerItems.Sort(sortType, isDescend);
        }

        #endregion
        #region Internal method

        internal void RefreshLayerItems(Layer[] layers)
        {
            RefreshLayerItems(layers, true);
        }

        internal void RefreshLayerItems(Layer[] layers, bool isForced)
        {
            // 初始化过程中出错处理
            if (layers == null)
            {
                return;
            }
            if (m_HasRefreshed && !isForced)
            {
                return;
            }
            m_HasRefreshed = true;

            ResetLayerItems(layers);
        }

        internal void ResetLayerItems(Layer[] layers)
        {
            if (layers == null)
            {
                return;
            }
            LayerItems.Clear();
            for (int i = 0; i < layers.Length; i++)
            {
                if (layers[i] != null)
                {
                    LayerItem layerItem = new LayerItem(i);
                    if (!string.IsNullOrEmpty(layers[i].Caption))
                    {
                        layerItem.Caption = layers[i].Caption;
                    }
                    else if (!string.IsNullOrEmpty(layers[i].Name))
                    {
                        layerItem.Caption = layers[i].Name;
                    }
                    layerItem.VisibleChecked = layers[i].Visible;
                    layerItem.QueryableChecked = layers[i].Queryable;

                    LayerItems.Add(layerItem);
                }
            }
        }
        private void MapControlLayerVisibleChanged(object sender, LayerChangedEventArgs e)
        {
            RefreshLayerItems(e.LayersAfter, false);
        }

        private void MapControlLayerQueryableChanged(object sender, LayerChangedEventArgs e)
        {
            RefreshLayerItems(e.LayersAfter, false);
        }

        //切换地图的事件，将重置图层项
        private void MapControlMapSwitched(object sender, MapSwitchedEventArgs e)
        {
            // 切换后的地图名为空时不处理
            if (e.MapNameAfter != null && e.MapNameAfter.Length > 0)
            {
                ResetLayerItems(m_MapControl.Layers);
                this.m_Layers = m_MapControl.Layers;
            }
        }
        #endregion

        #region Private variable and method
        private Layer[] m_Layers;

        private bool m_HasRefreshed;

        private void UpdateMap()
        {
            if (m_MapControl == null)
            {
                return;
            }
            Layer[] layers = m_MapControl.Layers;
            if (layers == null)
            {
                return;
            }

            if (layers.Length != LayerItems.Count)
            {
                return;
            }
            for (int i = 0; i < layers.Length; i++)
            {
                LayerItem layerItem = LayerItems.GetItemOfValue(i);
                layers[i].Visible = layerItem.VisibleChecked;
                layers[i].Queryable = layerItem.QueryableChecked;
            }
            m_MapControl.Update();
        }
        #endregion

        #region Output related
        /// <summary>
        /// 创建表头
        /// </summary>
        /// <param name="output">输出流</param>
        private void RenderTableHeader(HtmlTextWriter output)
        {
            Color headerBackColor = HeaderBackColor;
            output.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor,
                ColorTranslator.ToHtml(headerBackColor));
            Color headerForeColor = HeaderForeColor;
            output.AddStyleAttribute(HtmlTextWriterStyle.Color,
                ColorTranslator.ToHtml(headerForeColor));
            Font headerFont = HeaderFont;
            this.RenderFontStyle(output, headerFont);
            output.RenderBeginTag(HtmlTextWriterTag.Tr);
            string textDecoration = this.GetTextDecoration(headerFont);
            if (textDecoration.Length > 0)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecoration);
            }
            output.RenderBeginTag(HtmlTextWriterTag.Td);
            output.Write(LayerNameText);
            output.RenderEndTag();

            if (textDecoration.Length > 0)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecoration);
            }
            output.RenderBeginTag(HtmlTextWriterTag.Td);
            if (this.VisibleEnabled)
            {
                output.Write(VisibleText);
            }
            output.RenderEndTag();

            if (textDecoration.Length > 0)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecoration);
            }
            output.RenderBeginTag(HtmlTextWriterTag.Td);
            if (this.QueryableEnabled)
            {
                output.Write(QueryableText);
            }
            output.RenderEndTag();
            output.RenderEndTag();
        }

        /// <summary>
        /// 针对LayerItemCollection中图层数目对应渲染多个新行
        /// </summary>
        /// <param name="output"></param>
        private void RenderLayerItems(HtmlTextWriter output)
        {
            if (LayerItems == null)
            {
                return;
            }
            int layerCount = LayerItems.Count;

            IsLayerItemsRendered.Clear();


            // layer count
            output.AddAttribute(HtmlTextWriterAttribute.Id, HiddenVarLayerCount);
            output.AddAttribute(HtmlTextWriterAttribute.Name, HiddenVarLayerCount);
            output.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            output.AddAttribute(HtmlTextWriterAttribute.Value,
                layerCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            output.RenderBeginTag(HtmlTextWriterTag.Input);
            output.RenderEndTag();

            LayerFilter displayFilter = this.DisplayFilter;

            for (int i = 0; i < layerCount; i++)
            {
                this.RenderLayerItem(output, i, LayerItems[i], displayFilter);
            }

            // 创建button和下方的checkbox
            output.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor,
                ColorTranslator.ToHtml(this.ItemBackColor));
            output.AddStyleAttribute(HtmlTextWriterStyle.Color,
                ColorTranslator.ToHtml(this.ItemForeColor));
            this.RenderFontStyle(output, ItemFont);
            output.RenderBeginTag(HtmlTextWriterTag.Tr);
            string textDecoration = this.GetTextDecoration(ItemFont);
            if (textDecoration.Length > 0)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecoration);
            }
            output.RenderBeginTag(HtmlTextWriterTag.Td);
            this.RenderSubmitButton(output);

            if (ButtonCssClass.Length > 0)
            {
                output.Write(
                    " <input type='reset' class='{0}' value='{1}'/> ", ButtonCssClass, this.ResetButtonText);
            }
            else
            {
                output.Write(
                    " <input type='reset' value='{0}'/> ", this.ResetButtonText);
            }
            output.RenderEndTag();

            output.RenderBeginTag(HtmlTextWriterTag.Td);
            if (this.VisibleEnabled)
            {
                if (this.CheckBoxCssClass.Length > 0)
                {
                    output.Write("<input id=\"" + this.ClientID + "_CheckVisibleAll\" type=\"checkbox\" onClick=\"CheckVisibleAll('" + this.ClientID + "')\" class=\"" + CheckBoxCssClass + "\" />");
                }
                else
                {
                    output.Write("<input id=\"" + this.ClientID + "_CheckVisibleAll\" type=\"checkbox\" onClick=\"CheckVisibleAll('" + this.ClientID + "')\" />");
                }
            }
            output.RenderEndTag();

            output.RenderBeginTag(HtmlTextWriterTag.Td);
            if (this.QueryableEnabled)
            {
                if (this.CheckBoxCssClass.Length > 0)
                {
                    output.Write("<input id=\"" + this.ClientID + "_CheckQueryableAll\" type=\"checkbox\" onClick=\"CheckQueryableAll('" + this.ClientID + "')\" class=\"" + CheckBoxCssClass + "\" />");
                }
                else
                {
                    output.Write("<input id=\"" + this.ClientID + "_CheckQueryableAll\" type=\"checkbox\" onClick=\"CheckQueryableAll('" + this.ClientID + "')\" />");
                }
            }
            output.RenderEndTag();
            output.RenderEndTag();
        }

        /// <summary>
        ///渲染新行，内含行内是否有checkbox的判断。
        /// </summary>
        /// <param name="output"></param>
        /// <param name="row"></param>
        /// <param name="curLayerItem"></param>
        /// <param name="filter"></param>
        private void RenderLayerItem(HtmlTextWriter output, int row, LayerItem curLayerItem, LayerFilter filter)
        {
            IsLayerItemsRendered.Add(false);
            if (curLayerItem.RenderStyle == RenderStyle.Hidden)
            {
                return;
            }
            m_Layers = m_MapControl.Layers;

            //根据筛选器决定是否显示该图层
            if (filter != null && m_Layers != null)
            {
                if (!filter.Filter(m_Layers[curLayerItem.Value]))
                {
                    return;
                }
            }

            IsLayerItemsRendered[row] = true;

            string caption = curLayerItem.Caption;
            string layerName;
            if (String.IsNullOrEmpty(caption))
            {
                layerName = "Undefined";
            }
            else if (Separator != null && Separator.Length > 0)
            {
                layerName = caption.Split(new string[] { Separator }, StringSplitOptions.None)[0];
            }
            else
            {
                layerName = caption;
            }

            bool visible = curLayerItem.VisibleChecked;
            bool queryable = curLayerItem.QueryableChecked;
            bool disabled = curLayerItem.RenderStyle == RenderStyle.Disabled;
            output.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor,
                ColorTranslator.ToHtml(this.ItemBackColor));
            output.AddStyleAttribute(HtmlTextWriterStyle.Color,
                ColorTranslator.ToHtml(this.ItemForeColor));
            this.RenderFontStyle(output, ItemFont);
            output.RenderBeginTag(HtmlTextWriterTag.Tr);
            string textDecoration = this.GetTextDecoration(ItemFont);
            if (textDecoration.Length > 0)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecoration);
            }
            output.RenderBeginTag(HtmlTextWriterTag.Td);
            output.Write(layerName);
            output.RenderEndTag();

            output.RenderBeginTag(HtmlTextWriterTag.Td);
            if (this.VisibleEnabled)
            {
                this.RenderCheckBox(output, this.HiddenVarVisibleLayer(row), visible, disabled);
            }
            output.RenderEndTag();

            output.RenderBeginTag(HtmlTextWriterTag.Td);
            if (this.QueryableEnabled)
            {
                this.RenderCheckBox(output, this.HiddenVarQueryableLayer(row), queryable, disabled);
            }
            output.RenderEndTag();
            output.RenderEndTag();
        }

        /// <summary>
        /// 根据控件中EditFont的实际情况做一些属性的输出，来控制文本输出的风格
        /// </summary>
        /// <param name="output"></param>
        /// <param name="font"></param>
        private void RenderFontStyle(HtmlTextWriter output, Font font)
        {
            output.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, font.FontFamily.Name);
            output.AddStyleAttribute(HtmlTextWriterStyle.FontSize, font.Size.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo) + "px");
            if (font.Bold)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "Bold");
            }
            if (font.Italic)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "Italic");
            }
            string textDecoration = this.GetTextDecoration(font);
            if (textDecoration.Length > 0)
            {
                output.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecoration);
            }
        }

        /// <summary>
        /// 返回对应style字体的装饰
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        private string GetTextDecoration(Font font)
        {
            string textDecoration = string.Empty;
            if (font.Underline && font.Strikeout)
            {
                textDecoration = "underline line-through";
            }
            else if (font.Underline)
            {
                textDecoration = "underline";
            }
            else if (font.Strikeout)
            {
                textDecoration = "line-through";
            }
            return textDecoration;
        }

        /// <summary>
        /// 渲染复选框
        /// </summary>
        /// <param name="output">在layerItem每次创建行时，动作分散了在layerItem上面</param>
        /// <param name="name">输入名称</param>
        /// <param name="isChecked">是否选中状态</param>
        /// <param name="isDisabled">是否可用状态</param>
        private void RenderCheckBox(HtmlTextWriter output, string name, bool isChecked, bool isDisabled)
        {
            output.AddAttribute(HtmlTextWriterAttribute.Align, "center");
            output.AddAttribute(HtmlTextWriterAttribute.Valign, "top");
            output.RenderBeginTag(HtmlTextWriterTag.Span);
            //禁用状态，密码，图片，复选，单选，重置，可见性
            output.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            output.AddAttribute(HtmlTextWriterAttribute.Name, name);
            output.AddAttribute(HtmlTextWriterAttribute.Id, name);   //增加OnClick时的ID属性
            if (CheckBoxCssClass.Length > 0)
            {
                output.AddAttribute(HtmlTextWriterAttribute.Class, CheckBoxCssClass);
            }
            if (isChecked)
            {
                output.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            }
            if (isDisabled)
            {
                output.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            }
            else if (this.QuickSubmitEnabled)
            {
                output.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.GetPostBackEventReference(this, "RefreshLayer"));
            }
            output.RenderBeginTag(HtmlTextWriterTag.Input);
            output.RenderEndTag();
            output.RenderEndTag();
        }

        /// <summary>
        /// 输出提交的按钮代码
        /// </summary>
        /// <param name="output"></param>
        private void RenderSubmitButton(HtmlTextWriter output)
        {
            output.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.GetPostBackEventReference(this, "RefreshLayer"));
            output.AddAttribute(HtmlTextWriterAttribute.Type, "button");   //增加OnClick时的Button属性
            output.AddAttribute(HtmlTextWriterAttribute.Value, SubmitButtonText);
            if (ButtonCssClass.Length > 0)
            {
                output.AddAttribute(HtmlTextWriterAttribute.Class, ButtonCssClass);
            }
            output.RenderBeginTag(HtmlTextWriterTag.Input);
            output.RenderEndTag();
        }

        #endregion
    }
}
