/*
 * Provides a drop-down list editor for a string property in a property grid, listing the names of
 * the plugins loaded in the application. EditValue shows the list through
 * IWindowsFormsEditorService, preselects the current value and returns the clicked name. Clicking
 * closes the drop-down, while Escape, caught in PreviewKeyDown, keeps the old value.
 * RibbonGroupProperty.PluginInfo uses it through its Editor attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 属性编辑框
    /// </summary>
    internal class _ConfigTypeEditor : UITypeEditor
    {
        /// <summary>
        /// Filled once in the constructor, so plugins loaded after the editor is created are not
        /// listed.
        /// </summary>
        private ListBox m_listBox;
        private IWindowsFormsEditorService m_editorService;
        /// <summary>
        /// Set by PreviewKeyDown while the list is open and cleared at the start of each edit.
        /// </summary>
        private bool m_escKeyPressed;
      
        /// <summary>
        /// Initializes a new instance of the <see cref="_ConfigTypeEditor"/> class.
        /// </summary>
        public _ConfigTypeEditor()
        {
            m_listBox = new ListBox();
            m_listBox.BorderStyle = BorderStyle.None;

            // Lists each PluginInfo.Name in PluginManager order, from index 0 to Count - 1.
            for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
            {
                m_listBox.Items.Add(Application.ActiveApplication.PluginManager[i].PluginInfo.Name);
            }

            m_listBox.Click += new EventHandler(m_listBox_Click);
            m_listBox.PreviewKeyDown +=new PreviewKeyDownEventHandler(m_listBox_PreviewKeyDown);
        }

        private void m_listBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                this.m_escKeyPressed = true;
            }
        }
       
        private void m_listBox_Click(object sender, EventArgs e)
        {
            // Any click closes the drop-down, which lets DropDownControl in EditValue return.
            CloseDropDownWindow();
        }

        /// <summary>
        /// 关闭编辑器
        /// </summary>
        public void CloseDropDownWindow()
        {
            // The service is null until EditValue has obtained it from the provider.
            if (m_editorService != null)
            {
                m_editorService.CloseDropDown();
            }
        }

		/// <summary>
		/// 使属性支持下拉编辑
		/// </summary>
		/// <param name="context"></param>
		/// <param name="provider"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object returnValue = value;

            try
            {
				bool isCombine = false;
                //判断组合的插件信息在定制模块是不能编辑的
                if (value != null)
                {
                    string type = value.ToString();
                    // A value containing String_pluginInfoNameSplit joins several plugin names and
                    // is not preselected.
                    isCombine = type.Contains( CustomizeResources.String_pluginInfoNameSplit);
                }
                
                if (context != null && provider != null)
                {
                    m_editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                    if (m_editorService != null)
                    {
                        // Clears any selection left from an earlier edit, so a stale name cannot
                        // be returned.
                        m_listBox.SelectedIndex = -1;
                        if (value != null && m_listBox.Items.Count > 0 && !isCombine)
                        {
                            m_listBox.SelectedItem = value;
                        }

                        // The list is sized to fit its items.
                        m_listBox.Height = m_listBox.PreferredHeight;
                        m_escKeyPressed = false;
                        // DropDownControl blocks until the drop-down is closed.
                        m_editorService.DropDownControl(m_listBox);

                        // On Escape the original value is returned unchanged. Without a pick,
                        // the original value is kept as well.
                        if (!m_escKeyPressed && m_listBox.SelectedItem != null)
                        {
                            returnValue = m_listBox.SelectedItem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the original value is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return returnValue;
        }

        /// <summary>
        /// 获取编辑器类型
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            UITypeEditorEditStyle result = UITypeEditorEditStyle.None;
            // The style is always DropDown, so the grid shows an arrow button for this property.
            result = UITypeEditorEditStyle.DropDown;
            return result;
        }
    }
}
