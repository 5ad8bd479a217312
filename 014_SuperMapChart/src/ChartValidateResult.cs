/*
 * Hidden from editors and marked obsolete, this class is the result of one chart check: the ID of
 * the check item and the error text found. Both are read-only to callers and are set through an
 * internal constructor or internal setters.
 */
using System;
using System.ComponentModel;
using UGC;

namespace SuperMap.Chart
{
	/// <summary>
	/// <para type="description">海图数据检查结果类。</para>
	/// <para type="description">海图数据检查结果类为 SuperMap.Chart.S57EditDatasetGroup 类的海图数据检查方法的返回结果提供了必要信息。</para>
	/// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete]
    public class ChartValidateResult
    {
        private int m_checkID;
        private string m_errorMessage;

        internal ChartValidateResult(int checkID, string errorMessage)
        {
            m_checkID = checkID;
            m_errorMessage = errorMessage;
        }

        /// <summary>
        /// An empty result with CheckID 0 and a null ErrorMessage, which code in this assembly can
        /// then fill one property at a time.
        /// </summary>
        internal ChartValidateResult()
        {
            m_checkID = 0;
            m_errorMessage = null;
        }

        /// <summary>
        /// <para type="description">返回海图数据检查项目的代码，海图数据检查项目的代码由海图数据检查参数 SuperMap.Chart.ChartValidateParameter 决定。</para>
        /// </summary>
        public int CheckID
        {
            get { return m_checkID; }
            internal set { m_checkID = value; }
        }

        /// <summary>
        /// <para type="description">返回海图数据检查检查到的错误信息。未检查到错误则返回空引用（Null）。</para>
        /// </summary>
        public String ErrorMessage
        {
            get { return m_errorMessage; }
            internal set { m_errorMessage = value; }
        }
    }
}
