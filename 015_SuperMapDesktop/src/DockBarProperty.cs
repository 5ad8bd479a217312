/*
 * Exposes a dock bar node's XMLDockBar settings to a property grid, with each property forwarding
 * to the element held by the node given to the constructor. Display names and descriptions come
 * from string keys on the custom attributes, and Editor attributes pick the grid's editing UI for
 * the assembly, plugin info, control class and help link. Of the setters here, only AssemblyName
 * depends on _PluginCustomize.ActionEditable, and it stores the path in relative form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class DockBarProperty : IProperty
	{
		/// <summary>
		/// Node whose XMLDockBar backs every property; set once in the constructor.
		/// </summary>
		private _DockBarNode m_barNode;
	
		[Browsable(false)]
		public _CustomizeNodeBase Node
		{
			get
			{
				return m_barNode;
			}
		}

		internal DockBarProperty(_DockBarNode barNode)
		{
			m_barNode = barNode;
		}

		/// <summary>
		/// Getter only, so the grid shows the index read-only.
		/// </summary>
		[_CustomizeDisplayName("String_DisplayName_Index")]
		[_CustomizeDescription("String_Description_Index")]
		public int Index
		{
			get
			{
				return m_barNode.XMLDockBar.Index;
			}
		}
 
		[_CustomizeDisplayName("String_DisplayName_Label")]
		[_CustomizeDescription("String_Description_Label")]
		public string Label
		{
			get
			{
				return m_barNode.XMLDockBar.Label;
			}
			set
			{
				m_barNode.XMLDockBar.Label = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Visible")]
		[_CustomizeDescription("String_Description_Visible")]
		public bool Visible
		{
			get
			{
				return m_barNode.XMLDockBar.Visible;
			}
			set
			{
				m_barNode.XMLDockBar.Visible = value;
			}
		}

		[Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDescription("String_Description_AssemblyName")]
		[_CustomizeDisplayName("String_DisplayName_AssemblyName")]
		public string AssemblyName
		{
			get
			{
				return m_barNode.XMLDockBar.AssemblyName;
			}
			// When editing is allowed, the chosen path goes through PathWrap.GetRelativePath
			// before storing. When it is not allowed, the licence message is shown and nothing is
			// written.
			set
			{
				if (_PluginCustomize.ActionEditable)
				{
					string name = CommonToolkit.PathWrap.GetRelativePath(value);
					m_barNode.XMLDockBar.AssemblyName = name;
				}
				else
				{
					MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
				}
			}
		}

		[_CustomizeDisplayName("String_DisplayName_PluginInfo")]
		[_CustomizeDescription("String_Description_PluginInfo")]
		[Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
		public string PluginInfo
		{
			get
			{
				return m_barNode.XMLDockBar.GetPluginInfosName();
			}
			// Null or empty input is ignored, so plugin info can be replaced here but never
			// cleared.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					m_barNode.XMLDockBar.ChangePluginInfo(value);
				}
			}
		}

		/// <summary>
		/// Point and Size are value types, so the grid assigns a whole new value and the element
		/// receives it in a single write.
		/// </summary>
		[_CustomizeDescription("String_Description_FloatingLocation")]
		[_CustomizeDisplayName("String_DisplayName_FloatingLocation")]
		public System.Drawing.Point FloatingLocation
		{
			get
			{
				return m_barNode.XMLDockBar.FloatingLocation;
			}
			set
			{
				m_barNode.XMLDockBar.FloatingLocation = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Size")]
		[_CustomizeDescription("String_Description_DockBarControlSize")]
		public System.Drawing.Size Size
		{
			get
			{
				return m_barNode.XMLDockBar.Size;
			}
			set
			{
				m_barNode.XMLDockBar.Size = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Control")]
		[_CustomizeDescription("String_Description_Control")]
		[Editor(typeof(_DockBarControlTypeEditor), typeof(UITypeEditor))]
		public string Control
		{
			get
			{
				return m_barNode.XMLDockBar.ControlClass;
			}
			// The class name is stored as given; the _DockBarControlTypeEditor attribute decides
			// how the user picks it.
			set
			{
				m_barNode.XMLDockBar.ControlClass = value;
			}
		}

		[Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDisplayName("String_DisplayName_HelpURL")]
		[_CustomizeDescription("String_Description_HelpURL")]
		public string HelpURL
		{
			get
			{
				return m_barNode.XMLDockBar.HelpURL;
			}
			set
			{
				m_barNode.XMLDockBar.HelpURL = value;
			}
		}

		[_CustomizeDescription("String_Description_CustomProperty")]
		[_CustomizeDisplayName("String_DisplayName_CustomProperty")]
		public string CustomProperty
		{
			get
			{
				return m_barNode.XMLDockBar.CustomProperty;
			}
			set
			{
				m_barNode.XMLDockBar.CustomProperty = value;
			}
		}
	}
}
