/*
 * Holds one combo box entry: an arbitrary data object, a display name and an optional image. All
 * three are plain fields set through Initialize or the properties. ToString returns only the name,
 * so a list control that shows items through ToString displays the name while Data rides along
 * unseen.
 */
using System.Drawing;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 组合框中的一项，包括数据、名称和图片
	/// </summary>
	public class ComboBoxItem
	{
		private object m_data;
		private string m_name;
		private Image m_image;

        /// <summary>
        /// 项所关联的数据
        /// </summary>
		public object Data
		{
			get
			{
				return m_data;
			}
            set
            {
                m_data = value;
            }
		}

        /// <summary>
        /// 项的显示名称
        /// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
            set
            {
                m_name = value;
            }
		}

        /// <summary>
        /// 项的图片
        /// </summary>
		public Image Image
		{
			get
			{
				return m_image;
			}
            set
            {
                m_image = value;
            }
		}

        /// <summary>
        /// 构造函数
        /// </summary>
		public ComboBoxItem()
		{
			Initialize(null, null, null);
		}

        /// <summary>
        /// 构造函数
        /// </summary>
		public ComboBoxItem(object data, string name)
		{
			// The two-argument form goes through the shorter Initialize overload, which leaves
			// Image null.
			Initialize(data, name);
		}

        /// <summary>
        /// 构造函数
        /// </summary>
		public ComboBoxItem(object data, string name, Image image)
		{
			Initialize(data, name, image);
		}

		private void Initialize(object data, string name)
		{
			Initialize(data, name, null);
		}

		private void Initialize(object data, string name, Image image)
		{
			m_data = data;
			m_name = name;
			m_image = image;
		}

        /// <summary>
        /// 返回项的名称
        /// </summary>
		public override string ToString()
		{
			// Returns null for an item built with the parameterless constructor until Name is set.
			return m_name;
		}
	}
}
