/*
 * Wraps an array of edit-history event arguments in an EventArgs subclass so that a group of edit
 * records can travel through one event and be read back.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 编辑信息数组类
    /// </summary>
    public class EditHistoryEventArgsArray : System.EventArgs
    {
        private EditHistoryEventArgs[] m_editHistoryEventArgsArray;

        /// <summary>
        /// 初始化编辑信息数组类
        /// </summary>
        /// <param name="editHistoryEventArgsArray">编辑操作的编辑信息</param>
        public EditHistoryEventArgsArray(EditHistoryEventArgs[] editHistoryEventArgsArray)
        {
            // Keeps the caller's array reference as given, without copying or null checks, so
            // later changes to that array show through the property.
            m_editHistoryEventArgsArray = editHistoryEventArgsArray;            
        }

        /// <summary>
        /// 获得的编辑信息数组
        /// </summary>
        public EditHistoryEventArgs[] EditHistoryEventArgses
        {
            get
            {
                return m_editHistoryEventArgsArray;
            }
        }
    }
}
