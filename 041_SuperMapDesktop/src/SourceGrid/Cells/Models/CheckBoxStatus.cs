/*
 * Small value type holding a checkbox's three-way state, an enable flag and a caption. The
 * nullable Checked property maps null, true and false onto Undefined, Checked and Unchecked and
 * back. Because it is a struct, changing a copy leaves the original unchanged.
 */
using DevAge.Drawing;

namespace SourceGrid.Cells.Models
{
	/// <summary>
	/// 用于存储CheckBox状态的结构体。
	/// </summary>
	internal struct CheckBoxStatus
	{
		/// <summary>
		/// CheckBox的状态，最外部隐藏。说明如下：
		/// 0 空.
        /// 1 Checked
        /// 2 Unchecked
        /// </summary>
		private CheckBoxState mCheckState;
        /// <summary>
        /// 设置是否具有状态切换功能
        /// </summary>
		public bool CheckEnable;
        /// <summary>
        /// 标题，暂时设置为空
        /// </summary>
		public string Caption;

		public CheckBoxStatus(bool checkEnable, bool? bChecked, string caption)
		{
			CheckEnable = checkEnable;
			Caption = caption;

            // A struct constructor must assign every field before it may use a property setter, so
            // the state is set here and then replaced through Checked.
            mCheckState = CheckBoxState.Undefined;

			Checked = bChecked;
		}

		/// <summary>
		/// Stores the given state as is, without passing it through Checked.
		/// </summary>
		public CheckBoxStatus(bool checkEnable, CheckBoxState checkState, string caption)
		{
			CheckEnable = checkEnable;
			mCheckState = checkState;
			Caption = caption;
		}

        public CheckBoxState CheckState
		{
			get{return mCheckState;}
			set{mCheckState = value;}
		}

		public bool? Checked
		{
			get
			{
                // Any state other than Checked or Unchecked, including Undefined, reads back as
                // null.
                if (CheckState == CheckBoxState.Checked)
					return true;
                if (CheckState == CheckBoxState.Unchecked)
					return false;

				return null;
			}
			set
			{
				if (value == null)
                    CheckState = CheckBoxState.Undefined;
				else if((bool)value)
                    CheckState = CheckBoxState.Checked;
				else
                    CheckState = CheckBoxState.Unchecked;
			}
		}
	}
}
