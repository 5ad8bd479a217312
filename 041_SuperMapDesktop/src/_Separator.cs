/*
 * A ribbon separator that exposes the Janus SeparatorCommand through the desktop item interfaces.
 * It is built either from an XMLRibbonSeparator, which supplies its ID and owning container, or on
 * the designer path by FromXml from an XmlElement with no XML item behind it. CustomProperty is
 * read and written through the XML item when one exists and is otherwise kept in a local field. A
 * click runs the attached action only while that XML item is in design mode.
 */
using System;
using System.Xml;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    ///此类实现分割线项,但是不对外露接口
    /// </summary>
    internal class _Separator : SeparatorCommand, ISeparator, IBaseItem, IChangeItemByXml
    {
        private XMLRibbonSeparator m_xmlRibbonCommand;
        internal _Separator(XMLRibbonSeparator xmlRibbonCommand, IBaseItem container)
        {
            this.m_xmlRibbonCommand = xmlRibbonCommand;

            this.ID = xmlRibbonCommand.Key;
            this.Visible = xmlRibbonCommand.Visible;
            this.m_container = container;
        }
        /// <summary>
        /// 私有构造函数
        /// </summary>
        internal _Separator()
        {
            //执行按钮的响应事件
            this.Click += new CommandEventHandler(_Separator_Click);
        }

        /// <summary>
        /// 执行按钮的响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Separator_Click(object sender, CommandEventArgs e)
        {
            // All three conditions must hold: an XML item exists, it is in design mode, and an
            // action is attached. CtrlActionRun is raised only after Run returns.
            if (this.m_xmlRibbonCommand != null && this.m_xmlRibbonCommand.IsDesigning && this.CtrlAction != null)
            {
                //作为设计器中的按钮点击时要执行,所以这里判断是不是在设计器中,以防止保存设计Xml文件时终端用户触发按钮的命令执行
                this.CtrlAction.Run();

                if (this.CtrlActionRun != null)
                {
                    this.CtrlActionRun(this, new EventArgs());
                }
            }
        }

        #region IBaseItem 成员

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        #region Tip相关属性

        #region IRibbonItem 成员

        IRibbonTip m_tip;

        public IRibbonTip Tip
        {
            get
            {
                return this.m_tip;
            }
            set
            {
                this.m_tip = value;
            }
        }

        #endregion

        #endregion
        private string m_customProperty;
        public string CustomProperty
        {
            get
            {
                // Separators from the parameterless constructor have no XML item and keep the value locally.
                return this.m_xmlRibbonCommand != null ? this.m_xmlRibbonCommand.CustomProperty : this.m_customProperty;
            }
            set
            {
                // The setter chooses the same store as the getter, so a value written is read back
                // from the place it went.
                if (this.m_xmlRibbonCommand != null) this.m_xmlRibbonCommand.CustomProperty = value;
                else this.m_customProperty = value;
            }
        }

        /// <summary>
        /// 可见性
        /// </summary>
        public bool Visible
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Held on the separator itself, unlike the status-bar text box, which keeps its action on
        /// the XML item.
        /// </summary>
        private ICtrlAction m_ctrlAction;
        /// <summary>
        /// 命令
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get
            {
                return this.m_ctrlAction;
            }
            set
            {
                this.m_ctrlAction = value;
            }
        }

        /// <summary>
        /// Set by FromXml from the index attribute.
        /// </summary>
        private int m_index;
        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }

        private string m_id;
        /// <summary>
        /// 唯一索引ID
        /// </summary>
        public string ID
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }

        /// <summary>
        /// 项上的文本
        /// </summary>
        public string Text
        {
            // Text maps to the Janus Title, which FromXml fills from the label attribute.
            get
            {
                return base.Title;
            }
            set
            {
                base.Title = value;
            }
        }

        public System.Drawing.Rectangle DesktopBounds
        {
            get { return Rectangle.Empty; }
        }

        /// <summary>
        /// Assigned by the XML constructor or the internal setter; FromXml leaves it null.
        /// </summary>
        IBaseItem m_container;
        /// <summary>
        /// 获取对父容器的引用。
        /// </summary>
        public IBaseItem RibbonContainer
        {
            get
            {
                return this.m_container;
            }
            internal set
            {
                this.m_container = value;
            }
        }
        #endregion

        #region IBaseItem 成员

        /// <summary>按键执行完毕的当前命令时触发的事件</summary>
        public event EventHandler CtrlActionRun;

        #endregion

        #region ISeparator 成员

        #endregion

        #region Designer Methods


        /// <summary>
        /// 通过信息项节点初始化分割项
        /// </summary>
        /// <param name="itemNode">分割项节点xml</param>
        /// <returns>返回_Separator类型的分割项功能项</returns>
        internal static _Separator FromXml(System.Xml.XmlElement itemNode)
        {
            _Separator separator = null;
            try
            {
                separator = new _Separator();
                separator.ID = itemNode.GetAttribute("id");
                // The index text is turned into a number by ConvertStringToInt.
                separator.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
                string label = itemNode.GetAttribute("label");
                // An empty label leaves the title unset and the font regular. Any non-empty label
                // becomes bold title text; for example, label "Edit" shows a bold "Edit".
                if (label != "")
                {
                    separator.Text = label;
                    separator.ForegroundStyle.FontBold = true;
                }
                // FromXml creates the separator without an XML item, so this setter stores the
                // value locally.
                separator.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception ex)
            {
                // On failure the partly filled separator is returned, or null if construction
                // itself failed.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return separator;
        }

        #endregion

        #region IChangeItemByXml 成员

        void IChangeItemByXml.Remove()
        {
        }

        #endregion

        public XMLCommandBase XMLElements
        {
            get { return this.m_xmlRibbonCommand; }
        }

        public void RefreshProperties()
        {
            try
            {
                // Without an XML item, reading Visible from it throws, and the exception is only
                // logged.
                if (this.Visible != this.m_xmlRibbonCommand.Visible)
                {
                    this.Visible = m_xmlRibbonCommand.Visible;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
