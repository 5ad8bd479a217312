/*
 * Property grid editor for icon file paths. A modal open-file dialog picks a file, and its path is
 * returned in relative form. The grid cell shows the icon when the stored path resolves to an
 * existing file. Each editor instance creates one OpenFileDialog with the icon filter from
 * CustomizeResources and reuses it for every edit, so it keeps the last chosen file name.
 * Cancelling the dialog, or any exception, returns the base editor's result, which is the incoming
 * value.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using SuperMap.Desktop.Properties;
using System.Drawing.Drawing2D;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    internal class _IconTypeEditor : System.Drawing.Design.UITypeEditor
    {
        #region 字段
        private OpenFileDialog m_ofd;
        #endregion

        #region 构造函数
        public _IconTypeEditor()
        {
            this.m_ofd = new OpenFileDialog();
            m_ofd.Filter = CustomizeResources.String_IconFilter;
        }
        #endregion

        #region 继承

        /// <summary>
        /// 获取当前编辑器的编辑方式
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button whose click calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑值
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object editvalue = null;
            try
            {
                // Preselects the current file only when it is set and exists on disk.
                if (value != null && File.Exists(value.ToString()))
                {
                    m_ofd.FileName = value.ToString();
                }
                if (m_ofd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen absolute path is stored in relative form, and PaintValue expands
                    // it back to a full path before loading the icon.
                    editvalue = PathWrap.GetRelativePath(m_ofd.FileName);
                }
                else
                {
                    editvalue = base.EditValue(context, provider, value);
                }
            }
            catch
            {
                // Any failure, such as an unreadable path, falls back to the unchanged value
                // instead of surfacing an error in the grid.
                editvalue = base.EditValue(context, provider, value);
            }
            return editvalue;
        }

        /// <summary>
        /// 绘制图标属性值
        /// </summary>
        /// <param name="e"></param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Value != null)
            {
                string valueString = e.Value.ToString();
                // An empty string paints nothing, leaving the preview box as the grid drew it.
                if (valueString != "")
                {
                    // The stored value may be relative, so it is expanded to a full path before
                    // the existence check; for example, a path kept relative by EditValue is
                    // resolved again here.
                    string strValue = PathWrap.GetFullPathName(e.Value.ToString());
                    if (File.Exists(strValue))
                    {
                        // The Icon is disposed right after drawing, and DrawIcon scales it to fit
                        // the preview bounds.
                        using (Icon img = new Icon(strValue))
                        {
                            e.Graphics.DrawIcon(img, e.Bounds);
                        }
                    }
                    else
                    {
                        // A path that doesn't point to an existing file paints a white box instead
                        // of an icon.
                        using (SolidBrush brush = new SolidBrush(Color.White))
                        {
                            e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                        }
                    }
                }
            }
            else
            {
                // A null value also paints white, and the brush is disposed in finally, just as
                // the using blocks above dispose theirs.
                SolidBrush brush = new SolidBrush(Color.White);
                try
                {
                    e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                }
                finally
                {
                    if (brush != null)
                    {
                        brush.Dispose();
                    }
                }
            }
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid draw a small preview box and call PaintValue for it.
            return true;
        }
        #endregion
    }
}
