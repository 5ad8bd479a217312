/*
 * Keeps a ribbon text box showing how many layout elements are selected, or the total element
 * count when nothing is selected. Three events refresh it: a selection change in the layout
 * control, a ribbon tab change and window activation. Each one calls UpdateControl, which reads
 * the active layout's selection and passes the count to SetElementCountText. That method picks one
 * of two resource format strings.
 */
using System;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 元素个数功能类
    /// </summary>
    internal class _CtrlActionElementCount : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_caller">工具条项</param>
        /// <param name="formClass">窗体类型</param>
        public _CtrlActionElementCount(IBaseItem _caller, IForm formClass)
            : base(_caller, formClass)
        {
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择控件发生变化之后
        /// </summary>
        /// <param name="sender">事件触发的</param>
        /// <param name="e">变化的选择集</param>
        public override void  MapLayoutControl_ElementSelectChanged(object sender, ElementSelectChangedEventArgs e)
        {
            // The tab-change and activation handlers below make this same call, so the text is
            // recomputed from the live layout every time.
            UpdateControl();
        }

        /// <summary>
        /// 选中标签页发生变化时
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">标签页事件参数</param>
        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 当活动窗口发生改变时触发 
        /// </summary>
        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 更新控件状态
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IBaseItem baseItem = Caller;
                // If the active form is not a FormLayout, this gives null, the next line throws,
                // and the exception is logged.
                FormLayout layoutForm = Application.ActiveForm as FormLayout;

                // Passes only the selection count. The total element count is read later, in
                // SetElementCountText.
                SetElementCountText(layoutForm.MapLayoutControl.MapLayout.Selection.Count);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.DocTabPageControlDocumentSelectedIndexChanged);
            }
        }

        /// <summary>
        /// 设置要素个数输出文本
        /// </summary>
        /// <param name="nSelectedCount">选中元素个数</param>
        private void SetElementCountText(int nSelectedCount)
        {
            try
            {
                ITextBox textBox = Caller as ITextBox;
                FormLayout layoutForm = Application.ActiveForm as FormLayout;

                string strElementCount = string.Empty;
                // A positive count uses the first template with the selection size, e.g. 3
                // selected formats with 3. Zero uses the second template with the total number of
                // elements in the layout.
                if (nSelectedCount > 0)
                {
                    strElementCount = string.Format(LayoutViewResources.String_CtrlActionElementCount_TextBoxInfoOne, 
                        nSelectedCount);
                }
                else
                {
                    strElementCount =string.Format(LayoutViewResources.String_CtrlActionElementCount_TextBoxInfoTwo,
                        layoutForm.MapLayoutControl.MapLayout.Elements.Count);
                }

               // If the caller is not an ITextBox, textBox is null here; the exception is logged
               // and the text is left unchanged.
               textBox.Text = strElementCount;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
