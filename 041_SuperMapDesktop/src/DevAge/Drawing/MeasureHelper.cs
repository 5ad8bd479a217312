/*
 * Wraps a Graphics used for measuring and records whether this object owns it. Only the Control
 * constructor creates the Graphics itself, so only that path disposes it in Dispose; a Graphics
 * passed in, directly or through a GraphicsCache, stays with the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing
{
        internal class MeasureHelper : IDisposable
	{
		public MeasureHelper(Control control)
		{
			mGraphics = control.CreateGraphics();
			mDisposeObj = true;
		}
		public MeasureHelper(Graphics graphics)
		{
			mGraphics = graphics;
			mDisposeObj = false;
		}
		public MeasureHelper(GraphicsCache graphics)
		{
			mGraphics = graphics.Graphics;
			mDisposeObj = false;
		}

		#region Dispose Pattern
		public void Dispose()
		{
			if (mGraphics != null && mDisposeObj)
			{
				mGraphics.Dispose();
				mGraphics = null;
			}

			if (bitmap != null)
			{
				bitmap.Dispose();
				bitmap = null;
			}
		}
		#endregion

		public Graphics Graphics
		{
			get{return mGraphics;}
		}

		private Bitmap bitmap;
		private Graphics mGraphics;
		private bool mDisposeObj;
	}
}
