/*
 * Keeps a history of at most 20 map scales, dropping the oldest entries when a new one would
 * exceed that, and points the current index at the newest entry after each add.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
	internal class ScaleCollectionManager
	{
		private const int g_maxMapScaleCount = 20;

		private List<double> m_listViewScales;

		private int m_currentMapScaleIndex;

		/// <summary>
		/// An index out of range returns 1.0 instead of throwing.
		/// </summary>
		internal double this[int index]
		{
			get
			{
				double result = 1.0;
				try
				{
					result = this.m_listViewScales[index];
				}
				catch
				{
				}
				return result;
			}
		}

		internal int Count
		{
			get
			{
				return this.m_listViewScales.Count;
			}
		}

		internal int CurrentMapScaleIndex
		{
			get
			{
				return this.m_currentMapScaleIndex;
			}
		}

		internal ScaleCollectionManager()
		{
			try
			{
				this.m_listViewScales = new List<double>();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Example: with 20 scales stored, adding one more removes index 0, leaving 20 entries and
		/// a current index of 19. The loop uses the literal 20, which matches g_maxMapScaleCount.
		/// </summary>
		internal bool AddMapScale(double mapScale)
		{
			bool result = false;
			try
			{
				this.m_listViewScales.Add(mapScale);
				while (this.m_listViewScales.Count > 20)
				{
					this.RemoveMapScale(0);
				}
				this.m_currentMapScaleIndex = this.Count - 1;
				result = true;
			}
			catch
			{
			}
			return result;
		}

		internal bool RemoveMapScale(int nKey)
		{
			bool result = false;
			try
			{
				this.m_listViewScales.RemoveAt(nKey);
				result = true;
			}
			catch
			{
			}
			return result;
		}
	}
}
