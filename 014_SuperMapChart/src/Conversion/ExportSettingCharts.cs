/*
 * An ordered list of export settings that stores clones rather than the objects callers pass in,
 * so edits made after Add or Insert do not reach the stored entries. Reset refills the list from
 * another collection, and every public member first checks that the list field is still set.
 */
namespace SuperMap.Chart.Conversion
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using SuperMap.Data;

    /// <summary>
    ///  海图导出设置：ExportSettingChart派生的所有实例的集合
    /// </summary>
    public class ExportSettingCharts : IEnumerable
    {
        private List<ExportSettingChart> m_listExportSetting;

        internal ExportSettingCharts()
        {
            this.m_listExportSetting = new List<ExportSettingChart>();
        }

        /// <summary>
        /// Skipped when given itself, because Clear would first empty the very list being copied
        /// from. Otherwise the existing entries are replaced by fresh clones of the other
        /// collection's entries, in order.
        /// </summary>
        internal void Reset(ExportSettingCharts exportSettings)
        {
            if (exportSettings != this)
            {
                this.Clear();

                int count = exportSettings.Count;

                for (int i = 0; i < count; i++)
                {
                    this.m_listExportSetting.Add(ExportSettingChart.CloneExportSettingChart(exportSettings[i]));
                }
            }

            return;
        }

        /// <summary>
        /// The list field doubles as the disposed marker: a null list throws
        /// ObjectDisposedException.
        /// </summary>
        private void VerifyNotDisposed()
        {
            if (this.m_listExportSetting == null)
            {
                throw new ObjectDisposedException("ExportSettingCharts", RS.GetString(RS.HasDisposed));
            }

            return;
        }
        /// <summary>
        /// 获取列表中海图设置数目
        /// </summary>

        public int Count
        {
            get
            {
                this.VerifyNotDisposed();
                return m_listExportSetting.Count;
            }
        }
        /// <summary>
        /// 获取指定位置的海图设置。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ExportSettingChart this[int index]
        {
            // Accepts indexes 0 through Count - 1; any other index throws ObjectDisposedException
            // with an out-of-range message.
            get
            {
                this.VerifyNotDisposed();
                if (index > -1 && index < m_listExportSetting.Count)
                {
                    return this.m_listExportSetting[index];
                }
                else
                {
                    throw new ObjectDisposedException("ExportSettingCharts", RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }
        /// <summary>
        /// 添加海图设置到列表末尾
        /// </summary>
        /// <param name="exportSetting"></param>
        /// <returns></returns>

        public int Add(ExportSettingChart exportSetting)
        {
            this.VerifyNotDisposed();
            if (exportSetting == null)
            {
                throw new ArgumentNullException("exportSetting", RS.GetString(RS.ArgumentIsNull));
            }

            this.m_listExportSetting.Add(ExportSettingChart.CloneExportSettingChart(exportSetting));

            // Count - 1 is the new entry's index, so the first Add into an empty list returns 0.
            return Count - 1;
        }
        /// <summary>
        /// 将海图设置插入到列表的指定位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="exportSetting"></param>
        /// <returns></returns>

        public bool Insert(int index, ExportSettingChart exportSetting)
        {
            this.VerifyNotDisposed();
            if (exportSetting == null)
            {
                throw new ArgumentNullException("exportSetting", RS.GetString(RS.ArgumentIsNull));
            }

            // List.Insert accepts 0 through Count, where Count appends; any other index throws
            // ArgumentOutOfRangeException after the null check. The method only returns true,
            // because a failure throws.
            this.m_listExportSetting.Insert(index, ExportSettingChart.CloneExportSettingChart(exportSetting));

            return true;
        }
        /// <summary>
        /// 删除指定位置的海图设置
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool Remove(int index)
        {
            this.VerifyNotDisposed();

            // RemoveAt throws ArgumentOutOfRangeException for an invalid index, so the result is
            // true whenever the call returns.
            this.m_listExportSetting.RemoveAt(index);

            return true;
        }
        /// <summary>
        /// 移除列表中所有海图设置
        /// </summary>
        public void Clear()
        {
            this.VerifyNotDisposed();

            this.m_listExportSetting.Clear();
        }

        /// <summary>
        /// 返回循环访问 ExportSettingCharts 集合的枚举器。
        /// </summary>
        /// <returns></returns>

        public virtual IEnumerator GetEnumerator()
        {
            this.VerifyNotDisposed();

            // Enumerates the live list, so changing the collection while looping makes the
            // enumerator throw on its next step.
            return this.m_listExportSetting.GetEnumerator();
        }
    }
}
