/*
 * Adapts a ribbon integer up-down node to a property grid, backed by its XMLRibbonIntegerUpDown.
 * Value, MaxValue and MinValue together keep Value inside the range: setting a bound first moves
 * Value onto it when needed, and setting Value clamps it to the stored bounds. When a value is
 * moved this way, the tree selection is set to null and then back to this node, so the TreeView's
 * selection events fire again for it. DynamicCode, AssemblyName and OnAction change only while
 * _PluginCustomize.ActionEditable is true; otherwise a licence message is shown and the old value
 * stays.
 */
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;

namespace SuperMap.Desktop
{
    internal class RibbonIntegerUpDownProperty : IProperty
    {
        private _RibbonIntegerUpDownNode m_node;
        internal RibbonIntegerUpDownProperty(_RibbonIntegerUpDownNode node)
        {
            m_node = node;
        }
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_node; }
        }
        [_CustomizeDescription("String_Description_CommandType"), _CustomizeDisplayName("String_DisplayName_CommandType")]
        public XMLCommandType CommandType
        {
            // Read-only, since there is no setter.
            get { return m_node.XMLRibbonIntegerUpDown.CommandType; }
        }
        [_CustomizeDescription("String_Description_Index"), _CustomizeDisplayName("String_DisplayName_Index")]
        public int Index
        {
            get { return m_node.XMLRibbonIntegerUpDown.Index; }
        }
        [_CustomizeDescription("String_Description_ID"), _CustomizeDisplayName("String_DisplayName_Id")]
        public string ID
        {
            get { return m_node.XMLRibbonIntegerUpDown.Key; }
            // The key is written exactly as given; this setter makes no duplicate check.
            set { m_node.XMLRibbonIntegerUpDown.Key = value; }
        }
        [_CustomizeDisplayName("String_DisplayName_DynamicCode"),
        _CustomizeDescription("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get { return _CustomizeNodeBase.GetScriptCodeType(m_node.XMLRibbonIntegerUpDown); }
            set
            {
                // The script code type changes only when actions are editable. Otherwise the
                // licence text and title are shown and nothing is written.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_node.XMLRibbonIntegerUpDown, value);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(global::SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceText, global::SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceTitle);
                }

            }
        }
        [_CustomizeDisplayName("String_DisplayName_Visible"),
        _CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get { return m_node.XMLRibbonIntegerUpDown.Visible; }
            set { m_node.XMLRibbonIntegerUpDown.Visible = value; }
        }
        [_CustomizeDisplayName("String_DisplayName_Width"),
        _CustomizeDescription("String_Description_Width")]
        public int Width
        {
            get { return m_node.XMLRibbonIntegerUpDown.Width; }
            set { m_node.XMLRibbonIntegerUpDown.Width = value; }
        }
        [_CustomizeDescription("String_Description_ScreenTip"), _CustomizeDisplayName("String_DisplayName_ScreenTip")]
        public string ScreenTip
        {
            get { return m_node.XMLRibbonIntegerUpDown.Tooltip; }
            set { m_node.XMLRibbonIntegerUpDown.Tooltip = value; }
        }
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor)),
        _CustomizeDescription("String_Description_ScreenTipImage"),
        _CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        public string ScreenTipImage
        {
            get { return m_node.XMLRibbonIntegerUpDown.TooltipImageFile; }
            set { m_node.XMLRibbonIntegerUpDown.TooltipImageFile = value; }
        }
        [_CustomizeDescription("String_Description_MaxValue"), _CustomizeDisplayName("String_DisplayName_MaxValue")]
        public int MaxValue
        {
            get
            {
                return m_node.XMLRibbonIntegerUpDown.MaxValue;
            }
            set
            {
                // Lowering the maximum below the current value first moves Value down. Example:
                // range 0..100, Value 50, new MaxValue 30. The Value setter still checks against
                // the old bounds, so 30 is stored, and only then does MaxValue become 30.
                if (this.Value > value)
                {
                    this.Value = value;
                    // Clearing and then restoring the selection makes the TreeView raise its
                    // selection events again for this node.
                    m_node.TreeView.SelectedNode = null;
                    m_node.TreeView.SelectedNode = m_node;
                }
                // Written after Value has been adjusted, because the Value setter clamps against
                // whatever bounds are stored at the time.
                m_node.XMLRibbonIntegerUpDown.MaxValue = value;
            }
        }
        [_CustomizeDescription("String_Description_MinValue"), _CustomizeDisplayName("String_DisplayName_MinValue")]
        public int MinValue
        {
            get
            {
                return m_node.XMLRibbonIntegerUpDown.MinValue;
            }
            set
            {
                // The mirror of MaxValue. Example: range 0..100, Value 3, new MinValue 8. Value is
                // set to 8 first, then MinValue is stored as 8.
                if (this.Value < value)
                {
                    this.Value = value;
                    m_node.TreeView.SelectedNode = null;
                    m_node.TreeView.SelectedNode = m_node;
                }
                m_node.XMLRibbonIntegerUpDown.MinValue = value;
            }
        }
        [_CustomizeDisplayName("String_DisplayName_Increment"),
        _CustomizeDescription("String_Description_Increment")]
        public int Increment
        {
            get { return m_node.XMLRibbonIntegerUpDown.Increment; }
            set {
                // Zero or negative increments are ignored and the old step is kept.
                if (value > 0)
                {
                    m_node.XMLRibbonIntegerUpDown.Increment = value;
                }
            }
        }
        [_CustomizeDescription("String_Description_Value"), _CustomizeDisplayName("String_DisplayName_Value")]
        public int Value
        {
            get { return m_node.XMLRibbonIntegerUpDown.Value; }
            set
            {
                // Clamps to the stored range. With MinValue 0 and MaxValue 100, an input of 150
                // stores 100 and an input of -5 stores 0. In-range values are stored as given,
                // without reselecting the node.
                if (value > this.MaxValue)
                {
                    m_node.XMLRibbonIntegerUpDown.Value = this.MaxValue;
                    // Only clamped writes reselect the node, because the stored value then differs
                    // from the one entered.
                    m_node.TreeView.SelectedNode = null;
                    m_node.TreeView.SelectedNode = m_node;
                }
                else if (value < this.MinValue)
                {
                    m_node.XMLRibbonIntegerUpDown.Value = this.MinValue;
                    m_node.TreeView.SelectedNode = null;
                    m_node.TreeView.SelectedNode = m_node;
                }
                else
                {
                    m_node.XMLRibbonIntegerUpDown.Value = value;                    
                }
            }
        }
        [_CustomizeDisplayName("String_DisplayName_UpDownType"),
        _CustomizeDescription("String_Description_UpDownType")]
        public UpDownStyle UpDownType
        {
            get { return m_node.XMLRibbonIntegerUpDown.UpDownStyle; }
            set { m_node.XMLRibbonIntegerUpDown.UpDownStyle = value; }
        }
        [_CustomizeDescription("String_Description_AssemblyName"),
        _CustomizeDisplayName("String_DisplayName_AssemblyName"), Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get { return m_node.XMLRibbonIntegerUpDown.AssemblyFileName; }
            set
            {
                // Gated by ActionEditable in the same way as DynamicCode and OnAction.
                if (_PluginCustomize.ActionEditable)
                {
                    string relativePath = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_node.XMLRibbonIntegerUpDown.AssemblyFileName = value;

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(global::SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceText, global::SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }
        [Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor)),
        _CustomizeDescription("String_Description_OnAction"),
        _CustomizeDisplayName("String_DisplayName_OnAction")]
        public string OnAction
        {
            get { return m_node.XMLRibbonIntegerUpDown.CtrlActionClass; }
            set
            {
                // The action class name is changed only when actions are editable; otherwise the
                // licence message is shown.
                if (_PluginCustomize.ActionEditable)
                {
                    m_node.XMLRibbonIntegerUpDown.CtrlActionClass = value;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(global::SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceText, global::SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }
        [_CustomizeDescription("String_Description_HelpURL"),
        Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor)),_CustomizeDisplayName("String_DisplayName_HelpURL")]
        public string HelpURL
        {
            get { return m_node.XMLRibbonIntegerUpDown.HelpURL; }
            set { m_node.XMLRibbonIntegerUpDown.HelpURL = value; }
        }
        [_CustomizeDescription("String_Description_PluginInfo"),
        _CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get { return m_node.XMLRibbonIntegerUpDown.GetPluginInfosName(); }
            set
            {
                // Null or empty input leaves the plugin info unchanged.
                if (!string.IsNullOrEmpty(value))
                {
                    m_node.XMLRibbonIntegerUpDown.ChangePluginInfo(value);
                }
                else
                {
                    return;
                }
            }
        }
        [_CustomizeDisplayName("String_DisplayName_Label"),
        _CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get { return m_node.XMLRibbonIntegerUpDown.Label; }
            // The label also becomes the tree node's text, so the tree shows the new label.
            set { m_node.XMLRibbonIntegerUpDown.Label = value; m_node.Text = value; }
        }
        [_CustomizeDisplayName("String_DisplayName_CustomProperty"),
        _CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get { return m_node.XMLRibbonIntegerUpDown.CustomProperty; }
            set { m_node.XMLRibbonIntegerUpDown.CustomProperty = value; }
        }
    }
}
