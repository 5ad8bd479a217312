/*
 * Converts SuperMap vector datasets between geometry kinds (line, region, point, text, CAD, and 2D
 * or 3D) by reading each source record, building a new geometry from it, copying its non-system
 * attribute values and appending the result to a destination dataset. Most conversions follow one
 * sequence: reset the progress counters, check the destination type, create missing fields with
 * CreatFields, open both recordsets, begin a batch editor when one is offered, loop with cancel
 * checks and progress updates, then commit the batch and release both recordsets. Progress state
 * lives in static fields shared by every method, so FormProgress must hold a live form before any
 * conversion that reports progress. A few conversions instead hand the whole job to a single
 * Datasource call and then copy the projection and charset. A failure on one record is written to
 * the application output and the loop moves on, while a failure outside the loop is logged and
 * usually leaves the result false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Mapping;
using Environment = System.Environment;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Static container for all conversion routines; it keeps no per-call instance state, and the
    /// record-by-record converters share the progress fields below, which they zero through
    /// ResetPercentCounting at their start.
    /// </summary>
    class _DataConversion
    {
        /// <summary>
        /// 数据转换进度条
        /// </summary>
        private static UI.FormProgressAsyn<bool> m_formProgress = null;
        /// <summary>
        /// Number of items the running step will process; UpdateProgress divides by it and
        /// UpDateProgressByStepped scales by it, so a conversion assigns it before its first
        /// progress call. CreatFields overwrites it with a field count during the field phase, and
        /// the record loop then sets it again.
        /// </summary>
        private static int m_nTotalCount = 0;
        /// <summary>
        /// Last message sent to the progress form; UpdateProgress formats a new one only when the
        /// whole percent changes.
        /// </summary>
        private static string m_strCurrentMessage = string.Empty;
        /// <summary>
        /// Whole percent from the latest UpdateProgress call, computed with integer division, so it
        /// is truncated rather than rounded.
        /// </summary>
        private static int m_currentPercent = 0;
        /// <summary>
        /// Percent last pushed to the form; UpdateProgress compares against it so the form is
        /// refreshed at most once per whole percent. If it kept, say, 37 from an earlier run, the
        /// next run would skip its refresh on first reaching 37, which is why ResetPercentCounting
        /// zeroes it.
        /// </summary>
        private static int m_prePercent = 0; 
        #region 公共部分

        //存储单位
        private const long KB = 1024;
        private const long MB = KB * 1024;
        private const long GB = MB * 1024;
        private const long TB = GB * 1024;
        private const long PB = TB * 1024;

        //获取进程相关信息需要的值
        private const uint GR_GDIOBJECTS = 0;
        private const uint GR_USEROBJECTS = 1;

        /// <summary>
        /// Win32 import used by OutputProcessMemoryInfo to read the GDI and USER object counts of
        /// the current process; with SetLastError off, a zero return leaves no error code for
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = false)]
        private static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

        /// <summary>
        /// 设置或获取数据转换进度条
        /// </summary>
        public static UI.FormProgressAsyn<bool> FormProgress
        {
            get
            {
                return m_formProgress;
            }
            set
            {
                try
                {
                    // A null assignment is ignored, so the setter can never clear the form;
                    // CloseProgressBar clears the backing field directly instead.
                    if (null != value)
                    {
                        m_formProgress = value;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 将当前进度条通知复位
        /// </summary>
        private static void ResetPercentCounting()
        {
            // Both counters go back to zero so the first UpdateProgress of the next run compares
            // against 0, not against a percent left over from a finished run.
            m_prePercent = 0;
            m_currentPercent = 0;
        }

        /// <summary>
        /// 处理进度条的更新
        /// </summary>
        /// <param name="strMsg">进度消息的供格式化字符串</param>
        /// <param name="nCurrent">当前处理记录序号</param>
        private static void UpdateProgress(string strMsg, int nCurrent)
        {
            try
            {
                // Integer math truncates: with 200 items, item 1 gives 0 and matches the reset
                // value, so nothing is sent; item 2 gives 1 and refreshes the form; item 3 also
                // gives 1 and is skipped. A total of zero makes the division throw, and the catch
                // below logs the stack trace without touching the form.
                m_currentPercent = nCurrent * 100 / m_nTotalCount;
                if (m_prePercent != m_currentPercent)
                {
                    m_prePercent = m_currentPercent;
                    // strMsg is a composite format string whose {0} and {1} receive the current
                    // index and the total, for example 2 and 200, so the message always states
                    // both numbers.
                    m_strCurrentMessage = string.Format(strMsg, nCurrent, m_nTotalCount);
                    // Math.Min caps the bar at 100 in case the index runs past the stored total.
                    m_formProgress.UpdateProgress(m_strCurrentMessage, Math.Min(m_currentPercent, 100));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新进度条，通过数据集转换完成的百分比更改进度条
        /// </summary>
        /// <param name="percent">百分比</param>
        private static void UpDateProgressByStepped(int percent)
        {
            try
            {
                // Turns an engine-reported percent back into a record count for the message: 25
                // percent of 400 records gives 100. Unlike UpdateProgress there is no throttle, so
                // every step event refreshes the form.
                int current = (int)((((double)percent) / 100) * m_nTotalCount);
                m_strCurrentMessage = string.Format(AssistanceResources.String_ConversionRecordsetMessage, current, m_nTotalCount);
                m_formProgress.UpdateProgress(m_strCurrentMessage, percent);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 关闭数据转换进度条
        /// </summary>
        private static void CloseProgressBar()
        {
            try
            {
                // The counters are reset even when no form exists, so the next conversion starts
                // from zero either way.
                ResetPercentCounting();
                if (null != m_formProgress)
                {
                    // The form is closed, disposed and then dropped, so FormProgress reads null
                    // afterwards until a new form is assigned.
                    m_formProgress.Close();
                    m_formProgress.Dispose();
                    m_formProgress = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The finally block forces a full garbage collection whether closing the form
                // succeeded or was logged as an exception.
                GC.Collect();
            }
        }

        /// <summary>
        /// 批量字段创建操作
        /// </summary>
        /// <param name="dataset">待创建操作的矢量数据集</param>
        /// <param name="fieldInfos">字段集合</param>
        /// <param name="bShowProcess">是否显示进度</param>
        /// <returns>返回是否创建成功</returns>
        internal static bool CreatFields(DatasetVector dataset, FieldInfos fieldInfos,
            bool bShowProcess, FunctionID funID)
        {
            // Returns false when dataset is null, when no field needs adding, or when every create
            // attempt fails; in the progress branch it becomes true as soon as any single field is
            // created.
            bool boolResult = false;
            try
            {
                if (null != dataset)
                {
                    // Existing destination names are lower-cased so the duplicate test below
                    // ignores case: an incoming field named Name is skipped when the dataset
                    // already has NAME.
                    List<string> fieldNames = new List<string>();
                    foreach (FieldInfo fieldInfo in dataset.FieldInfos)
                    {
                        fieldNames.Add(fieldInfo.Name.ToLower());
                    }
                    FieldInfos fieldInfoToAdd = new FieldInfos();
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        FieldInfo fieldInfo = fieldInfos[i];
                        // A field is copied only when it is not a system field, is not already
                        // present, and does not start with sm or *sm in any case, so a source
                        // field such as SmUserID is never created in the destination.
                        if (!fieldInfo.IsSystemField &&
                            !fieldNames.Contains(fieldInfo.Name.ToLower()) &&
                            !StartWithSM(fieldInfo.Name))// 资料：dataset.FieldInfos[0].Name=="SM_ID"
                        {
                            fieldInfoToAdd.Add(fieldInfos[i]);
                        }
                    }
                    if (fieldInfoToAdd.Count > 0)
                    {
                        if (bShowProcess)
                        {
                            // Fields are created one at a time here so the bar can move per field;
                            // the total is the number of fields to add, and a cancel stops the
                            // loop, leaving only the fields created so far. This branch reads
                            // m_formProgress, so a form must have been assigned.
                            m_nTotalCount = fieldInfoToAdd.Count;
                            for (int i = 0; i < fieldInfoToAdd.Count; i++)
                            {
                                if (m_formProgress.IsCancel)
                                {
                                    break;
                                }
                                // The field name and the literal texts {0} and {1} are passed as
                                // format arguments, so wherever the resource puts its other two
                                // slots the result still carries {0} and {1}, which UpdateProgress
                                // then fills with the index and total.
                                string strMsg = string.Format(AssistanceResources.String_ProcessFields,
                                    fieldInfoToAdd[i].Name, "{0}", "{1}");
                                UpdateProgress(strMsg, i + 1);
                                // The conditional keeps the result true once any field succeeds; a
                                // later failure does not turn it back to false.
                                boolResult = dataset.CreateField(fieldInfoToAdd[i]) ? true : boolResult;
                            }
                        }
                        else
                        {
                            // Without progress all fields go to the dataset in one CreateFields
                            // call, and its result is returned as is.
                            boolResult = dataset.CreateFields(fieldInfoToAdd);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a null fieldInfos argument failing at its Count, are logged
                // with the function ID and the result reached so far is returned.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return boolResult;
        }

        /// <summary>
        /// 字段值复制操作
        /// </summary>
        /// <param name="srcRecordset">源数据集记录集合</param>
        /// <param name="dict">用于存储字段值对的参加</param>
        /// <returns>返回字段值对集合</returns>
        internal static Dictionary<string, object> CopyFieldValue(Recordset srcRecordset,
            Dictionary<string, object> dict, FunctionID funID)
        {
            try
            {
                // A null dict is returned as null and nothing is read from the recordset.
                if (null != dict)
                {
                    // The caller reuses one dictionary for every record, so it is cleared first;
                    // without this, Add would throw on the second record because the same keys are
                    // already present.
                    dict.Clear();
                    FieldInfo fieldInfo = null;
                    FieldInfos srcFieldInfos = srcRecordset.GetFieldInfos();
                    for (int i = 0; i < srcFieldInfos.Count; i++)
                    {
                        fieldInfo = srcFieldInfos[i];
                        if (null != fieldInfo)
                        {
                            // System fields are skipped, the same rule CreatFields uses, so only
                            // user attributes travel with the new geometry.
                            if (!fieldInfo.IsSystemField)
                            {
                                // Values are read by index in source field order; a null value
                                // adds no entry, so AddNew receives nothing for that field on this
                                // record.
                                object objValue = srcRecordset.GetFieldValue(i);
                                if (null != objValue)
                                {
                                    dict.Add(fieldInfo.Name, objValue);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            // The same instance passed in is returned, and every caller in this class ignores the
            // return value and reads its own dict afterwards.
            return dict;
        }

        /// <summary>
        /// 判断字符串是否以Sm开头
        /// </summary>
        /// <param name="strName">待判断的字符串</param>
        /// <returns>返回True或False</returns>
        private static bool StartWithSM(string strName)
        {
            bool boolResult = false;
            try
            {
                string strTmp = strName.ToLower();
                // The test is ordinal and case-insensitive: SmID, SMX and *smName return true,
                // while ASM returns false. A null name throws before this point, which the catch
                // logs and reports as false.
                boolResult = strName.StartsWith("sm", System.StringComparison.OrdinalIgnoreCase)
                    || strName.StartsWith("*sm", System.StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                boolResult = false;
            }
            return boolResult;
        }

        /// <summary>
        /// 输出几何对象转换相关异常信息
        /// </summary>
        /// <param name="datasetName">要素所属的数据集名称</param>
        /// <param name="nSmID">要素的标识ID</param>
        private static void ObjectConversionFailedMes(string datasetName, int nSmID)
        {
            try
            {
                // Reports one record that could not be written, passing the source dataset name
                // and the record's ID to the resource format.
                Application.ActiveApplication.Output.Output(
                    string.Format(AssistanceResources.String_ConversionObjectFailedMessage, datasetName, nSmID));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 线数据集转区数据集
        /// <summary>
        /// 线数据转面数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool LineToRegion(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Clears the shared progress counters before anything else so this run's throttle in
            // UpdateProgress starts from zero.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoRegion desGeo = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                // Only the destination type is checked; the source is expected to hold lines, and
                // a record whose geometry is not a GeoLine fails its cast inside the per-record
                // try and is reported on its own.
                if (desDataset.Type == DatasetType.Region)
                {
                    desDataset.Close();
                    // Sets the caption shown during field creation; this dereferences
                    // m_formProgress, so without an assigned form the exception goes to the outer
                    // catch and the method returns false.
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    // Adds the missing source fields to the destination with per-field progress
                    // before either recordset is opened.
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    int nProcessIndex = 0;
                    // A RecordCount of zero still passes, so an empty source runs no iterations
                    // and the method returns true.
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        // When the destination recordset offers a batch editor, MaxRecordCount is
                        // taken from _Toolkit before Begin, added records stay pending, and
                        // editor.Update after the loop commits them; when it offers none, each
                        // AddNew is followed by its own Update.
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        m_nTotalCount = srcRecordset.RecordCount;
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            // Cancel is checked once per record; breaking still reaches
                            // editor.Update and sets a true result, so records written before the
                            // cancel are kept.
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            // The pre-increment makes the index 1-based, so the last of n records
                            // reports n of n and 100 percent.
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    // A failed cast or conversion throws inside this try and is
                                    // reported for this record only; the loop then continues.
                                    desGeo = ((GeoLine)srcGeo).ConvertToRegion();
                                    CopyFieldValue(srcRecordset, dict, funID);
                                    // Regions without area are rejected and reported instead of
                                    // stored; the condition short-circuits, so AddNew never sees a
                                    // null or zero-area region.
                                    if (null != desGeo && desGeo.Area > 0 && desRecordset.AddNew(desGeo, dict))
                                    {
                                        // With a batch editor the new record stays pending until
                                        // editor.Update; without one it is committed right here.
                                        if (null == editor)
                                        {
                                            desRecordset.Update();
                                        }
                                    }
                                    else
                                    {
                                        ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                    }
                                }
                                catch
                                {
                                        ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            // Both geometries are released on every iteration, after success or
                            // failure, so none is held until the loop ends.
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            CommonToolkit.ReleaseGeometry(ref desGeo);
                            // MoveNext sits outside the per-record try, so a failing record cannot
                            // stall the loop.
                            srcRecordset.MoveNext();
                        }
                        // Commits whatever the batch still holds, including after a cancel.
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-record try, such as a missing progress form or a
                // recordset call that throws, are logged with the function ID and leave the result
                // false.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            // Recordsets are released after both the normal path and the catch, since every
            // exception is caught above.
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 面数据集转线数据集
        /// <summary>
        /// 区数据转线数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool RegionToLine(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Same flow as LineToRegion in the opposite direction: each region is converted to a
            // line and the copied attributes are written with it.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoLine desGeo = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                // Only a line destination is accepted; a source record whose geometry is not a
                // GeoRegion fails its cast in the per-record try and is reported.
                if (desDataset.Type == DatasetType.Line)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        // The total is set before the batch editor is begun, so progress is per
                        // source record.
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            // A cancel leaves the loop but still commits the batch and returns
                            // true.
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    // ConvertToLine builds a line from the region; the check below
                                    // rejects a result whose length is zero.
                                    desGeo = ((GeoRegion)srcGeo).ConvertToLine();
                                    CopyFieldValue(srcRecordset, dict, funID);
                                    // The test short-circuits, so a null or zero-length line never
                                    // reaches AddNew and is reported as a failed record.
                                    if (desGeo != null && desGeo.Length > 0 && desRecordset.AddNew(desGeo, dict))
                                    {
                                        if (null == editor)
                                        {
                                            desRecordset.Update();
                                        }
                                    }
                                    else
                                    {
                                        ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            // Source and converted geometries are released every iteration before
                            // moving on.
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            CommonToolkit.ReleaseGeometry(ref desGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        // The result is true once the loop finishes, regardless of how many
                        // individual records were reported as failed.
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 路由数据集转线数据集
        /// <summary>
        /// 路由线数据转线数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool LineMToLine(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Same record loop as RegionToLine, except each source geometry is cast to GeoLineM
            // and converted with its parameterless ConvertToLine.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoLine desGeo = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                // Only a line destination is accepted; anything else prints the type-mismatch
                // message and returns false.
                if (desDataset.Type == DatasetType.Line)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    // A geometry that is not GeoLineM fails this cast, and the
                                    // catch below reports the record.
                                    desGeo = ((GeoLineM)srcGeo).ConvertToLine();
                                    CopyFieldValue(srcRecordset, dict, funID);
                                    // Lines of zero length are reported rather than stored.
                                    if (desGeo != null && desGeo.Length > 0 && desRecordset.AddNew(desGeo, dict))
                                    {
                                        if (null == editor)
                                        {
                                            desRecordset.Update();
                                        }
                                    }
                                    else
                                    {
                                        ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            // Both geometries are released each iteration, as in the other
                            // converters.
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            CommonToolkit.ReleaseGeometry(ref desGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 点数据集转线数据集
        /// <summary>
        /// 点数据转线数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="fielfName">连线所依据的分组字段</param>
        /// <param name="smoothness">光滑系数</param>
        /// <param name="resultinfo">转换结果信息</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool PointToLine(DatasetVector srcDataset, DatasetVector desDataset,
            string fielfName, int smoothness, DataConversionResultInfo resultinfo, FunctionID funID)
        {
            // Builds one line per distinct value of the grouping field, joining the points of each
            // group in query order, and stores only the grouping value with each line; no other
            // attributes are copied.
            ResetPercentCounting();
            // ErrorCount is zeroed and then counts source records that could not become part of a
            // line: every record in the null-value group, plus one for each group holding a single
            // point.
            resultinfo.ErrorCount = 0;
            bool boolResult = true;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            GeoLine desGeo = null;
            // Distinct runs before the try but catches its own exceptions, returning whatever
            // values it gathered; an empty list makes the check below return false.
            List<string> fieldValue = Distinct(fielfName, srcDataset);
            try
            {
                // The record-count test reads resultinfo.SrcDataset rather than the srcDataset
                // argument; either an empty dataset or no group values ends the method with false.
                if (resultinfo.SrcDataset.RecordCount == 0 || fieldValue.Count == 0)
                {
                    boolResult = false;
                }
                else
                {
                    // Maps each non-system source field to its type so the grouping field can be
                    // recreated in the destination with the same type.
                    Dictionary<string, FieldType> fieldTypes = GetFieldType(srcDataset);
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    if (desDataset.Type == DatasetType.Line)
                    {
                        desDataset.Close();
                        // Only the grouping field is added to the destination, looked up in the
                        // type map; no other source fields are created.
                        if (!desDataset.FieldInfos.Contains(fielfName))
                        {
                            desDataset.FieldInfos.Add(new FieldInfo(fielfName, fieldTypes[fielfName]));
                        }
                        int nProcessIndex = 0;
                        // The total is every source record, but nProcessIndex advances only for
                        // points in groups that reach the inner loop, so the bar can stop short:
                        // 10 records with 2 in the null group and 1 single-point group end at 7 of
                        // 10, 70 percent.
                        m_nTotalCount = srcDataset.RecordCount;
                        desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                        QueryParameter queryParameter = new QueryParameter();
                        Point2Ds point2Ds = new Point2Ds();
                        string attributeFilter = string.Empty;
                        foreach (string item in fieldValue)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            // The filter comes from a resource format filled with the field name
                            // and the group value as text, so a double value appears in the
                            // round-trip form produced by Distinct.
                            attributeFilter = string.Format(AssistanceResources.String_QueryParameter, fielfName, item);
                            // Distinct turns a null field value into the empty string, so an empty
                            // item switches to a second resource format built only from the field
                            // name.
                            if (item == string.Empty)//处理记录为Null值的情况
                            {
                                attributeFilter = string.Format(AssistanceResources.String_QueryNUll, fielfName);
                            }
                            queryParameter.AttributeFilter = attributeFilter;
                            // The previous group's recordset is released before the next query
                            // replaces the variable.
                            CommonToolkit.ReleaseRecordset(ref srcRecordset);
                            srcRecordset = srcDataset.Query(queryParameter);
                            if (item == string.Empty)//处理记录为Null值的情况
                            {
                                // The null-value group is counted in full as errors and never
                                // turned into a line.
                                resultinfo.ErrorCount += srcRecordset.RecordCount;
                                continue;
                            }
                            // Every record in the group shares this value, so whichever record is
                            // current supplies it, and it becomes the only attribute stored with
                            // the line.
                            object fieldValueTemp = srcRecordset.GetFieldValue(fielfName);
                            dict.Clear();
                            dict.Add(fielfName, fieldValueTemp);
                            if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount > 0)
                            {
                                // A group with one point cannot form a line, so it adds one error
                                // and is skipped; groups of two or more points go on.
                                if (srcRecordset.RecordCount <= 1)
                                {
                                    resultinfo.ErrorCount++;
                                    continue;
                                }
                                // A batch editor is begun and committed once per group rather than
                                // once for the whole run.
                                Recordset.BatchEditor editor = desRecordset.Batch;
                                if (null != editor)
                                {
                                    editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                                    editor.Begin();
                                }
                                srcRecordset.MoveFirst();
                                while (!srcRecordset.IsEOF)
                                {
                                    if (m_formProgress.IsCancel)
                                    {
                                        break;
                                    }
                                    // Vertices are added in the order the query returns the
                                    // points, so that order decides the shape of each line.
                                    UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                                    Geometry pointTemp = srcRecordset.GetGeometry();
                                    point2Ds.Add(pointTemp.InnerPoint);
                                    srcRecordset.MoveNext();
                                }
                                // A line is constructed only when at least two vertices were
                                // collected.
                                if (point2Ds.Count >= 2)
                                {
                                    desGeo = new GeoLine(point2Ds);
                                }
                                if (desGeo != null && desGeo.Length > 0 && desRecordset.AddNew(desGeo, dict))
                                {
                                    if (null == editor)
                                    {
                                        desRecordset.Update();
                                    }
                                }
                                // The shared vertex list is cleared so the next group starts
                                // empty.
                                point2Ds.Clear();
                                if (null != editor)
                                {
                                    editor.Update();
                                }
                            }
                        }
                        boolResult = true;
                        // The result turns false only when every source record was an error: five
                        // records in five single-point groups give ErrorCount 5, equal to the
                        // total 5. Any one line written keeps it true.
                        if (resultinfo.ErrorCount == m_nTotalCount)//添加的记录全为错误信息时返回失败
                        {
                            boolResult = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, without the function ID used by the
                // other converters.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            // Smoothing is applied to the whole destination after the recordsets are released,
            // also after a cancel; a smoothness of zero skips it.
            if (smoothness != 0)
            {
                desDataset.Smooth(Convert.ToInt32(smoothness), false);
            }
            return boolResult;
        }

        private static List<string> Distinct(string fieldName, DatasetVector srcDataset)
        {
            // Emulates SELECT DISTINCT by grouping on the field and fetching only that field,
            // without geometry, through a static cursor; each group's value is returned as a
            // string.
            List<string> fieldValue = new List<string>();
            try
            {
                //SELECT DISTINCT(FieldName) FROM srcDataset
                QueryParameter distinctQueryParamtr = new QueryParameter();
                distinctQueryParamtr.ResultFields = new string[] { fieldName };
                distinctQueryParamtr.GroupBy = new string[] { fieldName };
                distinctQueryParamtr.CursorType = CursorType.Static;
                distinctQueryParamtr.HasGeometry = false;
                Recordset recordset = srcDataset.Query(distinctQueryParamtr);
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    object objctValue = recordset.GetFieldValue(fieldName);
                    // A null value becomes the empty string, which PointToLine treats as the
                    // null-value group.
                    string value = objctValue == null ? string.Empty : objctValue.ToString();
                    if (objctValue is double)
                    {
                        // Doubles use the R format so the text parses back to exactly the same
                        // double, keeping an equality filter built from it exact; other types use
                        // their default ToString.
                        value = ((double)objctValue).ToString("R");
                    }
                    fieldValue.Add(value);
                    recordset.MoveNext();
                }
                // Any exception goes to the empty catch, and the values collected before it are
                // still returned.
                recordset.Dispose();
            }
            catch
            { }
            return fieldValue;
        }

        private static Dictionary<string, FieldType> GetFieldType(DatasetVector datasetVector)
        {
            // Returns an empty map for a null dataset; system fields are left out, so looking one
            // up in the result throws KeyNotFoundException.
            Dictionary<string, FieldType> fieldTypes = new Dictionary<string, FieldType>();
            if (datasetVector != null)
            {
                FieldInfos fieldInfos = datasetVector.FieldInfos;
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    if (!fieldInfo.IsSystemField)
                    {
                        fieldTypes.Add(fieldInfo.Name, fieldInfo.Type);
                    }
                }
            }
            return fieldTypes;
        }
        #endregion
        #region UnKnown
        /// <summary>
        /// 处理数据集转换进度条的显示
        /// </summary>
        /// <param name="sender">Objext类型</param>
        /// <param name="e">SteppedEventArgs类型</param>
        private static void resultDatasource_Stepped(object sender, SteppedEventArgs e)
        {
            // Has the sender and SteppedEventArgs shape of a Stepped event handler; it only
            // forwards the engine's percent and does nothing while no progress form is set.
            try
            {
                if (m_formProgress != null)
                {
                    UpDateProgressByStepped(e.Percent);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        #region 区数据集转点数据集

        /// <summary>
        /// 区数据转点数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="resultDatasource">结果数据源</param>
        /// <param name="strResultDTName">结果数据集名称</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool RegionToPoint(DatasetVector srcDataset, Datasource resultDatasource,
            string strResultDTName, FunctionID funID)
        {
            // Delegates the whole conversion to the datasource's InnerPointToDataset call; no
            // per-record progress, cancel check or field copying runs in this method.
            bool boolResult = false;
            try
            {
                // 使用引擎新增 Datasource.InnerPointToDataset 方法用来转换
                strResultDTName = resultDatasource.Datasets.GetAvailableDatasetName(strResultDTName); 
                // The name was first replaced by one not yet used in the datasource, so an
                // existing dataset is never targeted; the adjusted name stays local and the caller
                // does not receive it.
                DatasetVector resultDatasetVector = resultDatasource.InnerPointToDataset(srcDataset, strResultDTName);
                if (resultDatasetVector != null)
                {
                    boolResult = true;
                    // Projection and charset are copied onto the new dataset after creation so it
                    // matches the source in both settings.
                    resultDatasetVector.PrjCoordSys = srcDataset.PrjCoordSys;
                    resultDatasetVector.Charset = srcDataset.Charset;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return boolResult;
        }

        /// <summary>
        /// 区数据转点数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool RegionToPoint(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Per-record version: each region becomes one point at the region's InnerPoint
            // coordinates, carrying all user attributes of its record.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoRegion srcTmp = null;
            GeoPoint desTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Point)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    // The source recordset uses a static cursor here, while the other per-record
                    // converters open it with a dynamic one.
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Static);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    // A geometry that is not a GeoRegion throws on this cast, and
                                    // the catch below reports that record.
                                    srcTmp = (GeoRegion)srcGeo;
                                    if (null != srcTmp)
                                    {
                                        // The new point takes the region's InnerPoint coordinates.
                                        desTmp = new GeoPoint(srcTmp.InnerPoint);
                                        CopyFieldValue(srcRecordset, dict, funID);
                                        if (null != desTmp && desRecordset.AddNew(desTmp, dict))
                                        {
                                            if (null == editor)
                                            {
                                                desRecordset.Update();
                                            }
                                        }
                                        else
                                        {
                                            ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                        }
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            // Only the source geometry is released in this loop; the point is
                            // handed to AddNew before the next record.
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 点数据集转区数据集
        /// <summary>
        /// 点数据转区数据转换操作
        /// </summary>
        internal static bool PointToRegion(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            return false;
        }
        #endregion
        #region 线数据集转点数据集

        /// <summary>
        /// 线数据转点数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool LineToPoint(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Splits every line into its vertices: each vertex becomes a separate point record
            // carrying the same copied attributes.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoLine srcTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Point)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        m_nTotalCount = srcRecordset.RecordCount;
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    srcTmp = (GeoLine)srcGeo;
                                    // Attributes are copied once per line and reused for all of
                                    // its vertex points.
                                    CopyFieldValue(srcRecordset, dict, funID);
                                    if (null != srcTmp)
                                    {
                                        // Every vertex of every part becomes a point, so a line
                                        // with two parts of 3 and 4 vertices yields 7 point
                                        // records with identical attributes.
                                        for (int i = 0, nMax = srcTmp.PartCount; i < nMax; i++)
                                        {
                                            Point2Ds partTmp = srcTmp[i];
                                            for (int j = 0; j < partTmp.Count; j++)
                                            {
                                                GeoPoint tmpPoint = new GeoPoint(partTmp[j]);
                                                // A failed AddNew reports the line's source ID once
                                                // per failing vertex, so one line can produce
                                                // several messages.
                                                if (null == tmpPoint || !desRecordset.AddNew(tmpPoint, dict))
                                                {
                                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                                }
                                                // Each temporary point is disposed right after
                                                // AddNew.
                                                tmpPoint.Dispose();
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 文本数据集转点数据集
        /// <summary>
        /// 文本数据转点数据转换操作
        /// </summary>
        /// <param name="srcDataset">待转换的源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool TextToPoint(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Turns each text object into a point at its InnerPoint and stores the text itself in
            // an added text field, beside the copied attributes.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoText srcTmp = null;
            GeoPoint desTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Point)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    // The text field name is chosen after CreatFields, so GetAvailableFieldName
                    // sees the copied fields and returns a name that does not clash with them;
                    // TextObject is only the preferred base.
                    string strTextName = desDataset.GetAvailableFieldName("TextObject");
                    FieldInfo textFieldInfo = new FieldInfo(strTextName, FieldType.Text);
                    // The added field holds at most 255 characters.
                    textFieldInfo.MaxLength = 255;
                    textFieldInfo.Caption = strTextName;
                    desDataset.CreateField(textFieldInfo);
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = null;
                        // Batch editing is used only for a UDB datasource; for any other engine
                        // editor stays null and each record is committed by its own Update.
                        if (desDataset.Datasource.EngineType == EngineType.UDB)
                        {
                            editor = desRecordset.Batch;
                            if (null != editor)
                            {
                                editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                                editor.Begin();
                            }
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    // A geometry that is not GeoText fails this cast and the
                                    // record is reported by the catch.
                                    srcTmp = (GeoText)srcGeo;
                                    if (null != srcTmp)
                                    {
                                        desTmp = new GeoPoint(srcTmp.InnerPoint);
                                        CopyFieldValue(srcRecordset, dict, funID);
                                        if (null != dict)
                                        {
                                            // Added after CopyFieldValue has cleared and refilled
                                            // dict, so the text key is set afresh for each record.
                                            dict.Add(strTextName, srcTmp.Text);
                                        }
                                        if (null != desTmp && desRecordset.AddNew(desTmp, dict))
                                        {
                                            if (null == editor)
                                            {
                                                desRecordset.Update();
                                            }
                                        }
                                        else
                                        {
                                            ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                        }
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                } 
                            }
                            // Only the source geometry is released each iteration.
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 属性数据集转点数据集
        /// <summary>
        /// 属性数据集转点数据集
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDatasource">结果数据源</param>
        /// <param name="strDesDataset">结果数据集名称</param>
        /// <param name="fieldX">点数据集记录点的X坐标字段</param>
        /// <param name="fieldY">点数据集记录点的Y坐标字段</param>
        /// <param name="funID">操作ID</param>
        /// <returns>属性数据集转点数据集是否成功</returns>
        internal static bool TabularToPoint(DatasetVector srcDataset, Datasource desDatasource,
            string strDesDataset, string fieldX, string fieldY, FunctionID funID)
        {
            // Delegates to the datasource's FieldToPointDataset, which builds the point dataset
            // from the X and Y fields in one call; the name is passed as given, without the
            // GetAvailableDatasetName step RegionToPoint uses.
            bool boolResult = false;
            try
            {
                DatasetVector resultDatasetVector = desDatasource.FieldToPointDataset(srcDataset, strDesDataset, fieldX, fieldY);
                if (null != resultDatasetVector)
                {
                    // Projection and charset are copied from the source table only when a dataset
                    // came back.
                    resultDatasetVector.PrjCoordSys = srcDataset.PrjCoordSys;
                    resultDatasetVector.Charset = srcDataset.Charset;
                    boolResult = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return boolResult;
        }

        /// <summary>
        /// 属性数据集转点数据集
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDataset">结果数据集</param>
        /// <param name="fieldX">点数据集记录点的X坐标字段</param>
        /// <param name="fieldY">点数据集记录点的Y坐标字段</param>
        /// <param name="fieldZ">点数据集记录点的Z坐标字段</param>
        /// <param name="funID">操作ID</param>
        /// <returns>属性数据集转点数据集是否成功</returns>
        internal static bool TabularToPoint(DatasetVector srcDataset, DatasetVector desDataset, 
            string fieldX, string fieldY, string fieldZ, FunctionID funID)
        {
            // Per-record version: builds one point per record from the numeric X and Y field
            // values and copies all user attributes.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            GeoPoint desTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                // The destination must be a point dataset and both coordinate fields must exist in
                // the source; otherwise only the type-mismatch message is printed.
                if (desDataset.Type == DatasetType.Point && srcDataset.FieldInfos.Contains(fieldX)
                    && srcDataset.FieldInfos.Contains(fieldY))
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != srcRecordset && null != desRecordset && srcRecordset.RecordCount >= 0)
                    {
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        m_nTotalCount = srcRecordset.RecordCount;
                        // x and y are reused across records, but each iteration either assigns
                        // both or skips the record.
                        double x = 0;
                        double y = 0;
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            try
                            {
                                x = System.Convert.ToDouble(srcRecordset.GetFieldValue(fieldX));
                                y = System.Convert.ToDouble(srcRecordset.GetFieldValue(fieldY));
                            }
                            catch
                            {
                                ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                // MoveNext must run before continue; without it the loop would
                                // read the same record again and never reach the end.
                                srcRecordset.MoveNext();
                                continue;
                            }
                            desTmp = new GeoPoint(x, y);
                            CopyFieldValue(srcRecordset, dict, funID);
                            if (null != desTmp && desRecordset.AddNew(desTmp, dict))
                            {
                                if (null == editor)
                                {
                                    desRecordset.Update();
                                }
                            }
                            else
                            {
                                ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                            }
                            // The new point is released every iteration after AddNew.
                            CommonToolkit.ReleaseGeometry(ref desTmp);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region CAD数据集
        /// <summary>
        /// CAD数据集 转 GIS数据集
        /// </summary>
        /// <param name="srcDataset">源CAD数据集</param>
        /// <param name="resultDatasource">结果数据源</param>
        /// <param name="strDTPoint">点数据集名称</param>
        /// <param name="strDTLine">线数据集名称</param>
        /// <param name="strDTRegion">面数据集名称</param>
        /// <param name="strDTText">文本数据集名称</param>
        /// <param name="funID">操作ID</param>
        /// <returns>结果数据集类型</returns>
        internal static List<DatasetType> CADToGIS(DatasetVector srcDataset, Datasource resultDatasource,
            string strDTPoint, string strDTLine, string strDTRegion, string strDTText, FunctionID funID)
        {
            // Splits a CAD dataset into up to four GIS datasets: points, lines, regions and texts,
            // each written only if its name is not empty and a part of that kind occurs.
            ResetPercentCounting();
            // Collects the kinds of destination datasets that were opened, each added once; it is
            // returned even after errors, so an empty list means no destination recordset was
            // opened.
            List<DatasetType> createdDatasetTypes = new List<DatasetType>();
            Recordset srcRecordset = null;
            Recordset desRecordsetP = null;
            Recordset desRecordsetL = null;
            Recordset desRecordsetR = null;
            Recordset desRecordsetT = null;
            DatasetVector desDatasetP = null;
            DatasetVector desDatasetL = null;
            DatasetVector desDatasetR = null;
            DatasetVector desDatasetT = null;
            Geometry geometry = null;
            try
            {
                // Only CAD sources are processed; any other type returns an empty list without a
                // message.
                if (srcDataset.Type == DatasetType.CAD)
                {
                    srcDataset.Close();
                    int nProcessIndex = 0;
                    // These two lists decide which parts become lines and which become regions; a
                    // part in neither list that is not a point or text is dropped without a
                    // message.
                    List<GeometryType> lineTypes = CanToLineTypes();
                    List<GeometryType> regionTypes = CanToRegionTypes();
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        // Editors and destination recordsets start null and are created on the
                        // first part of their kind, so a source without text never creates the
                        // text dataset.
                        Recordset.BatchEditor editorP = null;
                        Recordset.BatchEditor editorL = null;
                        Recordset.BatchEditor editorR = null;
                        Recordset.BatchEditor editorT = null;
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            geometry = srcRecordset.GetGeometry();
                            if (null != geometry)
                            {
                                Geometry[] divide = null;
                                // A compound geometry is split into parts with Divide(false) and
                                // each part is routed separately, all carrying the attributes of
                                // the same source record; any other geometry is wrapped as a
                                // one-element array.
                                if (geometry.Type == GeometryType.GeoCompound)
                                {
                                    divide = ((GeoCompound)geometry).Divide(false);
                                }
                                else
                                {
                                    divide = new Geometry[1];
                                    divide[0] = geometry;
                                }
                                foreach (Geometry part in divide)
                                {
                                    if (part.Type == GeometryType.GeoPoint)
                                    {
                                        #region 点数据集
                                        // An empty name switches this kind of output off, so its
                                        // parts are skipped.
                                        if (strDTPoint != string.Empty)
                                        {
                                            GeoPoint geoPoint = part as GeoPoint;
                                            if (null != geoPoint)
                                            {
                                                if (null == desRecordsetP)
                                                {
                                                    // GetDesDataset reuses an existing vector dataset of
                                                    // this name or creates one, then adds the source
                                                    // fields; this batch editor begins without a
                                                    // MaxRecordCount, unlike the single-dataset
                                                    // converters.
                                                    desDatasetP = GetDesDataset(srcDataset, resultDatasource, strDTPoint, DatasetType.Point, funID);
                                                    desRecordsetP = desDatasetP.GetRecordset(false, CursorType.Dynamic);
                                                    if (null != desRecordsetP)
                                                    {
                                                        editorP = desRecordsetP.Batch;
                                                        if (null != editorP)
                                                        {
                                                            editorP.Begin();
                                                        }
                                                        // The list gains each kind once, since this block
                                                        // runs only while the recordset is still null.
                                                        if (!createdDatasetTypes.Contains(DatasetType.Point))
                                                        {
                                                            createdDatasetTypes.Add(DatasetType.Point);
                                                        }
                                                    }
                                                }
                                                // The recordset is passed by ref, but CADToPoint
                                                // does not reassign it.
                                                CADToPoint(srcDataset.Name, geoPoint, srcRecordset, ref desRecordsetP, editorP, funID);
                                            }
                                        }
                                        #endregion
                                    }
                                    else if (lineTypes.Contains(part.Type))
                                    {
                                        #region 线数据集
                                        if (strDTLine != string.Empty)
                                        {
                                            // GetGeoLine turns arcs and curves into polylines; a
                                            // null result skips the part.
                                            GeoLine geoLine = GetGeoLine(part);
                                            if (null != geoLine)
                                            {
                                                if (null == desRecordsetL)
                                                {
                                                    desDatasetL = GetDesDataset(srcDataset, resultDatasource, strDTLine, DatasetType.Line, funID);
                                                    desRecordsetL = desDatasetL.GetRecordset(false, CursorType.Dynamic);
                                                    if (null != desRecordsetL)
                                                    {
                                                        editorL = desRecordsetL.Batch;
                                                        if (null != editorL)
                                                        {
                                                            editorL.Begin();
                                                        }
                                                        if (!createdDatasetTypes.Contains(DatasetType.Line))
                                                        {
                                                            createdDatasetTypes.Add(DatasetType.Line);
                                                        }
                                                    }
                                                }
                                                CADToLine(srcDataset.Name, geoLine, srcRecordset, ref desRecordsetL, editorL, funID);
                                            }
                                        }
                                        #endregion
                                    }
                                    else if (regionTypes.Contains(part.Type))
                                    {
                                        #region 区数据集
                                        if (strDTRegion != string.Empty)
                                        {
                                            // GetGeoRegion turns circles, rectangles, ellipses,
                                            // pies and chords into polygons; a null result skips
                                            // the part.
                                            GeoRegion geoRegion = GetGeoRegion(part);
                                            if (null != geoRegion)
                                            {
                                                if (null == desRecordsetR)
                                                {
                                                    desDatasetR = GetDesDataset(srcDataset, resultDatasource, strDTRegion, DatasetType.Region, funID);
                                                    desRecordsetR = desDatasetR.GetRecordset(false, CursorType.Dynamic);
                                                    if (null != desRecordsetR)
                                                    {
                                                        editorR = desRecordsetR.Batch;
                                                        if (null != editorR)
                                                        {
                                                            editorR.Begin();
                                                        }
                                                        if (!createdDatasetTypes.Contains(DatasetType.Region))
                                                        {
                                                            createdDatasetTypes.Add(DatasetType.Region);
                                                        }
                                                    }
                                                }
                                                CADToRegion(srcDataset.Name, geoRegion, srcRecordset, ref desRecordsetR, editorR, funID);
                                            }
                                        }
                                        #endregion
                                    }
                                    else if (part.Type == GeometryType.GeoText)
                                    {
                                        #region 文本数据集
                                        if (strDTText != string.Empty)
                                        {
                                            // Text parts are added as they are, without
                                            // conversion.
                                            GeoText geoText = part as GeoText;
                                            if (null != geoText)
                                            {
                                                if (null == desRecordsetT)
                                                {
                                                    desDatasetT = GetDesDataset(srcDataset, resultDatasource, strDTText, DatasetType.Text, funID);
                                                    desRecordsetT = desDatasetT.GetRecordset(false, CursorType.Dynamic);
                                                    if (null != desRecordsetT)
                                                    {
                                                        editorT = desRecordsetT.Batch;
                                                        if (null != editorT)
                                                        {
                                                            editorT.Begin();
                                                        }
                                                        if (!createdDatasetTypes.Contains(DatasetType.Text))
                                                        {
                                                            createdDatasetTypes.Add(DatasetType.Text);
                                                        }
                                                    }
                                                }
                                                CADToText(srcDataset.Name, geoText, srcRecordset, ref desRecordsetT, editorT, funID);
                                            }
                                        }
                                        #endregion
                                    }
                                }
                                // The source record's geometry is released after all its parts are
                                // routed.
                                CommonToolkit.ReleaseGeometry(ref geometry);
                            }
                            // The total is refreshed from RecordCount on every record, and
                            // progress is reported after the record is handled, while the other
                            // converters report before.
                            m_nTotalCount = srcRecordset.RecordCount;
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcRecordset.MoveNext();
                        }
                        // Each editor that was begun commits its pending records after the loop,
                        // also after a cancel.
                        if (null != editorP)
                        {
                            editorP.Update();
                        }
                        if (null != editorL)
                        {
                            editorL.Update();
                        }
                        if (null != editorR)
                        {
                            editorR.Update();
                        }
                        if (null != editorT)
                        {
                            editorT.Update();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged here, without the function ID.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordsetL);
            CommonToolkit.ReleaseRecordset(ref desRecordsetP);
            CommonToolkit.ReleaseRecordset(ref desRecordsetR);
            CommonToolkit.ReleaseRecordset(ref desRecordsetT);
            CommonToolkit.ReleaseGeometry(ref geometry);
            // Bounds are recomputed for each destination that was opened, after its recordset is
            // released, so each dataset's extent covers the appended records.
            if (null != desDatasetP)
            {
                desDatasetP.ComputeBounds();
            }
            if (null != desDatasetL)
            {
                desDatasetL.ComputeBounds();
            }
            if (null != desDatasetR)
            {
                desDatasetR.ComputeBounds();
            }
            if (null != desDatasetT)
            {
                desDatasetT.ComputeBounds();
            }
            return createdDatasetTypes;
        }

        /// <summary>
        /// 获取目标数据集
        /// </summary>
        /// <param name="srcDataset">CAD数据集</param>
        /// <param name="desDatasource">目标数据源</param>
        /// <param name="strDesDataset">目标数据集名称</param>
        /// <param name="funID">操作ID</param>
        /// <returns>目标数据集</returns>
        private static DatasetVector GetDesDataset(DatasetVector srcDataset, Datasource desDatasource,
        string strDesDataset, DatasetType type, FunctionID funID)
        {
            // Returns an existing dataset only when the name refers to a vector dataset; a null,
            // empty or whitespace-only name that matches nothing returns null.
            DatasetVector desDataset = null;
            try
            {
                if (desDatasource.Datasets.Contains(strDesDataset)
                    && desDatasource.Datasets[strDesDataset] is DatasetVector)
                {
                    desDataset = desDatasource.Datasets[strDesDataset] as DatasetVector;
                }
                else if (strDesDataset != null && strDesDataset != string.Empty && strDesDataset.Replace(" ", "").Length > 0)
                {
                    // Otherwise a new dataset of the requested type is created from the CAD source
                    // through the shared toolkit.
                    desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(srcDataset, desDatasource, strDesDataset, type);
                }
                if (null != desDataset)
                {
                    // Missing source fields are added with progress whether the dataset was reused
                    // or newly created.
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return desDataset;
        }

        /// <summary>
        /// 获得Geometry所对应的GeoLine对象
        /// </summary>
        /// <param name="geometry">指定的Geometry对象</param>
        /// <returns>GeoLine对象</returns>
        private static GeoLine GetGeoLine(Geometry geometry)
        {
            GeoLine geoLine = null;
            try
            {
                // A plain GeoLine is returned as the same object cast, not a copy; arcs, splines,
                // cardinals, curves and elliptic arcs all pass the same argument 120 to
                // ConvertToLine; GeoLineM uses the parameterless form. Any other type returns
                // null.
                switch (geometry.Type)
                {
                    case GeometryType.GeoLine:
                        geoLine = (GeoLine)geometry;
                        break;
                    case GeometryType.GeoArc:
                        GeoArc arc = (GeoArc)geometry;
                        geoLine = arc.ConvertToLine(120);
                        break;
                    case GeometryType.GeoBSpline:
                        GeoBSpline geoBSpline = (GeoBSpline)geometry;
                        geoLine = geoBSpline.ConvertToLine(120);
                        break;
                    case GeometryType.GeoCardinal:
                        GeoCardinal geoCardinal = (GeoCardinal)geometry;
                        geoLine = geoCardinal.ConvertToLine(120);
                        break;
                    case GeometryType.GeoCurve:
                        GeoCurve geoCurve = (GeoCurve)geometry;
                        geoLine = geoCurve.ConvertToLine(120);
                        break;
                    case GeometryType.GeoLineM:
                        GeoLineM geoLineM = (GeoLineM)geometry;
                        geoLine = geoLineM.ConvertToLine();
                        break;
                    case GeometryType.GeoEllipticArc:
                        GeoEllipticArc geoEllipticArc = (GeoEllipticArc)geometry;
                        geoLine = geoEllipticArc.ConvertToLine(120);
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoLine;
        }

        /// <summary>
        /// 获得Geometry所对应的GeoRegion对象
        /// </summary>
        /// <param name="geometry">指定的Geometry对象</param>
        /// <returns>GeoRegion</returns>
        private static GeoRegion GetGeoRegion(Geometry geometry)
        {
            GeoRegion geoRegion = null;
            try
            {
                // GeoRegion is returned as the same object cast; GeoRectangle uses the
                // parameterless ConvertToRegion and the other shapes pass 120. Any type not listed
                // returns null.
                switch (geometry.Type)
                {
                    case GeometryType.GeoCircle:
                        GeoCircle circle = (GeoCircle)geometry;
                        geoRegion = circle.ConvertToRegion(120);
                        break;
                    case GeometryType.GeoRectangle:
                        GeoRectangle rectangle = (GeoRectangle)geometry;
                        geoRegion = rectangle.ConvertToRegion();
                        break;
                    case GeometryType.GeoRoundRectangle:
                        GeoRoundRectangle roundRectangle = (GeoRoundRectangle)geometry;
                        geoRegion = roundRectangle.ConvertToRegion(120);
                        break;
                    case GeometryType.GeoEllipse:
                        GeoEllipse ellipse = (GeoEllipse)geometry;
                        geoRegion = ellipse.ConvertToRegion(120);
                        break;
                    case GeometryType.GeoPie:
                        GeoPie pie = (GeoPie)geometry;
                        geoRegion = pie.ConvertToRegion(120);
                        break;
                    case GeometryType.GeoChord:
                        GeoChord chord = (GeoChord)geometry;
                        geoRegion = chord.ConvertToRegion(120);
                        break;
                    case GeometryType.GeoRegion:
                        geoRegion = (GeoRegion)geometry;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoRegion;
        }

        /// <summary>
        /// 可以转换为线的Geometry类型组成的列表
        /// </summary>
        /// <returns>可以转换为线的Geometry类型组成的列表</returns>
        private static List<GeometryType> CanToLineTypes()
        {
            // The seven types here match the cases in GetGeoLine; a type added here but not there
            // would be routed to the line branch and then dropped as null.
            List<GeometryType> lineTypes = new List<GeometryType>();
            try
            {
                lineTypes.Add(GeometryType.GeoLineM);
                lineTypes.Add(GeometryType.GeoLine);
                lineTypes.Add(GeometryType.GeoArc);
                lineTypes.Add(GeometryType.GeoBSpline);
                lineTypes.Add(GeometryType.GeoCardinal);
                lineTypes.Add(GeometryType.GeoCurve);
                lineTypes.Add(GeometryType.GeoEllipticArc);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return lineTypes;
        }

        /// <summary>
        /// 可以转换为面的Geometry类型组成的列表
        /// </summary>
        /// <returns>可以转换为面的Geometry类型组成的列表</returns>
        private static List<GeometryType> CanToRegionTypes()
        {
            // The seven types here match the cases in GetGeoRegion, and the two must stay in step
            // for the same reason as the line list.
            List<GeometryType> regionTypes = new List<GeometryType>();
            try
            {
                regionTypes.Add(GeometryType.GeoCircle);
                regionTypes.Add(GeometryType.GeoRectangle);
                regionTypes.Add(GeometryType.GeoRoundRectangle);
                regionTypes.Add(GeometryType.GeoEllipse);
                regionTypes.Add(GeometryType.GeoPie);
                regionTypes.Add(GeometryType.GeoChord);
                regionTypes.Add(GeometryType.GeoRegion);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return regionTypes;
        }

        /// <summary>
        /// Cad点对象转GIS点对象
        /// </summary>
        /// <param name="geoPoint">Cad点对象</param>
        /// <param name="desRecordsetP">GIS点对象记录集合</param>
        /// <param name="editor">批量更新标识</param>
        /// <param name="funID">操作ID</param>
        private static void CADToPoint(string srcDataset, GeoPoint geoPoint, Recordset srcRecordset,
            ref Recordset desRecordsetP, Recordset.BatchEditor editor, FunctionID funID)
        {
            try
            {
                // A fresh dictionary per call means every part of one compound receives the full
                // attributes of its source record.
                Dictionary<string, object> dict = new Dictionary<string, object>();
                CopyFieldValue(srcRecordset, dict, funID);
                if (null != desRecordsetP && desRecordsetP.AddNew(geoPoint, dict))
                {
                    if (null == editor)
                    {
                        desRecordsetP.Update();
                    }
                }
                else
                {
                    // Failure is reported when the destination recordset is null or AddNew refuses
                    // the point.
                    ObjectConversionFailedMes(srcDataset, srcRecordset.GetID());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Cad线对象转GIS线对象
        /// </summary>
        /// <param name="geoLine">Cad线对象</param>
        /// <param name="desRecordsetL">GIS线对象记录集合</param>
        /// <param name="editor">批量更新标识</param>
        /// <param name="funID">操作ID</param>
        private static void CADToLine(string srcDataset, GeoLine geoLine, Recordset srcRecordset,
            ref Recordset desRecordsetL, Recordset.BatchEditor editor, FunctionID funID)
        {
            try
            {
                // Same shape as CADToPoint, writing an already converted line.
                Dictionary<string, object> dict = new Dictionary<string, object>();
                CopyFieldValue(srcRecordset, dict, funID);
                if (null != desRecordsetL && desRecordsetL.AddNew(geoLine, dict))
                {
                    if (null == editor)
                    {
                        desRecordsetL.Update();
                    }
                }
                else
                {
                    // The message names the CAD dataset and the ID of the source record the line
                    // came from.
                    ObjectConversionFailedMes(srcDataset, srcRecordset.GetID());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Cad区对象转GIS区对象
        /// </summary>
        /// <param name="geoRegion">Cad区对象</param>
        /// <param name="desRecordsetR">GIS区对象记录集合</param>
        /// <param name="editor">批量更新标识</param>
        /// <param name="funID">操作ID</param>
        private static void CADToRegion(string srcDataset, GeoRegion geoRegion, Recordset srcRecordset,
            ref Recordset desRecordsetR, Recordset.BatchEditor editor, FunctionID funID)
        {
            try
            {
                // Same shape as CADToPoint, writing an already converted region.
                Dictionary<string, object> dict = new Dictionary<string, object>();
                CopyFieldValue(srcRecordset, dict, funID);
                if (null != desRecordsetR && desRecordsetR.AddNew(geoRegion, dict))
                {
                    if (null == editor)
                    {
                        desRecordsetR.Update();
                    }
                }
                else
                {
                    // A null destination recordset or a refused AddNew lands here.
                    ObjectConversionFailedMes(srcDataset, srcRecordset.GetID());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Cad文本对象转GIS文本对象
        /// </summary>
        /// <param name="geoText">Cad文本对象</param> 
        /// <param name="desRecordsetT">GIS文本对象记录集合</param>
        /// <param name="editor">批量更新标识</param>
        /// <param name="funID">操作ID</param>
        private static void CADToText(string srcDataset, GeoText geoText, Recordset srcRecordset,
            ref Recordset desRecordsetT, Recordset.BatchEditor editor, FunctionID funID)
        {
            try
            {
                // Same shape as CADToPoint; the text object is written unchanged with the source
                // attributes.
                Dictionary<string, object> dict = new Dictionary<string, object>();
                CopyFieldValue(srcRecordset, dict, funID);
                if (null != desRecordsetT && desRecordsetT.AddNew(geoText, dict))
                {
                    if (null == editor)
                    {
                        desRecordsetT.Update();
                    }
                }
                else
                {
                    // A null destination recordset or a refused AddNew lands here.
                    ObjectConversionFailedMes(srcDataset, srcRecordset.GetID());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }
        #endregion
        #region GIS数据集转CAD数据集
        /// <summary>
        /// 通用GIS数据集转CAD数据集
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDataset">目标CAD数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool GISToCAD(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Copies point, line, region or text geometries unchanged into a destination, with the
            // usual per-record attribute copy.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry geometry = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                // Only point, line, region and text sources are accepted; the destination type is
                // not checked, and any other source returns false without a message.
                if (srcDataset.Type == DatasetType.Point || srcDataset.Type == DatasetType.Line
                    || srcDataset.Type == DatasetType.Region || srcDataset.Type == DatasetType.Text)
                {
                    // This method closes the source dataset, while the other converters close the
                    // destination.
                    srcDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        // An empty source returns true without starting a batch.
                        if (m_nTotalCount > 0)
                        {
                            Recordset.BatchEditor editor = desRecordset.Batch;
                            if (null != editor)
                            {
                                editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                                editor.Begin();
                            }
                            srcRecordset.MoveFirst();
                            while (!srcRecordset.IsEOF)
                            {
                                if (m_formProgress.IsCancel)
                                {
                                    break;
                                }
                                UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                                geometry = srcRecordset.GetGeometry();
                                if (null != geometry)
                                {
                                    CopyFieldValue(srcRecordset, dict, funID);
                                    // The geometry goes to AddNew unchanged; a refusal is reported
                                    // for that record.
                                    if (desRecordset.AddNew(geometry, dict))
                                    {
                                        if (null == editor)
                                        {
                                            desRecordset.Update();
                                        }
                                    }
                                    else
                                    {
                                        ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                    }
                                }
                                CommonToolkit.ReleaseGeometry(ref geometry);
                                srcRecordset.MoveNext();
                            }
                            if (null != editor)
                            {
                                editor.Update();
                            }
                            boolResult = true;
                        }
                        else
                        {
                            boolResult = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 属性数据集转文本数据集

        /// <summary>
        /// 属性自动转文本数据集
        /// </summary>
        /// <param name="desDatasource">目标数据源</param>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="strDesDataset">目标数据集名称</param>
        /// <param name="strTextField">文本字段</param>
        /// <param name="textStyle">文本风格</param>
        /// <param name="funID">操作ID</param>
        /// <returns>属性自动转文本数据集是否成功</returns>
        internal static bool FiledToText(Datasource desDatasource, DatasetVector srcDataset, 
            string strDesDataset, string strTextField, TextStyle textStyle, FunctionID funID)
        {
            // Delegates label creation to LabelToTextDataset with the chosen field and style, then
            // copies projection and charset onto the result.
            bool boolResult = false;
            try
            {
                DatasetVector desDataset = desDatasource.LabelToTextDataset(srcDataset, strDesDataset, strTextField, textStyle);
                if (null != desDataset)
                {
                    desDataset.PrjCoordSys = srcDataset.PrjCoordSys;
                    desDataset.Charset = srcDataset.Charset;
                    boolResult = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return boolResult;
        }

        /// <summary>
        /// 属性自动转文本数据集
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDataset">目标数据集</param>
        /// <param name="strTextField">文本字段</param>
        /// <param name="textStyle">文本风格</param>
        /// <param name="funID">操作ID</param>
        /// <returns>属性自动转文本数据集是否成功</returns>
        internal static bool FiledToText(DatasetVector srcDataset, DatasetVector desDataset, 
            string strTextField, TextStyle textStyle, FunctionID funID)
        {
            // Per-record version: each record becomes a text object showing the chosen field's
            // value at the geometry's InnerPoint.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry geometry = null;
            Point2D point2D = Point2D.Empty;
            TextPart textPart = null;
            GeoText desTmp = null;
            string strText = string.Empty;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                // Requires a text destination and the label field in the source; otherwise only
                // the mismatch message is printed.
                if (desDataset.Type == DatasetType.Text && srcDataset.FieldInfos.Contains(strTextField))
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            geometry = srcRecordset.GetGeometry();
                            // Convert.ToString turns a null field value into an empty string, so
                            // such records still get a label with empty text, and the null test
                            // below mainly screens out missing geometry.
                            strText = System.Convert.ToString(srcRecordset.GetFieldValue(strTextField));
                            if (null != geometry && null != strText)
                            {
                                // Every label is anchored at its geometry's InnerPoint and uses
                                // the same textStyle.
                                point2D = geometry.InnerPoint;
                                textPart = new TextPart(strText, point2D);
                                desTmp = new GeoText(textPart, textStyle);
                                try
                                {
                                    CopyFieldValue(srcRecordset, dict, funID);
                                    if (null != desTmp && desRecordset.AddNew(desTmp, dict))
                                    {
                                        if (null == editor)
                                        {
                                            desRecordset.Update();
                                        }
                                    }
                                    else
                                    {
                                        ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                                finally
                                {
                                    // The new text object is released in finally whether AddNew
                                    // succeeded, failed or threw.
                                    CommonToolkit.ReleaseGeometry(ref desTmp);
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref geometry);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 文本数据集转属性数据集

        /// <summary>
        /// 文本转属性信息，通过文本可获取到的属性可能性，在所要操作的数据集中增加 字段，如果字段存在则不处理
        /// </summary>
        /// <param name="dataset">文本数据集</param>
        /// <param name="strField">需要转换的属性字段</param>
        /// <param name="funID">操作ID</param>
        /// <returns>返回是否转换成功</returns>
        internal static bool TextToField(DatasetVector dataset, string strField, FunctionID funID)
        {
            // Works on one text dataset in place: the text of each record's text geometry is
            // copied into a text field of the same record.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset recordset = null;
            Geometry geometry = null;
            try
            {
                // IsAvailableFieldName is true when the name is free, and then a 255-character
                // text field is created; when the name is taken the existing field is used as the
                // target without checking its type.
                bool isavailable = dataset.IsAvailableFieldName(strField);
                if (isavailable)
                {
                    FieldInfo fieldInfo = new FieldInfo(strField, FieldType.Text);
                    fieldInfo.MaxLength = 255;
                    fieldInfo.Caption = strField;
                    boolResult = dataset.CreateField(fieldInfo);
                }
                else
                {
                    boolResult = true;
                }
                if (boolResult)
                {
                    int nProcessIndex = 0;
                    int numCounts = 0;
                    // There is no destination dataset or batch editor, so each record is edited,
                    // set and updated on its own.
                    recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != recordset && recordset.RecordCount >= 0)
                    {
                        m_nTotalCount = recordset.RecordCount;
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            geometry = recordset.GetGeometry();
                            if (null != geometry)
                            {
                                // The cast sits outside any per-record try, so a geometry of
                                // another type throws to the outer catch and the loop ends there.
                                GeoText geoText = (GeoText)geometry;
                                bool isUpdated = recordset.Edit();
                                bool isset = recordset.SetFieldValue(strField, geoText.Text);
                                // Update runs even if Edit or SetFieldValue failed; a record is
                                // counted only when all three calls returned true.
                                bool isupdate = recordset.Update();
                                geometry.Dispose();
                                geometry = null;
                                if (isUpdated)
                                {
                                    if (isset)
                                    {
                                        if (isupdate)
                                        {
                                            numCounts++;
                                        }
                                    }
                                }
                            }
                            recordset.MoveNext();
                        }
                        boolResult = true;
                        // Success is reported to UserInfoManage only if every record was updated;
                        // a cancel or a single failure reports failure while the method still
                        // returns true. The report uses the fixed text-to-field ID, not funID.
                        if (recordset.RecordCount == numCounts)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataConversion_Text_TextToField);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DataConversion_Text_TextToField);
                        }
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DataConversion_Text_CreateField_Failed);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DataConversion_Text_TextToField);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
            return boolResult;
        }
        #endregion
        #region 二维点转换为三维点
        /// <summary>
        /// 二维点数据转三维点转换操作
        /// </summary>
        internal static bool Point2DToPoint3D(DatasetVector srcDataset, DatasetVector desDataset, string strFieldZ, FunctionID funID)
        {
            // Lifts 2D points to 3D points, taking Z from a field or a constant and copying all
            // user attributes.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            double z = 0.0;
            GeoPoint3D desTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Point3D)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                GeoPoint srcTmp = (GeoPoint)srcGeo;
                                if (null != srcTmp)
                                {
                                    // strFieldZ is either a source field, read per record, or a
                                    // literal number for every point: "12.5" with no such field
                                    // gives Z 12.5 for all points, and text that is neither gives
                                    // 0. An empty string leaves z at its initial 0.
                                    if (strFieldZ.Length > 0)
                                    {
                                        try
                                        {
                                            if (srcDataset.FieldInfos.Contains(strFieldZ))
                                            {
                                                // A field value that cannot convert falls to the
                                                // catch and gives 0 for this record.
                                                z = System.Convert.ToDouble(srcRecordset.GetFieldValue(strFieldZ));
                                            }
                                            else if (!double.TryParse(strFieldZ, out z))
                                            {
                                                z = 0;
                                            }
                                        }
                                        catch
                                        {
                                            z = 0;
                                        }
                                    }
                                    // X and Y are copied unchanged; only Z is new.
                                    desTmp = new GeoPoint3D(srcTmp.X, srcTmp.Y, z);
                                    try
                                    {
                                        CopyFieldValue(srcRecordset, dict, funID);
                                        if (null != desTmp && desRecordset.AddNew(desTmp, dict))
                                        {
                                            if (null == editor)
                                            {
                                                desRecordset.Update();
                                            }
                                        }
                                        else
                                        {
                                            ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                        }
                                    }
                                    finally
                                    {
                                        // The 3D point is released in finally after each attempt.
                                        CommonToolkit.ReleaseGeometry(ref desTmp);
                                    }
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 三维点转换为二维点
        /// <summary>
        /// 三维点转换为二维点
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDataset">目的数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>三维点数据转二维点转换是否成功</returns>
        internal static bool Point3DToPoint2D(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Flattens 3D points to 2D points and keeps each height in an added Z field.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoPoint desPoint = null;
            GeoPoint3D srcPoint = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Point)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    // 创建记录Z的属性
                    string strName = desDataset.GetAvailableFieldName("Z");
                    // The Z field is created after CreatFields, so its available name cannot clash
                    // with a copied source field, and before the recordsets are opened so they
                    // include it.
                    FieldInfo fieldInfo = new FieldInfo(strName, FieldType.Double);
                    fieldInfo.MaxLength = 8;
                    fieldInfo.Caption = strName;
                    desDataset.CreateField(fieldInfo);

                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    srcPoint = (GeoPoint3D)srcGeo;
                                    if (null != srcPoint)
                                    {
                                        // The height is dropped from the geometry and stored in
                                        // the record's Z field instead.
                                        desPoint = new GeoPoint(srcPoint.X, srcPoint.Y);
                                        try
                                        {
                                            CopyFieldValue(srcRecordset, dict, funID);
                                            if (null != dict)
                                            {
                                                // Added after CopyFieldValue has refilled dict, so
                                                // the Z key is set once per record.
                                                dict.Add(strName, srcPoint.Z);
                                            }
                                            if (null != desPoint && desRecordset.AddNew(desPoint, dict))
                                            {
                                                if (null == editor)
                                                {
                                                    desRecordset.Update();
                                                }
                                                object new1 = desRecordset.GetFieldValue(strName);
                                            }
                                            else
                                            {
                                                ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                            }
                                        }
                                        finally
                                        {
                                            // The 2D point is released in finally after each
                                            // attempt.
                                            CommonToolkit.ReleaseGeometry(ref desPoint);
                                        } 
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 二维线转换为三维线
        /// <summary>
        /// 二维线数据集转换为三维线数据集
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDataset">目的数据集</param>
        /// <param name="fromZField">起始点Z值字段</param>
        /// <param name="toZField">终止点Z值字段</param>
        /// <param name="funID">操作ID</param>
        /// <returns>二维线数据转三维线转换是否成功</returns>
        internal static bool Line2DToLine3D(DatasetVector srcDataset, DatasetVector desDataset, string fromZField, string toZField, FunctionID funID)
        {
            // Lifts 2D lines to 3D lines, giving every vertex but the last of each part the start
            // height and the last vertex the end height.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            double fromValue = 0.0;
            double toValue = 0.0;
            GeoLine3D desTmp = null;
            GeoLine srcTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Line3D)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    srcTmp = (GeoLine)srcGeo;
                                    if (null != srcTmp)
                                    {
                                        // Each height comes from a source field read per record,
                                        // or from a literal number, or is 0; an empty string keeps
                                        // its initial 0.
                                        if (fromZField.Length > 0)
                                        {
                                            try
                                            {
                                                if (srcDataset.FieldInfos.Contains(fromZField))
                                                {
                                                    fromValue = System.Convert.ToDouble(srcRecordset.GetFieldValue(fromZField));
                                                }
                                                else if (!double.TryParse(fromZField, out fromValue))
                                                {
                                                    fromValue = 0;
                                                }
                                            }
                                            catch
                                            {
                                                fromValue = 0;
                                            }
                                        }
                                        if (toZField.Length > 0)
                                        {
                                            try
                                            {
                                                if (srcDataset.FieldInfos.Contains(toZField))
                                                {
                                                    toValue = System.Convert.ToDouble(srcRecordset.GetFieldValue(toZField));
                                                }
                                                else if (!double.TryParse(toZField, out toValue))
                                                {
                                                    toValue = 0;
                                                }
                                            }
                                            catch
                                            {
                                                toValue = 0;
                                            }
                                        }
                                        // A new 3D line is built part by part with the same vertex
                                        // count as the source.
                                        desTmp = new GeoLine3D();
                                        try
                                        {
                                            for (int i = 0, nMax = srcTmp.PartCount; i < nMax; i++)
                                            {
                                                Point2Ds partTmp = srcTmp[i];
                                                Point3Ds newPart = new Point3Ds();
                                                int j = 0;
                                                // All vertices but the last get fromValue and the
                                                // last gets toValue: a part of 3 vertices with 10
                                                // and 20 yields heights 10, 10, 20. A one-vertex
                                                // part gets only toValue, and an empty part throws
                                                // on the negative index and is reported.
                                                for (j = 0; j < partTmp.Count - 1; j++)
                                                {
                                                    Point3D pointTmp = new Point3D(partTmp[j].X, partTmp[j].Y, fromValue);
                                                    newPart.Add(pointTmp);
                                                }
                                                Point3D pointTmpEnd = new Point3D(partTmp[partTmp.Count - 1].X, partTmp[partTmp.Count - 1].Y, toValue);
                                                newPart.Add(pointTmpEnd);
                                                desTmp.AddPart(newPart);
                                            }
                                            // Attributes are copied after the geometry is built,
                                            // so a failure while building never reaches AddNew.
                                            CopyFieldValue(srcRecordset, dict, funID);
                                            if (null != desTmp && desRecordset.AddNew(desTmp, dict))
                                            {
                                                if (null == editor)
                                                {
                                                    desRecordset.Update();
                                                }
                                            }
                                            else
                                            {
                                                ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                            }
                                        }
                                        finally
                                        {
                                            // The 3D line is released in finally after each
                                            // attempt.
                                            CommonToolkit.ReleaseGeometry(ref desTmp);
                                        }
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 三维线转换为二维线
        /// <summary>
        /// 三维线转换为二维线数据集
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDataset">目的数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>三维线数据集转二维线转换是否成功</returns>
        internal static bool Line3DToLine2D(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Flattens 3D lines to 2D lines and stores one Z value per line in an added field.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoLine3D srcTmp = null;
            GeoLine desLineTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Line)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    // 创建记录Z的属性
                    string strName = desDataset.GetAvailableFieldName("Z");
                    FieldInfo fieldInfo = new FieldInfo(strName, FieldType.Double);
                    fieldInfo.MaxLength = 8;
                    fieldInfo.Caption = strName;
                    desDataset.CreateField(fieldInfo);

                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    srcTmp = (GeoLine3D)srcGeo;
                                    if (null != srcTmp)
                                    {
                                        // Each part is rebuilt from the X and Y of its vertices,
                                        // keeping the vertex count.
                                        desLineTmp = new GeoLine();
                                        try
                                        {
                                            for (int i = 0, nMax = srcTmp.PartCount; i < nMax; i++)
                                            {
                                                Point3Ds partTmp = srcTmp[i];
                                                Point2Ds part2D = new Point2Ds();
                                                foreach (Point3D point in partTmp)
                                                {
                                                    part2D.Add(new Point2D(point.X, point.Y));
                                                }
                                                desLineTmp.AddPart(part2D);
                                            }
                                            CopyFieldValue(srcRecordset, dict, funID);
                                            if (null != dict)
                                            {
                                                // The stored value is the Z of the line's
                                                // InnerPoint3D, one value per line, not a per-vertex
                                                // height.
                                                dict.Add(strName, ((Geometry3D)srcTmp).InnerPoint3D.Z);
                                            }
                                            // Lines of zero length after flattening are reported
                                            // rather than stored.
                                            if (null != desLineTmp && desLineTmp.Length > 0 && desRecordset.AddNew(desLineTmp, dict))
                                            {
                                                if (null == editor)
                                                {
                                                    desRecordset.Update();
                                                }
                                            }
                                            else
                                            {
                                                ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                            }
                                        }
                                        finally
                                        {
                                            CommonToolkit.ReleaseGeometry(ref desLineTmp);
                                        }
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 获取存储大小相关操作
        /// <summary>
        /// 获取指定大小存储单位的字符串表示形式
        /// </summary>
        /// <param name="size">存储大小</param>
        /// <returns>返回大小单位表示形式</returns>
        private static string FormatStorageSize(long size)
        {
            // Picks the largest unit strictly below the size and formats with F: 1536 bytes
            // exceeds KB and gives 1.50 KB in cultures with two decimal digits, while exactly 1024
            // is not above KB and stays 1024 bytes.
            string result = string.Format("{0} bytes", size);
            if (size > PB)
            {
                result = string.Format("{0} PB", ((double)size / (double)PB).ToString("F"));
            }
            else if (size > TB)
            {
                result = string.Format("{0} TB", ((double)size / (double)TB).ToString("F"));
            }
            else if (size > GB)
            {
                result = string.Format("{0} GB", ((double)size / (double)GB).ToString("F"));
            }
            else if (size > MB)
            {
                result = string.Format("{0} MB", ((double)size / (double)MB).ToString("F"));
            }
            else if (size > KB)
            {
                result = string.Format("{0} KB", ((double)size / (double)KB).ToString("F"));
            }
            else
            {
                result = string.Format("{0} bytes", size);
            }
            return result;
        }

        /// <summary>
        /// 输出异常信息
        /// </summary>
        private static void OutputException(Exception ex)
        {
            // Builds one multi-line message from the resource heading plus the exception's
            // Message, Source and StackTrace, and writes it with a single Output call.
            string strMessage = AssistanceResources.String_ExceptionInfo;
            try
            {
                //此处不能直接使用综合异常处理机制，会导致死循环
                strMessage += Environment.NewLine;
                strMessage += string.Format("Message: {0}", ex.Message);
                strMessage += Environment.NewLine;
                strMessage += string.Format("Source: {0}", ex.Source);
                strMessage += Environment.NewLine;
                strMessage += string.Format("StackTrace: {0}", ex.StackTrace);
            }
            catch
            { }
            // Anything gathered before a failure in the block above is still written, followed by
            // a newline.
            strMessage += Environment.NewLine;
            Application.ActiveApplication.Output.Output(strMessage);
        }

        /// <summary>
        /// 输出进行相关的内存消息
        /// </summary>
        private static void OutputProcessMemoryInfo()
        {
            // Collects private memory, virtual memory, working set, handle count, and GDI and USER
            // object counts of the current process into one message.
            string strMemoryInformation = AssistanceResources.String_MemoryInfo;
            try
            {
                // Sizes are formatted through FormatStorageSize; the object counts come from
                // GetGuiResources on this process handle.
                System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
                strMemoryInformation += Environment.NewLine;
                strMemoryInformation += string.Format(
                    AssistanceResources.String_PrivateMemory,
                    FormatStorageSize(process.PrivateMemorySize64));
                strMemoryInformation += Environment.NewLine;
                strMemoryInformation += string.Format(
                    AssistanceResources.String_VirtualMemory,
                    FormatStorageSize(process.VirtualMemorySize64));
                strMemoryInformation += Environment.NewLine;
                strMemoryInformation += string.Format(
                    AssistanceResources.String_WorkingSet,
                    FormatStorageSize(process.WorkingSet64));
                strMemoryInformation += Environment.NewLine;
                strMemoryInformation += string.Format(
                    AssistanceResources.String_HandleCount, process.HandleCount);
                strMemoryInformation += Environment.NewLine;
                strMemoryInformation += string.Format(
                    AssistanceResources.String_GDIObjects, GetGuiResources(process.Handle, GR_GDIOBJECTS));
                strMemoryInformation += Environment.NewLine;
                strMemoryInformation += string.Format(
                    AssistanceResources.String_UserObjects, GetGuiResources(process.Handle, GR_USEROBJECTS));
            }
            catch
            { }
            // Any failure while gathering is swallowed, and whatever text was built is still
            // written.
            strMemoryInformation += Environment.NewLine;
            Application.ActiveApplication.Output.Output(strMemoryInformation);
        }
        #endregion
        #region 二维区数据集转三维区数据集
        /// <summary>
        /// 二维面数据转三维面转换操作
        /// </summary>
        internal static bool Region2DToRegion3D(DatasetVector srcDataset, DatasetVector desDataset, string strFieldZ, FunctionID funID)
        {
            // Lifts 2D regions to flat 3D regions: every vertex of every part gets the same height
            // from a field or a constant.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            double dblValue = 0.0;
            GeoRegion srcTmp = null;
            GeoRegion3D desTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Region3D)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    srcTmp = (GeoRegion)srcGeo;
                                    if (null != srcTmp)
                                    {
                                        // Height comes from a source field per record, a literal
                                        // number for all, or 0; an empty string keeps 0.
                                        if (strFieldZ.Length > 0)
                                        {
                                            try
                                            {
                                                if (srcDataset.FieldInfos.Contains(strFieldZ))
                                                {
                                                    dblValue = System.Convert.ToDouble(srcRecordset.GetFieldValue(strFieldZ));
                                                }
                                                else if (!double.TryParse(strFieldZ, out dblValue))
                                                {
                                                    dblValue = 0;
                                                }
                                            }
                                            catch
                                            {
                                                dblValue = 0;
                                            }
                                        }
                                        desTmp = new GeoRegion3D();
                                        try
                                        {
                                            for (int i = 0, nMax = srcTmp.PartCount; i < nMax; i++)
                                            {
                                                Point2Ds partTmp = srcTmp[i];
                                                Point3Ds newPart = new Point3Ds();
                                                // All vertices share one height, so the resulting
                                                // region lies flat at that Z.
                                                for (int j = 0; j < partTmp.Count; j++)
                                                {
                                                    Point3D pointTmp = new Point3D(partTmp[j].X, partTmp[j].Y, dblValue);
                                                    newPart.Add(pointTmp);
                                                }
                                                desTmp.AddPart(newPart);
                                            }
                                            CopyFieldValue(srcRecordset, dict, funID);
                                            // Regions without area are rejected and reported
                                            // instead of stored.
                                            if (null != desTmp && desTmp.Area > 0 && desRecordset.AddNew(desTmp, dict))
                                            {
                                                if (null == editor)
                                                {
                                                    desRecordset.Update();
                                                }
                                            }
                                            else
                                            {
                                                ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                            }
                                        }
                                        finally
                                        {
                                            CommonToolkit.ReleaseGeometry(ref desTmp);
                                        }
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
        #region 三维区数据转换为二维区数据
        /// <summary>
        /// 三维面转换为二维面数据集
        /// </summary>
        /// <param name="srcDataset">源数据集</param>
        /// <param name="desDataset">目的数据集</param>
        /// <param name="funID">操作ID</param>
        /// <returns>三维面数据集转二维面转换是否成功</returns>
        internal static bool Region3DToRegion2D(DatasetVector srcDataset, DatasetVector desDataset, FunctionID funID)
        {
            // Flattens 3D regions to 2D regions and stores one Z value per region in an added
            // field.
            ResetPercentCounting();
            bool boolResult = false;
            Recordset srcRecordset = null;
            Recordset desRecordset = null;
            Geometry srcGeo = null;
            GeoRegion3D srcTmp = null;
            GeoRegion desRegionTmp = null;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                if (desDataset.Type == DatasetType.Region)
                {
                    desDataset.Close();
                    m_formProgress.TimeMessage = AssistanceResources.String_ConversionCreatFieldsMessage;
                    CreatFields(desDataset, srcDataset.FieldInfos, true, funID);
                    int nProcessIndex = 0;
                    // 创建记录Z的属性
                    string strName = desDataset.GetAvailableFieldName("Z");
                    FieldInfo fieldInfo = new FieldInfo(strName, FieldType.Double);
                    fieldInfo.MaxLength = 8;
                    fieldInfo.Caption = strName;
                    // The Z field is added after the copied fields and before the recordsets are
                    // opened.
                    desDataset.CreateField(fieldInfo);
                    srcRecordset = srcDataset.GetRecordset(false, CursorType.Dynamic);
                    desRecordset = desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (null != desRecordset && null != srcRecordset && srcRecordset.RecordCount >= 0)
                    {
                        m_nTotalCount = srcRecordset.RecordCount;
                        Recordset.BatchEditor editor = desRecordset.Batch;
                        if (null != editor)
                        {
                            editor.MaxRecordCount = _Toolkit.MaxRecordCount;
                            editor.Begin();
                        }
                        srcRecordset.MoveFirst();
                        while (!srcRecordset.IsEOF)
                        {
                            if (m_formProgress.IsCancel)
                            {
                                break;
                            }
                            UpdateProgress(AssistanceResources.String_ConversionRecordsetMessage, ++nProcessIndex);
                            srcGeo = srcRecordset.GetGeometry();
                            if (null != srcGeo)
                            {
                                try
                                {
                                    srcTmp = (GeoRegion3D)srcGeo;
                                    if (null != srcTmp)
                                    {
                                        desRegionTmp = new GeoRegion();
                                        try
                                        {
                                            for (int i = 0, nMax = srcTmp.PartCount; i < nMax; i++)
                                            {
                                                Point3Ds partTmp = srcTmp[i];
                                                Point2Ds part2D = new Point2Ds();
                                                // Each vertex keeps only X and Y, and the part keeps
                                                // its vertex count.
                                                foreach (Point3D point in partTmp)
                                                {
                                                    part2D.Add(new Point2D(point.X, point.Y));
                                                }
                                                desRegionTmp.AddPart(part2D);
                                            }
                                            CopyFieldValue(srcRecordset, dict, funID);
                                            if (null != dict)
                                            {
                                                // The stored Z is the region's InnerPoint3D height,
                                                // one value per region.
                                                dict.Add(strName, ((Geometry3D)srcTmp).InnerPoint3D.Z);
                                            }
                                            // Flattened regions with no area are reported rather
                                            // than stored.
                                            if (null != desRegionTmp && desRegionTmp.Area > 0 && desRecordset.AddNew(desRegionTmp, dict))
                                            {
                                                if (null == editor)
                                                {
                                                    desRecordset.Update();
                                                }
                                            }
                                            else
                                            {
                                                ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                            }
                                        }
                                        finally
                                        {
                                            CommonToolkit.ReleaseGeometry(ref desRegionTmp);
                                        }
                                    }
                                }
                                catch
                                {
                                    ObjectConversionFailedMes(srcDataset.Name, srcRecordset.GetID());
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref srcGeo);
                            srcRecordset.MoveNext();
                        }
                        if (null != editor)
                        {
                            editor.Update();
                        }
                        boolResult = true;
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_DatasetTypeNotMatch);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            CommonToolkit.ReleaseRecordset(ref srcRecordset);
            CommonToolkit.ReleaseRecordset(ref desRecordset);
            return boolResult;
        }
        #endregion
    }
}
