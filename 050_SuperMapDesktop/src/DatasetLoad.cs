/*
 * Wraps the field-value-changed delegate so that event subscribers are reached through a weak
 * reference. Also defines the event arguments, which carry the record id and the physical field
 * name. The weak wrapper hands out a fresh delegate bound to its own CallBack, and CallBack
 * forwards each call only while the real target can still be resolved.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
	// RecordsetFieldValueChangedEventHandler is declared once, with the other delegates in RecordsetFieldValuerEventHandler.cs.

	/// <summary>
	/// Recordset字段值修改事件的弱引用委托。
	/// </summary>
	internal sealed class WeakRecordsetFieldValueChangedEventHandler : WeakDelegate<RecordsetFieldValueChangedEventHandler>
	{
		public WeakRecordsetFieldValueChangedEventHandler(RecordsetFieldValueChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		public override RecordsetFieldValueChangedEventHandler GetDelegate()
		{
			// The returned delegate targets this wrapper and not the subscriber, so subscribing it
			// does not by itself keep the subscriber alive.
			return new RecordsetFieldValueChangedEventHandler(CallBack);
		}

		public void CallBack(object sender, RecordsetFieldValueChangedEventArgs e)
		{
			// The target is resolved again on every call; a null result means it is gone, and the
			// event is dropped without error.
			RecordsetFieldValueChangedEventHandler realDelegate = GetRealDelegate();
			if (realDelegate != null)
			{
				realDelegate(sender, e);
			}
		}
	}
	
	/// <summary>
	/// Recordset字段值修改事件的参数类。
	/// </summary>
	public class RecordsetFieldValueChangedEventArgs : EventArgs
	{
		private int m_id;
		private string m_field;

        /// <summary>
        /// 修改了字段值所对应的记录的 id。
        /// </summary>
        public int ID
        {
            get
            {
                return this.m_id;
            }
        }

        /// <summary>
        /// 修改了字段值所对应的记录的 id。
        /// </summary>
        [Obsolete()]
        public int SmID
        {
            get
            {
                return this.m_id;
            }
        }

        /// <summary>
        /// 修改了的字段值的字段名。物理字段名。
        /// </summary>
        public string Field
        {
            get
            {
                return m_field;
            }
        }

        /// <summary>
        /// The constructor is internal, so only this assembly creates these arguments; ID and the
        /// obsolete SmID both read the same stored id.
        /// </summary>
        internal RecordsetFieldValueChangedEventArgs(int id, string field)
		{
			this.m_id = id;
			this.m_field = field;
		}
	}
}
