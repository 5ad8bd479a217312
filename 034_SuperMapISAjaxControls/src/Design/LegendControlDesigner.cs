/*
 * Gives a legend control its behaviour on the web forms design surface. Initialize writes the
 * control's script file and works out a resource file path next to the page. Two designer verbs
 * refresh or clear the legend. Refreshing looks up the linked map control by ID, asks the map
 * service for the current layer list and a legend image URL, and stores both: the layers go into
 * the resource file, and the URL goes onto the component. Changes to the linked map control also
 * trigger a refresh or a clear. GetDesignTimeHtml loads the saved layers once and renders them as
 * an HTML table, with one row per layer and nested blocks for each theme.
 */
using System;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using SuperMap.IS;
using SuperMap.IS.Utility;
using SuperMap.IS.AjaxControls;
using SuperMap.IS.AjaxControls.Design;

namespace SuperMap.IS.AjaxControls.Design
{
    public class LegendControlDesigner : BaseControlDesigner
    {
        /// <summary>
        /// Built lazily in Verbs. The verb handlers index this collection directly at position 1,
        /// so they rely on Verbs having been read and the local collection being the one in use.
        /// </summary>
        DesignerVerbCollection _verbs;
        /// <summary>
        /// Guards the one-time read of saved layers in GetDesignTimeHtml. After the first render,
        /// the in-memory _layers is used even if the resource file later changes.
        /// </summary>
        bool haveGotFromResX = false;
        LegendControl legendControl;
        private MapControl mapControl;
        /// <summary>
        /// Physical path of the .smres file beside the page. It stays empty if Initialize throws
        /// before it is set, and Dispose and the Layers setter still pass it to SavePropsToRes.
        /// </summary>
        private string resxFileFullName = string.Empty;
        /// <summary>
        /// Backing field for Layers. Null means there is nothing to draw, and GetDesignTimeHtml
        /// then falls back to the empty view.
        /// </summary>
        private Layer[] _layers;

        public LegendControlDesigner()
            : base()
        {

        }

        public override void Initialize(IComponent component)
        {
            // The base call comes first because RootDesigner, used below for the script file and
            // the document URL, is only usable after it.
            base.Initialize(component);
            try
            {
                legendControl = (LegendControl)component;
                bool bRet = true;
                // 创建Script文件
                if (!DesignerUtility.CreateScriptFile(RootDesigner,
                   legendControl, "SuperMap.IS.LegendControl"))
                {
                    bRet = false;
                }
                // A failed script creation is reported to the user but does not stop
                // initialization; the resource path below is still computed.
                if (!bRet)
                {
                    MessageBox.Show("Error when creating script file! "
                        + legendControl.ID + " may not run correctly!");
                }
                string path = DesignerUtility.GetWebAppItemPhysicalPath(legendControl, base.RootDesigner.DocumentUrl);
                // ChangeExtension swaps the page's extension, for example C:\site\Default.aspx
                // becomes C:\site\Default.smres, so each page keeps its own legend data file.
                resxFileFullName = System.IO.Path.ChangeExtension(path, ".smres");
            }
            catch (Exception)
            {
            }
        }

        // 在释放时自动保存设计信息
        protected override void Dispose(bool disposing)
        {
            // After base disposal, the current Layers value is written once more under the
            // control's ID and the key "Layers". This persists the last state even if the setter
            // never saved it.
            base.Dispose(disposing);
            DesignerUtility.SavePropsToRes(resxFileFullName, 
                legendControl.ID, "Layers", Layers);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // If the base designer already supplies verbs, those are returned and the two
                // legend verbs are not offered.
                if (base.Verbs.Count > 0)
                {
                    return base.Verbs;
                }
                if (_verbs == null)
                {
                    // 创建 Designer Verb
                    _verbs = new DesignerVerbCollection();
                    // Order matters: "Refresh Legend" is index 0 and "Clear Legend" is index 1.
                    // The handlers below enable or disable index 1.
                    _verbs.Add(new DesignerVerb( "Refresh Legend",
                        new EventHandler(this.OnItemRefreshLegendSelected)));
                    _verbs.Add(new DesignerVerb("Clear Legend",
                        new EventHandler(this.OnItemClearLegendSelected)));
                }
                return _verbs;
            }
        }
        #region Verbs
        /// <summary>
        /// 刷新图例
        /// </summary>
        private void OnItemRefreshLegendSelected(object sender, EventArgs args)
        {
            // Every failure, such as an unreachable map service, is swallowed here, leaving the
            // legend as it was with no message.
            try
            {
                //刷新当前地图图层列表
                RefreshLayerList();
                //刷新图例
                PropertyDescriptor pdLegendUrl = TypeDescriptor.GetProperties(base.Component)["LegendUrl"];
                // Resolved again on each refresh because MapControlID may have changed since the
                // last call.
                mapControl = DesignerUtility.GetMapControlAtDesignTime(legendControl, legendControl.MapControlID);
                if (mapControl != null)
                {
                    // The parameters copy the map control's current map name and layer settings,
                    // so the legend image matches what that map shows.
                    MapParam mapParam = new MapParam();
                    mapParam.MapName = mapControl.MapName;
                    mapParam.Layers = mapControl.Layers;
                    //是否显示标题
                    bool isNeedTitle = legendControl.IsNeedTitle;
                    //图例宽度
                    int width = legendControl.LegendWidth;
                    // The control's BackColor and ForeColor are converted to the integer color
                    // form the service call takes, and are passed as the legend's header colors.
                    int headerBackcolor = Convertor.SystemColorToIntegerColor(legendControl.BackColor);
                    int headerForecolor = Convertor.SystemColorToIntegerColor(legendControl.ForeColor);
                    string legendUrl = mapControl.Map.GetLegend(mapParam,
                        isNeedTitle, headerBackcolor, headerForecolor, width);
                    // Setting the value through the PropertyDescriptor lets the designer raise
                    // change notifications and serialize LegendUrl into the page markup.
                    pdLegendUrl.SetValue(base.Component, legendUrl);
                }
                // Marks the designer document as modified so the change is saved with the page.
                Tag.SetDirty(true);
                UpdateDesignTimeHtml();
                // Enables "Clear Legend" once a refresh has run, even if no map control was found.
                _verbs[1].Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 清除图例
        /// </summary>
        private void OnItemClearLegendSelected(object sender, EventArgs args)
        {
            try
            {
                // Goes through the Layers setter, which writes null to the resource file.
                // GetDesignTimeHtml then shows the empty view.
                Layers = null;
                Tag.SetDirty(true);
                UpdateDesignTimeHtml();
                // Nothing is left to clear, so "Clear Legend" is disabled until the next refresh.
                _verbs[1].Enabled = false;
            }
            catch
            {
            }

        }
        #endregion
        #region  MapControl Change 事件处理
        /// <summary>
        /// 在添加 MapControl 之后刷新或者清除图例
        /// </summary>
        protected override void OnMapControlAdded(Object sender, 
            ComponentEventArgs ce)
        {
            base.OnMapControlAdded(sender, ce);
            MapControl mapControl = (MapControl)ce.Component;
            // A map control with a non-empty MapUrl gets a full refresh; a null or empty MapUrl
            // clears the legend instead.
            if (mapControl.MapUrl != null &&
                mapControl.MapUrl.Length > 0)
            {
                OnItemRefreshLegendSelected(null, EventArgs.Empty);
            }
            else
            {
                OnItemClearLegendSelected(null, EventArgs.Empty);
            }
        }
        /// <summary>
        /// 在 MapControl 属性更改之后刷新或者清除图例
        /// </summary>
        protected override void OnMapControlChanged(Object sender,
            ComponentChangedEventArgs ce)
        {
            base.OnMapControlChanged(sender, ce);
            MapControl mapControl = (MapControl)ce.Component;
            // Same rule as on add: any property change re-checks MapUrl, so clearing the map URL
            // also clears the legend.
            if (mapControl.MapUrl != null &&
                mapControl.MapUrl.Length > 0)
            {
                OnItemRefreshLegendSelected(null, EventArgs.Empty);
            }
            else
            {
                OnItemClearLegendSelected(null, EventArgs.Empty);
            }
        }
        /// <summary>
        /// 在删除 MapControl 之后清除图例
        /// </summary>
        protected override void OnMapControlRemoved(Object sender,
            ComponentEventArgs ce)
        {
            base.OnMapControlRemoved(sender, ce);
            // Removing the map control always clears the legend, whatever its settings were.
            OnItemClearLegendSelected(null, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// 存储当前地图所有图层
        /// </summary>
        private Layer[] Layers
        {
            get
            {
                return _layers;
            }
            set
            {
                // This is a reference comparison. Assigning the same array instance skips the
                // save, while a new array with identical contents is still saved.
                if (this._layers != value)
                {
                    _layers = value;
                    //保存属性到RESX文件。
                    DesignerUtility.SavePropsToRes(resxFileFullName,
                        legendControl.ID, "Layers", Layers);
                }
            }
        }
        /// <summary>
        /// 重新赋值LayerList的值
        /// </summary>
        private void RefreshLayerList()
        {
            mapControl = DesignerUtility.GetMapControlAtDesignTime(legendControl, legendControl.MapControlID);
            if (mapControl != null)
            {
                // Requests a 1×1 default image only to read ReturnMapParam.Layers, which is the
                // server's layer list for the named map.
                MapImage mapImage = mapControl.Map.GetDefaultMapImage(mapControl.MapName, 1, 1);
                // A null image leaves Layers and the design view unchanged.
                if (mapImage != null)
                {
                    Layers = mapImage.ReturnMapParam.Layers;
                    Tag.SetDirty(true);
                    UpdateDesignTimeHtml();
                }
            }
        }
        #region 自定义设计视图 HTML 显示
        public override string GetDesignTimeHtml()
        {
            string resultHTML = string.Empty;
            // Looked up on every render because the title and GetLayerItemHtml read the mapControl
            // field.
            mapControl = DesignerUtility.GetMapControlAtDesignTime(legendControl, legendControl.MapControlID);
            if (!this.haveGotFromResX)
            {
                // The flag is set before the read, so an empty or failed read is not retried on
                // later renders.
                this.haveGotFromResX = true;
                object _propLayers = DesignerUtility.GetPropsFromRes(resxFileFullName, legendControl.ID, "Layers");
                // The "as" cast turns anything that is not a Layer array, including a missing
                // entry, into null, which leads to the empty view.
                _layers = _propLayers as Layer[];
            }
            if (Layers != null)
            {
                try
                {
                    StringBuilder sbLayers = new StringBuilder();
                    // GetStyleAttributes turns ControlStyle into inline CSS; this is joined with
                    // the control's own Style string in the outer div.
                    string styleAttribute = legendControl.ControlStyle.GetStyleAttributes(legendControl).Value;
                    sbLayers.AppendFormat("<div width=\"{0}\" height=\"{1}\" style=\"{2};{3}; ",
                        legendControl.Width + "px", legendControl.Height + "px", styleAttribute, legendControl.Style.Value);
                    // With OverFlowEnabled, the div scrolls when the layer rows exceed its size.
                    if (legendControl.OverFlowEnabled)
                    {
                        sbLayers.Append("overflow:auto;overflow-x:auto;overflow-y:auto;");
                    }

                    sbLayers.Append("\">");
                    sbLayers.Append("<table style='width:100%; height:100%;'>");
                    //表格标题
                    if (legendControl.IsNeedTitle)
                    {
                        // The title row spans four columns and shows the linked map's name.
                        sbLayers.Append("<tr><td ColSpan=4 align=center valign=middle>图例 （" + mapControl.MapName + "）</td></tr>");
                    }
                    double headerWidth = legendControl.Width.Value;
                    string headerBgColor = System.Drawing.ColorTranslator.ToHtml(legendControl.HeaderBackColor);
                    string headerFgColor = System.Drawing.ColorTranslator.ToHtml(legendControl.HeaderForeColor);
                    string headerFontStyle = this.GetFontStyle(legendControl.TitleFont);
                    string.Format(CultureInfo.InvariantCulture, "width:{0};background-color:{1};color:{2};{3}", headerWidth, headerBgColor, headerFgColor, headerFontStyle);
                    StringBuilder sbTdAppend = new StringBuilder();
                    //写表格项HTML
                    for (int i = 0; i < Layers.Length; i++)
                    {
                        sbTdAppend.Append(this.GetLayerItemHtml(Layers[i], i));
                    }
                    sbLayers.Append(sbTdAppend.ToString());

                    sbLayers.Append("</table>");
                    sbLayers.Append("</div>");
                    resultHTML = sbLayers.ToString();
                }
                catch (Exception ex)
                {
                    // Any exception while building the markup is replaced by the designer's error
                    // view built from the inner exception.
                    resultHTML = GetErrorDesignTimeHtml(ex.InnerException);
                }
            }
            // This covers both a null Layers value and markup that came out empty; either way the
            // designer's empty placeholder is shown.
            if (resultHTML == null || resultHTML.Length == 0)
            {
                resultHTML = GetEmptyDesignTimeHtml();
            }
            return resultHTML;
        }
        private string GetLayerItemHtml(Layer layer, int i)
        {
            string imgSrc = string.Empty;
            // Defaults to the symbol library. Theme symbols below use this value even for Text, Grid and
            // other layer types.
            ResourceType resType = ResourceType.SymbolLib;
            // Without a map control, imgSrc stays empty, so the layer icon has no source.
            if (mapControl != null)
            {
                if (layer.Type == LayerType.Text)
                {
                    imgSrc = @"images/Text.gif";
                }
                else if (layer.Type == LayerType.Grid)
                {
                    imgSrc = @"images/GRID.gif";
                }
                else if (layer.Type == LayerType.Point ||
                    layer.Type == LayerType.Line ||
                    layer.Type == LayerType.Polygon)
                {
                    // Each geometry type maps to its resource library: points to symbols, lines to
                    // line styles, and polygons to fill styles.
                    switch (layer.Type)
                    {
                        case LayerType.Point:
                            resType = ResourceType.SymbolLib;
                            break;
                        case LayerType.Line:
                            resType = ResourceType.LineStyleLib;
                            break;
                        case LayerType.Polygon:
                            resType = ResourceType.FillStyleLib;
                            break;
                    }
                    ResourceParam resourceParam = new ResourceParam(layer.Style, resType, ImageFormat.GIF);
                    // The map service returns the URL of a GIF drawn from the layer's style in the
                    // chosen library.
                    imgSrc = mapControl.Map.GetResource(mapControl.MapName, resourceParam);
                }
                else
                {
                    imgSrc = @"images/spacer.gif";
                }
            }
            // The layer's icon is given the ID "<layer name>_StyleIMG".
            string layerImgHtml = layer.Name + "_StyleIMG";
            string layerBgColor = System.Drawing.ColorTranslator.ToHtml(legendControl.ItemBackColor);
            string layerFgColor = System.Drawing.ColorTranslator.ToHtml(legendControl.ItemForeColor);
            string layerFontStyle = this.GetFontStyle(legendControl.ItemFont);
            // Every layer row uses the item colors and the item font, turned into CSS by
            // GetFontStyle.
            string s = string.Format(CultureInfo.InvariantCulture, "background-color:{0};color:{1};{2}", layerBgColor, layerFgColor, layerFontStyle);
            string resultHtml = string.Format(CultureInfo.InvariantCulture, "<tr style='{0}'>", s);
            //有专题图的图层显示 “+” 号
            bool haveThemes = false;
            // If any one of the six theme properties is set, the row gets an expand icon and the
            // matching theme blocks below.
            if (layer.ThemeUnique != null
                || layer.ThemeRange != null
                || layer.ThemeGraph != null
                || layer.ThemeGraduatedSymbol != null
                || layer.ThemeLabel != null
                || layer.ThemeDotDensity != null)
            {
                haveThemes = true;
            }
            resultHtml += @"<td valign=""top"" width=""20px"">";
            if (haveThemes)
            {
                resultHtml += @"<img id=""Switch_" + layer.Name + "_Themes" + @""" src=""images/expand.gif"" >";
            }
            resultHtml += @"</td><td>";
            resultHtml += @"<img id=""" + layerImgHtml +
                @""" src='" + imgSrc + @"' ><span style=""font-weight:bold"">" + layer.Name.Split('@')[0] + @"</span>";
            //Begin 专题图
            resultHtml += @"<table id=""" + layer.Name + "_Themes" + @""" style=""display:block"">";
            #region UniqueTheme

            UniqueTheme uniqueTheme = layer.ThemeUnique;
            if (uniqueTheme != null)
            {
                resultHtml += this.WriteStartScriptPart(i, "Unique", uniqueTheme.Enabled);
                // Every entry of the unique-value theme gets this same image ID.
                string tagHtml = layer.Name + "_ThemeUnique_IMG";
                // The loop runs over Values but reads Displays with the same index, so Displays
                // must have at least as many items as Values.
                for (int j = 0; j < uniqueTheme.Values.Length; j++)
                {
                    ResourceParam theParam = new ResourceParam();
                    theParam.ImageFormat = ImageFormat.GIF;
                    theParam.ResourceType = resType;
                    theParam.Style = uniqueTheme.Displays[j];
                    imgSrc = mapControl.Map.GetResource(mapControl.MapName, theParam);
                    resultHtml += @"<div><img id=""" + tagHtml + @""" src=""" + imgSrc + @""">" +
                        uniqueTheme.Values[j] + @"</div>";
                }
                resultHtml += this.WriteEndScriptPart();
            }
            #endregion
            #region RangeTheme
            RangeTheme rangeTheme = layer.ThemeRange;
            if (rangeTheme != null)
            {
                resultHtml += this.WriteStartScriptPart(i, "Range", rangeTheme.Enabled);
                // Labels come from BreakValues. The first entry is "x<b0", the last is
                // "b(n-2)<=x", and the rest are "b(j-1)<=x<bj". For example, three displays with
                // breaks 10 and 20 give "x<10", "10<=x<20" and "20<=x".
                for (int j = 0; j < rangeTheme.Displays.Length; j++)
                {
                    ResourceParam theParam = new ResourceParam();
                    theParam.ImageFormat = ImageFormat.GIF;
                    theParam.ResourceType = resType;
                    theParam.Style = rangeTheme.Displays[j];
                    imgSrc = mapControl.Map.GetResource(mapControl.MapName, theParam);
                    string tagHtml = layer.Name + "_ThemeRange_IMG" + j;
                    string breakValue = "";
                    if (j == 0)
                    {
                        breakValue = "x<" + rangeTheme.BreakValues[j];
                    }
                    else if (j == rangeTheme.Displays.Length - 1)
                    {
                        breakValue = rangeTheme.BreakValues[j - 1] + "<=x";
                    }
                    else
                    {
                        breakValue = rangeTheme.BreakValues[j - 1] + "<=x<" + rangeTheme.BreakValues[j];
                    }
                    resultHtml += @"<div><img id=""" + tagHtml + @""" src='" + imgSrc + @"'>" +
                        breakValue + @"</div>";
                }
                resultHtml += this.WriteEndScriptPart();
            }
            #endregion
            #region GraphTheme
            GraphTheme graphTheme = layer.ThemeGraph;
            if (graphTheme != null)
            {
                resultHtml += this.WriteStartScriptPart(i, "Graph", graphTheme.Enabled);
                // Each graph style is paired by index with an expression; the images are left
                // without a source.
                for (int j = 0; j < graphTheme.GraphStyles.Length; j++)
                {
                    string tagHtml = layer.Name + "_ThemeGraph_IMG" + j;
                    resultHtml += @"<div><img id=""" + tagHtml + @""" src="""" >" +
                        graphTheme.Expressions[j] + @"</div>";
                }
                resultHtml += this.WriteEndScriptPart();
            }
            #endregion
            #region GraduatedSymbolTheme
            GraduatedSymbolTheme gradSymbolTheme = layer.ThemeGraduatedSymbol;
            if (gradSymbolTheme != null)
            {
                resultHtml += this.WriteStartScriptPart(i, "GraduatedSymbol", gradSymbolTheme.Enabled);
                // The graduated symbol theme always shows two fixed entries, one for positive
                // values and one for negative values. Their image IDs use the "_ThemeGraph_IMG"
                // prefix.
                string tagHtml = layer.Name + "_ThemeGraph_IMG_0";
                resultHtml += @"<Div><img id=""" + tagHtml + @""" src="""" >正值</div>";
                tagHtml = layer.Name + "_ThemeGraph_IMG_1";
                resultHtml += @"<Div><img id=""" + tagHtml + @""" src="""" >负值</div>";
                resultHtml += this.WriteEndScriptPart();
            }
            #endregion
            #region LabelTheme
            LabelTheme labelTheme = layer.ThemeLabel;
            if (labelTheme != null)
            {
                // A label theme gets only its header block, with no entries inside.
                resultHtml += this.WriteStartScriptPart(i, "Label", labelTheme.Enabled);
                resultHtml += this.WriteEndScriptPart();
            }
            #endregion
            #region DotDensityTheme
            DotDensityTheme dotDensityTheme = layer.ThemeDotDensity;
            if (dotDensityTheme != null)
            {
                resultHtml += this.WriteStartScriptPart(i, "DotDensity", dotDensityTheme.Enabled);
                string tagHtml = layer.Name + "_ThemeDotDensity_IMG";
                // A dot density theme shows a single entry with its dot value.
                resultHtml += @"<div><img id=""" + tagHtml + @""" src="""" >" +
                    dotDensityTheme.DotValue + @"</div>";
                resultHtml += this.WriteEndScriptPart();
            }
            #endregion
            // Closes the theme table and the cell opened for the layer name.
            resultHtml += @"</table></td>";
            resultHtml += "</tr>";
            //End 专题图
            return resultHtml;
        }
        /// <summary>
        /// 写专题图开始部分
        /// </summary>
        private string WriteStartScriptPart(int index, string themeType, bool enabled)
        {
            // Opens a theme block: a checkbox that reflects enabled, an expand icon for every type
            // except Label, the theme's icon and caption, and a div that the caller fills with
            // entries before calling WriteEndScriptPart.
            string resultHtml = @"<tr><td valign=""top"" width=""20px"">";
            if (enabled)
            {
                resultHtml += @"<input width=""20px"" type=checkbox checked /></td>";
            }
            else
            {
                resultHtml += @"<input width=""20px"" type=checkbox /></td>";
            }
            resultHtml += @"<td valign=""top"" width=""20px"">";
            if (themeType != "Label")
            {
                resultHtml += string.Format(CultureInfo.InvariantCulture, @"<img id=""Switch_{0}_{1}"" width=""20px"" src=""images/expand.gif"" />", index, themeType);
            }
            string captain = "";
            string fileName = "";
            // An unrecognized themeType leaves the caption and file name empty, which gives an
            // image pointing at "images/".
            switch (themeType)
            {
                case "Unique":
                    captain = "单值专题图";
                    fileName = "ThemeUnique.gif";
                    break;
                case "Range":
                    captain = "分段专题图";
                    fileName = "ThemeRange.gif";
                    break;
                case "Graph":
                    captain = "统计专题图";
                    fileName = "ThemeGraph.gif";
                    break;
                case "Label":
                    captain = "标签专题图";
                    fileName = "ThemeLabel.gif";
                    break;
                case "GraduatedSymbol":
                    captain = "等级符号专题图";
                    fileName = "ThemeGraduatedSymbol.gif";
                    break;
                case "DotDensity":
                    captain = "点密度专题图";
                    fileName = "ThemeDotDensity.gif";
                    break;
            }
            // Reads Layers[index], so index must be a valid position in Layers. The only caller
            // passes its loop index.
            resultHtml += @"</td><td><table><tr><td valign=""top"" width=""20px""> <img src=""images/" + fileName + @""" " +
                @" width=""20px""> </td><td>" + captain + @"<div id=""" + Layers[index].Name + "_"
                + themeType + @""" style=""display:block"">";
            return resultHtml;
        }
        /// <summary>
        /// 写专题图结束部分
        /// </summary>
        private string WriteEndScriptPart()
        {
            // Closes the elements opened by WriteStartScriptPart, so each start call needs exactly
            // one end call.
            return "<td/></tr></table></div></td></tr>";
        }

        private string GetFontStyle(Font font)
        {
            StringBuilder sbFontStyle = new StringBuilder();
            // The size uses the "R" format with invariant culture and is always labelled px,
            // whatever the font's unit. For example, 9.75 gives "font-size:9.75px;".
            sbFontStyle.AppendFormat("font-family:{0};font-size:{1};",
                font.FontFamily.Name, font.Size.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo) + "px");
            if (font.Bold)
            {
                sbFontStyle.Append("font-weight:Bold;");
            }
            if (font.Italic)
            {
                sbFontStyle.Append("font-style:Italic;");
            }
            // Underline and strikeout together are combined into one text-decoration declaration,
            // because a second declaration would override the first.
            if (font.Underline && font.Strikeout)
            {
                sbFontStyle.Append("text-decoration:underline line-through;");
            }
            else if (font.Underline)
            {
                sbFontStyle.Append("text-decoration:underline;");
            }
            else if (font.Strikeout)
            {
                sbFontStyle.Append("text-decoration:line-through;");
            }
            return sbFontStyle.ToString();
        }
        #endregion

    }
}
