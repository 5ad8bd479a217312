using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

using SuperMap.Desktop.Properties;

using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图片类型编辑器
    /// </summary>
    internal class _BitmapTypeEditor : UITypeEditor
    {
        private OpenFileDialog m_ofd;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _BitmapTypeEditor()
        {
            // One dialog is kept for the editor's lifetime, so the folder last browsed is reused
            // between edits.
            this.m_ofd = new OpenFileDialog();
            this.m_ofd.Filter = CustomizeResources.String_BitmapFilter;
        }

        /// <summary>
        /// 获取图片类型编辑器的编辑风格特性
        /// </summary>
        /// <param name="context">提供格式上下文的ITypeDescriptorContext</param>
        /// <returns>图片类型编辑器的编辑风格特性</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:在公共方法中验证参数 'context' 是非 null 的", Justification = "<挂起>")]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // 如果该方法返回：UITypeEditorEditStyle.Modal意味着如果添加了这种方法，则按钮将 '...' 的按钮出现在属性表中，单击此按钮，将弹出编辑窗口。
            //もしそのメソッドがUITypeEditorEditStyle.Modalを返した場合、属性表の属性が表示される行に、’・・・’ボタンが表示される。
            //If the method returns UITypeEditorEditStyle.Modal, then if add this method, will show the ’...’ button in the property table, press the button will open the editing form.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 重写基类方法
        /// </summary>
        /// <param name="context">提供格式上下文的ITypeDescriptorContext</param>
        /// <param name="provider">标识此编辑会话使用的可选服务的IServiceProvider</param>
        /// <param name="value">要编辑的对象</param>
        /// <returns>编辑后的对象</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:在公共方法中验证参数 'context' 是非 null 的", Justification = "<挂起>")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object editValue = null;
            try
            {
                // Starts the dialog at the current file only when that path is set and exists as
                // given; relative paths are not resolved first.
                if (value != null && File.Exists(value.ToString()))
                {
                    this.m_ofd.FileName = value.ToString();
                }

                if (this.m_ofd.ShowDialog() == DialogResult.OK)
                {
                    // Stores the chosen file as a relative path, so the setting moves with the
                    // install folder.
                    editValue = PathWrap.GetRelativePath(this.m_ofd.FileName);
                }
                else
                {
                    // On cancel, or on any error, falls back to the base editor, which returns the
                    // value unchanged.
                    editValue = base.EditValue(context, provider, value);
                }
            }
            catch
            {
                editValue = base.EditValue(context, provider, value);
            }

            return editValue;
        }

        /// <summary>
        /// 绘制指定的属性值
        /// </summary>
        /// <param name="e">PaintValueEventArgs</param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Value == null)
            {
                //属性表空值时直接返回
                return;
            }

            string strPath = e.Value.ToString();

            //不空时，判断文件是否存在
            if (strPath != "")
            {
                // The stored value may be relative, so it is resolved to a full path before the
                // file is checked.
                string filePath = PathWrap.GetFullPathName(e.Value.ToString());
                if (File.Exists(filePath))
                {
                    using (Bitmap bitmap = new Bitmap(filePath))
                    {
                        // Stretches the image to the preview bounds; the bitmap is disposed at
                        // once so the file is not held open.
                        e.Graphics.DrawImage(bitmap, e.Bounds);
                    }
                }
                else
                {
                    // A missing file is drawn as a white box, the same as an empty value.
                    using (SolidBrush brush = new SolidBrush(Color.White))
                    {
                        e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                    }
                }
            }
            else
            {
                //属性表空值时，填充空白
                SolidBrush objSolidb = new SolidBrush(Color.White);
                try
                {
                    e.Graphics.FillRectangle(objSolidb, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                }
                finally
                {
                    if (objSolidb != null)
                    {
                        objSolidb.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 指示UITypeEditor是否支持补画值表示形式。
        /// </summary>
        /// <param name="context">提供格式上下文的ITypeDescriptorContext</param>
        /// <returns>如果支持，则为True；否则返回False。</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Always true, so the property grid reserves the small preview box that PaintValue
            // draws into.
            return true;
        }
    }
}
