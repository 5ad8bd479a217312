/*
 * Models one button inside a ribbon gallery group. It reuses the button's loading and copying,
 * orders items by Index through both comparison interfaces, and removes itself from its parent
 * group's item list. It writes itself as a gallery button element and, unlike the plain button,
 * leaves out the shortcut-key attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon中GalleryGroup中Item的customCommand
    /// </summary>
    internal class XMLRibbonGalleryItem : XMLRibbonButton, IComparer<XMLRibbonGalleryItem>, IComparable<XMLRibbonGalleryItem>
    {
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }
        #region 构造函数


        public XMLRibbonGalleryItem(XMLCommandBase parent)
            : base(parent)
        {
            m_commandType = XMLCommandType.GalleryItem;
        }
        public XMLRibbonGalleryItem(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            m_commandType = XMLCommandType.GalleryItem;
        }

        #endregion

        #region 实现IComparable接口
        /// <summary>
        /// Orders by ascending Index. With Index 2 and 5 the result is -3, so the item with Index 2
        /// sorts first.
        /// </summary>
        public int CompareTo(XMLRibbonGalleryItem other)
        {
            return this.Index - other.Index;
        }
        #endregion

        #region 实现IComparer接口
        /// <summary>
        /// Ignores the instance it is called on, so any item can act as the comparer when sorting a
        /// list of items. The ordering is the same as CompareTo.
        /// </summary>
        public int Compare(XMLRibbonGalleryItem x, XMLRibbonGalleryItem y)
        {
            return x.Index - y.Index;
        }
        #endregion

        #region 复写父类方法

        /// <summary>
        /// Relies on the button's Clone, which already copies the check state. The cast yields null
        /// when the copy is not a gallery item.
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            return base.Clone(parent) as XMLRibbonGalleryItem;
        }
        /// <summary>
        /// Needs the parent to be an XMLRibbonGalleryItemGroup; otherwise the cast gives null, the
        /// call throws and the error is logged. Returns false in every case, even after a
        /// successful removal.
        /// </summary>
        protected override bool DoRemove()
        {
            try
            {
                XMLRibbonGalleryItemGroup group = this.Parent as XMLRibbonGalleryItemGroup;
                group.Items.Remove(this);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return false;
        }
        /// <summary>
        /// Adds only a type check to the button version: a copy of any other type comes back as
        /// null.
        /// </summary>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonGalleryItem reValue = null;
            try
            {
                reValue = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonGalleryItem;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reValue;
        }

        /// <summary>
        /// Works like the button's ToXML but uses the gallery element name and writes no shortcut
        /// key. Returns an element that is not yet attached, or null for a null document or on
        /// error.
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement nodeCommand = null;
            try
            {
                if (document != null)
                {
                    nodeCommand = document.CreateElement(g_ControlButtonGallery);
                    nodeCommand.SetAttribute("index", Index.ToString());
                    if (!string.IsNullOrEmpty(Key))
                    {
                        nodeCommand.SetAttribute(g_AttributionID, Key);
                    }
                    nodeCommand.SetAttribute("label", Label);
                    nodeCommand.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
                    if (PreLoad)
                    {
                        nodeCommand.SetAttribute(g_AttributionPreLoad, PreLoad.ToString().ToLower());
                    }
                    // Written as lowercase "true" or "false" so that the button's Initialize can
                    // read it back.
                    bool checkedState = CheckState == CheckState.Checked;
                    nodeCommand.SetAttribute(g_AttributionCheckState, checkedState.ToString().ToLower());
                    nodeCommand.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);
                    nodeCommand.SetAttribute(g_OnAction, CtrlActionClass);
                    nodeCommand.SetAttribute(g_AttributionSize, SizeMode.ToString());
                    nodeCommand.SetAttribute("image", ImageFile);
                    nodeCommand.SetAttribute(g_AttributionStyle, Style.ToString());

                    nodeCommand.SetAttribute(g_AttributionScreenTip, Tooltip);
                    nodeCommand.SetAttribute(g_AttributionScreenTipImage, TooltipImageFile);
                    nodeCommand.SetAttribute(g_AttributionHelpURL, HelpURL);
                    nodeCommand.SetAttribute(g_AttributionCustomProperty, CustomProperty);
                    SetAttributeCodeType(nodeCommand);
                    XmlCDataSection cData = CreateDynamicCodeNode(document);
                    if (cData != null)
                    {
                        nodeCommand.AppendChild(cData);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nodeCommand;
        }
        #endregion
    }
}
