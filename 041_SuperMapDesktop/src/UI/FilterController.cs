/*
 * Gives SuperGrid column headers two behaviours through SourceGrid controllers: a tooltip that
 * lists hidden columns, and a value filter opened from the header's filter glyph. The filter path
 * gathers the field's distinct values and the currently ticked subset, and shows them in a
 * TabularValuesFilter inside a ToolStripDropDown. On apply it rebuilds the attribute filter for
 * that field while keeping the other fields' AND clauses. It then requeries the dataset and hands
 * the new recordset to the SuperTabular. The clicked grid and field name are kept in fields
 * between the click and the apply handler.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;
using System;
using System.Collections.Generic;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using System.Text;
using System.Globalization;
using SuperMap.Desktop.UI;
using System.Drawing.Drawing2D;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Shows which columns are hidden next to a header; only headers whose column has
    /// ShowHiddenFlag set get a tooltip.
    /// </summary>
    class SuperGridColumnHeaderTipController : ControllerBase
    {
        public override void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
        {
            var grid = sender.Grid as SuperGrid;
            // Headers without the flag leave the grid's current tooltip text unchanged.
            if (grid.Columns[sender.Position.Column].ShowHiddenFlag)
            {
                this.ApplyToolTipText(sender, e);
            }
        }

        public override void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnMouseLeave(sender, e);
            // Clearing the text on leave stops the hidden-column list from lingering while the
            // pointer moves over other cells.
            this.ResetToopTipText(sender, e);
        }

        private void ApplyToolTipText(SourceGrid.CellContext sender, EventArgs e)
        {
            var grid = sender.Grid as SuperGrid;
            var toolTipText = string.Empty;
            // Walks right from the next column and stops at the first visible one, so only the
            // contiguous run of hidden columns is listed; the bound Count - 1 means the last
            // column is never examined. For A (flagged), B hidden, C hidden, D visible, the tip
            // lists B then C.
            for (int i = sender.Position.Column + 1; i < grid.Columns.Count - 1; i++)
            {
                SuperGridColumn column = grid.Columns[i];
                if (column.Visible)
                {
                    break;
                }

                // Entries are separated by newlines, with none before the first.
                if (!string.IsNullOrWhiteSpace(toolTipText))
                {
                    toolTipText += '\n';
                }

                string fieldType = FieldTypeWrap.GetFieldTypeName(column.FieldInfo.Type);
                // Each entry fills the resource format with the field caption and its type name.
                toolTipText += string.Format(ControlsResources.String_Tabular_HideColumnEntry, column.FieldInfo.Caption, fieldType);
            }

            // When no hidden column was found nothing is assigned, so no tooltip title or text is
            // set.
            if (!string.IsNullOrWhiteSpace(toolTipText))
            {
                grid.ToolTipText = toolTipText;
                grid.ToolTip.ToolTipTitle = ControlsResources.String_Tabular_CurrentHideColumnsTitle;
                grid.ToolTip.ToolTipIcon = ToolTipIcon.None;
                grid.ToolTip.IsBalloon = false;
            }
        }

        private void ResetToopTipText(SourceGrid.CellContext sender, EventArgs e)
        {
            sender.Grid.ToolTipText = null;
        }
    }
    /// <summary>
    /// Turns a click on a header's filter glyph into a drop-down of the field's values and applies
    /// the chosen values as an attribute filter on the tabular's recordset.
    /// </summary>
    class SuperGridColumnHeaderFilterController : ControllerBase
    {
        /// <summary>
        /// Field whose drop-down was opened last; set by FilterClick and read by GetAttributeFilter
        /// and IsCurrentFiledName, so an apply is only meaningful after a FilterClick.
        /// </summary>
        private string m_currentFilterFiledName;
        /// <summary>
        /// Grid of the most recent mouse-up; the drop-down handlers read it later, after the click
        /// itself has finished.
        /// </summary>
        private SuperGrid m_grid;
        public override void  OnMouseUp(SourceGrid.CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Captured before any check, so a later apply works against whichever grid was clicked
            // most recently.
            m_grid = sender.Grid as SuperGrid;
            SuperTabular superTabular = m_grid.Container;
            if (superTabular == null)
            {
                return;
            }

            SuperGridColumnHeaderView view = sender.Cell.View as SuperGridColumnHeaderView;
            if (view.FilterEnabled)
            {
                // The glyph area is rounded to whole pixels before hit-testing, so clicks
                // elsewhere on the header do nothing here.
                RectangleF rect = view.FilterView.DrawingArea;

                if (Rectangle.Round(rect).Contains(e.Location))
                {
                    FilterClick(sender, e);
                }
            }
        }
        #region 筛选属性过滤
        /// <summary>
        /// 取消筛选
        /// </summary>
        private void tabularFiledsFilter_CancelSelection(object sender, EventArgs e)
        {
            try
            {
                SuperTabular superTabular = m_grid.Container;
                if (superTabular == null)
                {
                    return;
                }

                TabularValuesFilter valuesFilter = sender as TabularValuesFilter;
                // FilterClick stored the drop-down in the filter control's Tag; disposing it
                // closes the popup and leaves the query untouched.
                ToolStripDropDown owner = valuesFilter.Tag as ToolStripDropDown;
                owner.Dispose();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 应用筛选
        /// </summary>
        private void tabularFiledsFilter_ApplySelection(object sender, EventArgs e)
        {
            try
            {
                SuperTabular superTabular = m_grid.Container;
                if (superTabular == null)
                {
                    return;
                }

                TabularValuesFilter valuesFilter = sender as TabularValuesFilter;
                ToolStripDropDown owner = valuesFilter.Tag as ToolStripDropDown;
                owner.Dispose();

                List<string> displayValues = new List<string>();
                displayValues.AddRange(valuesFilter.DisplayValues);
                // Copying the tabular's current query parameter keeps its other settings, so only
                // the attribute filter differs in the new query.
                var queryParameter = new QueryParameter(superTabular.QueryParameter);
                queryParameter.AttributeFilter = GetAttributeFilter(displayValues, valuesFilter);
                var recordset = superTabular.Recordset.Dataset.Query(queryParameter);
                // Any failure before this call is swallowed and the current recordset stays in
                // place.
                superTabular.ReplaceRecordset(recordset);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 属性过滤点击事件
        /// </summary>
        private void FilterClick(SourceGrid.CellContext sender, MouseEventArgs e)
        {
            try
            {
                // After the first Distinct call this tells whether the field has any null anywhere
                // in the dataset.
                bool containsNullValue = false;
                bool displyNullValue = true;
                SuperTabular superTabular = m_grid.Container;
                m_currentFilterFiledName = m_grid.Columns[sender.Position.Column].FieldInfo.Name;
                // An empty filter makes Distinct scan every record, giving the full value list for
                // the check boxes.
                List<string> allValues = Distinct(m_currentFilterFiledName, "", ref containsNullValue);
                string attributeFilterTemp = "";
                // The current filter is read as clauses joined by " AND "; the first clause that
                // belongs to this field is kept and the loop stops there.
                string[] filterStrings = superTabular.QueryParameter.AttributeFilter.Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var filterStringTempTemp in filterStrings)
                {
                    string filterStringTemp = filterStringTempTemp.Trim();
                    if (IsCurrentFiledName(filterStringTemp))
                    {
                        if (attributeFilterTemp == string.Empty)
                        {
                            attributeFilterTemp += filterStringTempTemp;
                        }
                        else
                        {
                            attributeFilterTemp += " AND " + filterStringTempTemp;
                        }
                        break;
                    }
                }

                if (attributeFilterTemp.Contains(" IS NOT "))
                {
                    displyNullValue = false;
                }
                else if (attributeFilterTemp.Contains(" IS "))
                {
                    displyNullValue = true;
                }
                else
                {
                    displyNullValue = false;
                }


                // Running Distinct again with just that clause yields the values it lets through,
                // which become the ticked set; when the field has no clause the filter is empty
                // and every value is ticked. The ref flag comes back true only if that restricted
                // query meets a null.
                List<string> displayValues = Distinct(m_currentFilterFiledName, attributeFilterTemp, ref displyNullValue);

                TabularValuesFilter tabularFiledsFilter = new TabularValuesFilter();
                tabularFiledsFilter.SetValues(allValues.ToArray(), displayValues.ToArray(), containsNullValue, displyNullValue);
                // Apply and cancel both close the popup through the Tag set below.
                tabularFiledsFilter.ApplySelection += new EventHandler(tabularFiledsFilter_ApplySelection);
                tabularFiledsFilter.CancelSelection += new EventHandler(tabularFiledsFilter_CancelSelection);
                ToolStripControlHost host = new ToolStripControlHost(tabularFiledsFilter);
                // 覆盖宽度
                tabularFiledsFilter.Dock = DockStyle.Fill;
                host.Font = ThemeStyleWrap.GetRibbonFont();
                ToolStripDropDown showWindow = new ToolStripDropDown();
                // The handlers receive only the filter control, so the Tag is their link to the
                // drop-down they must dispose.
                tabularFiledsFilter.Tag = showWindow;
                showWindow.Items.Add(host);
                // The drop-down opens at the mouse point in grid coordinates; any exception while
                // preparing it is swallowed and no popup appears.
                showWindow.Show(m_grid, e.Location);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 获过滤条件
        /// </summary>
        private string GetAttributeFilter(List<string> displayValues, TabularValuesFilter tabularFiledsFilter)
        {
            // The result is the full filter: the other fields' clauses plus at most one clause for
            // this field.
            string attributeFilter = string.Empty;
            try
            {
                string attributeFilterTemp = string.Empty;
                // 显示的值如果小于全部的值，才会有改变，否则过滤条件保持不变
                if (tabularFiledsFilter.AllValues.Length != displayValues.Count)
                {
                    // The field type picks the literal syntax used in the value list.
                    FieldInfo fieldInfo = m_grid.Recordset.Dataset.FieldInfos[m_currentFilterFiledName];
                    if (fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double)
                    {
                        // count only marks the first pass, so " OR " goes before every value
                        // except the first.
                        int count = 1;
                        foreach (var value in displayValues)
                        {
                            if (count != 1)
                            {
                                attributeFilterTemp += " OR ";
                            }
                            else
                            {
                                count++;
                            }

                            // Floating values are matched within 0.00001 instead of with IN; for
                            // field H with 1.5 and 2 ticked this gives "ABS(H - (1.5)) < 0.00001
                            // OR ABS(H - (2)) < 0.00001".
                            attributeFilterTemp += string.Format("ABS({0} - ({1})) < 0.00001", fieldInfo.Name, value);
                        }

                        if (attributeFilterTemp == string.Empty)
                        {
                            // With nothing ticked the clause becomes an empty IN list.
                            attributeFilterTemp = string.Format("{0} in ()", fieldInfo.Name); 
                        }
                    }
                    // 字符型的需要加单引号
                    else if (fieldInfo.Type == FieldType.Char || fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText)
                    {
                        StringBuilder valueList = new StringBuilder();
                        foreach (var value in displayValues)
                        {
                            valueList.Append("\'");
                            // Embedded single quotes are doubled, so O'Neil becomes 'O''Neil'.
                            valueList.Append(value.Replace("'", "''"));
                            valueList.Append("\'");
                            valueList.Append(",");
                        }
                        attributeFilterTemp = valueList.ToString().TrimEnd(',');
                        attributeFilterTemp = string.Format("{0} IN ({1})", m_currentFilterFiledName, attributeFilterTemp);
                    }
                    else if (fieldInfo.Type == FieldType.DateTime)
                    {
                        SuperTabular superTabular = m_grid.Container;
                        StringBuilder valueList = new StringBuilder();

                        // UDB
                        if (superTabular.Recordset.Dataset.Datasource.EngineType == EngineType.UDB)
                        {
                            foreach (var value in displayValues)
                            {
                                valueList.Append(string.Format("to_date({0})", value));
                                valueList.Append(",");
                            }

                            attributeFilterTemp = valueList.ToString().TrimEnd(',');
                        }
                        // SQL SERVER
                        else if (superTabular.Recordset.Dataset.Datasource.EngineType == EngineType.SQLPlus)
                        {
                            foreach (var value in displayValues)
                            {
                                valueList.Append(string.Format("'{0}' ", value));
                                valueList.Append(",");
                            }
                            attributeFilterTemp = valueList.ToString().TrimEnd(',');
                        }
                        // ORACLEPLUS
                        else if (superTabular.Recordset.Dataset.Datasource.EngineType == EngineType.OraclePlus)
                        {
                            foreach (var value in displayValues)
                            {
                                valueList.Append(string.Format("TO_DATE('{0}','yyyy/mm/dd hh24:mi:ss')", value));
                                valueList.Append(",");
                            }
                            attributeFilterTemp = valueList.ToString().TrimEnd(',');
                        }
                        attributeFilterTemp = string.Format("{0} IN ({1})", m_currentFilterFiledName, attributeFilterTemp);
                    }
                    else if (fieldInfo.Type == FieldType.Boolean)
                    {
                        StringBuilder valueList = new StringBuilder();
                        foreach (var value in displayValues)
                        {
                            // Only text equal to bool.TrueString maps to 1; every other value maps
                            // to 0.
                            if (value == bool.TrueString)
                            {
                                valueList.Append(string.Format("{0}", 1));
                                valueList.Append(",");
                            }
                            else
                            {
                                valueList.Append(string.Format("{0}", 0));
                                valueList.Append(",");
                            }

                        }
                        attributeFilterTemp = valueList.ToString().TrimEnd(',');
                        attributeFilterTemp = string.Format("{0} IN ({1})", m_currentFilterFiledName, attributeFilterTemp);
                    }
                    else
                    {
                        // Remaining types, numeric ones included, go into the IN list unquoted,
                        // exactly as Distinct produced their text.
                        foreach (var value in displayValues)
                        {
                            attributeFilterTemp += value;
                            attributeFilterTemp += ",";
                        }
                        attributeFilterTemp = attributeFilterTemp.TrimEnd(',');
                        attributeFilterTemp = string.Format("{0} IN ({1})", m_currentFilterFiledName, attributeFilterTemp);
                    }
                }

                // Keeps every trimmed clause of the current filter that does not belong to this
                // field, rejoined with " AND "; this field's old clause is dropped and replaced
                // below.
                string[] filterString = m_grid.Container.QueryParameter.AttributeFilter.Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var filterStringTempTemp in filterString)
                {
                    string filterStringTemp = filterStringTempTemp.Trim();
                    if (!IsCurrentFiledName(filterStringTemp))
                    {
                        if (attributeFilter != string.Empty)
                        {
                            attributeFilter = attributeFilter + " AND " + filterStringTemp;
                        }
                        else
                        {
                            attributeFilter = filterStringTemp;
                        }
                    }
                }
                // Only the null entry ticked: the field's part is just the null test, appended to
                // the other clauses when there are any.
                if (displayValues.Count == 0 && tabularFiledsFilter.ContainsNullValue && tabularFiledsFilter.DisplyNullValue)
                {
                    return attributeFilter != string.Empty ? string.Format("{0} AND ({1} IS NULL)", attributeFilter, m_currentFilterFiledName) : string.Format("({0} IS NULL)", m_currentFilterFiledName);
                }
                // A value clause is wrapped in parentheses, with the null test ORed inside when
                // the field has nulls and the null entry is ticked; e.g. other clause (NAME IN
                // ('A')), integer field P with 1, 3 and null ticked gives "(NAME IN ('A')) AND (P
                // IN (1,3) OR P IS NULL)".
                if (attributeFilterTemp != string.Empty)
                {
                    if (attributeFilter != string.Empty)
                    {
                        if (tabularFiledsFilter.ContainsNullValue && tabularFiledsFilter.DisplyNullValue)
                        {
                            attributeFilter = string.Format("{0} AND ({1} OR {2} IS NULL)", attributeFilter, attributeFilterTemp, m_currentFilterFiledName);
                        }
                        else
                        {
                            attributeFilter = string.Format("{0} AND ({1})", attributeFilter, attributeFilterTemp);
                        }
                    }
                    else
                    {
                        if (tabularFiledsFilter.ContainsNullValue && tabularFiledsFilter.DisplyNullValue)
                        {
                            attributeFilter = string.Format("({0} OR {1} IS NULL)", attributeFilterTemp, m_currentFilterFiledName);
                        }
                        else
                        {
                            attributeFilter = string.Format("({0})", attributeFilterTemp);
                        }
                        
                    }
                }
                else if (tabularFiledsFilter.ContainsNullValue && !tabularFiledsFilter.DisplyNullValue)
                {
                    if (attributeFilter != string.Empty)
                    {
                        attributeFilter = string.Format("{0} AND ({1} IS NOT NULL)", attributeFilter, m_currentFilterFiledName);
                    }
                    else
                    {
                        attributeFilter = string.Format("({0} IS NOT NULL)", m_currentFilterFiledName);
                    }
                }
            }
            catch
            {
                // ignored
            }

            // If building the filter failed while only the null entry is ticked, the filter
            // becomes "(F IS NULL)".
            if (displayValues.Count == 0 && tabularFiledsFilter.ContainsNullValue && tabularFiledsFilter.DisplyNullValue)
            {
                attributeFilter = string.Format("({0} IS NULL)", m_currentFilterFiledName);
            }
            // When every value is ticked and no null exclusion is needed, only the other fields'
            // clauses remain, which lifts this field's filter.
            return attributeFilter;
        }

        /// <summary>
        /// A clause belongs to the current field when the whole name appears right after "(" or right
        /// after "(ABS(". A clause too short for the name throws, which is caught and read as
        /// false.
        /// </summary>
        private bool IsCurrentFiledName(string attributeFilterTemp)
        {
            bool isValid = false;
            try
            {
                if (attributeFilterTemp.StartsWith("(ABS"))
                {
                    // "(ABS(" is five characters, so the name is read from index 5; for field POP,
                    // "(POPULATION IN (1))" does not match because the character after "POP" is a
                    // letter.
                    isValid = attributeFilterTemp.Substring(5, m_currentFilterFiledName.Length) == m_currentFilterFiledName && !IsNameCharAt(attributeFilterTemp, 5 + m_currentFilterFiledName.Length);
                }
                else
                {
                    // Clauses built by GetAttributeFilter start with "(", so the name is read from
                    // index 1.
                    isValid = attributeFilterTemp.Substring(1, m_currentFilterFiledName.Length) == m_currentFilterFiledName && !IsNameCharAt(attributeFilterTemp, 1 + m_currentFilterFiledName.Length);
                }
            }
            catch
            {
                // ignored
            }

            return isValid;
        }

        private static bool IsNameCharAt(string text, int index)
        {
            // The name counts as a whole match only if it ends the text or is followed by
            // something other than a letter, digit or underscore.
            return index < text.Length && (char.IsLetterOrDigit(text[index]) || text[index] == '_');
        }

        /// <summary>
        /// 返回指定属性的唯一值
        /// </summary>
        /// <param name="fieldName">指定过滤的属性字段名</param>
        /// <param name="attributeFilter">当前应用的过滤条件</param>
        /// <param name="containsNullValue">属性字段是否包含
        /// 空值</param>
        /// <returns>指定属性字段的唯一值集合</returns>
        private System.Collections.Generic.List<string> Distinct(string fieldName, string attributeFilter, ref bool containsNullValue)
        {
            List<string> result = new List<string>();
            // The flag is reset first, so whatever the caller passed in never survives.
            containsNullValue = false;
            try
            {
                QueryParameter parameter = new QueryParameter();
                // Selecting, grouping and ordering by the one field returns each distinct value
                // once, in sorted order, with no geometry loaded.
                parameter.ResultFields = new[] { fieldName };
                parameter.GroupBy = new[] { fieldName };
                parameter.OrderBy = new[] { fieldName };
                parameter.AttributeFilter = attributeFilter;
                parameter.CursorType = CursorType.Static;
                parameter.HasGeometry = false;
                Recordset recordset = m_grid.Recordset.Dataset.Query(parameter);
                recordset.MoveFirst();

                while (!recordset.IsEOF)
                {
                    object value = recordset.GetFieldValue(fieldName);
                    // Nulls are not added to the list; they only set the flag, so the list holds
                    // text for non-null values alone.
                    if (value != null)
                    {
                        var valueText = value.ToString();
                        if(value is double || value is float)
                        {
                            // Doubles and singles use the round-trip format so the text parses
                            // back to the same value when placed in the ABS comparison.
                            valueText = ((IFormattable) value).ToString("R", CultureInfo.InvariantCulture);
                        }
                        result.Add(valueText);
                    }
                    else
                    {
                        containsNullValue = true;
                    }
                    recordset.MoveNext();
                }

                recordset.Dispose();
            }
            catch
            {
                // ignored
            }
            // If an exception occurs, the values read so far are still returned.
            return result;
        }
        #endregion
    }
}
