/*
 * A drop-down list for picking a SuperMap.Data.Charset, with one entry per value of that enum,
 * each showing the name from CharsetWrap.GetCharsetName. The list is built lazily, either when the
 * window handle is created or the first time SelectedCharset is set. Any selection made before
 * that is kept across the rebuild.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
	public class ComboBoxCharset : UIComboBox
	{
		public ComboBoxCharset() { }

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			try
			{
				// The current item is saved before Initialize clears Items, so a charset chosen
				// before the handle existed is selected again afterwards.
				object selected = this.SelectedItem;
				Initialize();
				if (selected is ComboBoxItem)
				{
					this.SelectedCharset = (SuperMap.Data.Charset)(selected as ComboBoxItem).Data;
				}
			}
			catch
			{

			}
		}

		#region 私有函数

		private void Initialize()
		{
			this.Items.Clear();
			try
			{
				this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

				// There is one ComboBoxItem per enum value, and each item's Data holds the Charset
				// itself, which is what SelectedCharset casts back.
				System.Array assemblies = System.Enum.GetValues(typeof(Data.Charset));

				List<ComboBoxItem> items = new List<ComboBoxItem>(assemblies.Length);
				foreach (SuperMap.Data.Charset charset in assemblies)
				{
					items.Add(new ComboBoxItem(charset, SuperMap.Desktop.CommonToolkit.CharsetWrap.GetCharsetName(charset)));
				}

				this.Items.AddRange(items.ToArray());

			}
			catch
			{

			}
			// Setting Sorted after the items are added makes the box order them by their displayed
			// text rather than by enum order.
			this.Sorted = true;
		}

		#endregion

		#region 公共属性

		public SuperMap.Data.Charset SelectedCharset
		{
			get
			{
				SuperMap.Data.Charset charset = SuperMap.Data.Charset.ANSI;

				try
				{
					// With no selection the cast throws, the exception is caught, and ANSI is
					// returned.
					charset = (SuperMap.Data.Charset)(this.SelectedItem as ComboBoxItem).Data;
				}
				catch
				{
				}
				return charset;
			}
			set
			{
				bool sel = false;
				try
				{
					// Fills the list on demand, so the value can be set before the handle is
					// created.
					if (this.Items.Count == 0)
					{
						this.Initialize();
					}

					foreach (ComboBoxItem item in this.Items)
					{
						if ((Data.Charset)item.Data == value)
						{
							sel = true;
							this.SelectedItem = item;
							break;
						}
					}
				}
				catch
				{
				}
				// A value that matches no item clears the selection instead of keeping the old
				// one.
				if (!sel)
				{
					this.SelectedItem = null;
				}
			}
		}


		#endregion
	}
}
