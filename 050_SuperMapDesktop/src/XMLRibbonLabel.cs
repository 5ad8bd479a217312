/*
 * Describes a ribbon label command, adding a width to the base ribbon command. Initialize reads
 * the width, Clone and SaveToPluginInfo copy it onto the new object, and ToXML writes it with the
 * other attributes. Clone, SaveToPluginInfo and ToXML catch exceptions, log the stack trace
 * through the application output, and return whatever they had built, which may be null.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 功能区Ribbon面板标题描述
    /// </summary>
    class XMLRibbonLabel : XMLRibbonCommand
    {
        #region 方法
        /// <summary>
        /// 获取一个XMLRibbonLabel对象是否派生于容器类。
        /// </summary>
        internal override bool IsContainer
        {
            get { return false; }
        }

        #endregion

		#region 变量
		/// <summary>
        /// 功能区控件宽度
		/// </summary>
		private int m_width;
		#endregion

        #region 属性
		/// <summary>
		/// 功能区控件宽度
		/// </summary>
		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}
		#endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent"></param>
        public XMLRibbonLabel(XMLCommandBase parent)
            : base(parent)
        {
            // Both constructors set the command type to Label after the base constructor has run.
            this.m_commandType = XMLCommandType.Label;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="parent"></param>
        public XMLRibbonLabel(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            this.m_commandType = XMLCommandType.Label;
        }
        #endregion

        #region 克隆的实现

        /// <summary>
        /// 将XmlElement类型的节点转换成XMLRibbonLabel对象
        /// </summary>
        /// <param name="xmlNodeCommand">将XmlElement类型的节点转换成XMLRibbonLabel对象</param>
        /// <returns></returns>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);
            // TryParse does not throw on bad text. A missing or non-numeric width leaves m_width
            // at 0, and Initialize still returns true.
            try
            {
                //功能区控件宽度
                int.TryParse(xmlNodeCommand.GetAttribute(g_AttributionWidth), out m_width);
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// 克隆一个XMLRibbonLabel对象
        /// </summary>
        /// <param name="parent">克隆一个XMLRibbonLabel对象</param>
        /// <returns></returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonLabel clone = null;
            try
            {
                // The base clone has to come back as an XMLRibbonLabel. If the as-cast gives null,
                // setting Width throws, the exception is logged and null is returned.
                clone = base.Clone(parent) as XMLRibbonLabel;
                clone.Width = Width;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return clone;
        }

        /// <summary>
        /// 保存XMLRibbonLabel对象到PluginInfo接口类
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonLabel command = null;
            try
            {
                command = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonLabel;
                // A null result from the base, or one that is not an XMLRibbonLabel, is returned
                // as null without the width being copied.
                if (command != null)
                {
                    command.Width = this.Width;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return command;
        }

        /// <summary>
        /// 保存XMLRibbonLabel到XmlElement给xml调用。
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlNodeCommand = null;
            try
            {
                // With a null document nothing is created and null is returned.
                if (document != null)
                {
                    xmlNodeCommand = document.CreateElement("label");
                    // The element name is always label. The id attribute is written only when Key
                    // is non-empty; every other attribute below is set on every call.
                    xmlNodeCommand.SetAttribute("index", this.Index.ToString());
                    if (!String.IsNullOrEmpty(this.Key))
                    {
                        xmlNodeCommand.SetAttribute(g_AttributionID, this.Key);
                    }
                    xmlNodeCommand.SetAttribute("label", this.Label);
                    // Visible is written as lower-case true or false.
                    xmlNodeCommand.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());
                    xmlNodeCommand.SetAttribute(g_AttributionAssemblyName, this.AssemblyFileName);
                    xmlNodeCommand.SetAttribute(g_OnAction, this.CtrlActionClass);
                    // Written under the same attribute name that Initialize reads, so a saved
                    // label reloads with its width.
                    xmlNodeCommand.SetAttribute(g_AttributionWidth, this.Width.ToString());
                    xmlNodeCommand.SetAttribute(g_AttributionScreenTip, this.Tooltip);
                    xmlNodeCommand.SetAttribute(g_AttributionScreenTipImage, this.TooltipImageFile);
                    xmlNodeCommand.SetAttribute(g_AttributionHelpURL, this.HelpURL);

                    //add for custom plugin.
                    xmlNodeCommand.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // If an attribute getter threw after the element was created, this returns the partly
            // filled element.
            return xmlNodeCommand;
        }
        #endregion
    }
}
