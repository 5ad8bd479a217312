/*
 * Profiles how long one map window takes to query and draw, and collects each measurement in a
 * FormMapPerformance results window. Run binds the action to the active map window, turns on map
 * profiling and shows the window. MapControl_Paint then reads the map's last profiling XML,
 * GetMapPerformanceResult parses it into a MapPerformanceResult, and AddPerformanceResult passes
 * it to the window. Unless IsRealTime is set, profiling is switched off after the first captured
 * paint, so each Run yields one sample. The Activated, Deactivate, FormClosing and FormClosed
 * overrides hide, restore or clear the results window as the bound map window changes state.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using System.Windows.Forms;

using SuperMap.Data;
using System.Xml;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapPerformance : CtrlAction
    {
        /// <summary>
        /// Remembers whether the results window should come back when the bound map window is
        /// reactivated. ShowResult sets it, and Deactivate clears it only when the window was
        /// already hidden.
        /// </summary>
        private bool m_isActiveVisible = true;
        /// <summary>
        /// The map window whose paints are profiled. Run sets it, and the event handlers compare it
        /// against the active form or the sender.
        /// </summary>
        private IFormMap m_formMap;
        private FormMapPerformance m_formMapPerformance;
        private bool m_isRealTime;
        private bool m_needPerformance = true;

        public IFormMap FormMap
        {
            get
            {
                return m_formMap;
            }
            set
            {
                m_formMap = value;
            }
        }

        /// <summary>
        /// Creates the results window lazily on first access and hooks its closing so that closing
        /// only hides it. Every later access returns the same instance.
        /// </summary>
        public FormMapPerformance FormMapPerformance
        {
            get
            {
                if (m_formMapPerformance == null)
                {
                    m_formMapPerformance = new FormMapPerformance();
                    m_formMapPerformance.FormClosing += new FormClosingEventHandler(FormMapPerformance_FormClosing);
                }
                return m_formMapPerformance;
            }
        }

        /// <summary>
        /// Turning real-time on enables profiling and shows the window, so every paint of the bound
        /// map adds a result. Turning it off disables profiling at once.
        /// </summary>
        public bool IsRealTime
        {
            get
            {
                return m_isRealTime;
            }
            set
            {
                m_isRealTime = value;
                if (m_isRealTime)
                {
                    Map.IsMapProfileingEnable = true;
                    ShowResult(true);
                }
                else
                {
                    Map.IsMapProfileingEnable = false;
                }
            }
        }

        /// <summary>
        /// A false value suppresses capture for one paint only, because MapControl_Paint sets it
        /// back to true in its finally block.
        /// </summary>
        public bool NeedPerformance
        {
            get
            {
                return m_needPerformance;
            }
            set
            {
                m_needPerformance = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">调用该Action的调用者</param>
        /// <param name="formClass">按钮调用该Action时所在的窗体</param>
        public _CtrlActionMapPerformance(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public MapPerformanceResult GetMapPerformanceResult(XmlNode node)
        {
            MapPerformanceResult mapResult = new MapPerformanceResult();
            List<MapPerformanceResultLayer> layers = new List<MapPerformanceResultLayer>();
            try
            {
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    if (subNode.LocalName.Equals("MapName", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // MapName takes the Value of the element's first child node, which is its
                        // text.
                        mapResult.MapName = subNode.FirstChild.Value.ToString();
                    }
                    else if (subNode.LocalName.Equals("MapScale", StringComparison.CurrentCultureIgnoreCase))
                    {
                        mapResult.MapScale = Convert.ToDouble(subNode.FirstChild.InnerText.ToString());
                    }
                    else if (subNode.LocalName.Equals("MapCenter", StringComparison.CurrentCultureIgnoreCase))
                    {
                        double x = Convert.ToDouble(subNode.FirstChild.InnerText.ToString());
                        double y = Convert.ToDouble(subNode.FirstChild.NextSibling.InnerText.ToString());
                        mapResult.MapCenter = new Point2D(x, y);
                    }
                    else if (subNode.LocalName.Equals("MapViewBounds", StringComparison.CurrentCultureIgnoreCase))
                    {
                        double left = 0, right = 0, top = 0, bottom = 0;
                        foreach (XmlNode bounds in subNode.ChildNodes)
                        {
                            if (bounds.LocalName.Equals("MapViewBoundsLeft", StringComparison.CurrentCultureIgnoreCase))
                            {
                                left = Convert.ToDouble(bounds.InnerText.ToString());
                            }
                            else if (bounds.LocalName.Equals("MapViewBoundsTop", StringComparison.CurrentCultureIgnoreCase))
                            {
                                top = Convert.ToDouble(bounds.InnerText.ToString());
                            }
                            else if (bounds.LocalName.Equals("MapViewBoundsRight", StringComparison.CurrentCultureIgnoreCase))
                            {
                                right = Convert.ToDouble(bounds.InnerText.ToString());
                            }
                            else if (bounds.LocalName.Equals("MapViewBoundsBottom", StringComparison.CurrentCultureIgnoreCase))
                            {
                                bottom = Convert.ToDouble(bounds.InnerText.ToString());
                            }
                        }
                        // Bound elements that are missing stay 0. The rectangle is built in left,
                        // bottom, right, top order.
                        mapResult.MapViewBounds = new Rectangle2D(left, bottom, right, top);
                    }
                    else if (subNode.LocalName.Equals("Layer", StringComparison.CurrentCultureIgnoreCase))
                    {
                        MapPerformanceResultLayer layer = new MapPerformanceResultLayer();
                        foreach (XmlNode layerNode in subNode.ChildNodes)
                        {
                            if (layerNode.LocalName.Equals("LayerName", StringComparison.CurrentCultureIgnoreCase))
                            {

                                layer.LayerName = layerNode.InnerText.ToString();
                                // The caption comes from the layer of that name in the map of the
                                // currently active map window.
                                IFormMap formMap = Application.ActiveForm as IFormMap;
                                Layer layerTemp = CommonToolkit.MapWrap.FindLayer(formMap.MapControl.Map, layer.LayerName);
                                layer.LayerCaption = layerTemp.Caption;
                            }
                            else if (layerNode.LocalName.Equals("LayerType", StringComparison.CurrentCultureIgnoreCase))
                            {

                                layer.LayerType = Convert.ToInt32(layerNode.InnerText.ToString());
                            }
                            else if (layerNode.LocalName.Equals("LayerQueryTime", StringComparison.CurrentCultureIgnoreCase))
                            {

                                layer.LayerQueryTime = Convert.ToDouble(layerNode.InnerText.ToString());
                            }
                            else if (layerNode.LocalName.Equals("DrawingGeometryTime", StringComparison.CurrentCultureIgnoreCase))
                            {

                                layer.DrawingGeometryTime = Convert.ToDouble(layerNode.InnerText.ToString());
                            }
                            else if (layerNode.LocalName.Equals("DrawingRasterTime", StringComparison.CurrentCultureIgnoreCase))
                            {

                                layer.DrawingRasterTime = Convert.ToDouble(layerNode.InnerText.ToString());
                            }
                            else if (layerNode.LocalName.Equals("DrawingThemeTime", StringComparison.CurrentCultureIgnoreCase))
                            {

                                layer.DrawingThemeTime = Convert.ToDouble(layerNode.InnerText.ToString());
                            }
                            else if (layerNode.LocalName.Equals("LayerDrawTime", StringComparison.CurrentCultureIgnoreCase))
                            {

                                // The LayerDrawTime element is stored as LayerTotalTime, and the
                                // drawing time is derived from it below.
                                layer.LayerTotalTime = Convert.ToDouble(layerNode.InnerText.ToString());
                            }
                        }
                        // Drawing time is what remains after querying; for example, LayerDrawTime
                        // 12.5 and LayerQueryTime 2.5 give 10.
                        layer.LayerDrawingTime = layer.LayerTotalTime - layer.LayerQueryTime;
                        layers.Add(layer);
                    }
                }
                //取得的数据是反序的，需要再反序输出
                layers.Reverse();
                mapResult.ResultLayers = layers.ToArray();
                // Map totals are sums over the layers, starting from the fields' zero defaults.
                // Layers with query times 2 and 3 and totals 10 and 5 give QueryTime 5, TotalTime
                // 15 and DrawingTime 10.
                foreach (MapPerformanceResultLayer item in mapResult.ResultLayers)
                {
                    mapResult.QueryTime += item.LayerQueryTime;
                    mapResult.DrawingTime += item.LayerDrawingTime;
                    mapResult.TotalTime += item.LayerTotalTime;
                }
            }
            catch (Exception ex)
            {
                // On a parse error the partly filled result is still returned. Layers read before
                // the error are dropped, because the list is assigned only after the loop
                // finishes.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return mapResult;
        }

        /// <summary>
        /// Returns the window's own accept flag, or false when an exception is raised.
        /// </summary>
        public bool AddPerformanceResult(XmlNode node)
        {
            bool result = false;
            try
            {
                MapPerformanceResult mapPerformanceResult = GetMapPerformanceResult(node);
                result = FormMapPerformance.AddPerformanceResult(mapPerformanceResult);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Acts only when asked to show and the window is hidden; a false argument changes nothing.
        /// The window is owned by the main form, and showing it marks it to reappear on
        /// reactivation.
        /// </summary>
        public void ShowResult(bool isShow)
        {
            try
            {
                if (isShow && !this.FormMapPerformance.Visible)
                {
                    this.FormMapPerformance.Show(Application.ActiveApplication.MainForm as Form);
                    m_isActiveVisible = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地图绘制事件处理函数
        /// </summary>
        public override void MapControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                // Resets the results window cursor on every paint this handler receives, before
                // the checks below.
                FormMapPerformance.Cursor = Cursors.Default;
                // Records only paints of the bound map window, and only while profiling is on and
                // capture is not suppressed.
                if (Application.ActiveForm.Equals(m_formMap) && Map.IsMapProfileingEnable && m_needPerformance)
                {
                    IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                    string performance = activeFormMap.MapControl.Map.GetLastProfilingResult();
                    // An empty profiling string adds no result, but the single-shot logic below
                    // still runs.
                    if (!performance.Equals(string.Empty))
                    {
                        XmlDocument helpFileDoc = new XmlDocument();
                        // The first child of the parsed document is taken as the result root
                        // passed to the parser.
                        helpFileDoc.LoadXml(performance);
                        if (AddPerformanceResult(helpFileDoc.ChildNodes[0]))
                        {
                            ShowResult(false);
                        }
                    }
                    // In single-shot mode the window is shown and profiling is turned off, so
                    // later paints record nothing until Run or IsRealTime turns profiling on
                    // again.
                    if (!IsRealTime)
                    {
                        ShowResult(true);
                        Map.IsMapProfileingEnable = false;
                    }
                    m_needPerformance = true;

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_needPerformance = true;
            }
        }

        public override void Activated(object sender, EventArgs e)
        {
            try
            {
                // The window reopens only if it was visible when the map lost focus and it already
                // holds results.
                if (m_isActiveVisible && Application.ActiveForm.Equals(m_formMap) && FormMapPerformance.PerformanceResults != null && FormMapPerformance.PerformanceResults.Length > 0)
                {
                    ShowResult(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Hiding a visible window leaves m_isActiveVisible true, so Activated brings it
                // back. If the window was already hidden, the flag is cleared so it stays hidden.
                if (Application.ActiveForm.Equals(m_formMap))
                {
                    if (this.FormMapPerformance.Visible)
                    {
                        this.FormMapPerformance.Visible = false;
                    }
                    else
                    {
                        m_isActiveVisible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the bound map window starts closing, the results window drops its map link
                // and hides.
                if (sender.Equals(m_formMap))
                {
                    FormMapPerformance.FormMap = null;
                    FormMapPerformance.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Once the bound map window has closed, its results are cleared by assigning an
                // empty array.
                if (sender.Equals(m_formMap))
                {
                    FormMapPerformance.PerformanceResults = new MapPerformanceResult[0];
                    FormMapPerformance.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Cancels closing so the lazily created window and its results survive; a close by the
        /// user only hides it.
        /// </summary>
        private void FormMapPerformance_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            FormMapPerformance.Visible = false;
        }

        /// <summary>
        /// 执行函数
        /// </summary>
        public override void Run()
        {
            try
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                bool run = true;
                IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                // Switching to a different map window while results from the old one exist asks
                // the user first, naming the old map. No leaves everything as it was; Yes clears
                // the old results.
                if (!(activeFormMap).Equals(m_formMap))
                {
                    if (m_formMap != null && m_formMap.MapControl != null && FormMapPerformance.PerformanceResults != null && FormMapPerformance.PerformanceResults.Length > 0)
                    {
                        string message = String.Format(SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_ClearWarnning, FormMapPerformance.FormMap.MapControl.Map.Name);
                        DialogResult dr = MessageBox.Show(message, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                        if (dr == DialogResult.No)
                        {
                            run = false;
                        }
                        else
                        {
                            FormMapPerformance.PerformanceResults = new MapPerformanceResult[0];
                        }
                    }
                }
                if (run)
                {
                    m_formMap = activeFormMap;
                    // The results window is retargeted only when it points at another form.
                    if (!(Application.ActiveForm).Equals(FormMapPerformance.FormMap))
                    {
                        FormMapPerformance.FormMap = Application.ActiveForm as IFormMap;
                    }
                    Map.IsMapProfileingEnable = true;
                    ShowResult(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapPerformance);
            }
            finally
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 功能可用性判断函数
        /// </summary>
        /// <returns>true 表示功能可用</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                // Enabled when the active form is a map window whose control has a map; any
                // exception leaves it disabled.
                if (null != activeFormMap && null != activeFormMap.MapControl.Map)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }
    }
}
