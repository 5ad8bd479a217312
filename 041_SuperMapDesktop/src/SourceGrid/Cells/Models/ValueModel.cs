using System;

namespace SourceGrid.Cells.Models
{
	/// <summary>
	/// A model to store a cell value.
	/// </summary>
	internal class ValueModel: IValueModel
	{
		private object m_Value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueModel"/> class.
		/// </summary>
		public ValueModel()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueModel"/> class.
		/// </summary>
		/// <param name="val"></param>
		public ValueModel(object val)
		{
			m_Value = val;
		}

		#region IValueModel Members

		/// <summary>
		/// Retrieve the value
		/// </summary>
		/// <param name="cellContext"></param>
		/// <returns></returns>
		public object GetValue(CellContext cellContext)
		{
			return m_Value;
		}

		/// <summary>
		/// Assign a new value.
		/// </summary>
		/// <param name="cellContext"></param>
		/// <param name="newValue"></param>
		public void SetValue(CellContext cellContext, object newValue)
		{
            // An unchanged value returns early, so no Changing or Changed events fire.
            if (IsNewValueEqual(newValue))
                return;

			ValueChangeEventArgs ev = new ValueChangeEventArgs(m_Value, newValue);
            // Without a grid the value is stored with no events.
            if (cellContext.Grid != null)
                cellContext.Grid.Controller.OnValueChanging(cellContext, ev);

			m_Value = ev.NewValue;

			if (cellContext.Grid != null)
                cellContext.Grid.Controller.OnValueChanged(cellContext, EventArgs.Empty);
		}

        /// <summary>
        /// Null and the empty string count as equal. Otherwise newValue.Equals decides, so a boxed
        /// 1 and 1L differ.
        /// </summary>
        public bool IsNewValueEqual(object newValue)
        {
            if (newValue == m_Value)
                return true;
            else
            {
                object currentValue = m_Value;
                if (currentValue == null)
                    currentValue = string.Empty;

                if (newValue == null)
                    newValue = string.Empty;
                return newValue.Equals(currentValue);
            }
        }
		#endregion
	}
}
