/*
 * Manages a status-bar combo box that lists the field names for the current selection in the
 * active grid window and chooses which field the status-bar statistics use. UpdateControl runs
 * when the window is activated or the ribbon tab changes, UpdateValue runs when the grid selection
 * changes, and Run runs when the user picks a field. m_oldFieldName holds the last chosen field.
 * When the selection moves to a different field, UpdateValue clears the statistic text. When the
 * user picks a new valid field, Run refreshes the status bar through
 * _CtrlActionStatisticAnalyst.ChangeStatusBarContent and reruns the count-of-value ribbon action.
 */
using System;
using System.Linq;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionStatusBarColumn : CtrlAction
    {
        public _CtrlActionStatusBarColumn(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        /// <summary>
        /// Compared with the combo box's SelectedText to detect a change of field in both
        /// UpdateValue and Run.
        /// </summary>
        string m_oldFieldName = string.Empty;

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void UpdateControl()
        {
            IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
            if (form != null && form.SuperTabular.Recordset != null)
            {
                FieldInfos fieldinfos = form.SuperTabular.Recordset.GetFieldInfos();
                // The first selected column's index is checked against the field count before it
                // is used to index the field list.
                if (form.SuperTabular.SelectedColumns != null && form.SuperTabular.SelectedColumns.Count > 0
                    && form.SuperTabular.SelectedColumns[0].ColumnIndex < fieldinfos.Count)
                {
                    m_oldFieldName = fieldinfos[form.SuperTabular.SelectedColumns[0].ColumnIndex].Name;
                    IComboBox comboBox = Caller as IComboBox;
                    comboBox.Items.Add(m_oldFieldName);
                    comboBox.SelectedText = m_oldFieldName;
                }
            }
        }

        public override void SuperTabular_SelectionChanged(object sender, EventArgs e)
        {
            UpdateValue();
        }

        /// <summary>
        /// 更新相应的控件，含一个统计项(列字段)，一个值
        /// </summary>
        private void UpdateValue()
        {
            try
            {
                IComboBox comboBox = Caller as IComboBox;
                IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
                SuperTabular superTabular = form.SuperTabular as SuperTabular;
                // A closed recordset leaves the combo box and status bar unchanged.
                if (superTabular.Recordset.IsClosed)
                {
                    return;
                }
                // If every column is hidden, nothing is updated.
                if (superTabular.HiddenColumns.Length != superTabular.ColumnCount)
                {
                    FieldInfos fieldinfos = superTabular.Recordset.GetFieldInfos();
                    // When full rows are selected, every field is offered. The Count check skips
                    // the loop when the combo box already holds as many items as there are fields.
                    if (superTabular.SelectedFullRows.Count > 0)
                    {
                        if (comboBox.Items.Count != fieldinfos.Count)
                        {
                            foreach (FieldInfo fieldinfo in fieldinfos)
                            {
                                if (!comboBox.Items.Contains(fieldinfo.Name))
                                {
                                    comboBox.Items.Add(fieldinfo.Name);
                                }
                            }
                        }
                    }
                    else if (superTabular.SelectedFieldNames.Length > 0)
                    {
                        string[] fields = superTabular.SelectedFieldNames;
                        comboBox.Items.Clear();
                        foreach (string field in fields)
                        {
                            comboBox.Items.Add(field);
                        }
                    }
                    else
                    {
                        comboBox.Items.Clear();
                        // In this branch the list is refilled only when more than one column is
                        // selected; otherwise it stays empty.
                        if (superTabular.SelectedColumns.Count > 1)
                        {
                            if (superTabular.SelectedFullRows.Count > 0)
                            {
                                for (int i = 0; i < fieldinfos.Count; i++)
                                {
                                    comboBox.Items.Add(fieldinfos[i].Name);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < superTabular.SelectedCells.Count; i++)
                                {
                                    ICellInfo cell = superTabular.SelectedCells[i];
                                    // Several cells can share a column, so each field name is
                                    // added only once.
                                    string fieldName = fieldinfos[cell.ColumnIndex].Name;
                                    if (!comboBox.Items.Contains(fieldName))
                                    {
                                        comboBox.Items.Add(fieldName);
                                    }
                                }
                            }
                        }
                    }
                    string newName;
                    if (superTabular.SelectedColumns != null && superTabular.SelectedColumns.Count > 0)
                    {
                        newName = string.Empty;
                        // An index at or beyond the field count falls back to the first field. For
                        // example, with 5 fields, index 5 selects fields[0].
                        if (superTabular.SelectedColumns[0].ColumnIndex + 1 > fieldinfos.Count)
                        {
                            newName = fieldinfos[0].Name;
                        }
                        else
                        {
                            newName = fieldinfos[superTabular.SelectedColumns[0].ColumnIndex].Name;
                        }
                        if (!comboBox.Items.Contains(newName))
                        {
                            comboBox.Items.Add(newName);
                        }
                        comboBox.SelectedText = newName;
                    }
                    IBaseItem baseItem = form.StatusBar[typeof(_CtrlActionStatusBarColumnStatistic)];
                    ITextBox textBox = baseItem as ITextBox;
                    // When the selected field changes, the statistic text is cleared, so a value
                    // computed for the previous field is not shown against the new one.
                    if (!m_oldFieldName.Equals(comboBox.SelectedText))
                    {
                        m_oldFieldName = comboBox.SelectedText;
                        textBox.Text = string.Empty;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
                IComboBox comboBox = Caller as IComboBox;
                FieldInfos fieldinfos = form.SuperTabular.Recordset.GetFieldInfos();
                // A name that is not a field of the recordset, or that equals the current field,
                // leads to the else branch, which puts the previous field back in the combo box.
                if (fieldinfos[comboBox.SelectedText] != null && !m_oldFieldName.Equals(comboBox.SelectedText))
                {
                    m_oldFieldName = comboBox.SelectedText;
                    _CtrlActionStatisticAnalyst.ChangeStatusBarContent(form);
                    // Reruns the count-of-value ribbon action, so the distinct-value count is
                    // computed again for the new field.
                    IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionStatisticAnalystCountOfValue)];
                    baseItem.CtrlAction.Run();
                }
                else
                {
                    comboBox.SelectedText = m_oldFieldName;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Always returns true; the cast inside the try has no effect on the result.
        /// </summary>
        public override bool Enable()
        {
            try
            {
                IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return true;
        }
    }
}
