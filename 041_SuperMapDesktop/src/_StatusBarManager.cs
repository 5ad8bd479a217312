/*
 * Holds the status bars built from the work environment's plugin status-bar entries. Load appends
 * one per non-null entry without clearing first, so a second Load adds duplicates, while RemoveAll
 * and Dispose empty the list. Both indexers log errors and return null instead of throwing.
 */
using System; 
using System.Collections.Generic; 
 
namespace SuperMap.Desktop 
{ 
    /// <summary> 
    /// 状态栏管理器 
    /// </summary> 
    internal class _StatusBarManager : IStatusBarManager, IDisposable 
    { 
        /// <summary> 
        /// 状态栏管理器内部包含的状态栏集合 
        /// </summary> 
        private List<_StatusBar> m_statusBars; 
 
        /// <summary> 
        /// 获取指定索引位置的状态栏对象 
        /// </summary> 
        /// <param name="index">指定的索引</param> 
        /// <returns></returns> 
        public IStatusBar this[int index] 
        { 
            // An out-of-range index is caught and logged, and the indexer returns null.
            get 
            { 
                IStatusBar statusBar = null; 
 
                try 
                { 
                    statusBar = m_statusBars[index]; 
                } 
                catch (Exception ex) 
                { 
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
                } 
 
                return statusBar; 
            } 
        } 
 
        /// <summary> 
        /// 获取和指定名称相等的状态栏对象 
        /// </summary> 
        /// <param name="formClassName"></param> 
        /// <returns></returns> 
        public IStatusBar this[string formClassName] 
        { 
            get 
            { 
                IStatusBar statusBar = null; 
 
                try 
                { 
                    int count = this.Count; 
                    for (int i = 0; i < count; i++) 
                    { 
                        // Ordinal, case-sensitive comparison with the first match returned. A bar
                        // whose FormClassName is null throws, which ends the search with null.
                        if (this[i].FormClassName.Equals(formClassName)) 
                        { 
                            statusBar = this[i]; 
                            break; 
                        } 
                    } 
                } 
                catch (Exception ex) 
                { 
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
                } 
 
                return statusBar; 
            } 
        } 
 
        /// <summary> 
        /// 获取状态栏的数目 
        /// </summary> 
        public int Count 
        { 
            get 
            { 
                return this.m_statusBars.Count; 
            } 
        } 
 
        internal _StatusBarManager() 
        { 
            this.m_statusBars = new List<_StatusBar>(); 
        } 
 
        public bool Load(WorkEnvironment workEnvironment) 
        { 
            foreach (XMLStatusBar xmlStatusBar in workEnvironment.PluginInfos.ApplicationStatusBars.StatusBars) 
            { 
                if (xmlStatusBar != null) 
                { 
                    _StatusBar statusBar = new _StatusBar(xmlStatusBar); 
                    this.m_statusBars.Add(statusBar); 
                } 
            } 
            // Always returns true; an exception while enumerating the entries propagates to the
            // caller.
            return true; 
        } 
 
        internal void RemoveAll() 
        { 
            this.m_statusBars.Clear(); 
        } 
 
        /// <summary>
        /// Only empties the list and does not dispose the status bars themselves.
        /// </summary>
        public void Dispose() 
        { 
            try 
            { 
                this.m_statusBars.Clear(); 
            } 
            catch 
            { } 
        } 
    } 
} 
