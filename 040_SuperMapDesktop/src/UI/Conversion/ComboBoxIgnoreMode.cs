/*
 * Provides a drop-down list, with no free-text entry, of the three IgnoreMode values, each shown
 * under its localized caption from GetImportModeName. The items are rebuilt whenever the window
 * handle is created. SelectedImportMode converts between the selected item and the enum value and
 * swallows any exception.
 */
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 分幅裁剪方式下拉框
    /// </summary>
	internal class ComboBoxIgnoreMode : UIComboBox
	{
		public ComboBoxIgnoreMode()
		{
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		}

		protected override void CreateHandle()
		{
			base.CreateHandle();
			// Items are filled only once the handle exists. Initialize clears them first, so a
			// recreated handle does not add a second set.
			this.Initialize();
		}

		/// <summary>
		/// 初始化
		/// </summary>
		protected void Initialize()
		{
			this.Items.Clear();
			try
			{
				ComboBoxItem item = new ComboBoxItem(SuperMap.Data.Conversion.IgnoreMode.IgnoreNone, GetImportModeName(SuperMap.Data.Conversion.IgnoreMode.IgnoreNone));
				this.Items.Add(item);

				item = new ComboBoxItem(SuperMap.Data.Conversion.IgnoreMode.IgnoreBorder, GetImportModeName(SuperMap.Data.Conversion.IgnoreMode.IgnoreBorder));
				this.Items.Add(item);

				item = new ComboBoxItem(SuperMap.Data.Conversion.IgnoreMode.IgnoreSignal, GetImportModeName(SuperMap.Data.Conversion.IgnoreMode.IgnoreSignal));
				this.Items.Add(item);
			}
			catch
			{
			}
		}

		internal static string GetImportModeName(IgnoreMode mode)
		{
			string name = string.Empty;
			switch (mode)
			{
				case IgnoreMode.IgnoreNone:
					name = ConversionResources.String_ComboBoxIgnoreMode_IgnoreNone;
					break;
				case IgnoreMode.IgnoreBorder:
					name = ConversionResources.String_ComboBoxIgnoreMode_IgnoreBorder;
					break;
				case IgnoreMode.IgnoreSignal:
					name = ConversionResources.String_ComboBoxIgnoreMode_IgnoreSignal;
					break;
			}
			// Any other IgnoreMode value gets an empty name.
			return name;
		}

        /// <summary>
        /// 获取或设置导入方式
        /// </summary>
		public IgnoreMode SelectedImportMode
		{
			get
			{
				IgnoreMode mode = IgnoreMode.IgnoreNone;
				try
				{
					ComboBoxItem item = this.SelectedItem as ComboBoxItem;
					// With nothing selected, item is null and reading Data throws. The empty catch
					// then leaves the result at IgnoreNone, so callers cannot tell no selection
					// apart from IgnoreNone.
					mode = (SuperMap.Data.Conversion.IgnoreMode)(item.Data);
				}
				catch
				{
				}
				return mode;
			}
			set
			{
				try
				{
					bool isFineded = false;
					foreach (ComboBoxItem item in this.Items)
					{
						if ((SuperMap.Data.Conversion.IgnoreMode)(item.Data) == value)
						{
							isFineded = true;
							this.SelectedItem = item;
							break;
						}
					}
					// A value not in the list clears the selection. This also happens for any
					// value set before the handle exists and the items are filled.
					if (!isFineded)
					{
						this.SelectedItem = null;
					}
				}
				catch
				{
				}

			}
		}
	}
}
