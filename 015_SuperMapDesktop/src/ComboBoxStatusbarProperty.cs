/*
 * Exposes a status-bar combo box node's XML settings to a property grid. Each property reads or
 * writes the XMLRibbonComboBox of the node passed to the constructor. The custom attributes give
 * each property a display name and a description by string key. Writes go straight to that shared
 * XML element, so anything else holding the element sees them at once. The ID setter checks the
 * new key with the parent first. The DynamicCode, AssemblyName and OnAction setters depend on
 * _PluginCustomize.ActionEditable and show a licence message instead of writing when it is false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
	internal class ComboBoxStatusbarProperty : IProperty
	{
		/// <summary>
		/// Node whose XML element every property forwards to; it is set once in the constructor and
		/// never reassigned.
		/// </summary>
		private _ComboBoxStatusbarNode m_comboNode;

		internal ComboBoxStatusbarProperty(_ComboBoxStatusbarNode comboNode)
		{
			m_comboNode = comboNode;
		}

		/// <summary>
		/// Hidden from the grid; it lets code holding only the property object get back to its tree
		/// node.
		/// </summary>
		[Browsable(false)]
		public _CustomizeNodeBase Node
		{
			get
			{
				return m_comboNode;
			}
		}

		/// <summary>
		/// Getter only, so the grid shows it read-only; the command type is fixed when the element
		/// is created.
		/// </summary>
		[_CustomizeDescription("String_Description_CommandType")]
		[_CustomizeDisplayName("String_DisplayName_CommandType")]
		public XMLCommandType CommandType
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.CommandType;
			}
		}

		/// <summary>
		/// Read-only here; the position in the parent is not edited through this grid.
		/// </summary>
		[_CustomizeDescription("String_Description_Index")]
		[_CustomizeDisplayName("String_DisplayName_Index")]
		public int Index
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.Index;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Id")]
		[_CustomizeDescription("String_Description_ID")]
		public string ID
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.Key;
			}
			// Renaming is checked against the parent: GetEnabledKey hands back a different string
			// when the requested key cannot be used, and then the rename is refused with a
			// repeat-ID message and nothing changes. An element with no parent ignores the
			// assignment entirely. On success the tree node's Text is updated too, so the tree
			// label keeps matching the key.
			set
			{
				if (m_comboNode.XMLRibbonComboBox.Parent != null)
				{
					string name = m_comboNode.XMLRibbonComboBox.Parent.GetEnabledKey(value);
					if (name != value)
					{
						MessageBox.Show(CustomizeResources.String_RepeatID);
						return;
					}
					m_comboNode.XMLRibbonComboBox.Key = value;
					m_comboNode.Text = value;
				}
			}
		}

		[_CustomizeDisplayName("String_DisplayName_DynamicCode")]
		[_CustomizeDescription("String_Description_DynamicCode")]
		public ScriptCodeType DynamicCode
		{
			get
			{
				return _CustomizeNodeBase.GetScriptCodeType(m_comboNode.XMLRibbonComboBox);
			}
			// The enum value is turned into the element's script settings by the static helper on
			// _CustomizeNodeBase, the same helper family the getter reads through.
			set
			{
				if (_PluginCustomize.ActionEditable)
				{
					_CustomizeNodeBase.SetScriptCodeType(m_comboNode.XMLRibbonComboBox, value);
				}
				else
				{
					MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
				}
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Width")]
		[_CustomizeDescription("String_Description_Width")]
		public int Width
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.Width;
			}
			set
			{
				m_comboNode.XMLRibbonComboBox.Width = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Visible")]
		[_CustomizeDescription("String_Description_Visible")]
		public bool Visible
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.Visible;
			}
			set
			{
				m_comboNode.XMLRibbonComboBox.Visible = value;
			}
		}

		[_CustomizeDescription("String_Description_AssemblyName")]
		[Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDisplayName("String_DisplayName_AssemblyName")]
		public string AssemblyName
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.AssemblyFileName;
			}
			set
			{
				// When action editing is not allowed, the licence message is shown and the value
				// is dropped, so the grid keeps showing the old assembly.
				if (_PluginCustomize.ActionEditable)
				{
					string name = CommonToolkit.PathWrap.GetRelativePath(value);
					m_comboNode.XMLRibbonComboBox.AssemblyFileName = value;
				}
				else
				{
					MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
				}
			}
		}

		[Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDescription("String_Description_OnAction")]
		[_CustomizeDisplayName("String_DisplayName_OnAction")]
		public string OnAction
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.CtrlActionClass;
			}
			set
			{
				// The same ActionEditable gate as AssemblyName applies to the action class.
				if (_PluginCustomize.ActionEditable)
				{
					m_comboNode.XMLRibbonComboBox.CtrlActionClass = value;
				}
				else
				{
					MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
				}
			}
		}

		/// <summary>
		/// Browsable(false) hides this property, ScreenTipImage and HelpURL from the grid while
		/// keeping them usable from code.
		/// </summary>
		[_CustomizeDescription("String_Description_ScreenTip")]
		[Browsable(false)]
		[_CustomizeDisplayName("String_DisplayName_ScreenTip")]
		public string ScreenTip
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.Tooltip;
			}
			set
			{
				m_comboNode.XMLRibbonComboBox.Tooltip = value;
			}
		}

		[Browsable(false)]
		[_CustomizeDescription("String_Description_ScreenTipImage")]
		[_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
		[Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
		public string ScreenTipImage
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.TooltipImageFile;
			}
			set
			{
				string name = CommonToolkit.PathWrap.GetRelativePath(value);
				m_comboNode.XMLRibbonComboBox.TooltipImageFile = value;
			}
		}

		[_CustomizeDescription("String_Description_PluginInfo")]
		[Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDisplayName("String_DisplayName_PluginInfo")]
		public string PluginInfo
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.GetPluginInfosName();
			}
			// A null or empty value is ignored, so plugin info can be changed through the grid but
			// not cleared.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					m_comboNode.XMLRibbonComboBox.ChangePluginInfo(value);
				}
			}
		}

		[Browsable(false)]
		[_CustomizeDisplayName("String_DisplayName_HelpURL")]
		[_CustomizeDescription("String_Description_HelpURL")]
		[Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
		public string HelpURL
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.HelpURL;
			}
			set
			{
				m_comboNode.XMLRibbonComboBox.HelpURL = value;
			}
		}

		[_CustomizeDescription("String_Description_DropDownStyle")]
		[_CustomizeDisplayName("String_DisplayName_DropDownStyle")]
		public ComboBoxDropDownStyle DropDownStyle
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.DropDownStyle;
			}
			set
			{
				m_comboNode.XMLRibbonComboBox.DropDownStyle = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Label")]
		[_CustomizeDescription("String_Description_Label")]
		public string Label
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.Label;
			}
			set
			{
				m_comboNode.XMLRibbonComboBox.Label = value;
			}
		}

		[_CustomizeDescription("String_Description_CustomProperty")]
		[_CustomizeDisplayName("String_DisplayName_CustomProperty")]
		public string CustomProperty
		{
			get
			{
				return m_comboNode.XMLRibbonComboBox.CustomProperty;
			}
			set
			{
				m_comboNode.XMLRibbonComboBox.CustomProperty = value;
			}
		}
	}
}
