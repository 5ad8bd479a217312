/*
 * Wraps one secondary symbol library, identified by m_libID, together with its SymbolInfo tree.
 * Each query or delete method fetches the plot instance, asks it for the symbol handle of m_libID,
 * and calls the matching native routine. Native byte results become bool, with any non-zero value
 * treated as true. Dispose releases the SymbolInfo held in m_symbolInfo, after which GetSymbolInfo
 * returns null.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

using UGC;
namespace SuperMap.Plot
{
    /// <summary>
    /// 打开二级符号库、保存和获取信息。
    /// </summary>
    public class SymbolParser : IDisposable
    {
        /// <summary>
        /// Root symbol information for the library; it is set to null once it has been disposed.
        /// </summary>
        private SymbolInfo m_symbolInfo;

        private int m_libID;

        #region 构造函数和析构函数

        /// <summary>
        /// 关闭二级符号库
        /// </summary>
        private void CloseSymbolLib()
        {
            // Clearing the field after disposing turns a second call into a no-op, so Dispose can
            // run more than once.
            SymbolInfo symbolInfo = m_symbolInfo;
            if (null != symbolInfo)
            {
                symbolInfo.Dispose();
                m_symbolInfo = null;
            }
        }

        #endregion

        /// <summary>
        /// 获取当前二级符号库的符号信息。
        /// </summary>
        /// <returns>符号信息，失败返回 null。</returns>
        public SymbolInfo GetSymbolInfo()
        {
            // Returns the stored SymbolInfo directly, so all callers share one object. A reference
            // kept past Dispose points to a disposed SymbolInfo.
            return m_symbolInfo;
        }

        /// <summary>
        /// 删除当前二级符号库中的某个符号。
        /// </summary>
        /// <param name="code">要删除符号所在的块代码。</param>
        /// <returns>删除是否成功。</returns>
        public bool DeleteSymbol(int code)
        {
            IntPtr pPlot = Module1.GetPlotInstance();
            // The symbol handle is looked up on every call rather than stored, so each method
            // works from the library ID alone.
            IntPtr pSymbol = Module1.GetSymbolInstance(pPlot, m_libID);
            return Module1.DeleteSymbol(pSymbol, code) == 0 ? false : true;
        }

        /// <summary>
        /// 删除当前二级符号库中的某个符号。
        /// </summary>
        /// <param name="symbolInfo">要删除的符号信息。</param>
        /// <param name="parent">要删除的符号信息的父项符号信息。</param>
        /// <returns>删除是否成功。</returns>
        public unsafe bool DeleteSymbolInfo(SymbolInfo symbolInfo, SymbolInfo parent)
        {
            // Both the symbol and its parent are required. If either is null, the method returns
            // false without touching the native library.
            if (null != symbolInfo && null != parent)
            {
                IntPtr pPlot = Module1.GetPlotInstance();
                IntPtr pSymbol = Module1.GetSymbolInstance(pPlot, m_libID);
                bool isSucess = Module1.DeleteUGSymbolInfo(pSymbol, symbolInfo.GetUGSymbolInfo(), parent.GetUGSymbolInfo()) == 0 ? false : true;
                // The child is removed from the managed parent whatever the native result was, and
                // that native result is what the method returns.
                parent.RemoveChild(symbolInfo);
                return isSucess;
            }
            return false;
        }

        /// <summary>
        /// 查询当前二级符号库中是否存在某一个块代码的符号。
        /// </summary>
        /// <param name="code">查询符号所在的块代码。</param>
        /// <returns>查询是否成功。</returns>
        public bool FindSymbolCode(int code)
        {
            IntPtr pPlot = Module1.GetPlotInstance();
            IntPtr pSymbol = Module1.GetSymbolInstance(pPlot, m_libID);
            return Module1.FindSymbolCode(pSymbol, code) == 0 ? false : true;
        }

        /// <summary>
        /// 获取符号默认的显示模式。
        /// </summary>
        /// <param name="code">要获取的符号所在的块代码。</param>
        /// <returns>显示模式。</returns>
        public int GetDefaultShowMode(int code)
        {
            IntPtr pPlot = Module1.GetPlotInstance();
            IntPtr pSymbol = Module1.GetSymbolInstance(pPlot, m_libID);
            // The native DotMode is returned as its integer value rather than as an enum.
            UGGraphicObject.DotMode dotMode = Module1.GetSymbolDefaultShowMode(pSymbol, code);
            return (int)dotMode;
        }

        /// <summary>
        /// 获取符号的排列位置系数。
        /// </summary>
        /// <param name="code">要获取的符号所在的块代码。</param>
        /// <returns>位置系数。</returns>
        public double GetSymbolRankPos(int code)
        {
            IntPtr pPlot = Module1.GetPlotInstance();
            IntPtr pSymbol = Module1.GetSymbolInstance(pPlot, m_libID);
            return Module1.GetSymbolRankPos(pSymbol, code);
        }

        /// <summary>
        /// 判断是否存在中间点
        /// <para>
        /// 如果存在，则需要用户先确定前置点，后确定尾部点，再确定中间点。
        /// </para>
        /// </summary>
        /// <param name="code">要判断的符号所在的块代码。</param>
        /// <returns>如果存在中间点则返回 true ，否则返回 false 。</returns>
        public bool IsMiddlePositionExist(int code)
        {
            IntPtr pPlot = Module1.GetPlotInstance();
            IntPtr pSymbol = Module1.GetSymbolInstance(pPlot, m_libID);
            return Module1.IsMiddlePositionExist(pSymbol, code) == 0 ? false : true;
        }

        /// <summary>
        /// 获取做关联的参数模板的ID。
        /// </summary>
        /// <param name="code">要获取的符号所在的块代码。</param>
        /// <returns>关联参数模板的ID。</returns>
        public int GetRelationModelID(int code)
        {
            IntPtr pPlot = Module1.GetPlotInstance();
            IntPtr pSymbol = Module1.GetSymbolInstance(pPlot, m_libID);
            // The native result is cast to int, so the caller gets the model ID as a plain
            // integer.
            return (int)Module1.GetRelationModelID(pSymbol, code);
        }

        /// <summary>
        /// 二级符号库的ID
        /// </summary>
        public int LibID
        {
            get
            {
                return m_libID;
            }
        }

        /// <summary>
        /// 释放 SymbolParser 类使用的所有资源。
        /// </summary>
        /// <param name="disposing">一个标志, 指示要释放哪些资源。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call CloseSymbolLib, so a call with disposing true and a call with
            // disposing false release the SymbolInfo the same way.
            if (disposing)
            {
                this.CloseSymbolLib();
            }
            else
            {
                CloseSymbolLib();
            }
        }

        /// <summary>
        /// 释放 SymbolParser 类使用的所有资源。
        /// </summary>
        public void Dispose()
        {
            // Releases the resources, then tells the GC to skip finalization of this object,
            // because the cleanup has already run.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
