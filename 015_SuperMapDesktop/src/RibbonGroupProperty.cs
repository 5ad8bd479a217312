/*
 * Exposes a ribbon group node to a property grid. Every property reads or writes the
 * XMLRibbonGroup of the wrapped _RibbonGroupNode, so grid edits go straight into the XML model.
 * Display names and descriptions come from the resource keys in the _Customize attributes. Label
 * also updates the tree text, ID is checked for repeats through the parent, and PluginInfo is
 * picked with _ConfigTypeEditor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// ribbon 组的属性
    /// </summary>
    internal class RibbonGroupProperty:SuperMap.Desktop.IProperty
    {
        #region 字段

        /// <summary>
        /// Set by the constructor. Every property dereferences it, so it and its XMLRibbonGroup
        /// must be non-null.
        /// </summary>
        private _RibbonGroupNode m_groupNode;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tabNode"></param>
        internal RibbonGroupProperty(_RibbonGroupNode  tabNode)
	    {
			m_groupNode = tabNode;
	    }

        #endregion

        #region 属性

        /// <summary>
        /// Ribbon 组节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Browsable(false) hides it from the grid. Callers use it to get back to the tree
            // node.
            get { return m_groupNode; }
        }

        /// <summary>
        /// Ribbon 组的命令类型
        /// </summary>
        [_CustomizeDescription("String_Description_CommandType")]
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        public XMLCommandType CommandType
        {
            // With no setter, the grid shows the command type and the index read-only.
            get { return m_groupNode.XMLRibbonGroup.CommandType; }
        }

        /// <summary>
        /// Ribbon 组的索引
        /// </summary>
        [_CustomizeDescription("String_Description_Index")]
        [_CustomizeDisplayName("String_DisplayName_Index")]
        public Int32 Index
        {
            get { return m_groupNode.XMLRibbonGroup.Index; }
        }

        /// <summary>
        /// Ribbon 组的 ID
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [_CustomizeDescription("String_Description_ID")]
        public String ID
        {
            get { return m_groupNode.XMLRibbonGroup.Key; }
            set
            {
                // Without a parent the assignment is dropped silently and the key stays as it was.
                if (m_groupNode.XMLRibbonGroup.Parent != null)
                {
                    // GetEnabledKey is given the proposed key. Any result other than that same
                    // value counts as a repeated ID: String_RepeatID is shown and Key is left
                    // unchanged.
                    string id = m_groupNode.XMLRibbonGroup.Parent.GetEnabledKey(value);
                    if (id != value)
                    {
                        MessageBox.Show(CustomizeResources.String_RepeatID);
                        return;
                    }
                    m_groupNode.XMLRibbonGroup.Key = value;
                }
            }
        }

        /// <summary>
        /// Ribbon 组的标签
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public String Label
        {
            get { return m_groupNode.XMLRibbonGroup.Label; }
            set 
            {
                m_groupNode.XMLRibbonGroup.Label = value;
                // The node's Text is set as well, so the tree shows the new label at once.
                m_groupNode.Text = value; 
            }
        }

        /// <summary>
        /// 图标
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Image")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDescription("String_Description_Image")]
        public String Image
        {
            get { return m_groupNode.XMLRibbonGroup.ImageFile; }
            // The value comes from _BitmapTypeEditor and is stored as given.
            set { m_groupNode.XMLRibbonGroup.ImageFile  = value; }
        }

        /// <summary>
        /// Ribbon 组的显示隐藏
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public Boolean Visible
        {
            get { return m_groupNode.XMLRibbonGroup.Visible; }
            set { m_groupNode.XMLRibbonGroup.Visible = value; }
        }

        /// <summary>
        /// Ribbon 组的插件信息
        /// </summary>
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        public string PluginInfo
        {
            get
            {
                // The getter returns GetPluginInfosName. If that string contains
                // String_pluginInfoNameSplit, _ConfigTypeEditor does not preselect it in its list.
                return m_groupNode.XMLRibbonGroup.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, so clearing the field keeps the current plugin
                // info. A non-empty name, such as one picked from the editor's list, is passed to
                // ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    m_groupNode.XMLRibbonGroup.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 模块自定义属性信息
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public String CustomProperty
        {
            get { return m_groupNode.XMLRibbonGroup.CustomProperty; }
            // Stored as free text without any check.
            set { m_groupNode.XMLRibbonGroup.CustomProperty = value; }
        }

        #endregion


    }
}
