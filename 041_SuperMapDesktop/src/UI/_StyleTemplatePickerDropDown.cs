/*
 * Hosts a style template control in a drop-down, takes its font from the ribbon theme and sizes
 * the host to the control. Its properties pass straight through to that control, and its
 * StylePathChanged event relays the control's own. When the drop-down closes, the host is removed
 * and disposed, so after a close the drop-down has no items.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal class _StyleTemplatePickerDropDown : _CustomizeToolStripDropDown
    {
        /// <summary>
        /// 资源对象控件
        /// </summary>
        private _ControlRegularStyleTemplate m_styleTemplateControl;

        /// <summary>
        /// 改变符号化路径路径事件，包括符号和颜色
        /// </summary>
        public event StylePathChangedEventHandler StylePathChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _StyleTemplatePickerDropDown()
        {
            m_styleTemplateControl = new _ControlRegularStyleTemplate(this);
            m_styleTemplateControl.StylePathChanged += new StylePathChangedEventHandler(m_styleTemplateControl_StylePathChanged);

            ToolStripControlHost styleTemplateHost = new ToolStripControlHost(m_styleTemplateControl);
            styleTemplateHost.Font = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.GetRibbonFont();
            // The host is sized to the control's size at construction time.
            styleTemplateHost.Size = new Size(m_styleTemplateControl.Size.Width, m_styleTemplateControl.Size.Height);
            Items.Add(styleTemplateHost);
            this.Closing += new ToolStripDropDownClosingEventHandler(_StyleTemplatePickerDropDown_Closing);
            // Select is called while the drop-down is still being built, before it is shown.
            Select();
        }

        private void _StyleTemplatePickerDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                // On a later close Items is already empty, so Items[0] throws and the empty catch
                // absorbs it; repeated closes do nothing.
                ToolStripItem host = this.Items[0];
                this.Items.Clear();
                //关闭时释放承载的控件
                host.Dispose();
            }
            catch
            {
            }
        }

        void m_styleTemplateControl_StylePathChanged(object sender, StylePathChangedEventArgs e)
        {
            try
            {
                if (this.StylePathChanged != null)
                {
                    // The inner control is passed on as sender, and exceptions thrown by
                    // subscribers are swallowed here.
                    this.StylePathChanged(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 样式库
        /// </summary>
        public Resources Resources
        {
            get
            {
                // Each property reads and writes the hosted control directly; this class keeps no
                // copy of the values.
                return m_styleTemplateControl.Resouces;
            }
            set
            {
                m_styleTemplateControl.Resouces = value;
            }
        }

        /// <summary>
        /// 符号模板类型
        /// </summary>
        public _SymbolType SymbolType
        {
            get
            {
                return m_styleTemplateControl.SymbolType;
            }
            set
            {
                m_styleTemplateControl.SymbolType = value;
            }
        }

        /// <summary>
        /// 样式模板路径
        /// </summary>
        public string StyleTemplatePath
        {
            get
            {
                return m_styleTemplateControl.StyleTemplatePath;
            }
            set
            {
                m_styleTemplateControl.StyleTemplatePath = value;
            }
        }

        /// <summary>
        /// 是否用三维样式面板
        /// </summary>
        public bool IsGeo3D
        {
            get
            {
                return m_styleTemplateControl.IsGeo3D;
            }
            set
            {
                m_styleTemplateControl.IsGeo3D = value;
            }
        }

        public bool IsShowSymbol3D
        {
            get
            {
                return m_styleTemplateControl.IsShowSymbol3D;
            }
            set
            {
                m_styleTemplateControl.IsShowSymbol3D = value;
            }
        }

        public bool IsShowSymbol2D
        {
            get
            {
                return m_styleTemplateControl.IsShowSymbol2D;
            }
            set
            {
                m_styleTemplateControl.IsShowSymbol2D = value;
            }
        }
    }
}
