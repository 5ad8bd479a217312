/*
 * Reports one edit-history step to event handlers as an edit type plus the IDs of the geometries
 * it touched. ModifyIDs starts as null and is the only value that can be set after construction.
 */
using System;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 提供编辑历史操作轨迹的事件参数类
    /// </summary>
    public class EditHistoryEventArgs : EventArgs
    {
        private EditType m_editType;
        private int[] m_nIDs;
        private int[] m_ModifyIDs;

        /// <summary>
        /// 构造编辑历史操作轨迹事件参数类实例
        /// </summary>
        /// <param name="editType">编辑改动后的操作类型</param>
        /// <param name="nIDs">编辑的空间对象ID</param>
        public EditHistoryEventArgs(EditType editType, int[] nIDs)
        {
            this.m_editType = editType;
            this.m_nIDs = nIDs;
            // ModifyIDs stays null until something assigns it, so readers must handle null when no
            // such IDs were supplied.
            this.m_ModifyIDs = null;
        }

        /// <summary>
        /// 获取规编辑改动后的操作类型
        /// </summary>
        /// <value>编辑改动后的操作类型</value>
        /// <remarks>
        /// 以编辑改动后的操作类型和涉及该操作的空间对象ID为参数，记录这一操作的相关信息。
        /// 编辑历史轨迹(EditHistore)的记录是符合撤消-恢复的操作顺序，只支持一步的撤消/恢复操作，
        /// 即执行一次操作，只能撤消/恢复该操作。
        /// </remarks>
        public EditType EditType
        {
            get
            {
                return m_editType;
            }
        }

        /// <summary>
        /// 涉及编辑操作的空间对象
        /// </summary>
        public int[] IDs
        {
            get
            {
                return m_nIDs;
            }
        }

        /// <summary>
        /// 在通过 Undo 操作执行插值或节点插点操作时，失去节点的空间对象的ID
        /// </summary>
        public int[] ModifyIDs
        {
            get
            {
                return m_ModifyIDs;
            }
            set
            {
                m_ModifyIDs = value;
            }
        }

    }

}
