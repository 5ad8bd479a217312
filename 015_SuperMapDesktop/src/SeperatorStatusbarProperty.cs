/*
 * Property-grid view of a status bar separator node, backed by the node's XMLRibbonSeparator. It
 * offers command type and index as read-only values, plus label, plugin info and custom property,
 * each of which is read from and written to the XML object directly. The Node property links the
 * grid object back to its tree node but is hidden from the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态栏分割线属性类
    /// </summary>
    internal class SeperatorStatusbarProperty : IProperty
    {
        /// <summary>
        /// 分割线节点
        /// </summary>
        private _SeperatorStatusbarNode m_separatorNode;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="separatorNode">分割线节点</param>
        internal SeperatorStatusbarProperty(_SeperatorStatusbarNode separatorNode)
        {
            // Every member dereferences this node, so it must be non-null.
            this.m_separatorNode = separatorNode;
        }

        /// <summary>
        /// 属性所在的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Browsable(false) hides Node from the grid; it returns the node given to the
                // constructor.
                return this.m_separatorNode;
            }
        }

        /// <summary>
        /// 命令类型
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType")]
        [_CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                // Read-only; the type comes from the XML object.
                return this.m_separatorNode.XMLRibbonSeparator.CommandType;
            }
        }

        /// <summary>
        /// 命令索引
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Index")]
        [_CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            get
            {
                // The index is shown here but cannot be edited from this object.
                return this.m_separatorNode.XMLRibbonSeparator.Index;
            }
        }

        /// <summary>
        /// 命令标签Label
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Label")]
        [_CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.Label;
            }
            set
            {
                // The label is stored on the XML object only; this setter does not change the tree
                // node's Text.
                this.m_separatorNode.XMLRibbonSeparator.Label = value;
            }
        }

        /// <summary>
        /// 命令所在配置环境
        /// </summary>
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo")]
        [_CustomizeDescriptionAttribute("String_Description_PluginInfo")]
        public string PluginInfo
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.GetPluginInfosName();
            }
            set
            {
                // Null or empty values are ignored, so plugin info can be changed but never
                // cleared from the grid.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_separatorNode.XMLRibbonSeparator.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 用户自定义属性
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        [_CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return this.m_separatorNode.XMLRibbonSeparator.CustomProperty;
            }

            set
            {
                // Stored as given, with no validation.
                this.m_separatorNode.XMLRibbonSeparator.CustomProperty = value;
            }
        }
    }
}
