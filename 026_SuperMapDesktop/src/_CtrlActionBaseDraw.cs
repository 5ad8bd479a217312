/*
 * Base for map drawing tools: each subclass names one MapControl action and the dataset types it
 * works on. Run turns that action off (back to Select2) when it is already active with no edit
 * action pending. Otherwise Run clears the other edit state, sets the action, starts precision
 * drawing when a draw mode is on, and subscribes weak ActionChanged, MouseDown and FormClosed
 * handlers. The next qualifying ActionChanged ends precision drawing and unsubscribes the first
 * two handlers. The static _PluginMapEditor.CurrentDrawAction records which tool is active and is
 * cleared on each of these exits.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// CtrlAction 基类
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Inevitability causes by Framework design")]
    internal abstract class _CtrlActionBaseDraw : CtrlAction
    {
        /// <summary>
        /// The map form captured by the last Run; the event handlers and Enable read this field, so
        /// they act on that form rather than on whichever form is active now.
        /// </summary>
        private FormMap m_formMap;
        private PrecisionDraw m_precisionDrawPlugin = null;
        /// <summary>
        /// The form the precision drawing helper was built for; StartPrecisionDraw compares it with
        /// m_formMap to tell when the window has changed.
        /// </summary>
        private FormMap m_precisionDrawForm = null;
        internal abstract Action MapControlAction { get; }
        /// <summary>
        /// Returns true for the dataset types this tool can draw into; Enable applies it to the
        /// active editable layer's dataset.
        /// </summary>
        internal abstract bool DatasetType(DatasetType datasetType);
        /// <summary>
        /// Strong delegates are kept in fields next to their weak wrappers, so they stay reachable
        /// for as long as this action does.
        /// </summary>
        private ActionChangedEventHandler ActionChangedDelegate;
        private WeakActionChangedEventHandler WeakActionChangedDelegate;
        private MouseEventHandler MouseDelegate;
        private WeakMouseEventHandler WeakMouseDelegate;
        private FormClosedEventHandler WeakFormClosedDelegate;

        public _CtrlActionBaseDraw()
            : base()
        {
        }

        public _CtrlActionBaseDraw(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 事件
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
                this.m_formMap = Application.ActiveForm as FormMap;


                // KeyPreview lets the form receive key events before the focused control does.
                this.m_formMap.KeyPreview = true;

                //如果取消绘制：
                if ((this.m_formMap.MapControl.Action == this.MapControlAction) && this.m_formMap.EditState.EditAction == EditStateAction.None)
                {
                    //切换为无编辑动作状态
                    this.m_formMap.MapControl.Action = Action.Select2;
                    //记录工具状态
                    _PluginMapEditor.CurrentDrawAction = null;
                }
                else
                {
                    //设置无编辑动作
                    this.m_formMap.EditState.EditAction = EditStateAction.None;
                    //设置无跟踪模式
                    this.m_formMap.MapControl.TrackMode = TrackMode.None;

                    //结束编辑
                    if (this.m_formMap.GeometryDrawingManager.CurrentGeometryDrawing != null)
                    {
                        // Any geometry still being drawn is dropped before the new action is set.
                        this.m_formMap.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    }

                    this.m_formMap.MapControl.Action = this.MapControlAction;
                    // Text drawing is excluded from precision drawing here.
                    if (this.m_formMap.DrawState.DrawMode > DrawMode.None&&this.m_formMap.MapControl.Action!=Action.TextDraw)
                    {
                        StartPrecisionDraw();
                    }
                    //设置当前工具对象
                    _PluginMapEditor.CurrentDrawAction = this;

                    //添加事件处理函数
                    this.ActionChangedDelegate = new ActionChangedEventHandler(this.mapControl_ActionChanged);
                    this.WeakActionChangedDelegate = new WeakActionChangedEventHandler(this.ActionChangedDelegate);
                    this.WeakActionChangedDelegate.RemoveDelegateCode = a => { this.m_formMap.MapControl.ActionChanged -= a; };
                    this.m_formMap.MapControl.ActionChanged += (ActionChangedEventHandler)this.WeakActionChangedDelegate;

                    this.MouseDelegate = new MouseEventHandler(this.MapControl_MouseDown);
                    this.WeakMouseDelegate = new WeakMouseEventHandler(this.MouseDelegate);
                    this.WeakMouseDelegate.RemoveDelegateCode = a => { this.m_formMap.MapControl.MouseDown -= a; };
                    this.m_formMap.MapControl.MouseDown += (MouseEventHandler)this.WeakMouseDelegate;

                    this.WeakFormClosedDelegate = new FormClosedEventHandler(form_FormClosed);
                    // The form is copied into a local variable, so the FormClosed remove callback
                    // always refers to this form.
                    Form form = (Form)this.m_formMap;
                    WeakFormClosedEventHandler weakFormClosed = new WeakFormClosedEventHandler(this.WeakFormClosedDelegate);
                    weakFormClosed.RemoveDelegateCode = a => { form.FormClosed -= a; };
                    form.FormClosed += (FormClosedEventHandler)weakFormClosed;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Closing the form ends the precision drawing helper and releases the current-tool
                // slot if this tool still holds it.
                if (m_precisionDrawPlugin != null)
                {
                    m_precisionDrawPlugin.EndDraw();
                    m_precisionDrawPlugin = null;
                }
                if (_PluginMapEditor.CurrentDrawAction == this)
                {
                    _PluginMapEditor.CurrentDrawAction = null;
                }
            }
            catch
            {
                ///ignored
            }
        }

        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // In a longitude/latitude system, a left click outside -180..180 or -90..90 (for
                // example X = 200) only writes a warning; the click itself is not blocked.
                if (e.Button == MouseButtons.Left && this.m_formMap.MapControl.Map.PrjCoordSys != null && this.m_formMap.MapControl.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    Point2D mapPoint = this.m_formMap.MapControl.Map.PixelToMap(e.Location);

                    if (mapPoint.X > 180 || mapPoint.X < -180 || mapPoint.Y > 90 || mapPoint.Y < -90)
                    {
                        Application.ActiveApplication.Output.Output(CommonResources.String_ExceedBounds);
                    }
                }
            }
            catch
            {
                ///ignored
            }
        }
        /// <summary>
        /// 结束精确绘制
        /// </summary>
        public void EndPrecisionDraw()
        {
            // Success is reported only for this one function ID; every call still ends precision
            // drawing.
            if ((int)this.m_funID == 352778)
            {
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
            }
            if (m_precisionDrawPlugin != null)
            {
                m_precisionDrawPlugin.EndDraw();
                m_precisionDrawPlugin = null;
            }
        }

        /// <summary>
        /// 开始精确绘制
        /// </summary>
        public void StartPrecisionDraw()
        {
            // One PrecisionDraw instance is reused until EndPrecisionDraw, a form close or a change
            // of map window disposes of it.
            if (m_precisionDrawPlugin != null && m_precisionDrawForm != this.m_formMap)
            {
                m_precisionDrawPlugin.EndDraw();
                m_precisionDrawPlugin = null;
            }
            if (m_precisionDrawPlugin == null)
            {
                m_precisionDrawPlugin = new PrecisionDraw(this.m_formMap, this.MapControlAction);
                m_precisionDrawForm = this.m_formMap;
            }
            // StartDraw runs on every call, whether the helper is new or reused.
            m_precisionDrawPlugin.StartDraw();
        }
        /// <summary>
        /// 地图控件的编辑状态改变时触发的事件
        /// </summary>
        /// <param name="sender">触发改变事件的地图控件</param>
        /// <param name="e">参数e</param>
        private void mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                //鼠标按下中键时除外
                if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != Action.Select)
                {
                    //关闭TextDraw类插件使用的精确绘制
                    this.EndPrecisionDraw();
                    if (_PluginMapEditor.CurrentDrawAction == this)
                    {
                        _PluginMapEditor.CurrentDrawAction = null;
                    }

                    // Unsubscribing here pairs with the subscription in Run, so repeated runs do
                    // not pile up handlers; a disposed control is skipped.
                    MapControl mapControl = sender as MapControl;
                    if (!mapControl.IsDisposed)
                    {
                        mapControl.ActionChanged -= (ActionChangedEventHandler)this.WeakActionChangedDelegate;
                        mapControl.MouseDown -= (MouseEventHandler)this.WeakMouseDelegate;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 该按钮是否可用
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                //只对地图窗口可用
                IFormMap formmap = Application.ActiveForm as IFormMap;
                if (formmap != null)
                {
                    //只对普通层可用
                    Layer layer = formmap.MapControl.ActiveEditableLayer;
                    // Enable is polled for button state. When the map has no editable active
                    // layer, it also resets the captured form to Select2 and clears the current
                    // tool.
                    if (layer != null && layer.IsEditable)
                    {
                        //只有在某些数据集类型中可用
                        if (DatasetType(layer.Dataset.Type))
                        {
                            enable = true;
                        }
                    }
                    else
                    {
                        this.m_formMap.MapControl.Action = Action.Select2;
                        _PluginMapEditor.CurrentDrawAction = null;
                    }
                }
            }
            catch
            {
                ///ignored
            }
            return enable;
        }

        /// <summary>
        /// 决定此按钮在被点击之后或者不被点击的情况下是哪种状态
        /// </summary>
        public override CheckState Check()
        {
            CheckState ck = CheckState.Unchecked;
            try
            {
                FormMap activeForm = Application.ActiveForm as FormMap;
                // Checked only while this tool's action is set with no edit action and no track
                // mode, which is the state Run leaves behind.
                if (activeForm != null && activeForm.EditState.EditAction == EditStateAction.None && activeForm.MapControl.TrackMode == TrackMode.None && activeForm.MapControl.Action == this.MapControlAction)
                {
                    ck = CheckState.Checked;
                }
            }
            catch
            {
                ///ignored
            }
            return ck;
        }
    }

}
