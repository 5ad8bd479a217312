/*
 * Records field edits on a Recordset so they can be undone and redone. Each history entry is
 * either one SetFieldValueStruct or a SetFieldValueStructList applied as a unit. Entries are kept
 * in a list, and m_historyIndex points at the last applied entry. Undo writes the source values of
 * that entry and steps back; Redo writes the target values of the next entry and steps forward.
 * Adding an entry discards the redo tail and, when the limit is on, the oldest entries. The limits
 * and the warning flag are static, so all instances share them.
 */
using System;
using SuperMap.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    // 编辑历史对象
    internal class TabularEditHistory
    {
        /// <summary>
        /// Assigning a different recordset through the Recordset property clears the history. This
        /// field is internal, though, and writing it directly keeps the existing entries.
        /// </summary>
        internal Recordset m_recordset;	
        /// <summary>
        /// Holds boxed SetFieldValueStruct or SetFieldValueStructList values; Undo and Redo tell
        /// them apart by type test.
        /// </summary>
        private List<object> m_listSetFieldValueObject;	// 修改记录
        /// <summary>
        /// Set by the last Undo or Redo to the entry it tried to apply, even when applying it did
        /// not succeed.
        /// </summary>
        private object m_operatedSetFieldValueObject;	// 最后操作记录
        /// <summary>
        /// Index of the last applied entry; -1 means nothing can be undone. Entries after it form
        /// the redo tail.
        /// </summary>
        private int m_historyIndex;	// 记录的条目索引
        
        // 修改记录结构
        public struct SetFieldValueStruct
        {
            /// <summary>
            /// An ID of -1 makes Undo and Redo write through Dataset.UpdateField instead of seeking
            /// a single record.
            /// </summary>
            public int m_id;	// 记录 ID
            public int m_fieldIndex;	// 字段索引
            /// <summary>
            /// The four-argument constructor sets this to -1; Undo and Redo never read it.
            /// </summary>
            public int m_recordIndex;	// 当前文本框显示的记录索引
            public object m_srcValue;	// 设置字段的原值
            public object m_desValue;	// 设置字段的目标值
            public SetFieldValueStruct(int id, int fieldIndex, object srcValue, object desValue)
            {
                this.m_id = id;
                this.m_fieldIndex = fieldIndex;
                this.m_srcValue = srcValue;
                this.m_desValue = desValue;
                this.m_recordIndex = -1;
            }
            public SetFieldValueStruct(int id, int fieldIndex, int recordIndex, object srcValue, object desValue)
            {
                this.m_id = id;
                this.m_fieldIndex = fieldIndex;
                this.m_srcValue = srcValue;
                this.m_desValue = desValue;
                this.m_recordIndex = recordIndex;
            }
        };

        // 修改记录列表结构
        public struct SetFieldValueStructList
        {
            /// <summary>
            /// Filled by copying the constructor's array. A default instance of this struct has a
            /// null list.
            /// </summary>
            public List<SetFieldValueStruct> m_listSetFieldValueStruct;	// 修改记录列表
            public SetFieldValueStructList(SetFieldValueStruct[] arraySetFieldValueStruct)
            {
                this.m_listSetFieldValueStruct = new List<TabularEditHistory.SetFieldValueStruct>();
                this.m_listSetFieldValueStruct.AddRange(arraySetFieldValueStruct);
            }
        }

        /// <summary>
        /// Starts with an empty history and an index of -1, so CanUndo and CanRedo are both false.
        /// </summary>
        public TabularEditHistory()
        {
            m_listSetFieldValueObject = new List<object>();
            m_historyIndex = -1;
        }

        // 操作的数据集
        public Recordset Recordset
        {
            get
            {
                return m_recordset;
            }
            set
            {
                // Compares by reference; reassigning the same recordset keeps the history.
                if (m_recordset != value)
                {
                    m_listSetFieldValueObject.Clear();
                    m_historyIndex = -1;
                }
                m_recordset = value;
            }
        }

        // 重做
        public bool Redo()
        {
            bool result = false;
            try
            {
                if (this.CanRedo && m_recordset != null)
                {
                    bool IsNeedToUpdate = false;

                    // 设置批量更新的最大记录条数，减少数据库访问次数
                    m_recordset.Batch.MaxRecordCount = 5000;
                    // Batch editing starts before any change, so record edits are written together
                    // by Batch.Update below.
                    m_recordset.Batch.Begin();

                    // 获取最后一次操作信息，实现重做
                    m_operatedSetFieldValueObject = m_listSetFieldValueObject[m_historyIndex + 1];
                    if (m_operatedSetFieldValueObject is SetFieldValueStruct)
                    {
                        SetFieldValueStruct tempSetFieldValueStruct = (SetFieldValueStruct)m_operatedSetFieldValueObject;
                        // For -1 entries, result is the return value of UpdateField. For record
                        // entries, success is decided later, once the batch is updated.
                        if (tempSetFieldValueStruct.m_id == -1)	// 数据库数据集重做
                        {
                            result = m_recordset.Dataset.UpdateField(tempSetFieldValueStruct.m_fieldIndex, tempSetFieldValueStruct.m_desValue, "");
                        }
                        else
                        {
                            IsNeedToUpdate = true;
                            // An ID that can no longer be found is skipped without error. The step
                            // still counts as redone when the batch update is reached.
                            if (m_recordset.SeekID(tempSetFieldValueStruct.m_id))
                            {
                                m_recordset.Edit();
                                m_recordset.SetFieldValue(tempSetFieldValueStruct.m_fieldIndex, tempSetFieldValueStruct.m_desValue);	// 重做
                            }
                        }
                    }
                    else if (m_operatedSetFieldValueObject is SetFieldValueStructList)
                    {
                        SetFieldValueStructList tempSetFieldValueStructList = (SetFieldValueStructList)m_operatedSetFieldValueObject;
                        // Within a list, each -1 entry overwrites result. If the list has no
                        // record entries, only the last UpdateField outcome decides success.
                        foreach (SetFieldValueStruct setFieldValueStruct in tempSetFieldValueStructList.m_listSetFieldValueStruct)
                        {
                            if (setFieldValueStruct.m_id == -1)
                            {
                                result = m_recordset.Dataset.UpdateField(setFieldValueStruct.m_fieldIndex, setFieldValueStruct.m_desValue, "");
                            }
                            else
                            {
                                IsNeedToUpdate = true;
                                if (m_recordset.SeekID(setFieldValueStruct.m_id))
                                {
                                    m_recordset.SetFieldValue(setFieldValueStruct.m_fieldIndex, setFieldValueStruct.m_desValue);	// 重做
                                }
                            }
                        }
                    }

                    // Any record-based entry makes the step succeed once the batch is updated,
                    // whatever the UpdateField calls returned.
                    if (IsNeedToUpdate)
                    {
                        m_recordset.Batch.Update();             
                        result = true;
                    }

                    // The index moves only on success, so a failed redo leaves the history where
                    // it was. An exception is swallowed and also leaves the index unchanged,
                    // returning false.
                    if (result)
                    {
                        m_historyIndex++;	// 次数修改，最后不需要刷新
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        // 撤销
        public bool Undo()
        {
            bool result = false;
            try
            {
                if (this.CanUndo && m_recordset != null)
                {
                    bool IsNeedToUpdate = false;

                    // 设置批量更新的最大记录条数，减少数据库访问次数
                    m_recordset.Batch.MaxRecordCount = 5000;
                    m_recordset.Batch.Begin();

                    // 获取最后一次操作信息，实现撤销
                    m_operatedSetFieldValueObject = m_listSetFieldValueObject[m_historyIndex];
                    if (m_operatedSetFieldValueObject is SetFieldValueStruct)
                    {
                        SetFieldValueStruct tempSetFieldValueStruct = (SetFieldValueStruct)m_operatedSetFieldValueObject;
                        if (tempSetFieldValueStruct.m_id == -1) // 为 -1表示为数据库内存数据集
                        {
                            result = m_recordset.Dataset.UpdateField(tempSetFieldValueStruct.m_fieldIndex, tempSetFieldValueStruct.m_srcValue, "");
                        }
                        else
                        {
                            IsNeedToUpdate = true;
                            if (m_recordset.SeekID(tempSetFieldValueStruct.m_id))
                            {
                                m_recordset.Edit();
                                m_recordset.SetFieldValue(tempSetFieldValueStruct.m_fieldIndex, tempSetFieldValueStruct.m_srcValue);	// 撤销操作
                            }
                        }
                    }
                    else if (m_operatedSetFieldValueObject is SetFieldValueStructList)
                    {
                        SetFieldValueStructList tempSetFieldValueStructList = (SetFieldValueStructList)m_operatedSetFieldValueObject;
                        foreach (SetFieldValueStruct setFieldValueStruct in tempSetFieldValueStructList.m_listSetFieldValueStruct)
                        {
                            if (setFieldValueStruct.m_id == -1) // 为 -1表示为数据库内存数据集
                            {
                                result = m_recordset.Dataset.UpdateField(setFieldValueStruct.m_fieldIndex, setFieldValueStruct.m_srcValue, "");
                            }
                            else
                            {
                                IsNeedToUpdate = true;
                                if (m_recordset.SeekID(setFieldValueStruct.m_id))
                                {
                                    m_recordset.SetFieldValue(setFieldValueStruct.m_fieldIndex, setFieldValueStruct.m_srcValue);
                                }
                            }
                        }
                    }

                    if (IsNeedToUpdate)
                    {
                        m_recordset.Batch.Update();
                        result = true;
                    }

                    if (result)
                    {
                        m_historyIndex--;	// 次数修改，最后不需要刷新
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        public bool CanUndo
        {
            get
            {
                // After three edits the index is 2; three undos bring it to -1, where CanUndo
                // turns false.
                return m_historyIndex > -1 && m_recordset != null;
            }
        }
        public bool CanRedo
        {
            get
            {
                // True when at least one entry lies after the index. With 3 entries and index 0, 3
                // - 0 = 3 > 1, so entries 1 and 2 can be redone. With index 2, 3 - 2 = 1 and
                // nothing remains.
                return m_listSetFieldValueObject.Count - m_historyIndex > 1 && m_recordset != null;
            }
        }
        /// <summary>
        /// Every AddHistory overload follows the same steps: cut the redo tail, then append,
        /// trimming the oldest entries when the history limit is on.
        /// </summary>
        public void AddHistory(int id, int fieldIndex, object srcValue, object desValue)
        {
            try
            {
                // 删除最后记录信息
                m_listSetFieldValueObject.RemoveRange(m_historyIndex + 1, m_listSetFieldValueObject.Count - m_historyIndex - 1);
                // The RemoveRange above drops every entry after the index. For example, 5 entries
                // with index 1 lose entries 2 to 4, which leaves Count equal to index + 1.
                if (m_UseMaxHistoryCount)
                {
                    // index + 2 is the count the list would reach after appending. With a limit of
                    // 100 and index 99 (100 entries), 101 > 100, so one oldest entry is removed,
                    // the new one is appended, and the index stays at 99.
                    if (m_historyIndex + 2 > m_MaxHistoryCount)
                    {
                        // Removes as many of the oldest entries as needed. That can be more than
                        // one if MaxHistoryCount was lowered after entries were added.
                        m_listSetFieldValueObject.RemoveRange(0, (m_historyIndex + 2 - m_MaxHistoryCount));
                        m_listSetFieldValueObject.Add(new SetFieldValueStruct(id, fieldIndex, srcValue, desValue));
                        m_historyIndex = m_MaxHistoryCount - 1;
                    }
                    else
                    {
                        m_listSetFieldValueObject.Add(new SetFieldValueStruct(id, fieldIndex, srcValue, desValue));
                        m_historyIndex++;
                    }
                }
                else
                {
                    m_listSetFieldValueObject.Add(new SetFieldValueStruct(id, fieldIndex, srcValue, desValue));
                    m_historyIndex++;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Behaves like the overload above but also stores the record index.
        /// </summary>
        public void AddHistory(int id, int fieldIndex, int recordIndex, object srcValue, object desValue)
        {
            try
            {
                // 删除最后记录信息
                m_listSetFieldValueObject.RemoveRange(m_historyIndex + 1, m_listSetFieldValueObject.Count - m_historyIndex - 1);
                if (m_UseMaxHistoryCount)
                {
                    if (m_historyIndex + 2 > m_MaxHistoryCount)
                    {
                        m_listSetFieldValueObject.RemoveRange(0, m_historyIndex + 2 - m_MaxHistoryCount);
                        m_listSetFieldValueObject.Add(new SetFieldValueStruct(id, fieldIndex, recordIndex, srcValue, desValue));
                        m_historyIndex = m_MaxHistoryCount - 1;
                    }
                    else
                    {
                        m_listSetFieldValueObject.Add(new SetFieldValueStruct(id, fieldIndex, recordIndex, srcValue, desValue));
                        m_historyIndex++;
                    }
                }
                else
                {
                    m_listSetFieldValueObject.Add(new SetFieldValueStruct(id, fieldIndex, recordIndex, srcValue, desValue));
                    m_historyIndex++;
                }
            }
            catch
            {
            }
        }
        public void AddHistory(SetFieldValueStruct setFieldValueStruct)
        {
            try
            {
                // 删除最后记录信息 
                m_listSetFieldValueObject.RemoveRange(m_historyIndex + 1, m_listSetFieldValueObject.Count - m_historyIndex - 1);
                if (m_UseMaxHistoryCount)
                {
                    if (m_historyIndex + 2 > m_MaxHistoryCount)
                    {
                        m_listSetFieldValueObject.RemoveRange(0, m_historyIndex + 2 - m_MaxHistoryCount);
                        m_listSetFieldValueObject.Add(setFieldValueStruct);	// 添加操作记录信息
                        m_historyIndex = m_MaxHistoryCount - 1;
                    }
                    else
                    {
                        m_listSetFieldValueObject.Add(setFieldValueStruct);	// 添加操作记录信息
                        m_historyIndex++;
                    }
                }
                else
                {
                    m_listSetFieldValueObject.Add(setFieldValueStruct);	// 添加操作记录信息
                    m_historyIndex++;
                }
            }
            catch
            {
            }
        }
        public void AddHistory(SetFieldValueStructList setFieldValueStructList)
        {
            try
            {
                // 删除最后记录信息 
                m_listSetFieldValueObject.RemoveRange(m_historyIndex + 1, m_listSetFieldValueObject.Count - m_historyIndex - 1);
                // When the MaxRecordCountOneTime limit is on and the list is longer than that
                // limit, the list is not recorded. The redo tail has already been cut above, so
                // afterwards nothing remains to redo.
                if (!m_UserMaxRecordCountOneTime || (m_UserMaxRecordCountOneTime && setFieldValueStructList.m_listSetFieldValueStruct.Count <= m_MaxRecordCountOneTime))
                {
                    if (m_UseMaxHistoryCount)
                    {
                        if (m_historyIndex + 2 > m_MaxHistoryCount)
                        {
                            m_listSetFieldValueObject.RemoveRange(0, m_historyIndex + 2 - m_MaxHistoryCount);
                            m_listSetFieldValueObject.Add(setFieldValueStructList);	// 添加操作记录信息
                            m_historyIndex = m_MaxHistoryCount - 1;
                        }
                        else
                        {
                            m_listSetFieldValueObject.Add(setFieldValueStructList);	// 添加操作记录信息
                            m_historyIndex++;
                        }
                    }
                    else
                    {
                        m_listSetFieldValueObject.Add(setFieldValueStructList);	// 添加操作记录信息
                        m_historyIndex++;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the entry last used by Undo or Redo, or null before either has run.
        /// </summary>
        public object OperatedSetFieldValueObject	// 获取最后修改记录    
        {
            get
            {
                return m_operatedSetFieldValueObject;
            }
        }
        /// <summary>
        /// Returns the live history list, so changes made through it directly affect Undo, Redo and
        /// the index bookkeeping.
        /// </summary>
        public List<object> OperatedSetFieldValueObjectList	// 获取修改记录列表    
        {
            get
            {
                return m_listSetFieldValueObject;
            }
        }
        /// <summary>
        /// Nothing in this class reads these two public statics; the limits in force are the
        /// private statics below.
        /// </summary>
        public static int DefaultMaxHistoryCount = 100;	// 默认的最大可恢复记录数-全局
        public static int DefaultRecordCountOneTime = 10000;    // 默认批量操作限度

        private static int m_MaxHistoryCount = 100;	// 最大可恢复记录数
        private static int m_MaxRecordCountOneTime = 10000; // 最大批量操作数
        private static bool m_UseMaxHistoryCount = true;	// 是否使用最大可恢复记录数
        private static bool m_UserMaxRecordCountOneTime = true; // 是否使用最大可批量操作记录数
        private static bool m_ShowWarning = true;	// 是否提示
        /// <summary>
        /// An instance property backed by a static field, so setting it on one history changes the
        /// limit for every history.
        /// </summary>
        public int MaxHistoryCount
        {
            get
            {
                return m_MaxHistoryCount;
            }
            set
            {
                m_MaxHistoryCount = value;
            }
        }
        public int MaxRecordCountOneTime
        {
            get
            {
                return m_MaxRecordCountOneTime;
            }
            set
            {
                m_MaxRecordCountOneTime = value;
            }
        }
        public bool UseMaxHistoryCount
        {
            get
            {
                return m_UseMaxHistoryCount;
            }
            set
            {
                m_UseMaxHistoryCount = value;
            }
        }
        public bool UseMaxRecordCountOneTime
        {
            get
            {
                return m_UserMaxRecordCountOneTime;
            }
            set
            {
                m_UserMaxRecordCountOneTime = value;
            }
        }
        public bool ShowWarning
        {
            get
            {
                return m_ShowWarning;
            }
            set
            {
                m_ShowWarning = value;
            }
        }
        /// <summary>
        /// True when no limit applies or when appending one more entry would not push out the
        /// oldest. With a limit of 100, this turns false once the index reaches 99, because 99 + 2
        /// &gt; 100.
        /// </summary>
        public bool IsNextEditCanUndo()
        {
            // 下次编辑是否可撤销
            bool result = true;
            try
            {
                result = !m_UseMaxHistoryCount || (m_UseMaxHistoryCount && (m_historyIndex + 2 <= m_MaxHistoryCount));
            }
            catch
            {
            }
            return result;
        }
    }
}
