/*
 * Provides the design-time view and storage for a LayerControl. It reads the layer list from the
 * default map image of the associated MapControl, keeps that list in a .smres resource file beside
 * the web form, and renders it as an HTML table preview. Initialize must run first, because it
 * sets the resource path and the control that the Layers setter and Dispose use to save. The first
 * call to GetDesignTimeHtml loads the stored list once. After that, the verbs and the MapControl
 * added, changed and removed events replace the list through the Layers setter, which writes it
 * back to the file, and then trigger a re-render.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Text;

using System.Windows.Forms;
using System.Web.UI;
using SuperMap.IS.Utility;

namespace SuperMap.IS.WebControls.Design
{   
    /// <summary>
    /// 图层控件的设计器
    /// </summary>
    public class LayerControlDesigner : BaseControlDesigner
    {
        /// <summary>
        /// Built lazily by Verbs; the handlers refer to its second entry by index 1 as the Clear
        /// verb, so the order in which verbs are added matters.
        /// </summary>
        DesignerVerbCollection _verbs;
        LayerControl layerControl;
        MapControl mapControl;

        /// <summary>
        /// 是否已从资源文件读取过图层列表
        /// </summary>
        private bool haveGotFromResX;

        /// <summary>
        /// Backing field; GetDesignTimeHtml assigns it directly when loading from the resource
        /// file, so that loading does not immediately write the same data back.
        /// </summary>
        private Layer[] _layers;
        /// <summary>
        /// 控件设计器所要存储的图层列表属性。
        /// </summary>
        private Layer[] Layers
        {
            get 
            { 
                return _layers; 
            }
            set
            {
                // This is a reference comparison, so assigning the same array instance, or null
                // when the list is already null, skips the save.
                if (_layers != value)
                {
                    _layers = value;
                    // Needs resxFileFullName and layerControl, both set in Initialize, so the
                    // setter cannot be used before Initialize has run.
                    DesignerUtility.SavePropsToRes(this.resxFileFullName, this.layerControl.ID, "Layers", this.Layers);
                }
            }
        }
        /// <summary>
        /// 存储resource File的路径
        /// </summary>
        private string resxFileFullName = string.Empty;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            this.layerControl = (LayerControl)component;
            // Builds the resource path from the design-time folder and the form name; if
            // GetWebFormName returns Default, the file is <folder>\Default.smres.
            this.resxFileFullName = DesignerUtility.GetPathAtDesignTime(component) + "\\" 
                + DesignerUtility.GetWebFormName(this.layerControl) + ".smres";
        }

        /// <summary>
        /// 页面关闭时保存
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);  
            // Saves the current list when the designer is disposed, even when it is null, so a
            // cleared list is also written to the file.
            DesignerUtility.SavePropsToRes(resxFileFullName, layerControl.ID, "Layers", this.Layers);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // When the base designer supplies any verbs, those are returned and this
                // designer's Refresh and Clear verbs are never offered.
                if (base.Verbs.Count != 0)
                {
                    return base.Verbs;
                }

                if (_verbs == null)
                {
                    _verbs = new DesignerVerbCollection();
                    // Index 0 is Refresh and index 1 is Clear; both handlers enable or disable
                    // _verbs[1] based on this order.
                    _verbs.Add(new DesignerVerb("Refresh LayerList", new EventHandler(OnItemRefreshLayerListSelected)));                                   
                    _verbs.Add(new DesignerVerb("Clear LayerList", new EventHandler(OnItemClearLayerListSelected)));
                }

                return _verbs;
            }
        }
        private void OnItemRefreshLayerListSelected(object sender, EventArgs args)
        {
            try
            {
                RefreshLayerList();
                // Any exception is swallowed here; if fetching the map image fails, Layers keeps
                // its previous value and the Clear verb's state is left unchanged.
                _verbs[1].Enabled = true;
            }
            catch (System.Exception)
            {
            }
        }

        private void OnItemClearLayerListSelected(object sender, EventArgs args)
        {
            try
            {
                // Going through the setter writes null to the resource file, so the cleared state
                // outlasts the designer session.
                this.Layers = null;                
                // Marking the designer dirty before UpdateDesignTimeHtml makes the host request
                // new HTML, which shows the empty placeholder once Layers is null.
                this.IsDirty = true;
                UpdateDesignTimeHtml();
                _verbs[1].Enabled = false;
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// 刷新 LayerControl 的图层列表
        /// </summary>
        private void RefreshLayerList()
        {
            // Finds the MapControl by the LayerControl's MapControlID; if none is found, the layer
            // list is left unchanged.
            mapControl = DesignerUtility.GetMapControlAtDesignTime(this.Component, layerControl.MapControlID);
            if (mapControl != null)
            {
                // The layer list comes from ReturnMapParam on the default map image of the
                // control's MapName; a null image also leaves the list unchanged.
                MapImage mi = mapControl.Map.GetDefaultMapImage(mapControl.MapName, 1, 1);
                if (mi != null)
                {
                    this.Layers = mi.ReturnMapParam.Layers;
                    IsDirty = true;
                    UpdateDesignTimeHtml();
                }
            }
        }

        #region 关联 MapControl

        /// <summary>
        /// 添加了新的 MapControl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
        protected override void OnMapControlAdded(object sender, System.ComponentModel.Design.ComponentEventArgs ce)
        {
            base.OnMapControlAdded(sender, ce);
            MapControl mc = (MapControl)ce.Component;
            // A MapControl with a non-empty MapUrl triggers a refresh of the layer list; one with
            // a null or empty MapUrl clears it.
            if (mc.MapUrl != null && mc.MapUrl.Length > 0)
            {
                this.OnItemRefreshLayerListSelected(null, null);
            }
            else
            {
                this.OnItemClearLayerListSelected(null, null);
            }
        }

        /// <summary>
        /// MapControl 的属性发生了改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
        protected override void OnMapControlChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs ce)
        {
            base.OnMapControlChanged(sender, ce);
            MapControl mc = (MapControl)ce.Component;
            if (mc.MapUrl != null && mc.MapUrl.Length > 0)
            {
                this.OnItemRefreshLayerListSelected(null, null);
            }
            else
            {
                this.OnItemClearLayerListSelected(null, null);
            }
        }

        /// <summary>
        /// 解除 LayerControl 与 MapControl 的关联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
        protected override void OnMapControlRemoved(object sender, System.ComponentModel.Design.ComponentEventArgs ce)
        {
            base.OnMapControlRemoved(sender, ce);
            // Removing the MapControl always clears the list, which also saves null to the
            // resource file.
            this.OnItemClearLayerListSelected(null, null);
        }
        #endregion

        public override string GetDesignTimeHtml()
        {
            string html = string.Empty;

            //第一次加载页面，要从文件里面读进来图层列表
            if (!haveGotFromResX)
            {
                // The flag is set before reading, so a read that fails or returns nothing is not
                // retried on later renders.
                haveGotFromResX = true;
                object readdata = DesignerUtility.GetPropsFromRes(this.Component, "Layers");
                // The "as" cast yields null when the stored object is not a Layer array; assigning
                // the field directly bypasses the setter's save.
                this._layers = readdata as Layer[];
            }
            if (this.Layers != null)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    //生成外层的div样式
                    string style = layerControl.ControlStyle.GetStyleAttributes(layerControl).Value;

                    // Width and height become pixel values, for example a Width of 200 gives
                    // width="200px", followed by the control style and then the inline Style
                    // value.
                    sb.AppendFormat(
                        "<div width=\"{0}\" height=\"{1}\" " +
                        "style=\"{2};{3};", layerControl.Width.Value + "px", layerControl.Height.Value + "px",
                        style, layerControl.Style.Value);
                                        
                    if (layerControl.OverFlowEnabled)
                    {
                        sb.Append("overflow:auto;overflow-x:auto;overflow-y:auto;");
                    }
                    // Closes the style attribute that was left open above, so the optional
                    // overflow rules stay inside it.
                    sb.Append("\">");

                    //layercontrol的代理控件：表格形式
                    sb.Append("<table style='width:100%; height:100%;'>");
                    sb.Append(GetHeaderHtml());

                    //layercontrol的代理控件：具体的表格内容
                    StringBuilder su = new StringBuilder();
                    for (int i = 0; i < this.Layers.Length; i++)
                    {
                        // Adds one table row per layer, in array order, using each layer's caption
                        // and its visible and queryable flags.
                        su.Append(GetLayerItemHtml(Layers[i].Caption, Layers[i].Visible, Layers[i].Queryable));
                    }
                    sb.Append(su.ToString());
                    
                    // footer 的代理控件
                    string myitemStyle = string.Format("background-color:{0};color:{1};{2};",
                        System.Drawing.ColorTranslator.ToHtml(layerControl.ItemBackColor),
                        System.Drawing.ColorTranslator.ToHtml(layerControl.ItemForeColor),
                        GetFontStyle(layerControl.ItemFont));
                    // Adds the footer row: {0} is the submit button text, {1} the button CSS
                    // class, {2} the checkbox CSS class, {3} the item row style and {4} the reset
                    // button text.
                    sb.AppendFormat("<tr style='{3}'><td><input type='button' value={0} class='{1}' /> <input type='reset' value={4} class='{1}' /></td><td><input type='checkbox' class='{2}'></td><td><input type='checkbox' class='{2}'></td></tr>",
                        layerControl.SubmitButtonText, layerControl.ButtonCssClass,
                        layerControl.CheckBoxCssClass, myitemStyle,
                        layerControl.ResetButtonText);

                    sb.Append("</table>");
                    sb.Append("</div>");

                    html = sb.ToString();
                }
                catch (Exception e)
                {
                    html = GetErrorDesignTimeHtml(e.InnerException);
                }
            }

            // Reached with an empty string when Layers is null, so a control with no layer list
            // shows the base empty placeholder.
            if (html == null || html.Length == 0)
            {
                html = GetEmptyDesignTimeHtml();
            }

            return html;
        }

        /// <summary>
        /// 生成 Header 的代理控件
        /// </summary>
        /// <returns></returns>
        private string GetHeaderHtml()
        {
            string header;
            double width = layerControl.Width.Value;
            string backcolor = ColorTranslator.ToHtml(layerControl.HeaderBackColor);
            string forecolor = ColorTranslator.ToHtml(layerControl.HeaderForeColor);
            string layerNameText = layerControl.LayerNameText;
            string visibleText = layerControl.VisibleText;
            string queryableText = layerControl.QueryableText;
            string fontStyle = GetFontStyle(layerControl.HeaderFont);
            // The "R" format with the invariant culture always writes '.' as the decimal
            // separator, so a width of 150.5 appears as 150.5 in any locale.
            string headerStyle = string.Format("width:{0};background-color:{1};color:{2};{3}",
                width.ToString("R", NumberFormatInfo.InvariantInfo),backcolor, forecolor, fontStyle);

            header = string.Format("<tr style='{0}'>", headerStyle);
            header += string.Format("<td>{0}</td><td>{1}</td><td>{2}</td></tr>", layerNameText, visibleText, queryableText);
            return header;
        }

        /// <summary>
        /// 生成具体的图层列表
        /// </summary>
        /// <param name="layerCaption"></param>
        /// <param name="visible"></param>
        /// <param name="queryable"></param>
        /// <returns></returns>
        private string GetLayerItemHtml(string layerCaption, bool visible, bool queryable)
        {
            string backcolor = ColorTranslator.ToHtml(layerControl.ItemBackColor);
            string forecolor = ColorTranslator.ToHtml(layerControl.ItemForeColor);
            string fontStyle = GetFontStyle(layerControl.ItemFont);
            string Style = string.Format("background-color:{0};color:{1};{2};",
                backcolor, forecolor, fontStyle);

            string position = string.Format("<tr style='{0}'>", Style);

            string layername;
            // A null or empty Separator shows the full caption.
            if (layerControl.Separator == null || layerControl.Separator.Length==0)
            {
                layername = layerCaption;
            }
            else
            {
                // Splits on any character in Separator and keeps the first piece; with Separator
                // "|" the caption "Roads|World" is shown as "Roads".
                layername = layerCaption.Split(layerControl.Separator.ToCharArray())[0];
            }
            position += string.Format("<td>{0}</td>", layername);

            string isVisible = string.Empty;
            string isQueryable = string.Empty;
            // The bare word "checked" is inserted into the input tag, so the preview checkbox
            // reflects the layer's Visible flag; the same applies to Queryable below.
            if (visible)
                isVisible = "checked";
            if (queryable)
                isQueryable = "checked";

            position += string.Format("<td><input type='checkbox' class='{2}' {0} /></td><td><input type='checkbox' class='{2}' {1} /></td></tr>",
                isVisible, isQueryable,
                layerControl.CheckBoxCssClass);


            return position;
        }
        /// <summary>
        /// 拼Font的样式字符串
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        private string GetFontStyle(Font font)
        {
            StringBuilder fontStyle = new StringBuilder();
            // The size uses the "R" format with the invariant culture plus a px suffix, so a 9.75
            // pt font is written as font-size:9.75px.
            fontStyle.AppendFormat("font-family:{0};font-size:{1};", font.FontFamily.Name, 
                font.Size.ToString("R", NumberFormatInfo.InvariantInfo) + "px");
            if (font.Bold)
            {
                fontStyle.Append("font-weight:Bold;");
            }
            if (font.Italic)
            {
                fontStyle.Append("font-style:Italic;");
            }
            // Underline and strikeout are combined in one text-decoration declaration, because a
            // second declaration would override the first.
            if (font.Underline && font.Strikeout)
            {
                fontStyle.Append("text-decoration:underline line-through;");
            }
            else if (font.Underline)
            {
                fontStyle.Append("text-decoration:underline;");
            }
            else if (font.Strikeout)
            {
                fontStyle.Append("text-decoration:line-through;");
            }
            
            return fontStyle.ToString();
        }

    }
}
