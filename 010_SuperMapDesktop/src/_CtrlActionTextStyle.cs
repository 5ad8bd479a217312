/*
 * Serves as the base for layout text-style buttons. CurrentTextStyle comes from the style
 * controller, or, when nothing is selected and the layout is creating text, from the layout's own
 * text style; the button is enabled when one exists. SetTextStyle runs the subclass's
 * ChangeTextStyle on that style and stores the result both as the layout's style for new text and
 * as the controller's UI style. It then applies the change to each selected text element, or to
 * the text parts of a compound, and writes them back. Selection changes, element edits and the
 * shared RefreshUI event from a layout each call SetUIStyle with a guard flag raised.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 控件动作的基类，对于样式设置控件的动作都需要继承于当前类
    /// </summary>
    class _CtrlActionTextStyle : CtrlAction
    {
        /// <summary>
        /// Overwritten on every read of CurrentTextStyle.
        /// </summary>
        protected TextStyle m_currentTextStyle;
        private bool m_isEnalbe;
        private bool m_isSetValue;

        public _CtrlActionTextStyle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_isEnalbe = false;
            m_isSetValue = false;
            // This static subscription is removed in Disposed.
            _StyleCtrlAction.RefreshUI += _StyleCtrlAction_RefreshUI;
        }


        #region Override CtrlAction the Method
        public override void MapLayoutControl_ElementModified(object sender, ElementEventArgs e)
        {
            try
            {
                FormLayout activeForm = Application.ActiveForm as FormLayout;
                // The controller's styles are recomputed from the edited element before the
                // refresh. If the active form is not a layout, the failure is swallowed and
                // RefreshUI still runs.
                activeForm.StyleCtrlAction.CheckCurrentStyle();
            }
            catch
            {
                // ignored
            }
            RefreshUI();
        }

        #endregion

        #region 动作具体实现方法以及属性字段
        /// <summary>
        /// 当前的符号样式
        /// </summary>
        protected TextStyle CurrentTextStyle
        {
            get
            {
                m_currentTextStyle = null;
                try
                {
                    FormLayout formLayout = Application.ActiveForm as FormLayout;
                    m_currentTextStyle = formLayout.StyleCtrlAction.CurrentTextStyleUI;

                    // When nothing is selected but the layout is creating plain or graph text, the
                    // style for the next text comes from the layout. This keeps the text buttons
                    // enabled while drawing.
                    if (m_currentTextStyle==null)
                    {
                        if (formLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.CreateText || formLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.CreateGraphText)
                        {
                            m_currentTextStyle = formLayout.CurrentTextStyle;
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                return m_currentTextStyle;
            }
            set { m_currentTextStyle = value; }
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
        /// 设置控件界面上的属性值
        /// </summary>
        protected virtual void SetUIStyle()
        {
        }

        /// <summary>
        /// 改变当前的符号样式
        /// </summary>
        /// <param name="style"></param>
        /// <param name="changeData">改变的数据</param>
        /// <returns></returns>
        protected virtual TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            // By default the style comes back unchanged. In the compound branch of SetTextStyle
            // the return value is not assigned, so only changes made on the passed object take
            // effect there.
            return style;
        }

        /// <summary>
        /// 验证当前的文本样式设置控件是否可用
        /// </summary>
        /// <returns>true 表示可用，否则，表示是不可用</returns>
        protected virtual bool CheckEnable()
        {
            m_isEnalbe = false;
            try
            {
                m_isEnalbe = CurrentTextStyle != null;
            }
            catch
            {
                // ignored
            }
            return m_isEnalbe;
        }

        /// <summary>
        /// 设置当前的文本对象的属性
        /// </summary>
        /// <param name="changeData">改变的数据</param>
        protected void SetTextStyle(object changeData)
        {
            // Skipped while SetUIStyle is filling in the controls, so their change events don't
            // write back to the layout.
            if (!m_isSetValue)
            {
                try
                {
                    FormLayout formLayout = Application.ActiveForm as FormLayout;
                    // The current style is read once. If it is null, the subclass receives a null
                    // style.
                    TextStyle activeStyle = CurrentTextStyle;
                    TextStyle textStyle = ChangeTextStyle(activeStyle, changeData);
                    formLayout.CurrentTextStyle = textStyle;
                    formLayout.StyleCtrlAction.CurrentTextStyleUI = textStyle;

                    LayoutSelection selection = formLayout.MapLayoutControl.MapLayout.Selection;
                    Geometry newGeo = null;
                    //设置可编辑选择集的文本样式
                    for (int i = 0; i < selection.Count; i++)
                    {
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(selection[i]);
                        newGeo=formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        // The Type of the fetched geometry is read directly.
                        if (newGeo.Type == GeometryType.GeoCompound)
                        {
                           //复合对象取其子对像进行设置
                            GeoCompound gc = newGeo as GeoCompound;
                            // The compound is written back only if at least one text part received
                            // the change.
                            bool isModify=false;
                            for (int j = 0; j < gc.PartCount; j++)
                            {
                                if (_StyleCtrlAction.IsEnableGeometry(_StyleCtrlAction.EnableType.Text, gc[j]))
                                {
                                    GeoText geoText = gc[j] as GeoText;
                                    // The return value is not assigned; the part's TextStyle is
                                    // passed as it is, and isModify marks the compound for writing
                                    // back.
                                    ChangeTextStyle(geoText.TextStyle, changeData);
                                    isModify = true;
                                }
                            }
                            if (isModify)
                            {
                                formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(newGeo);
                            }
                        }
                        else if (_StyleCtrlAction.IsEnableGeometry(_StyleCtrlAction.EnableType.Text, newGeo))
                        {
                            GeoText activeGeoText = newGeo as GeoText;
                            // Plain text elements get the change applied to their own style, so
                            // their other properties are kept.
                            activeGeoText.TextStyle = ChangeTextStyle(activeGeoText.TextStyle, changeData);
                            formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(newGeo);
                        }
                        // Each fetched geometry is disposed before the next selected ID.
                        if (newGeo != null)
                        {
                            newGeo.Dispose();
                            newGeo = null;
                        }
                    }

                    // The controller's style was already set above, so only the UI refresh and the
                    // redraw follow.
                    _StyleCtrlAction.RefreshStyleUI(Application.ActiveForm);
                    formLayout.MapLayoutControl.MapLayout.Refresh();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ButtonTextStyle);
                }
            }
        }

        #endregion

        public override void Disposed(object sender, EventArgs e)
        {
            _StyleCtrlAction.RefreshUI -= _StyleCtrlAction_RefreshUI;
        }
       
        void _StyleCtrlAction_RefreshUI(object sender, EventArgs e)
        {
            // Any layout sender triggers a refresh; RefreshUI itself checks whether the action is
            // enabled.
            if (sender is IFormLayout)
            {
                RefreshUI();
            }
        }
        public override void MapLayoutControl_ElementSelectChanged(object sender, SuperMap.Layout.ElementSelectChangedEventArgs e)
        {
            try
            {
                FormLayout activeForm = Application.ActiveForm as FormLayout;
                activeForm.StyleCtrlAction.CheckCurrentStyle();
            }
            catch
            {
                // ignored
            }
            RefreshUI();
        }

        private void RefreshUI()
        {
            // SetUIStyle runs only when a text style exists, and the guard flag is lowered in
            // finally even if it throws.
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

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ButtonTextStyle);
            // With the base ChangeTextStyle, this writes the current style unchanged to the layout
            // and the selected texts. Subclasses that keep this Run receive null as the change
            // data.
            SetTextStyle(null);
        }

        public override bool Enable()
        {
            return CheckEnable();
        }
    }
}
