/*
 * Adapts a ribbon label node for the property grid, and every property reads and writes the node's
 * XMLRibbonLabel. Display names and descriptions are taken from resource keys in the custom
 * attributes. Unlike RibbonColorButtonProperty it has no licence-gated properties: the identifier,
 * label, tooltip, tooltip image, visibility, help link, plugin info and custom property can be
 * edited, while the command type and index are read-only. The Label setter also renames the tree
 * node, and the tooltip image path is stored in relative form.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑标签的属性
    /// </summary>
    class RibbonLabelProperty : IProperty
    {
        /// <summary>
        /// The node being edited, assigned once by the constructor; each accessor dereferences it,
        /// so a null node makes them throw NullReferenceException.
        /// </summary>
        _RibbonLabelNode m_labelNode;

        internal RibbonLabelProperty(_RibbonLabelNode labelNode)
        {
            this.m_labelNode = labelNode;
        }

        #region 实现接口属性Node
        /// <summary>
        /// Satisfies IProperty and is hidden from the grid; returns the same node that was passed
        /// to the constructor.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return this.m_labelNode;
            }
        }
        #endregion

        #region 在Property上显示的属性
        /// <summary>
        /// 命令类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // No setter, so the grid shows the command type as read-only.
            get
            {
                return this.m_labelNode.XMLRibbonLabel.CommandType;
            }
        }

        /// <summary>
        /// 按钮在组合中的排列顺序
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            // Read-only like CommandType; the label's order cannot be changed from here.
            get
            {
                return this.m_labelNode.XMLRibbonLabel.Index;
            }
        }

        /// <summary>
        /// 按钮的名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [_CustomizeDescription("String_Description_ID")]
        public string ID
        {
            get
            {
                return this.m_labelNode.XMLRibbonLabel.Key;
            }
            set
            {
                // Stored as given; no check for empty or repeated keys is made here.
                this.m_labelNode.XMLRibbonLabel.Key = value;
            }
        }

        /// <summary>
        /// 按钮的显示标签
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                return this.m_labelNode.XMLRibbonLabel.Label;
            }
            set
            {
                // Writes the definition first and then the tree node's Text, keeping the caption
                // shown in the tree in step with the stored label.
                this.m_labelNode.XMLRibbonLabel.Label = value;
                this.m_labelNode.Text = value;
            }
        }

        /// <summary>
        /// 标签的屏幕提示
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTip")]
        [_CustomizeDescription("String_Description_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                return this.m_labelNode.XMLRibbonLabel.Tooltip;
            }
            set
            {
                this.m_labelNode.XMLRibbonLabel.Tooltip = value;
            }
        }

        /// <summary>
        /// 标签的屏幕提示图片
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        [_CustomizeDescription("String_Description_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get
            {
                return this.m_labelNode.XMLRibbonLabel.TooltipImageFile;
            }
            set
            {
                // The path chosen in the bitmap editor is converted to a relative path before it
                // is stored, so the getter returns the relative form.
                string imageFile = CommonToolkit.PathWrap.GetRelativePath(value);
                this.m_labelNode.XMLRibbonLabel.TooltipImageFile = imageFile;
            }
        }

        /// <summary>
        /// 标签是否可见
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return this.m_labelNode.XMLRibbonLabel.Visible;
            }
            set
            {
                this.m_labelNode.XMLRibbonLabel.Visible = value;
            }
        }
        #endregion

        #region 在Popup上分类显示的属性
        /// <summary>
        /// HelpUrl使得按F1时可以显示相关的帮助信息
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_HelpURL")]
        [_CustomizeDescription("String_Description_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            get
            {
                return this.m_labelNode.XMLRibbonLabel.HelpURL;
            }
            set
            {
                // Stored as entered, without any validation.
                this.m_labelNode.XMLRibbonLabel.HelpURL = value;
            }
        }

        /// <summary>
        /// 插件信息
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // Shows the name from GetPluginInfosName; the setter passes the chosen value to
                // ChangePluginInfo instead of storing the string directly.
                return this.m_labelNode.XMLRibbonLabel.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, leaving the existing plugin info in place.
                if (!String.IsNullOrEmpty(value))
                {
                    this.m_labelNode.XMLRibbonLabel.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 用户自定义属性
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                // Passed through unchanged in both directions.
                return this.m_labelNode.XMLRibbonLabel.CustomProperty;
            }
            set
            {
                this.m_labelNode.XMLRibbonLabel.CustomProperty = value;
            }
        }
        #endregion
    }
}
