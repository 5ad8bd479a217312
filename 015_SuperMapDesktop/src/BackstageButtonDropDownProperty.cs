/*
 * Exposes the XML definition behind one backstage drop-down button node as a property-grid object,
 * so grid edits go straight into that definition. Every property reads from or writes to the
 * node's XMLBackstageButtonDropDown on each access, and nothing is cached here. Label also updates
 * the tree node text. ID is checked against the parent first. PluginInfo ignores empty input, and
 * ScreenTipImage is stored as a relative path. CommandType, Type and Index are read-only.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    internal class BackstageButtonDropDownProperty : IProperty
    {
        /// <summary>
        /// The tree node this grid object edits; it is set once in the constructor and is the only
        /// route to the XML definition.
        /// </summary>
        private _BackstageButtonDropDownNode m_buttonNode;

        #region 公共属性
        /// <summary>
        /// Node
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Hidden from the grid by Browsable(false), it lets code that holds only the IProperty
            // get back to the tree node it describes.
            get
            {
                return this.m_buttonNode;
            }
        }
        #endregion

        /// <summary>
        /// BackstageButtonDropDownProperty构造函数
        /// </summary>
        /// <param name="node"></param>
        public BackstageButtonDropDownProperty(_BackstageButtonDropDownNode node)
        {
            // Only the reference is kept; every property goes back through it, so the grid shows
            // the definition's current values rather than a snapshot.
            this.m_buttonNode = node;
        }

        /// <summary>
        /// 命令类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.CommandType;
            }
        }

        [_CustomizeDisplayName("String_DisplayName_Type")]
        [_CustomizeDescription("String_Description_Type")]
        public string Type
        {
            get
            {
                // Reports the runtime class name of the tree node from Type.ToString, which
                // includes the namespace. It does not report the class of the XML definition.
                return this.m_buttonNode.GetType().ToString();
            }
        }

        /// <summary>
        /// 位置索引
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.Index;
            }
        }

        /// <summary>
        /// Label
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.Label;
            }
            set
            {
                // The definition is written first, because it is what gets saved. The next line
                // mirrors the value onto the tree node so the visible caption stays in step.
                this.m_buttonNode.XMLBackstageButtonDropDown.Label = value;
                this.m_buttonNode.Text = value;
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [_CustomizeDescription("String_Description_ID")]
        public string ID
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.Key;
            }
            set
            {
                // With no parent, the setter ignores the new key, so ID can only be changed for
                // definitions attached to a parent.
                if (m_buttonNode.XMLBackstageButtonDropDown.Parent != null)
                {
                    // The parent is asked about the requested key, and any answer other than the
                    // same string counts as a clash. For example, if "A" is requested and a
                    // different string comes back, String_RepeatID is shown and the old key stays.
                    string key = m_buttonNode.XMLBackstageButtonDropDown.Parent.GetEnabledKey(value);
                    if (key != value)
                    {
                        MessageBox.Show(Properties.CustomizeResources.String_RepeatID);
                        return;
                    }
                    this.m_buttonNode.XMLBackstageButtonDropDown.Key = value;
                }
            }
        }

        /// <summary>
        /// 可见性
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.Visible;
            }
            set
            {
                this.m_buttonNode.XMLBackstageButtonDropDown.Visible = value;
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
                // The shown value is computed by GetPluginInfosName on every read, not stored in
                // this class.
                return this.m_buttonNode.XMLBackstageButtonDropDown.GetPluginInfosName();
            }
            set
            {
                // 空字符串过滤
                if (!String.IsNullOrEmpty(value))
                {
                    // Clearing the cell therefore never detaches the plugin; only non-empty names
                    // reach ChangePluginInfo.
                    this.m_buttonNode.XMLBackstageButtonDropDown.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// ScreenTip
        /// </summary>
        [Browsable(false)]
        [_CustomizeDisplayName("String_DisplayName_ScreenTip")]
        [_CustomizeDescription("String_Description_ScreenTip")]
        public string ScreenTip
        {
            // Hidden from the grid, so it can only be set from code; it maps to the definition's
            // Tooltip field.
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.Tooltip;
            }
            set
            {
                this.m_buttonNode.XMLBackstageButtonDropDown.Tooltip = value;
            }
        }

        /// <summary>
        /// ScreenTipImage
        /// </summary>
        [Browsable(false)]
        [_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        [_CustomizeDescription("String_Description_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.TooltipImageFile;
            }
            set
            {
                // The picked path goes through the one-argument GetRelativePath before storing.
                // The getter then returns this relative form, not the absolute path the user
                // picked.
                string strValue = CommonToolkit.PathWrap.GetRelativePath(value);
                this.m_buttonNode.XMLBackstageButtonDropDown.TooltipImageFile = strValue;
            }
        }
        /// <summary>
        /// 帮助文件
        /// </summary>
        [Browsable(false)]
        [_CustomizeDisplayName("String_DisplayName_HelpURL")]
        [_CustomizeDescription("String_Description_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.HelpURL;
            }
            set
            {
                // Stored as given, because the _HelpUrlTypeEditor attached above already returns a
                // path relative to the help root folder.
                this.m_buttonNode.XMLBackstageButtonDropDown.HelpURL = value;
            }
        }
        /// <summary>
        /// 描述
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Description")]
        [_CustomizeDescription("String_Description_Description")]
        public string Description
        {
            get
            {
                return this.m_buttonNode.XMLBackstageButtonDropDown.Description;
            }
            set
            {
                this.m_buttonNode.XMLBackstageButtonDropDown.Description = value;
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
                return this.m_buttonNode.XMLBackstageButtonDropDown.CustomProperty;
            }
            set
            {
                this.m_buttonNode.XMLBackstageButtonDropDown.CustomProperty = value;
            }
        }
    }
}
