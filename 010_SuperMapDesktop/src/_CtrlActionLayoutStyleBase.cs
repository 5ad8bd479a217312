/*
 * Serves as the base for layout style buttons for marker, line and fill. A subclass sets
 * EnableType, and CurrentStyle then reads the matching style from the active layout's style
 * controller; the button is enabled when that style is non-null. Activation, ribbon tab changes,
 * element selection changes and the shared RefreshUI event from a layout all re-check this state.
 * When enabled, they call SetUIStyle with m_isSetValue raised, so the controls' own change events
 * don't write back. User edits go through SetEnableGeoStyle, which applies ChangeGeoStyle to each
 * eligible selected element, saves it, then raises the refresh for every style action.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    class _CtrlActionLayoutStyleBase : CtrlAction
    {
        /// <summary>
        /// Picks which style CurrentStyle reads and which geometries SetEnableGeoStyle may change.
        /// </summary>
        private _StyleCtrlAction.EnableType m_enableType;
        private GeoStyle m_currentStyle;
        /// <summary>
        /// Holds the result of the last CheckEnable.
        /// </summary>
        private bool m_isEnalbe;
        /// <summary>
        /// True only while SetUIStyle runs. It blocks SetEnableGeoStyle from handling change events
        /// that SetUIStyle itself causes.
        /// </summary>
        private bool m_isSetValue;

        public _CtrlActionLayoutStyleBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_isEnalbe = false;
            m_isSetValue = false;
            RegisterEvents();
        }

        private void RegisterEvents()
        {
            try
            {
                // This is a static event, so the subscription is removed in Disposed. Otherwise
                // the event would keep calling this action after disposal.
                _StyleCtrlAction.RefreshUI += _StyleCtrlAction_RefreshUI;
            }
            catch (Exception ex)
            {
                // Logged under the ButtonMarkerColor ID, whatever the subclass is.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ButtonMarkerColor);
            }

        }

        #region 动作具体实现方法以及属性字段

        /// <summary>
        /// 当前的符号样式
        /// </summary>
        protected _StyleCtrlAction.EnableType EnableType
        {
            get { return m_enableType; }
            set { m_enableType = value; }
        }

        /// <summary>
        /// 控件是否可用。
        /// </summary>
        protected bool IsEnable
        {
            get
            {
                return m_isEnalbe;
            }
            set
            {
                m_isEnalbe = value;
            }
        }

        /// <summary>
        /// 当前的符号样式
        /// </summary>
        protected GeoStyle CurrentStyle
        {
            get
            {
                // Reset on every read. The result is null when the active form is not a layout,
                // because the NullReferenceException is swallowed. It is also null when EnableType
                // is none of Point, Line or Region.
                m_currentStyle = null;
                try
                {
                    FormLayout formLayout = Application.ActiveForm as FormLayout;
                    if (EnableType == _StyleCtrlAction.EnableType.Point)
                    {
                        m_currentStyle = formLayout.StyleCtrlAction.CurrentMarkStyleUI;
                    }
                    else if (EnableType == _StyleCtrlAction.EnableType.Line)
                    {
                        m_currentStyle = formLayout.StyleCtrlAction.CurrentLineStyleUI;
                    }
                    else if (EnableType == _StyleCtrlAction.EnableType.Region)
                    {
                        m_currentStyle = formLayout.StyleCtrlAction.CurrentFillSytleUI;
                    }
                }
                catch
                {
                    // ignored
                }
                return m_currentStyle;
            }
        }

        #endregion

        public override void Disposed(object sender, EventArgs e)
        {
            _StyleCtrlAction.RefreshUI -= _StyleCtrlAction_RefreshUI;
        }

        void _StyleCtrlAction_RefreshUI(object sender, EventArgs e)
        {
            // Refreshes only for layout senders, and only when a current style exists.
            if (sender is IFormLayout && CheckEnable())
            {
                try
                {
                    // The finally block lowers the flag even if SetUIStyle throws, so later user
                    // edits are not ignored.
                    m_isSetValue = true;
                    SetUIStyle();
                }
                finally
                {
                    m_isSetValue = false;
                }
            }
        }

        #region Override CtrlAction the Method
        public override void Activated(object sender, EventArgs e)
        {
            RefreshUI();
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            RefreshUI();
        }

        public override void MapLayoutControl_ElementSelectChanged(object sender, ElementSelectChangedEventArgs e)
        {
            RefreshUI();
        }
      

        #endregion

        private void RefreshUI()
        {
            FormLayout activeForm = Application.ActiveForm as FormLayout;
            // Recomputes the controller's current styles from the selection before CheckEnable
            // reads them.
            activeForm.StyleCtrlAction.CheckCurrentStyle();
            if (CheckEnable())
            {
                try
                {
                    m_isSetValue = true;
                    SetUIStyle();
                }
                finally
                {
                    m_isSetValue = false;
                }
            }
        }

        protected virtual bool CheckEnable()
        {
            // Cleared first, so an exception while reading CurrentStyle leaves the action
            // disabled.
            m_isEnalbe = false;
            try
            {
                m_isEnalbe = CurrentStyle != null;
            }
            catch
            {
                // ignored
            }
            return m_isEnalbe;
        }

        /// <summary>
        /// 设置控件界面上的属性值
        /// </summary>
        protected virtual void SetUIStyle()
        {
        }


        /// <summary>
        /// 改变当前的符号样式
        /// </summary>
        /// <param name="style"></param>
        /// <param name="changeData">改变数据，比如 颜色或者线类型的改变</param>
        /// <returns></returns>
        protected virtual GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            // By default the style comes back unchanged. Subclasses return the changed style,
            // which the caller assigns back to the geometry or part.
            return style;
        }

        /// <summary>
        /// 设置当前的要素的风格
        /// </summary>
        /// <param name="changedData">改变的数据</param>
        protected void SetEnableGeoStyle(object changedData)
        {
            // Skipped while SetUIStyle is filling in the controls, so setting control values does
            // not rewrite the selected elements.
            if (!m_isSetValue)
            {
                Geometry geometry = null;
                try
                {
                    // Elements come from _PluginLayoutView.CurrentFormLayout, while the style
                    // re-check after the loop uses Application.ActiveForm.
                    FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                    LayoutSelection selection = formLayout.MapLayoutControl.MapLayout.Selection;    
 
                    for (int i = 0; i < selection.Count; i++)
                    {
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(selection[i]);
                        geometry = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        // For a compound, each part accepted for EnableType gets the change. The
                        // whole compound is written back even when no part qualified, and the
                        // compound is not compared with the active map ID.
                        if (geometry.Type == GeometryType.GeoCompound)
                        {
                            //复合对象取其子对像进行设置
                            GeoCompound gc = geometry as GeoCompound;                           
                            for (int j = 0; j < gc.PartCount; j++)
                            {
                                if (_StyleCtrlAction.IsEnableGeometry(m_enableType, gc[j]))
                                {                                  
                                    if (gc[j].Style == null)
                                    {
                                        // A missing style is replaced with a default one, so
                                        // ChangeGeoStyle always receives a non-null style.
                                        gc[j].Style = new GeoStyle();
                                    }
                                    gc[j].Style = ChangeGeoStyle(gc[j].Style, changedData);                                    
                                }
                            }
                            formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(gc);
                        }
                        else if (_StyleCtrlAction.IsEnableGeometry(m_enableType,geometry)&&geometry.ID!=formLayout.MapLayoutControl.ActiveGeoMapID)
                        {
                            // A plain element reaches this point only if it is accepted for
                            // EnableType and is not the layout's active map element.
                            if (geometry.Style == null)
                            {
                                geometry.Style = new GeoStyle();
                            }
                            geometry.Style = ChangeGeoStyle(geometry.Style, changedData);                            
                            // The changed geometry is written back to the element the cursor
                            // points at.
                            formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(geometry);
                        }
                        if (geometry != null)
                        {
                            // Disposed and cleared on each pass, so the finally block only
                            // disposes a geometry left over by an exception.
                            geometry.Dispose();
                            geometry = null;
                        }
                    }

                    (Application.ActiveForm as FormLayout).StyleCtrlAction.CheckCurrentStyle();
                    // After all writes, the refresh makes every style action show the new values
                    // through SetUIStyle with its guard raised, and the layout is then redrawn.
                    _StyleCtrlAction.RefreshStyleUI(Application.ActiveForm);
                    formLayout.MapLayoutControl.MapLayout.Refresh();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception,m_funID);
                }
                finally
                {
                    if (geometry != null)
                    {
                        geometry.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Calling Enable also updates the cached m_isEnalbe.
        /// </summary>
        public override bool Enable()
        {
            return CheckEnable();
        }
    }
}
