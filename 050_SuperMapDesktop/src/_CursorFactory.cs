/*
 * Creates WinForms cursors from raw cursor-file bytes or from bitmaps, and destroys them through
 * user32. Cursors built from bytes keep their native handle in a static dictionary, so
 * DestroyCursorAt or DestroyCursors can release them later; bitmap cursors are not added to it.
 * Every method catches its own exceptions and returns null or does nothing on failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Cursor工厂类
    /// </summary>
    internal class _CursorFactory
    {
        /// <summary>
        /// 通过指定的Cursor资源加载Cursor对象
        /// </summary>
        [DllImport("USER32.DLL", EntryPoint = "LoadCursorFromFile")]
        private static extern IntPtr LoadCursorFromFile(String fileName);
        /// <summary>
        /// 清楚Cursor
        /// </summary>
        /// <param name="intPtr">Cursor句柄</param>
        /// <returns>bool</returns>
        [DllImport("USER32.DLL", EntryPoint = "DestroyCursor")]
        public static extern Boolean DestroyCursor(IntPtr intPtr);
        /// <summary>
        /// 设置系统Cursor资源
        /// </summary>
        /// <param name="hcur">int</param>
        /// <param name="id">int</param>
        /// <returns>若函数调用成功，返回值为非零值。</returns>
        [DllImport("user32.dll", EntryPoint = "SetSystemCursor")]
        public static extern int SetSystemCursor(int hcur, int id);

        //save all cursor.
        private static Dictionary<Cursor, IntPtr> m_dicCursors = new Dictionary<Cursor, IntPtr>();

        /// <summary>
        /// 从Resources中拿出Cursor资源加载Cursor对象
        /// </summary>
        /// <param name="bytes">Cursor资源</param>
        /// <returns>Cursor</returns>
        public static Cursor GetCursorFromResources(byte[] bytes)
        {
            Cursor cursor = null;
            try
            {
                // LoadCursorFromFile only reads from a path, so the bytes go through one fixed
                // file name in the TEMP folder, which is deleted as soon as the handle is loaded.
                string tempCursorFilename = Environment.GetEnvironmentVariable("TEMP") + "\\~sm_cur_.tmp";
                // write file
                Stream stream = File.Create(tempCursorFilename);
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                IntPtr other = LoadCursorFromFile(tempCursorFilename);
                File.Delete(tempCursorFilename);
                // A zero handle means loading failed, and null is returned without recording
                // anything.
                if (other != IntPtr.Zero)
                { 
                    cursor = new Cursor(other);
                    m_dicCursors.Add(cursor, other);
                }
            }
            catch { }
            return cursor;
        }

        /// <summary>
        /// 通过图片资源加载Cursor对象
        /// </summary>
        /// <param name="bitmap">图片资源</param>
        /// <param name="hotX">X坐标</param>
        /// <param name="hotY">Y坐标</param>
        /// <returns>Cursor</returns>
        public static Cursor GetCursorFromBitmap(Bitmap bitmap, int hotX, int hotY)
        {
            Cursor cursor = null;
            try
            {
                // The canvas is twice the bitmap size plus one, and the image is drawn offset by
                // (Width - hotX, Height - hotY), which moves the hotspot to the canvas centre.
                // E.g. a 16x16 bitmap with hotspot (2,3) is drawn at (14,13) on a 33x33 canvas, so
                // the hotspot lands at (16,16).
                Bitmap bitmapTemp = new Bitmap(bitmap.Width * 2 + 1, bitmap.Height * 2 + 1);
                Graphics graphics = Graphics.FromImage(bitmapTemp);
                try
                {
                    // Clearing to ARGB 0 leaves the area around the image fully transparent.
                    graphics.Clear(Color.FromArgb(0));
                    graphics.DrawImage(bitmap, bitmap.Width - hotX, bitmap.Height - hotY, bitmap.Width, bitmap.Height);
                    cursor = new Cursor(bitmapTemp.GetHicon());
                }
                catch { }
                finally
                {
                    graphics.Dispose();
                }
            }
            catch { }
            return cursor;
        }

        /// <summary>
        /// 清空Cursor
        /// </summary>
        /// <param name="cursor">Cursor</param>
        public static void DestroyCursorAt(Cursor cursor)
        {
            try
            {
                // Only cursors created by GetCursorFromResources are found here; any other cursor
                // is ignored.
                if (m_dicCursors.ContainsKey(cursor))
                {
                    _CursorFactory.DestroyCursor(m_dicCursors[cursor]);
                    m_dicCursors.Remove(cursor);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 清空所有Cursor
        /// </summary>
        public static void DestroyCursors()
        {
            try
            {
                foreach (IntPtr cursorHandle in m_dicCursors.Values)
                {
                    _CursorFactory.DestroyCursor(cursorHandle);
                }

                // The map is emptied only after each recorded handle has been passed to
                // DestroyCursor.
                m_dicCursors.Clear();
            }
            catch
            { }
        }
    }
}
