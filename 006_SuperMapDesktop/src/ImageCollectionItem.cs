/*
 * Describes one member of an image collection, either a file with a path or a dataset, and orders
 * items by their Index so lists of them can be sorted. Items built from CollectionItemInfo keep
 * its Order. Items built directly get Order -1 and use the passed order only as Index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal class ImageCollectionItem : IComparable<ImageCollectionItem>, IComparer<ImageCollectionItem>
	{
		private string m_alias;
		private ImageCollectionItemType m_type;
		private string m_name;
		/// <summary>
		/// m_order is read-only after construction. m_index is the sort key and can be changed
		/// later through Index.
		/// </summary>
		private int m_order;
		private int m_index;
		private string m_path;
		private Dataset m_dataset;
		private bool m_isExist;

		public ImageCollectionItem(CollectionItemInfo item)
		{
			m_alias = item.Alias;
			// IsFileType picks the kind. The dataset stays null for items read this way, because
			// only the dataset constructor sets it.
			m_type = item.IsFileType ? ImageCollectionItemType.File : ImageCollectionItemType.Dataset;
			m_name = item.Name;
			m_order = item.Order;
			m_path = item.Path;
			m_index = item.Order;
			m_isExist = true;
		}

		public ImageCollectionItem(string name, string alias, string path, int order)
		{
			m_alias = alias;
			m_type = ImageCollectionItemType.File;
			m_name = name;
			m_order = -1;
			m_path = path;
			m_dataset = null;
			m_index = order;
			m_isExist = true;
		}


		public ImageCollectionItem(string name, string alias, Dataset dataset, int order)
		{
			m_alias = alias;
			m_type = ImageCollectionItemType.Dataset;
			m_name = name;
			m_order = -1;
			m_path = string.Empty;
			m_dataset = dataset;
			m_index = order;
			m_isExist = true;
		}

		public string Alias
		{
			get
			{
				return m_alias;
			}
			set
			{
				m_alias = value;
			}
		}

		public ImageCollectionItemType Type
		{
			get
			{
				return m_type;
			}
		}

		public string Name
		{
			get
			{
				return m_name;
			}
		}

		public int Order
		{
			get
			{
				return m_order;
			}
		}

		public int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				m_index = value;
			}
		}

		public string Path
		{
			get
			{
				return m_path;
			}
		}

		public Dataset Dataset
		{
			get
			{
				return m_dataset;
			}
		}

		public bool IsExist
		{
			get
			{
				return m_isExist;
			}
			set
			{
				m_isExist = value;
			}
		}

		public int Compare(ImageCollectionItem x, ImageCollectionItem y)
		{
			// Sorts ascending by Index. Items with indices 3 and 5 compare as 3 - 5 = -2, so the
			// first comes first; equal indices give 0.
			return (x.m_index - y.m_index);
		}

		public int CompareTo(ImageCollectionItem other)
		{
			return m_index - other.m_index;
		}
	}

}
