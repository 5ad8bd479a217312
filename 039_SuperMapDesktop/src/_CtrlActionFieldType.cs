/*
 * Keeps a ribbon text box showing the field type name of the first selected column in the active
 * tabular window. The refresh in UpdateValue runs whenever the ribbon tab changes, a window is
 * activated or the tabular selection changes, and all three handlers delegate to it. Run does
 * nothing, and Enable reports the box as usable.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑属性选项卡的字段类型编辑按钮
    /// </summary>
    internal class _CtrlActionFieldType : CtrlAction
    {
        public _CtrlActionFieldType(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 编辑属性选项卡的字段类型编辑按钮更新值
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            this.UpdateValue();
        }
        /// <summary>
        /// 编辑属性选项卡的字段类型编辑按钮更新值
        /// </summary>
        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateValue();
        }
        public override void SuperTabular_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateValue();
        }

        private void UpdateValue()
        {
            try
            {
                // If the caller is not a text box, the cast yields null and the write below throws
                // into the catch.
                ITextBox actionTextBox = this.Caller as ITextBox;
                IFormSuperTabular formSuperTabular = Application.ActiveForm as IFormSuperTabular;
                UI.SuperTabular superTabularControl = formSuperTabular.SuperTabular as UI.SuperTabular;

                // Without a recordset nothing is written, so the box keeps its previous text.
                if (superTabularControl.Recordset != null)
                {
                    if (superTabularControl.SelectedColumns != null && superTabularControl.SelectedColumns.Count > 0)
                    {
                        FieldInfo fieldInfo = null;
                        // A column index at or past the field count, e.g. index 5 with 5 fields,
                        // falls back to the first field's info instead of indexing out of range.
                        if (superTabularControl.SelectedColumns[0].ColumnIndex + 1 > superTabularControl.Recordset.FieldCount)
                        {
                            fieldInfo = superTabularControl.Recordset.GetFieldInfos()[0];
                        }
                        else
                        {
                            fieldInfo = superTabularControl.Recordset.GetFieldInfos()[superTabularControl.SelectedColumns[0].ColumnIndex];
                        }
                        string strType = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
                        actionTextBox.Text = strType;
                    }
                    else
                    {
                        // No selected column clears the box.
                        actionTextBox.Text = string.Empty;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 执行编辑按钮的方法
        /// </summary>
        public override void Run()
        {
        }

        /// <summary>
        /// 获取当前按钮是否可用
        /// </summary>
        /// <returns>true为可用，否则不可用</returns>
        public override bool Enable()
        {
            try
            {
                IFormSuperTabular formSuperTabular = Application.ActiveForm as IFormSuperTabular;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }

            // Reached after the try and after a logged exception alike, so Enable returns true
            // whatever the active window is.
            return true;
        }
    }
}
