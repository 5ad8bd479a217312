/*
 * Keeps the Ribbon's layout-name text box and the current layout's name in step. Run checks the
 * typed name and applies it. Tab changes, form activation and the rename handler call
 * UpdateControl, which copies the active layout's name back into the box. Run finds the layout
 * through _PluginLayoutView.CurrentFormLayout, while UpdateControl uses Application.ActiveForm.
 * Each method catches its exceptions and logs the stack trace to the output window instead of
 * throwing.
 */
using System;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Layout Name 文本框对应的动作
    /// </summary>
    class _CtrlActioLayoutName : CtrlAction
    {
        public _CtrlActioLayoutName(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                ITextBox textLayoutName = this.Caller as ITextBox;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // Goes on only for a non-empty name that differs from the layout's current name,
                // so entering the same name again does nothing.
                if (textLayoutName != null && formLayout != null
                    && !textLayoutName.Text.Equals(string.Empty)
                    && !textLayoutName.Text.Equals(formLayout.MapLayoutControl.MapLayout.Name))
                {
                    //布图名称必须唯一
                    String availableLayoutName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(textLayoutName.Text, false);
                    // The name is applied only when GetAvailableLayoutName hands back the typed
                    // text unchanged, compared without regard to case. Any other result leaves the
                    // layout as it was.
                    if (textLayoutName.Text.ToLower().Equals(availableLayoutName.ToLower()))
                    {
                        // When IndexOf returns -1, the workspace holds no layout under the current
                        // name.
                        int index = Application.ActiveApplication.Workspace.Layouts.IndexOf(formLayout.MapLayoutControl.MapLayout.Name);
                        if (index == -1)
                        {
                            //还没有保存的情况下，只需要修改文本框名称即可。保存时，会使用textbox的名称来保存
                            formLayout.Text = textLayoutName.Text;
                        }
                        else
                        {
                            //已经存在对应的布图了，修改布图名称
                            Application.ActiveApplication.Workspace.Layouts.Rename(formLayout.MapLayoutControl.MapLayout.Name, textLayoutName.Text);
                        }
                        // Set last in both branches so that the Rename call above still finds the
                        // layout under its old name.
                        formLayout.MapLayoutControl.MapLayout.Name = textLayoutName.Text;
                    }
                }
                // An emptied box is filled again with the layout's current name instead of being
                // left blank.
                if (textLayoutName != null && formLayout != null && textLayoutName.Text.Equals(string.Empty))
                {
                    //输入的布图名称为空
                    (this.Caller as ITextBox).Text = formLayout.MapLayoutControl.MapLayout.Name;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        void Layouts_Renamed(object sender, LayoutRenamedEventArgs e)
        {
            try
            {
                UpdateControl();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// If the active form is not a FormLayout, formLayout is null. The exception that follows
        /// is caught and logged, and the box is left unchanged.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                ITextBox textBoxLayoutName = this.Caller as ITextBox;
                FormLayout formLayout = Application.ActiveForm as FormLayout;
                textBoxLayoutName.Text = formLayout.MapLayoutControl.MapLayout.Name;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
    }
}
