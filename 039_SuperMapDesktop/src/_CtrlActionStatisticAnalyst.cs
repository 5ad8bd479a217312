/*
 * Ribbon commands for the table view: a statistic action, undo, colour settings, and jumps to the
 * first or last row. The statistic action computes one statistic (average unless a subclass
 * overrides StatisticMode and FunID) over the chosen numeric column. It uses only the selected
 * rows when that column is among the selected fields, and writes the result to the form's status
 * bar text box, or to a message box when the status bar is hidden. The static m_currentCtrlAction
 * records which statistic action ran last, so the static ChangeStatusBarContent uses its mode.
 * Actions derived from _CtrlActionTabularBase call base.Run first to commit the grid.
 */
using System;
using SuperMap.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Globalization;

namespace SuperMap.Desktop
{
    class _CtrlActionStatisticAnalyst : _CtrlActionTabularBase
    {
        /// <summary>
        /// 用于记录点击扩展统计函数按钮的菜单项
        /// </summary>
        private static _CtrlActionStatisticAnalyst m_currentCtrlAction = null;

        /// <summary>
        /// Maps the six supported StatisticMode values to localized display names; it is filled
        /// once by the static constructor and read only through GetStatisticModeName.
        /// </summary>
        private static Dictionary<StatisticMode, string> m_statisticModeDictionary;

        /// <summary>
        /// Last computed value, shared by all instances. It is reset to 0 on construction, and if a
        /// selected-rows statistic throws, the previous value remains and is shown again.
        /// </summary>
        private static double m_statisticValue;

        /// <summary>
        /// Every construction clears m_currentCtrlAction, then sets it back to this instance only
        /// if this is the action bound to the Average ribbon item, so average is the starting mode
        /// until another statistic action runs.
        /// </summary>
        public _CtrlActionStatisticAnalyst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_currentCtrlAction = null;
            IFormMain mainForm = Application.ActiveApplication.MainForm;
            IBaseItem average = mainForm.RibbonManager[typeof(_CtrlActionStatisticAnalystAverage)];
            if (average != null && this == average.CtrlAction as _CtrlActionStatisticAnalyst)
            {
                m_currentCtrlAction = this;
            }
            m_statisticValue = 0;
        }

        /// <summary>
        /// Runs once before the type is first used; if a resource lookup throws, the error is
        /// logged and the dictionary keeps only the entries added before it.
        /// </summary>
        static _CtrlActionStatisticAnalyst()
        {
            try
            {
                m_statisticModeDictionary = new Dictionary<StatisticMode, string>();
                m_statisticModeDictionary.Add(StatisticMode.Average, SuperMap.Desktop.Properties.TabularViewResources.String_StatisticMode_Average);
                m_statisticModeDictionary.Add(StatisticMode.Max, SuperMap.Desktop.Properties.TabularViewResources.String_StatisticMode_MaxValue);
                m_statisticModeDictionary.Add(StatisticMode.Min, SuperMap.Desktop.Properties.TabularViewResources.String_StatisticMode_MinValue);
                m_statisticModeDictionary.Add(StatisticMode.StdDeviation, SuperMap.Desktop.Properties.TabularViewResources.String_StatisticMode_StdDeviatio);
                m_statisticModeDictionary.Add(StatisticMode.Sum, SuperMap.Desktop.Properties.TabularViewResources.String_StatisticMode_Sum);
                m_statisticModeDictionary.Add(StatisticMode.Variance, SuperMap.Desktop.Properties.TabularViewResources.String_StatisticMode_Variance);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The wait cursor is set and DoEvents is called so the cursor is drawn before the work
        /// starts; the finally block restores the default cursor even when the work fails.
        /// </summary>
        public override void Run()
        {
            (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
            try
            {
                base.Run();

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunID);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunID);

                // Makes this action current so later refreshes through ChangeStatusBarContent use
                // its StatisticMode.
                if (m_currentCtrlAction != this)
                {
                    m_currentCtrlAction = this;
                }

                // Expects the active form to be a tabular form whose column-statistic status bar
                // item is a TextBox; otherwise a cast yields null, and the resulting exception is
                // logged under FunID.
                IFormSuperTabular childFrom = Application.ActiveForm as IFormSuperTabular;
                IBaseItem statusBarItem = (childFrom as IForm).StatusBar[typeof(_CtrlActionStatusBarColumnStatistic)];
                (statusBarItem as TextBox).GotFocus += new System.EventHandler(this._CtrlActionStatisticAnalyst_GotFocus);
                (statusBarItem as TextBox).LostFocus += new System.EventHandler(this._CtrlActionStatisticAnalyst_LostFocus);
                // Success is recorded whenever this call returns, and ChangeStatusBarContent
                // catches and logs its own exceptions, so a failed statistic still reaches
                // FunctionSuccess.
                ChangeStatusBarContent(childFrom);
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunID);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunID);
            }
            finally
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Function ID used for usage logging and error output; the base action returns None and
        /// subclasses supply their own.
        /// </summary>
        protected virtual FunctionID FunID
        {
            get
            {
                return FunctionID.None;
            }
        }

        /// <summary>
        /// Chooses the field from the current cell's column; if the status bar is visible and its
        /// column combo box has selected text, that selection overrides the cell. Then the
        /// statistic is computed for numeric fields and the text is sent to the status bar or a
        /// message box.
        /// </summary>
        public static void ChangeStatusBarContent(IFormSuperTabular formTabular)
        {
            try
            {
                //根据状态栏控件状态变换进行显示
                //1、列没有没有被选中的单元格（选中一行、关闭查询窗口）
                //2、列有选中的单元格，但当前列字段类型不是整数或浮点数
                //3、列有选中的单元格，当前列字段类型是整数或浮点数
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                IBaseItem average = mainForm.RibbonManager[typeof(_CtrlActionStatisticAnalystAverage)];
                // If no statistic action has run yet, falls back to the action bound to the
                // Average ribbon item.
                if (m_currentCtrlAction == null)
                {
                    m_currentCtrlAction = average.CtrlAction as _CtrlActionStatisticAnalyst;
                }
                Recordset recordset = formTabular.SuperTabular.Recordset;
                FieldInfos fieldInfos = recordset.GetFieldInfos();
                string fieldName = string.Empty;
                try
                {
                    // 容易出现cell为null的情况，先加异常捕捉吧
                    if (formTabular.SuperTabular.CurrentCell != null && formTabular.SuperTabular.CurrentCell.ColumnIndex != -1)
                    {
                        // The cell's ColumnIndex is used directly as a field index, so the grid's
                        // column order is taken to match the recordset's field order.
                        fieldName = fieldInfos[formTabular.SuperTabular.CurrentCell.ColumnIndex].Name;
                    }
                }
                catch
                {
                    // ignored
                }
                string statisticInfo = string.Empty;
                if (formTabular.StatusBar != null && formTabular.StatusBar.Visible)
                {
                    IBaseItem columnStatusBarItem = formTabular.StatusBar[typeof(_CtrlActionStatusBarColumn)];
                    try
                    {
                        IComboBox columnStatusBarItemComboBox = columnStatusBarItem as IComboBox;
                        if (columnStatusBarItemComboBox.SelectedText != string.Empty)
                        {
                            fieldName = columnStatusBarItemComboBox.SelectedText;
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
                // If no field was chosen, fieldName is still empty. Either the lookup or the later
                // read of fieldInfo.Type then fails, the outer catch logs it, and the status bar
                // keeps its previous text.
                FieldInfo fieldInfo = fieldInfos[fieldName];
                string fieldTypeName = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
                string fieldCaption = fieldInfo.Caption;
                // An empty caption falls back to the field name for display.
                if (fieldInfo.Caption.Equals(string.Empty))
                {
                    fieldCaption = fieldInfo.Name;
                }
                // Only byte, 16/32/64-bit integer, single and double fields are summarized; any
                // other type leaves statisticInfo empty here.
                if (fieldInfo.Type == FieldType.Byte
                    || fieldInfo.Type == FieldType.Double
                    || fieldInfo.Type == FieldType.Int16
                    || fieldInfo.Type == FieldType.Int32
                    || fieldInfo.Type == FieldType.Int64
                    || fieldInfo.Type == FieldType.Single)
                {
                    StatisticMode statisticMode = m_currentCtrlAction.StatisticMode;
                    List<string> allFieldNames = new List<string>();
                    allFieldNames.AddRange(formTabular.SuperTabular.SelectedFieldNames);
                    // When the column is one of the selected fields, only the selected rows are
                    // used: their IDs are queried into a static-cursor recordset, which the using
                    // block disposes. Otherwise the statistic covers the whole recordset.
                    if (allFieldNames.Contains(fieldInfo.Name))
                    {
                        using (Recordset selectedRecordset = recordset.Dataset.Query(formTabular.SuperTabular.SelectedIDs, CursorType.Static))
                        {
                            try
                            {
                                m_statisticValue = selectedRecordset.Statistic(fieldInfo.Name, statisticMode);

                            }
                            catch (Exception)
                            {
                                
                            }                            
                        }
                    }
                    else
                    {
                        m_statisticValue = recordset.Statistic(fieldInfo.Name, statisticMode);
                    }
                    string statisticModeName = GetStatisticModeName(statisticMode);
                    // Example: with DecimalPlaces 2 the format string is "F2", so 12.3456 is shown
                    // as 12.35; the invariant culture only governs how the digit count is written
                    // into that format string.
                    statisticInfo = string.Format(SuperMap.Desktop.Properties.TabularViewResources.String_StatusBar_StatisticValue, fieldTypeName, fieldCaption, statisticModeName, m_statisticValue.ToString("F" + GlobalParameters.DecimalPlaces.ToString(CultureInfo.InvariantCulture)));
                }
                // A non-numeric column gets the fixed text saying the column cannot be summarized.
                if (statisticInfo.Equals(string.Empty) && fieldInfo != null)
                {
                    statisticInfo = SuperMap.Desktop.Properties.TabularViewResources.String_Output_ColumnNotStatistic;
                }
                // With a visible status bar, the text goes into the statistic text box; otherwise
                // a message box appears, but only when there is text to show.
                if (formTabular.StatusBar != null && formTabular.StatusBar.Visible)
                {
                    IBaseItem statusBarItem = formTabular.StatusBar[typeof(_CtrlActionStatusBarColumnStatistic)];
                    (statusBarItem as TextBox).Text = statisticInfo;
                }
                else if (!statisticInfo.Equals(string.Empty))
                {
                    MessageBox.Show(statisticInfo, TabularViewResources.String_MessageBoxText_Statistic);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _CtrlActionStatisticAnalyst_GotFocus(object sender, EventArgs e)
        {
        }

        private void _CtrlActionStatisticAnalyst_LostFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 获取要进行的统计类型
        /// </summary>
        public virtual StatisticMode StatisticMode
        {
            // Statistic computed by this action; Average in the base class, and virtual so a
            // subclass can select another mode.
            get
            {
                return StatisticMode.Average;
            }
        }

        /// <summary>
        /// Returns the localized name, or an empty string after logging when the mode has no entry
        /// or the dictionary was not built.
        /// </summary>
        public static string GetStatisticModeName(StatisticMode statisticMode)
        {
            string modeName = string.Empty;
            try
            {
                modeName = m_statisticModeDictionary[statisticMode];
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return modeName;
        }

        /// <summary>
        /// Enabled only when the active form is tabular, exactly one column is selected, and not
        /// every column is hidden; any exception leaves it disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                if (superTabular != null &&
                    (superTabular.SuperTabular as SuperTabular).SelectedColumns.Count == 1 && (superTabular.SuperTabular.HiddenColumns.Length != superTabular.SuperTabular.ColumnCount))
                {
                    enable = true;
                }
            }
            catch
            {
                // ignored
            }
            return enable;
        }
    }

    /// <summary>
    /// Commits through base.Run, then undoes one step in the active grid and reports success or
    /// failure from the result of Undo.
    /// </summary>
    class _CtrlActionTabularUndo : _CtrlActionTabularBase
    {
        public _CtrlActionTabularUndo()
            : base()
        {
        }

        public _CtrlActionTabularUndo(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                base.Run();

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularUndo);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularUndo);

                IFormSuperTabular childFrom = Application.ActiveForm as IFormSuperTabular;
                bool result = childFrom.SuperTabular.Undo();

                if (result)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularUndo);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TabularUndo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TabularUndo);
            }
        }

        public override bool Enable()
        {
            bool enbale = false;
            try
            {
                IFormSuperTabular childFrom = Application.ActiveForm as IFormSuperTabular;
                // A non-tabular active form makes childFrom null; the exception is swallowed and
                // the command stays disabled.
                enbale = childFrom.SuperTabular.CanUndo;
            }
            catch
            {
                // ignored
            }

            return enbale;
        }
    }

    class _CtrlActionTabularColor : CtrlAction
    {
        public _CtrlActionTabularColor(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
        {

        }

        /// <summary>
        /// Opens the colour settings dialog modally; it does not depend on the active form.
        /// </summary>
        public override void Run()
        {
            _FormTabularColor form = new _FormTabularColor();
            form.ShowDialog();
        }
    }

    class _CtrlActionTabularGoToLast : CtrlAction
    {
        public _CtrlActionTabularGoToLast(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
        {

        }

        public override void Run()
        {
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                // The RowCount check keeps an empty table from calling MoveTo(-1). Example: with
                // 10 rows the target is MoveTo(9).
                if (superTabular.SuperTabular.RowCount > 0)
                {
                    superTabular.SuperTabular.MoveTo(superTabular.SuperTabular.RowCount - 1);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    class _CtrlActionTabularGoToFirst : CtrlAction
    {
        public _CtrlActionTabularGoToFirst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                // Row indexes start at 0; an empty table is left untouched.
                if (superTabular.SuperTabular.RowCount > 0)
                {
                    superTabular.SuperTabular.MoveTo(0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
