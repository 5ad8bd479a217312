/*
 * Property-grid view of a ribbon separator's XML definition. Each property reads and writes the
 * node's XMLRibbonSeparator directly, so grid edits change the definition at once. CommandType and
 * Index are read-only. ID and Label are stored exactly as typed, and PluginInfo skips empty input.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon中分割条的属性表
    /// </summary>
    internal class RibbonSeparatorProperty : IProperty
    {
        /// <summary>
        /// The separator node being shown; it is set in the constructor and read on every property
        /// access.
        /// </summary>
        private _RibbonSeparatorNode m_separatorNode;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="separatorNode"></param>
        internal RibbonSeparatorProperty(_RibbonSeparatorNode separatorNode)
        {
            this.m_separatorNode = separatorNode;
        }
        /// <summary>
        /// 节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Hidden from the grid; it gives code holding only the IProperty the tree node it
            // belongs to.
            get
            {
                return this.m_separatorNode;
            }
        }

        /// <summary>
        /// 分割条命令类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.CommandType;
            }
        }

        /// <summary>
        /// 分割条在XmlRibbon中的位置
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.Index;
            }
        }

        /// <summary>
        /// 分割条的ID
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [_CustomizeDescription("String_Description_ID")]
        public string ID
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.Key;
            }
            set
            {
                // Stored as typed. Unlike BackstageButtonDropDownProperty.ID, there is no
                // GetEnabledKey check and no need for a parent.
                this.m_separatorNode.XMLRibbonSeparator.Key = value;
            }
        }

        /// <summary>
        /// 标记
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.Label;
            }
            set
            {
                this.m_separatorNode.XMLRibbonSeparator.Label = value;
            }
        }

        /// <summary>
        /// PluginInfo
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // Computed by GetPluginInfosName each time the grid asks, not kept in this class.
                return this.m_separatorNode.XMLRibbonSeparator.GetPluginInfosName();
            }
            set
            {
                // 空字符串过滤
                if (!String.IsNullOrEmpty(value))
                {
                    // Null or empty values are dropped, so clearing the cell leaves the current
                    // plugin assignment in place.
                    this.m_separatorNode.XMLRibbonSeparator.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.CustomProperty;
            }
            set
            {
                this.m_separatorNode.XMLRibbonSeparator.CustomProperty = value;
            }
        }
    }
}
