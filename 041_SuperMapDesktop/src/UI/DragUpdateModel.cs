/*
 * Fills a dragged-over block of cells in a single SuperGrid column, starting from a selected run
 * of rows, and writes the results into the grid's Recordset. RefreshData first captures the
 * contiguous selected rows as SourceRange and the column to update. TargetRange is then set from
 * outside, and Update(ctrl, shift) is called. That method picks copy, arithmetic or geometric
 * filling, reads the source values, and builds one value per target row according to the field
 * type. The private Update(List) then writes those values row by row and adds them as one entry to
 * the container's edit history. Grid row numbers map to recordset positions one lower.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using SourceGrid;
using SourceGrid.Cells.Models;
using System.Windows.Forms;
using SuperMap.Data;
using System.Text.RegularExpressions;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class DragUpdateModel : IModel
    {
        /// <summary>
        /// Matches an optional sign, a run of digits and an optional dot-and-digits fraction.
        /// UpdateString takes the first match in each string as the number that varies, so
        /// "Lot-12.5B" yields "-12.5".
        /// </summary>
        private const string StringRegexPattern = @"(-|\+)?\d+(\.\d+)?";

        /// <summary>
        /// This is the grid whose Recordset is read and written. The selection, the columns and the
        /// edit history all come from it.
        /// </summary>
        private SuperGrid m_grid = null;
        /// <summary>
        /// This is the column being filled. RefreshData sets it, and GetUpdateMode, the type
        /// dispatch methods and Update(List) read it, so RefreshData must run before Update(bool,
        /// bool). It is null when no drag fill is possible.
        /// </summary>
        private SuperGridColumn m_updateColumn = null;

        /// <summary>
        /// 拖拽的源区域
        /// </summary>
        public Range SourceRange { get; set; }

        /// <summary>
        /// 拖拽的目标区域
        /// </summary>
        public Range TargetRange { get; set; }

        /// <summary>
        /// 是否正在拖拽更新
        /// </summary>
        public bool IsDragUpdating { get; set; }

        /// <summary>
        /// The model starts with empty ranges and no update column, so nothing can be filled until
        /// RefreshData has captured a selection. IsDragUpdating is only stored here and is not read
        /// by this class.
        /// </summary>
        public DragUpdateModel(SuperGrid grid)
        {
            this.m_grid = grid;
            this.SourceRange = Range.Empty;
            this.TargetRange = Range.Empty;
            this.IsDragUpdating = false;
        }

        /// <summary>
        /// 获取初始拖拽的值
        /// </summary>
        /// <returns></returns>
        private List<object> GetSourceValues()
        {
            // Reads the source value of every source row, top to bottom, by walking the recordset.
            // The list is sized to the row count, so grid rows 4 to 5 give two values.
            List<object> sourceValues;
            Position end = this.SourceRange.End;
            sourceValues = new List<object>(end.Row - this.SourceRange.Start.Row + 1);
            try
            {
                // Grid rows sit one above recordset positions, so grid row 4 is position 3. The
                // loop stops after position End.Row - 1, the last source row.
                int currentRow = this.SourceRange.Start.Row - 1;
                // The field read here is the grid's first selected field name, looked up through
                // SelectedFieldNames rather than m_updateColumn.
                string currentFieldName = this.m_grid.SelectedFieldNames[0];
                this.m_grid.Recordset.MoveTo(currentRow);
                while (currentRow < this.SourceRange.End.Row)
                {
                    object currentIDValue = this.m_grid.Recordset.GetFieldValue(currentFieldName);
                    sourceValues.Add(currentIDValue);
                    this.m_grid.Recordset.MoveNext();
                    currentRow++;
                }
            }
            catch (System.Exception ex)
            {
                // On failure the stack trace goes to the output window, and the values read so far
                // are returned, which can be fewer than the source row count.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return sourceValues;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sourceValues"></param>
        private void CopyData(List<object> sourceValues)
        {
            try
            {
                // The list capacity equals the number of target rows and serves as the fill count
                // in both branches. Filling stops at exactly that count, so the capacity never
                // grows past it.
                List<object> targetValues = new List<object>(this.TargetRange.End.Row - this.TargetRange.Start.Row + 1);
                // This branch is the downward drag, where the target shares the source's top row
                // and reaches further down.
                if (this.SourceRange.Start.Row == this.TargetRange.Start.Row)
                {
                    if (this.TargetRange.End.Row > this.SourceRange.End.Row)
                    {
                        int i = 0;
                        // Source values repeat in order. With source [a, b, c] and a seven-row
                        // target, the result is a, b, c, a, b, c, a.
                        while (targetValues.Count < targetValues.Capacity)
                        {
                            if (i > sourceValues.Count - 1)
                            {
                                i = 0;
                            }
                            targetValues.Add(sourceValues[i]);
                            i++;
                        }
                    }
                }
                else if (this.SourceRange.End.Row == this.TargetRange.End.Row)
                {
                    if (this.SourceRange.Start.Row > this.TargetRange.Start.Row)
                    {
                        object[] filledValues = new object[targetValues.Capacity];
                        int j = sourceValues.Count - 1;
                        // Slots are filled from the bottom up, cycling backwards through the
                        // source so the source rows keep their own values. With source [x, y] and
                        // a five-row target, the result from top to bottom is y, x, y, x, y.
                        for (int i = filledValues.Length - 1; i >= 0; i--)
                        {
                            if (j < 0)
                            {
                                j = sourceValues.Count - 1;
                            }
                            filledValues[i] = sourceValues[j];
                            j--;
                        }
                        targetValues.AddRange(filledValues);
                    }
                }
                // Any other range shape leaves targetValues empty, and Update(List) then returns
                // without writing anything.
                this.Update(targetValues);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 等比
        /// </summary>
        /// <param name="sourceValues"></param>
        private void Geometricproportion(List<object> sourceValues)
        {
            try
            {
                // Geometric filling depends on the field type. DateTime and Char values are
                // copied, Text and WText go through the string pattern check, and every other type
                // is treated as a number.
                if (this.m_updateColumn.FieldInfo.Type == FieldType.DateTime)
                {
                    this.CopyData(sourceValues);
                }
                else if (this.m_updateColumn.FieldInfo.Type == FieldType.Text)
                {
                    this.UpdateString(sourceValues, UpdateMode.Geometricproportion);
                }
                else if (this.m_updateColumn.FieldInfo.Type == FieldType.WText)
                {
                    this.UpdateString(sourceValues, UpdateMode.Geometricproportion);
                }
                else if (this.m_updateColumn.FieldInfo.Type == FieldType.Char)
                {
                    this.CopyData(sourceValues);
                }
                else
                {
                    this.DoubleGeometricproportion(sourceValues);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Double数据库类型等比
        /// </summary>
        /// <param name="sourceValues"></param>
        private void DoubleGeometricproportion(List<object> sourceValues)
        {
            try
            {
                // This needs the two values of a two-row source, because GetUpdateMode chooses a
                // series mode only when the source has exactly two rows. Boolean fields never
                // reach here because they are always copied.
                List<object> targetValues = new List<object>(this.TargetRange.End.Row - this.TargetRange.Start.Row + 1);
                double value1 = Convert.ToDouble(sourceValues[0]);
                double value2 = Convert.ToDouble(sourceValues[1]);
                if (this.SourceRange.Start.Row == this.TargetRange.Start.Row)
                {
                    if (this.TargetRange.End.Row > this.SourceRange.End.Row)
                    {
                        // Downward, the ratio divides by the first value. A zero there reports an
                        // error and returns before anything is written, so the column stays
                        // unchanged.
                        if (value1.Equals(0d))
                        {
                            Application.ActiveApplication.Output.Output(ControlsResources.String_Tabular_GeometricproportionError);
                            return;
                        }
                        else
                        {
                            // Each new row is the previous row times the ratio. Sources 2 and 6
                            // give a ratio of 3, so a five-row target becomes 2, 6, 18, 54, 162.
                            double ratio = value2 / value1;
                            while (targetValues.Count < targetValues.Capacity)
                            {
                                if (targetValues.Count == 0)
                                {
                                    targetValues.Add(sourceValues[0]);
                                }
                                else if (targetValues.Count == 1)
                                {
                                    targetValues.Add(sourceValues[1]);
                                }
                                else
                                {
                                    double lastValue = Convert.ToDouble(targetValues[targetValues.Count - 1]);
                                    targetValues.Add(lastValue * ratio);
                                }
                            }
                        }
                    }
                }
                else if (this.SourceRange.End.Row == this.TargetRange.End.Row)
                {
                    if (this.SourceRange.Start.Row > this.TargetRange.Start.Row)
                    {
                        // Upward, the divisor is the lower source value, so a zero second value is
                        // the one that is rejected.
                        if (value2.Equals(0d))
                        {
                            Application.ActiveApplication.Output.Output(ControlsResources.String_Tabular_GeometricproportionError);
                            return;
                        }
                        else
                        {
                            // Working upward, each row is the row below it times value1 / value2.
                            // Sources 9 and 3 give a ratio of 3, so a four-row target reads 81,
                            // 27, 9, 3 from top to bottom.
                            double ratio = value1 / value2;
                            object[] filledValues = new object[targetValues.Capacity];
                            for (int i = filledValues.Length - 1; i >= 0; i--)
                            {
                                // The bottom two slots keep the original source objects, and only
                                // the slots above them are computed.
                                if (i == filledValues.Length - 1)
                                {
                                    filledValues[i] = sourceValues[1];
                                }
                                else if (i == filledValues.Length - 2)
                                {
                                    filledValues[i] = sourceValues[0];
                                }
                                else
                                {
                                    double lowerValue = Convert.ToDouble(filledValues[i + 1]);
                                    filledValues[i] = lowerValue * ratio;
                                }
                            }
                            targetValues.AddRange(filledValues);
                        }
                    }
                }
                this.Update(targetValues);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// String数据库类型等比
        /// </summary>
        /// <param name="stringValue1"></param>
        /// <param name="stringValue2"></param>
        /// <param name="firstPart">第一个选中的子串的前一部分字符串</param>
        /// <param name="secondPart">第二个选中的子串的后一部分字符串</param>
        /// <param name="value1">第一个选中的子串的计算值</param>
        /// <param name="value2">第二个选中的子串的计算值</param>
        private void StringGeometricproportion(string stringValue1, string stringValue2, string firstPart, string secondPart, decimal value1, decimal value2)
        {
            try
            {
                // This is the geometric fill applied to the number embedded in two text values,
                // using decimal arithmetic. The source rows keep their original strings, and only
                // the new rows are rebuilt from the prefix, the number and the suffix.
                List<object> targetValues = new List<object>(this.TargetRange.End.Row - this.TargetRange.Start.Row + 1);
                if (this.SourceRange.Start.Row == this.TargetRange.Start.Row)
                {
                    if (this.TargetRange.End.Row > this.SourceRange.End.Row)
                    {
                        // Downward, the divisor is value1, so a zero first number reports an error
                        // and nothing is written.
                        if (value1.Equals(0m))
                        {
                            Application.ActiveApplication.Output.Output(ControlsResources.String_Tabular_GeometricproportionError);
                            return;
                        }
                        else
                        {
                            // Sources "Lot2" and "Lot4" give a ratio of 2, so the rows continue
                            // "Lot8", "Lot16", and so on.
                            decimal ratio = value2 / value1;
                            decimal previousValue = value1;
                            while (targetValues.Count < targetValues.Capacity)
                            {
                                if (targetValues.Count == 0)
                                {
                                    // The two source strings are kept as they are. previousValue carries
                                    // the numeric value from which the next row is computed.
                                    targetValues.Add(stringValue1);
                                    previousValue = value1;
                                }
                                else if (targetValues.Count == 1)
                                {
                                    targetValues.Add(stringValue2);
                                    previousValue = value2;
                                }
                                else
                                {
                                    // If a product exceeds the decimal range, the
                                    // OverflowException is caught below, and no row is written.
                                    decimal currentValue = previousValue * ratio;
                                    // The new number goes between the shared prefix and suffix. It
                                    // is formatted with the current culture's number format, while
                                    // the source numbers were parsed with the invariant culture.
                                    // In a culture that uses a comma, 2.5 is therefore written as
                                    // 2,5.
                                    string currentStringValue = string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}{1}{2}", firstPart, currentValue, secondPart);
                                    targetValues.Add(currentStringValue);
                                    previousValue = currentValue;
                                }
                            }
                        }
                    }
                }
                else if (this.SourceRange.End.Row == this.TargetRange.End.Row)
                {
                    if (this.SourceRange.Start.Row > this.TargetRange.Start.Row)
                    {
                        // Upward, the divisor is value2, the lower source number, so a zero there
                        // is rejected instead.
                        if (value2.Equals(0m))
                        {
                            Application.ActiveApplication.Output.Output(ControlsResources.String_Tabular_GeometricproportionError);
                            return;
                        }
                        else
                        {
                            decimal ratio = value1 / value2;
                            decimal previousValue = value2;
                            object[] filledValues = new object[targetValues.Capacity];
                            // Slots are filled bottom up. The last two slots take the original
                            // strings, and each higher slot multiplies the number below it by
                            // value1 / value2.
                            for (int i = filledValues.Length - 1; i >= 0; i--)
                            {
                                if (i == filledValues.Length - 1)
                                {
                                    filledValues[i] = stringValue2;
                                    previousValue = value2;
                                }
                                else if (i == filledValues.Length - 2)
                                {
                                    filledValues[i] = stringValue1;
                                    previousValue = value1;
                                }
                                else
                                {
                                    decimal currentValue = previousValue * ratio;
                                    string currentStringValue = string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}{1}{2}", firstPart, currentValue, secondPart);
                                    filledValues[i] = currentStringValue;
                                    previousValue = currentValue;
                                }
                            }
                            targetValues.AddRange(filledValues);
                        }
                    }
                }
                this.Update(targetValues);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 等差
        /// </summary>
        /// <param name="sourceValues"></param>
        private void Arithmeticalprogression(List<object> sourceValues)
        {
            try
            {
                // Arithmetic filling depends on the field type. DateTime values step by a
                // TimeSpan, Text and WText go through the string pattern check, Char values are
                // copied, and all other types are treated as numbers.
                if (this.m_updateColumn.FieldInfo.Type == FieldType.DateTime)
                {
                    this.DateTimeArithmeticalprogression(sourceValues);
                }
                else if (this.m_updateColumn.FieldInfo.Type == FieldType.Text)
                {
                    this.UpdateString(sourceValues, UpdateMode.Arithmeticalprogression);
                }
                else if (this.m_updateColumn.FieldInfo.Type == FieldType.WText)
                {
                    this.UpdateString(sourceValues, UpdateMode.Arithmeticalprogression);
                }
                else if (this.m_updateColumn.FieldInfo.Type == FieldType.Char)
                {
                    this.CopyData(sourceValues);
                }
                else
                {
                    this.DoubleArithmeticalprogression(sourceValues);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// DateTime数据库类型等差
        /// </summary>
        /// <param name="sourceValues"></param>
        private void DateTimeArithmeticalprogression(List<object> sourceValues)
        {
            try
            {
                // Like the numeric version, this builds exactly one value per target row and
                // relies on the two values of a two-row source.
                List<object> targetValues = new List<object>(this.TargetRange.End.Row - this.TargetRange.Start.Row + 1);
                DateTime value1 = Convert.ToDateTime(sourceValues[0]);
                DateTime value2 = Convert.ToDateTime(sourceValues[1]);
                if (this.SourceRange.Start.Row == this.TargetRange.Start.Row)
                {
                    if (this.TargetRange.End.Row > this.SourceRange.End.Row)
                    {
                        // Downward, the step is the second value minus the first, added to the
                        // last row each time. Sources one day apart therefore continue one day at
                        // a time.
                        TimeSpan ratio = value2 - value1;
                        while (targetValues.Count < targetValues.Capacity)
                        {
                            if (targetValues.Count == 0)
                            {
                                targetValues.Add(sourceValues[0]);
                            }
                            else if (targetValues.Count == 1)
                            {
                                targetValues.Add(sourceValues[1]);
                            }
                            else
                            {
                                DateTime lastValue = Convert.ToDateTime(targetValues[targetValues.Count - 1]);
                                targetValues.Add(lastValue + ratio);
                            }
                        }
                    }
                }
                else if (this.SourceRange.End.Row == this.TargetRange.End.Row)
                {
                    if (this.SourceRange.Start.Row > this.TargetRange.Start.Row)
                    {
                        // Upward, the step is the first value minus the second, added to the row
                        // below, so the series keeps its direction. If the source rows are one day
                        // apart going down, each higher row is one day earlier.
                        TimeSpan ratio = value1 - value2;
                        object[] filledValues = new object[targetValues.Capacity];
                        for (int i = filledValues.Length - 1; i >= 0; i--)
                        {
                            if (i == filledValues.Length - 1)
                            {
                                filledValues[i] = sourceValues[1];
                            }
                            else if (i == filledValues.Length - 2)
                            {
                                filledValues[i] = sourceValues[0];
                            }
                            else
                            {
                                DateTime lowerValue = Convert.ToDateTime(filledValues[i + 1]);
                                filledValues[i] = lowerValue + ratio;
                            }
                        }
                        targetValues.AddRange(filledValues);
                    }
                }
                this.Update(targetValues);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Double数据库类型等差
        /// </summary>
        /// <param name="sourceValues"></param>
        private void DoubleArithmeticalprogression(List<object> sourceValues)
        {
            try
            {
                List<object> targetValues = new List<object>(this.TargetRange.End.Row - this.TargetRange.Start.Row + 1);
                double value1 = Convert.ToDouble(sourceValues[0]);
                double value2 = Convert.ToDouble(sourceValues[1]);
                if (this.SourceRange.Start.Row == this.TargetRange.Start.Row)
                {
                    if (this.TargetRange.End.Row > this.SourceRange.End.Row)
                    {
                        // Sources 3 and 5 give a step of 2, so a five-row downward target reads 3,
                        // 5, 7, 9, 11.
                        double ratio = value2 - value1;
                        while (targetValues.Count < targetValues.Capacity)
                        {
                            if (targetValues.Count == 0)
                            {
                                targetValues.Add(sourceValues[0]);
                            }
                            else if (targetValues.Count == 1)
                            {
                                targetValues.Add(sourceValues[1]);
                            }
                            else
                            {
                                double lastValue = Convert.ToDouble(targetValues[targetValues.Count - 1]);
                                targetValues.Add(lastValue + ratio);
                            }
                        }
                    }
                }
                else if (this.SourceRange.End.Row == this.TargetRange.End.Row)
                {
                    if (this.SourceRange.Start.Row > this.TargetRange.Start.Row)
                    {
                        // Upward with 3 and 5 in the bottom two rows, the step is -2, so a
                        // four-row target reads -1, 1, 3, 5 from top to bottom.
                        double ratio = value1 - value2;
                        object[] filledValues = new object[targetValues.Capacity];
                        for (int i = filledValues.Length - 1; i >= 0; i--)
                        {
                            if (i == filledValues.Length - 1)
                            {
                                filledValues[i] = sourceValues[1];
                            }
                            else if (i == filledValues.Length - 2)
                            {
                                filledValues[i] = sourceValues[0];
                            }
                            else
                            {
                                double lowerValue = Convert.ToDouble(filledValues[i + 1]);
                                filledValues[i] = lowerValue + ratio;
                            }
                        }
                        targetValues.AddRange(filledValues);
                    }
                }
                this.Update(targetValues);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// String数据库类型等差
        /// </summary>
        /// <param name="stringValue1"></param>
        /// <param name="stringValue2"></param>
        /// <param name="firstPart">第一个选中的子串的前一部分字符串</param>
        /// <param name="secondPart">第二个选中的子串的后一部分字符串</param>
        /// <param name="value1">第一个选中的子串的计算值</param>
        /// <param name="value2">第二个选中的子串的计算值</param>
        private void StringArithmeticalprogression(string stringValue1, string stringValue2, string firstPart, string secondPart, decimal value1, decimal value2)
        {
            try
            {
                // The arithmetic series runs on the number embedded in two text values, using
                // decimal arithmetic. The source rows keep their original strings.
                List<object> targetValues = new List<object>(this.TargetRange.End.Row - this.TargetRange.Start.Row + 1);
                if (this.SourceRange.Start.Row == this.TargetRange.Start.Row)
                {
                    if (this.TargetRange.End.Row > this.SourceRange.End.Row)
                    {
                        // Sources "A10" and "A15" give a step of 5, so the rows continue "A20",
                        // "A25", and so on.
                        decimal ratio = value2 - value1;
                        decimal previousValue = value1;
                        while (targetValues.Count < targetValues.Capacity)
                        {
                            if (targetValues.Count == 0)
                            {
                                targetValues.Add(stringValue1);
                                previousValue = value1;
                            }
                            else if (targetValues.Count == 1)
                            {
                                targetValues.Add(stringValue2);
                                previousValue = value2;
                            }
                            else
                            {
                                decimal currentValue = previousValue + ratio;
                                string currentStringValue = string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}{1}{2}", firstPart, currentValue, secondPart);
                                targetValues.Add(currentStringValue);
                                previousValue = currentValue;
                            }
                        }
                    }
                }
                else if (this.SourceRange.End.Row == this.TargetRange.End.Row)
                {
                    if (this.SourceRange.Start.Row > this.TargetRange.Start.Row)
                    {
                        // Upward with "A10" and "A15" in the bottom two rows, the step is -5, so
                        // the rows above read "A5", "A0", "A-5" going up.
                        decimal ratio = value1 - value2;
                        decimal previousValue = value2;
                        object[] filledValues = new object[targetValues.Capacity];
                        for (int i = filledValues.Length - 1; i >= 0; i--)
                        {
                            if (i == filledValues.Length - 1)
                            {
                                filledValues[i] = stringValue2;
                                previousValue = value2;
                            }
                            else if (i == filledValues.Length - 2)
                            {
                                filledValues[i] = stringValue1;
                                previousValue = value1;
                            }
                            else
                            {
                                decimal currentValue = previousValue + ratio;
                                string currentStringValue = string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}{1}{2}", firstPart, currentValue, secondPart);
                                filledValues[i] = currentStringValue;
                                previousValue = currentValue;
                            }
                        }
                        targetValues.AddRange(filledValues);
                    }
                }
                this.Update(targetValues);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 更新字符串
        /// </summary>
        /// <param name="sourceValues"></param>
        /// <param name="mode"></param>
        private void UpdateString(List<object> sourceValues, UpdateMode mode)
        {
            try
            {
                bool isCopy = false;
                // Pattern filling is tried only for exactly two string values. Any other input
                // falls back to CopyData, and so does mode Copy even when the pattern matches.
                if (sourceValues != null && sourceValues.Count == 2 && sourceValues[0] is string && sourceValues[1] is string)
                {
                    string stringValue1 = sourceValues[0] as string;
                    string stringValue2 = sourceValues[1] as string;
                    Regex reg = new Regex(DragUpdateModel.StringRegexPattern);
                    Match matchValue1 = reg.Match(stringValue1);
                    Match matchValue2 = reg.Match(stringValue2);
                    // Both strings need a numeric run that starts at the same character position,
                    // or the values are copied.
                    if (matchValue1 != null && matchValue2 != null && matchValue1.Success && matchValue2.Success && matchValue1 != Match.Empty && matchValue2 != Match.Empty && matchValue1.Index == matchValue2.Index)
                    {
                        // Splitting each string once on its matched number gives the text before
                        // and after the number. For example, "Lot2" splits into "Lot" and an empty
                        // tail.
                        string[] splitStrings1 = stringValue1.Split(new string[] { matchValue1.Value }, 2, StringSplitOptions.None);
                        string[] splitStrings2 = stringValue2.Split(new string[] { matchValue2.Value }, 2, StringSplitOptions.None);
                        // The surrounding text must be identical in both strings. "Lot2" and
                        // "Bay4" match at the same position but differ in prefix, so they are
                        // copied instead of filled.
                        if (splitStrings1 != null && splitStrings2 != null && splitStrings1[0].Equals(splitStrings2[0]) && splitStrings1[1].Equals(splitStrings2[1]))
                        {
                            string firstPart = splitStrings1[0];
                            string secondPart = splitStrings1[1];
                            // The numbers are parsed with the invariant culture, so a dot is the
                            // decimal separator, which matches what the pattern accepts.
                            decimal value1 = Convert.ToDecimal(matchValue1.Value, CultureInfo.InvariantCulture);
                            decimal value2 = Convert.ToDecimal(matchValue2.Value, CultureInfo.InvariantCulture);
                            if (mode == UpdateMode.Copy)
                            {
                                isCopy = true;
                            }
                            else if (mode == UpdateMode.Arithmeticalprogression)
                            {
                                this.StringArithmeticalprogression(stringValue1, stringValue2, firstPart, secondPart, value1, value2);
                            }
                            else if (mode == UpdateMode.Geometricproportion)
                            {
                                this.StringGeometricproportion(stringValue1, stringValue2, firstPart, secondPart, value1, value2);
                            }
                        }
                        else
                        {
                            isCopy = true;
                        }
                    }
                    else
                    {
                        isCopy = true;
                    }
                }
                else
                {
                    isCopy = true;
                }
                if (isCopy)
                {
                    this.CopyData(sourceValues);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断是否能够拖拽
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        internal static bool CanDragUpdate(SuperGrid grid)
        {
            bool result = false;
            try
            {
                // Drag filling needs a recordset and exactly one selected column. That column must
                // lie beyond the fixed columns, must not be read-only, and must not be of type
                // LongBinary. If an exception occurs, the answer stays false.
                if (grid.Recordset != null && grid.SelectedColumns.Length == 1)
                {
                    int selectColIndex = grid.SelectedColumns[0];
                    if (selectColIndex >= grid.FixedColumns)
                    {
                        SuperGridColumn selectColumn = grid.Columns[selectColIndex];
                        result = !selectColumn.ReadOnly && selectColumn.FieldInfo.Type != FieldType.LongBinary;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 根据拖拽模式更新目标区域中的值
        /// </summary>
        /// <param name="controlPress">是否按下Ctrl键</param>
        /// <param name="shiftPress">是否按下Shift键</param>
        internal void Update(bool controlPress, bool shiftPress)
        {
            try
            {
                // The mode is decided before the values are read. A null among the source values
                // forces a plain copy, whatever keys are held.
                UpdateMode mode = this.GetUpdateMode(controlPress, shiftPress);
                List<object> sourceValues = this.GetSourceValues();
                if (mode == UpdateMode.Copy || sourceValues.Contains(null))
                {
                    this.CopyData(sourceValues);
                }
                else if (mode == UpdateMode.Geometricproportion)
                {
                    this.Geometricproportion(sourceValues);
                }
                else if (mode == UpdateMode.Arithmeticalprogression)
                {
                    this.Arithmeticalprogression(sourceValues);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断拖拽模式
        /// </summary>
        /// <param name="controlPress"></param>
        /// <param name="shiftPress"></param>
        /// <returns></returns>
        private UpdateMode GetUpdateMode(bool controlPress, bool shiftPress)
        {
            UpdateMode mode = UpdateMode.Copy;
            try
            {
                // Only a two-row source can form a series. A source of one row, or of three or
                // more rows, is always copied.
                int rows = this.GetSourceRangeRowsCount();
                if (rows == 2)
                {
                    FieldType type = this.m_updateColumn.FieldInfo.Type;
                    // Boolean fields are copied whatever keys are held.
                    if (type == FieldType.Boolean)
                    {
                        mode = UpdateMode.Copy;
                    }
                    else
                    {
                        // Ctrl copies, Shift without Ctrl fills geometrically, and no key fills
                        // arithmetically. When both keys are held, Ctrl wins.
                        if (controlPress)
                        {
                            mode = UpdateMode.Copy;
                        }
                        else if (shiftPress)
                        {
                            mode = UpdateMode.Geometricproportion;
                        }
                        else
                        {
                            mode = UpdateMode.Arithmeticalprogression;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return mode;
        }

        /// <summary>
        /// 拖拽的行数
        /// </summary>
        /// <returns></returns>
        private int GetSourceRangeRowsCount()
        {
            // The count is inclusive, so rows 4 to 5 give 2. GetUpdateMode compares this count
            // with 2 to allow a series.
            Range currentRange = this.SourceRange;
            Position end = currentRange.End;
            return end.Row - this.SourceRange.Start.Row + 1;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="values"></param>
        private void Update(List<object> values)
        {
            try
            {
                // The wait cursor is set first and restored in the finally block, so it is reset
                // even on the early return for an empty list.
                this.m_grid.Cursor = Cursors.WaitCursor;
                if (values == null || values.Count == 0)
                {
                    return;
                }
                // The values are written to m_updateColumn's field, looked up by name in the
                // recordset. The field index is recorded for the history entry.
                string fieldName = this.m_updateColumn.FieldInfo.Name;
                FieldInfos fields = this.m_grid.Recordset.GetFieldInfos();
                int fieldIndex = fields.IndexOf(fieldName);
                // There is one history slot per value. A row skipped because its value is null
                // keeps the array's default entry.
                TabularEditHistory.SetFieldValueStruct[] structs = new TabularEditHistory.SetFieldValueStruct[values.Count];
                int i = 0;
                // Target grid rows map to recordset positions one lower, as in GetSourceValues.
                // values[i] goes to the i-th target row, so the list must hold one value per
                // target row, which the fill methods provide.
                int targetRow = this.TargetRange.Start.Row - 1;
                this.m_grid.Recordset.MoveTo(targetRow);
                while (targetRow < this.TargetRange.End.Row)
                {
                    int ID = this.m_grid.Recordset.GetID();
                    object oldValue = this.m_grid.Recordset.GetFieldValue(fieldName);
                    object newValue = values[i];

                    // For Int64 fields, the value passes through
                    // CommonToolkit.ConversionWarp.ConvertTo with the field info before it is
                    // written.
                    if (this.m_updateColumn.FieldInfo.Type == FieldType.Int64)
                    {
                        newValue = CommonToolkit.ConversionWarp.ConvertTo(values[i], this.m_updateColumn.FieldInfo);
                    }
                    // A null value is not written, and that record keeps its old value.
                    if (newValue != null)
                    {
                        // Each row is edited, set and committed on its own. If an exception stops
                        // the loop midway, the earlier rows stay written, but the history entry
                        // added after the loop is never created.
                        this.m_grid.Recordset.Edit();
                        this.m_grid.Recordset.SetFieldValue(fieldName, newValue);
                        this.m_grid.Recordset.Update();
                        structs[i] = new TabularEditHistory.SetFieldValueStruct(ID, fieldIndex, targetRow, oldValue, newValue);
                    }
                    targetRow++;
                    i++;
                    this.m_grid.Recordset.MoveNext();
                }
                // All the written rows go into the container's edit history as one entry, and then
                // the grid is redrawn so it shows the new values.
                TabularEditHistory.SetFieldValueStructList listStruct = new TabularEditHistory.SetFieldValueStructList(structs);
                this.m_grid.Container.TabularEditHistory.AddHistory(listStruct);
                this.m_grid.Container.InvalidateGrid();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_grid.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// 初始化拖拽的值
        /// </summary>
        internal void RefreshData()
        {
            try
            {
                // This captures the current selection as the drag source. When dragging is not
                // allowed, both ranges and the update column are cleared.
                if (CanDragUpdate(this.m_grid))
                {
                    RangeRegion region = this.m_grid.Selection.GetSelectionRegion();
                    int[] rows = region.GetRowsIndex();
                    List<int> sortedRows = new List<int>(rows);
                    // The row indices are sorted so the contiguity check and the choice of first
                    // and last row work in whatever order the selection region returns them.
                    sortedRows.Sort();
                    //记录选中的数据的行号是不是连续的，若不是连续的，不计算拖拽区域
                    bool sourceRowsCheck = true;
                    for (int i = 0; i < sortedRows.Count - 1; i++)
                    {
                        if (sortedRows[i] + 1 != sortedRows[i + 1])
                        {
                            sourceRowsCheck = false;
                            break;
                        }
                    }
                    if (sourceRowsCheck)
                    {
                        // The column comes from the selection's first column index. CanDragUpdate
                        // has already required exactly one selected column.
                        int c = region.GetColumnsIndex()[0];
                        Position start = new Position(sortedRows[0], c);
                        Position end = new Position(sortedRows[sortedRows.Count - 1], c);
                        this.SourceRange = new Range(start, end);
                        // TargetRange is cleared so each new drag starts without a target. It is
                        // left for the public setter to fill in once the drag extent is known.
                        this.TargetRange = Range.Empty;
                        this.m_updateColumn = this.m_grid.Columns[c];
                    }
                    else
                    {
                        this.SourceRange = Range.Empty;
                        this.TargetRange = Range.Empty;
                        this.m_updateColumn = null;
                    }
                }
                else
                {
                    this.SourceRange = Range.Empty;
                    this.TargetRange = Range.Empty;
                    this.m_updateColumn = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
