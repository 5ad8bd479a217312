using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevAge.Drawing
{
	/// <summary>
	/// Caches solid brushes by color up to a fixed capacity.
	/// </summary>
	internal class BrushsCache : IDisposable
	{
		public BrushsCache(int maxCapacity)
		{
			mList = new SolidBrush[maxCapacity];
			mKeys = new Color[maxCapacity];
		}

		/// <summary>
		/// Slots fill in order and are never freed singly, so the first empty slot ends the search.
		/// Once every slot holds another color, a brush for each further color is kept until Dispose and reused.
		/// </summary>
		public SolidBrush GetBrush(Color color)
		{
			for (int i = 0; i < mList.Length; i++)
			{
				if (mList[i] == null)
				{
					SolidBrush brush = new SolidBrush(color);
					mList[i] = brush;
					mKeys[i] = color;
					return brush;
				}
				if (mKeys[i].Equals(color))
				{
					return mList[i];
				}
			}

			foreach (SolidBrush existing in mNonCachedList)
			{
				if (existing.Color.Equals(color))
					return existing;
			}

			SolidBrush nonCached = new SolidBrush(color);
			mNonCachedList.Add(nonCached);
			return nonCached;
		}

		#region Dispose Pattern
		public void Dispose()
		{
			for (int i = 0; i < mList.Length; i++)
			{
				if (mList[i] != null)
				{
					mList[i].Dispose();
					mList[i] = null;
				}
			}

			foreach (SolidBrush brush in mNonCachedList)
			{
				brush.Dispose();
			}
			mNonCachedList.Clear();
		}
		#endregion

		private SolidBrush[] mList;
		private Color[] mKeys;
		private List<SolidBrush> mNonCachedList = new List<SolidBrush>();
	}
}
