/*
 * Represents one entry of a ribbon combo box as a leaf node of the command tree, with label, image
 * file, bitmap, name, bound data and a custom property string. Initialize reads the attributes
 * from an XML element, and ToXML writes them back together with the index. Clone and
 * SaveToPluginInfo build copies under a given combo box, the latter only for items that depend on
 * the given plugin. Both constructors make the combo box the parent, and removal goes through the
 * combo box's Items collection.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RibbonComboBox的子项对象
    /// </summary>
    internal class XMLRibbonComboBoxItem : XMLCommandBase, IComboBoxItem
    {
        /// <summary>
        /// The same combo box is also stored as m_parent; this field keeps the typed reference.
        /// </summary>
        private XMLRibbonComboBox m_comboBox;
        private string m_text;
        private string m_bitmapFile;
        /// <summary>
        /// Filled only by LoadBitmap or the Image setter, and disposed by ClearResources.
        /// </summary>
        private System.Drawing.Bitmap m_bitmap;
        private string m_name;
        /// <summary>
        /// Arbitrary bound object; Clone and SaveToPluginInfo copy the reference, and ToXML does
        /// not write it.
        /// </summary>
        private object m_data;
        private string m_customProperty;

        public XMLRibbonComboBoxItem(XMLRibbonComboBox comboBox)
        {
            m_commandType = XMLCommandType.ComboBoxItem;
            m_comboBox = comboBox;
            // Setting m_parent directly bypasses ChangeParent, so this constructor pushes no
            // plugin info to the combo box.
            m_parent = comboBox;
        }

        public XMLRibbonComboBoxItem(PluginInfo pluginInfo, XMLRibbonComboBox comboBox)
        {
            m_commandType = XMLCommandType.ComboBoxItem;
            m_comboBox = comboBox;
            m_parent = comboBox;
            // The parent is assigned before AddPluginInfo so the plugin info climbs to the combo
            // box and its ancestors; in the reverse order only this item would record it.
            this.AddPluginInfo(pluginInfo);
        }

        internal override bool Initialize(XmlElement xmlNodeItem)
        {
            // Each attribute is read in its own try block with an empty catch, so one failure does
            // not stop the others; a missing attribute yields an empty string from GetAttribute,
            // and the method returns true in every case.
            base.Initialize(xmlNodeItem);
            try
            {
                this.Text = xmlNodeItem.GetAttribute("label");
            }
            catch
            { }
            try
            {
                this.ImageFile = xmlNodeItem.GetAttribute("image");
            }
            catch
            { }
            try
            {
                this.Name = xmlNodeItem.GetAttribute(g_AttributionName);
            }
            catch
            { }
            try
            {
                this.CustomProperty = xmlNodeItem.GetAttribute(g_AttributionCustomProperty);
            }
            catch
            { }
            return true;
        }
        internal override bool IsContainer
        {
            get
            {
                // Combo box items hold no children.
                return false;
            }
        }

        #region 访问器
        /// <summary>
        /// ComboBoxItem的RibbonComboBox
        /// </summary>
        public XMLRibbonComboBox RibbonComboBox { get { return m_comboBox; } }
        /// <summary>
        /// ComboBox的Item的文本
        /// </summary>
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }
        /// <summary>
        /// ComboBox的Item的图标
        /// </summary>
        public string ImageFile
        {
            get { return m_bitmapFile; }
            set { m_bitmapFile = value; }
        }
        /// <summary>
        /// ComBoBox菜单图片
        /// </summary>
        public System.Drawing.Bitmap Image
        {
            get { return m_bitmap; }
            set { m_bitmap = value; }
        }

        /// <summary>
        /// 装载菜单图标
        /// </summary>
        /// <returns></returns>
        public bool LoadBitmap()
        {
            m_bitmap = CommonToolkit.RibbonWrap.GetBitmap(m_bitmapFile);
            // Returns true when the toolkit produced a bitmap for the stored file path.
            return !(m_bitmap == null);
        }

        /// <summary>
        /// ComboBox的Item的名称
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        /// <summary>
        /// 绑定的数据
        /// </summary>
        public object Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
        public string CustomProperty
        {
            get { return m_customProperty; }
            set { m_customProperty = value; }
        }
        #endregion

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonComboBoxItem retObject = null;
            try
            {
                // The copy takes the new parent as its combo box, and its plugin infos are added
                // after that link is set, so they also propagate to the parent; the bitmap is not
                // copied, so the clone needs LoadBitmap to show an image.
                retObject = new XMLRibbonComboBoxItem(parent as XMLRibbonComboBox);
                retObject.IsDesigning = parent.IsDesigning;
                retObject.AddPluginInfos(this.PluginInfoList);
                retObject.Text = this.Text;
                retObject.ImageFile = this.ImageFile;
                retObject.Name = this.Name;
                retObject.Data = this.Data;
                retObject.CustomProperty = this.CustomProperty;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retObject;
        }

        /// <summary>
        /// 从父节点上移除对象
        /// </summary>
        /// <returns></returns>
        protected override bool DoRemove()
        {
            bool retValue = false;
            try
            {
                XMLRibbonComboBox parent = this.Parent as XMLRibbonComboBox;
                // True only when the item was in the parent's Items; if the parent is not a combo
                // box, the cast gives null, the call throws, and the error is logged while false
                // is returned.
                retValue = parent.Items.Remove(this);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retValue;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonComboBoxItem retObject = null;
            try
            {
                // Items that do not depend on pluginInfo yield null; otherwise the copy holds only
                // that one plugin info, pushed up to the new parent, and IsDesigning is not
                // copied.
                if (this.PluginInfoList.Contains(pluginInfo))
                {
                    retObject = new XMLRibbonComboBoxItem(pluginInfo, parent as XMLRibbonComboBox);
                    retObject.Text = this.Text;
                    retObject.ImageFile = this.ImageFile;
                    retObject.Name = this.Name;
                    retObject.Data = this.Data;
                    retObject.CustomProperty = this.CustomProperty;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retObject;
        }

        internal override void ClearResources()
        {
            try
            {
                if (m_bitmap != null)
                {
                    m_bitmap.Dispose();
                    // Nulling the field after disposal makes a second call a no-op.
                    m_bitmap = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlElement = null;
            try
            {
                if (document != null)
                {
                    // Writes index, label, name, image and custom property, but not Data or the
                    // loaded bitmap; a null document gives null.
                    xmlElement = document.CreateElement(g_ControlComboBoxItem);
                    xmlElement.SetAttribute("index", this.Index.ToString());
                    xmlElement.SetAttribute("label", this.Text);
                    xmlElement.SetAttribute(g_AttributionName, this.Name);
                    xmlElement.SetAttribute("image", this.ImageFile);
                    xmlElement.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return xmlElement;
        }
    }
}
