/*
 * Exposes one integer up-down node of the customization tree to a property grid: each public
 * property reads or writes the node's XMLRibbonIntegerUpDown object, so edits in the grid change
 * that object directly. The custom display-name and description attributes give each property its
 * grid text, Browsable(false) hides some properties, and Editor attributes attach dedicated
 * editors. DynamicCode, AssemblyName and OnAction only write when _PluginCustomize.ActionEditable
 * is true and otherwise show a licence message. MaxValue, MinValue and Value keep Value within the
 * bounds, and after clamping they deselect and reselect the node in its TreeView.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class IntegerUpDownStatusbarProperty : IProperty
    {
        /// <summary>
        /// Set once by the constructor and never checked for null, so a null node makes every
        /// accessor throw.
        /// </summary>
        private _IntegerUpDownStatusbarNode m_node;

        internal IntegerUpDownStatusbarProperty(_IntegerUpDownStatusbarNode node)
        {
            m_node = node;
        }

        /// <summary>
        /// Hidden from the grid; hands back the node as its base type so callers can get from the
        /// property object to the tree node.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_node; }
        }

        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // No setter, so the grid shows this as read-only; the same holds for Index.
            get { return m_node.XMLRibbonIntegerUpDown.CommandType; }
        }

        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get { return m_node.XMLRibbonIntegerUpDown.Index; }
        }

        [_CustomizeDisplayName("String_DisplayName_DynamicCode")]
        [_CustomizeDescription("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            // Reading and writing both go through static helpers on _CustomizeNodeBase rather than
            // through a field of the XML object.
            get { return _CustomizeNodeBase.GetScriptCodeType(m_node.XMLRibbonIntegerUpDown); }
            set
            {
                // When editing is not allowed, the value is dropped and only the licence message
                // box appears.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_node.XMLRibbonIntegerUpDown, value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDescription("String_Description_Visible")]
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        public bool Visible
        {
            get { return m_node.XMLRibbonIntegerUpDown.Visible; }
            set { m_node.XMLRibbonIntegerUpDown.Visible = value; }
        }

        [_CustomizeDisplayName("String_DisplayName_Width")]
        [_CustomizeDescription("String_Description_Width")]
        public int Width
        {
            get { return m_node.XMLRibbonIntegerUpDown.Width; }
            set { m_node.XMLRibbonIntegerUpDown.Width = value; }
        }

        [_CustomizeDisplayName("String_DisplayName_ScreenTip")]
        [_CustomizeDescription("String_Description_ScreenTip")]
        [Browsable(false)]
        public string ScreenTip
        {
            // The grid name ScreenTip maps onto the Tooltip field of the XML object.
            get { return m_node.XMLRibbonIntegerUpDown.Tooltip; }
            set { m_node.XMLRibbonIntegerUpDown.Tooltip = value; }
        }

        [Browsable(false)]
        [_CustomizeDescription("String_Description_ScreenTipImage")]
        [_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get { return m_node.XMLRibbonIntegerUpDown.TooltipImageFile; }
            set { m_node.XMLRibbonIntegerUpDown.TooltipImageFile = value; }
        }

        [_CustomizeDescription("String_Description_ID")]
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [Browsable(false)]
        public string ID
        {
            // ID maps onto the XML object's Key.
            get { return m_node.XMLRibbonIntegerUpDown.Key; }
            set { m_node.XMLRibbonIntegerUpDown.Key = value; }
        }

        [_CustomizeDisplayName("String_DisplayName_MaxValue")]
        [_CustomizeDescription("String_Description_MaxValue")]
        public int MaxValue
        {
            get { return m_node.XMLRibbonIntegerUpDown.MaxValue; }
            set
            {
                // If the current Value exceeds the new maximum, Value is lowered first, while the
                // old maximum is still stored. Example: MinValue 0, MaxValue 100, Value 80, new
                // maximum 50: Value is set to 50, passes both checks in the Value setter, and only
                // then is MaxValue set to 50.
                if (Value > value)
                {
                    Value = value;
                    m_node.TreeView.SelectedNode = null;
                    // Setting SelectedNode to null and back to this node forces a fresh selection
                    // of it, since assigning the already selected node alone would not change the
                    // selection.
                    m_node.TreeView.SelectedNode = m_node;
                }
                m_node.XMLRibbonIntegerUpDown.MaxValue = value;
            }
        }

        [_CustomizeDisplayName("String_DisplayName_MinValue")]
        [_CustomizeDescription("String_Description_MinValue")]
        public int MinValue
        {
            get { return m_node.XMLRibbonIntegerUpDown.MinValue; }
            set
            {
                // Mirror of MaxValue: with Value 5 and a new minimum of 20, Value becomes 20,
                // which the Value setter still checks against the current MaxValue, before
                // MinValue is stored.
                if (Value < value)
                {
                    Value = value;
                    m_node.TreeView.SelectedNode = null;
                    m_node.TreeView.SelectedNode = m_node;
                }
                m_node.XMLRibbonIntegerUpDown.MinValue = value;
            }
        }

        [_CustomizeDescription("String_Description_Value")]
        [_CustomizeDisplayName("String_DisplayName_Value")]
        public int Value
        {
            get { return m_node.XMLRibbonIntegerUpDown.Value; }
            set
            {
                // Out-of-range input is clamped rather than rejected. Example: MinValue 0,
                // MaxValue 100, input 150 stores 100 and reselects the node; the early return
                // skips the lower-bound check.
                if (value > MaxValue)
                {
                    m_node.XMLRibbonIntegerUpDown.Value = MaxValue;
                    m_node.TreeView.SelectedNode = null;
                    m_node.TreeView.SelectedNode = m_node;
                    return;
                }

                // Input below the minimum stores MinValue instead, e.g. -5 with MinValue 0 stores
                // 0.
                if (value < MinValue)
                {
                    m_node.XMLRibbonIntegerUpDown.Value = MinValue;
                    m_node.TreeView.SelectedNode = null;
                    m_node.TreeView.SelectedNode = m_node;
                    return;
                }
                // Only an in-range value is stored as given, and in that case the node is not
                // reselected.
                m_node.XMLRibbonIntegerUpDown.Value = value;
            }
        }

        [_CustomizeDisplayName("String_DisplayName_Increment")]
        [_CustomizeDescription("String_Description_Increment")]
        public int Increment
        {
            get { return m_node.XMLRibbonIntegerUpDown.Increment; }
            set
            {
                // Zero or negative input is ignored without any message, so the previous increment
                // stays.
                if (value > 0)
                {
                    m_node.XMLRibbonIntegerUpDown.Increment = value;
                }
            }
        }

        [_CustomizeDisplayName("String_DisplayName_UpDownType")]
        [Browsable(false)]
        [_CustomizeDescription("String_Description_UpDownType")]
        public UpDownStyle UpDownType
        {
            get { return m_node.XMLRibbonIntegerUpDown.UpDownStyle; }
            set { m_node.XMLRibbonIntegerUpDown.UpDownStyle = value; }
        }

        [_CustomizeDisplayName("String_DisplayName_AssemblyName")]
        [_CustomizeDescription("String_Description_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get { return m_node.XMLRibbonIntegerUpDown.AssemblyFileName; }
            set
            {
                // Like DynamicCode, the path is stored only when editing is allowed.
                if (_PluginCustomize.ActionEditable)
                {
                    // 生成相对路径
                    value = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_node.XMLRibbonIntegerUpDown.AssemblyFileName = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDisplayName("String_DisplayName_OnAction")]
        [_CustomizeDescription("String_Description_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            get { return m_node.XMLRibbonIntegerUpDown.CtrlActionClass; }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // Stored as typed, unlike AssemblyName, which is first turned into a relative
                    // path.
                    m_node.XMLRibbonIntegerUpDown.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        [_CustomizeDescription("String_Description_HelpURL")]
        [_CustomizeDisplayName("String_DisplayName_HelpURL")]
        public string HelpURL
        {
            get { return m_node.XMLRibbonIntegerUpDown.HelpURL; }
            set { m_node.XMLRibbonIntegerUpDown.HelpURL = value; }
        }

        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDescription("String_Description_PluginInfo")]
        public string PluginInfo
        {
            // The grid shows the plug-in info name, while the setter passes the chosen value to
            // ChangePluginInfo instead of assigning a field.
            get { return m_node.XMLRibbonIntegerUpDown.GetPluginInfosName(); }
            set
            {
                // A null or empty value is ignored, so the plug-in info cannot be cleared from the
                // grid.
                if (!string.IsNullOrEmpty(value))
                {
                    m_node.XMLRibbonIntegerUpDown.ChangePluginInfo(value);
                }
            }
        }

        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get { return m_node.XMLRibbonIntegerUpDown.Label; }
            set
            {
                m_node.XMLRibbonIntegerUpDown.Label = value;
                // The tree node's Text is kept in step with the XML label, so the tree shows the
                // new label right away.
                m_node.Text = value;
            }
        }

        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get { return m_node.XMLRibbonIntegerUpDown.CustomProperty; }
            set
            {
                // Stored as given, with no check on null or content.
                m_node.XMLRibbonIntegerUpDown.CustomProperty = value;
            }
        }
    }
}
