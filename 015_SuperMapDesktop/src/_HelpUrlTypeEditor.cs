/*
 * Property-grid editor that lets the user pick a help file in a modal open-file dialog and returns
 * its path relative to the help root folder. One dialog is created per editor and reused, so its
 * FileName carries over from one edit to the next unless a valid current value replaces it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.IO;

namespace SuperMap.Desktop
{
    internal class _HelpUrlTypeEditor : UITypeEditor
    {
        private OpenFileDialog m_ofd;
        /// <summary>
        /// 用于选择帮助文件
        /// </summary>
        public _HelpUrlTypeEditor()
        {
            m_ofd = new OpenFileDialog();
            m_ofd.Filter = CustomizeResources.String_HelpUrLFilter;
        }

        /// <summary>
        /// 获得编辑的方式
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑器中所做的更改相应的值
        /// </summary>
        /// <param name="context">提供有关格式上下文的信息</param>
        /// <param name="provider">属性网格使用的指定类型的服务提供程序</param>
        /// <param name="value">编辑器中所做的更改相应的值</param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object result = null;
            // Without both a context and a service provider, no dialog opens and null is returned.
            if (context != null && provider != null)
            {
                // Only preselects the current value when it is set and names an existing file.
                if (value != null && File.Exists(value.ToString()))
                {
                    m_ofd.FileName = value.ToString();
                }
                if (m_ofd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is stored relative to _XMLTag.RootHelpFolder, not as an
                    // absolute path.
                    result = CommonToolkit.PathWrap.GetRelativePath(_XMLTag.RootHelpFolder, m_ofd.FileName);
                }
                else
                {
                    // On cancel, the base UITypeEditor.EditValue hands back the incoming value, so
                    // the property keeps its old path.
                    result = base.EditValue(context, provider, value);
                }
            }
            return result;
        }
    }
}
