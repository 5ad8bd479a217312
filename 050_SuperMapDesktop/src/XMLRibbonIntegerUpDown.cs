/*
 * Holds the settings of a ribbon integer up-down control and carries them through every path the
 * command takes. The settings are the arrow layout, width, range, current value and step. The
 * constructors set defaults of width 100, range 0 to 100, value 0 and step 1. Initialize overrides
 * them from XML attributes, Clone and SaveToPluginInfo copy them onto the copy built by the base
 * class, and ToXML writes them back. The properties store values as given, with no check of value
 * against range.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
	internal class XMLRibbonIntegerUpDown : XMLRibbonCommand
	{
		private UpDownStyle m_upDownStyle;

		private int m_width;

		private int m_maxValue;

		private int m_minValue;

		private int m_value;

		private int m_increment;

		/// <summary>
		/// Not a container, so the default value creators' key check ignores this control's key
		/// when judging whether a key is taken.
		/// </summary>
		internal override bool IsContainer
		{
			get
			{
				return false;
			}
		}

		public UpDownStyle UpDownStyle
		{
			get
			{
				return m_upDownStyle;
			}
			set
			{
				m_upDownStyle = value;
			}
		}

		public int Width
		{
			get
			{
				return m_width;
			}
			set
			{
				m_width = value;
			}
		}

		public int MaxValue
		{
			get
			{
				return m_maxValue;
			}
			set
			{
				m_maxValue = value;
			}
		}

		public int MinValue
		{
			get
			{
				return m_minValue;
			}
			set
			{
				m_minValue = value;
			}
		}

		public int Value
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		public int Increment
		{
			get
			{
				return m_increment;
			}
			set
			{
				m_increment = value;
			}
		}

		public XMLRibbonIntegerUpDown(XMLCommandBase parent)
			: base(parent)
		{
			m_commandType = SuperMap.Desktop.XMLCommandType.IntegerUpDown;
			m_width = 100;
			m_maxValue = 100;
			m_minValue = 0;
			m_value = 0;
			m_increment = 1;
		}

		public XMLRibbonIntegerUpDown(SuperMap.Desktop.PluginInfo pluginInfo, XMLCommandBase parent)
			: base(pluginInfo, parent)
		{
			m_commandType = SuperMap.Desktop.XMLCommandType.IntegerUpDown;
			m_width = 100;
			m_maxValue = 100;
			m_minValue = 0;
			m_value = 0;
			m_increment = 1;
		}

		internal override bool Initialize(XmlElement xmlNodeCommand)
		{
			base.Initialize(xmlNodeCommand);
			// updownStyle
			m_upDownStyle = SuperMap.Desktop.UpDownStyle.Horizontal;
			// Style is reset to Horizontal before reading and becomes Vertical only when the
			// attribute matches g_ValueVertical exactly, case included.
			try
			{
				if (xmlNodeCommand.GetAttribute(g_AttributionUpDownStyle).Equals(g_ValueVertical))
				{
					m_upDownStyle = SuperMap.Desktop.UpDownStyle.Vertical;
				}
			}
			catch
			{
			}

			// Each number is parsed in its own try block. GetAttribute returns an empty string for
			// a missing attribute, Convert.ToInt32 throws on it, and the field keeps its
			// constructor default.
			string strTemp = string.Empty;
			// width
			try
			{
				strTemp = xmlNodeCommand.GetAttribute(g_AttributionWidth);
				m_width = Convert.ToInt32(strTemp);
			}
			catch
			{
			}
			// max
			try
			{
				strTemp = xmlNodeCommand.GetAttribute(g_AttributionMaxValue);
				m_maxValue = Convert.ToInt32(strTemp);
			}
			catch
			{
			}
			// min
			try
			{
				strTemp = xmlNodeCommand.GetAttribute(g_AttributionMinValue);
				m_minValue = Convert.ToInt32(strTemp);
			}
			catch
			{
			}
			// value
			try
			{
				strTemp = xmlNodeCommand.GetAttribute(g_AttributionValue);
				m_value = Convert.ToInt32(strTemp);
			}
			catch
			{
			}
			// increment
			try
			{
				strTemp = xmlNodeCommand.GetAttribute(g_AttributionIncrement);
				m_increment = Convert.ToInt32(strTemp);
			}
			catch
			{
			}

			// Always returns true, even when every attribute was missing or malformed.
			return true;
		}

		/// <summary>
		/// Relies on base.Clone producing an XMLRibbonIntegerUpDown. If it does not, the first
		/// property copy throws, the error is logged and null is returned.
		/// </summary>
		public override XMLCommandBase Clone(XMLCommandBase parent)
		{
			XMLRibbonIntegerUpDown xmlCommandClone = null;
			try
			{
				xmlCommandClone = base.Clone(parent) as XMLRibbonIntegerUpDown;
				xmlCommandClone.UpDownStyle = this.UpDownStyle;
				xmlCommandClone.Width = Width;
				xmlCommandClone.MaxValue = MaxValue;
				xmlCommandClone.MinValue = MinValue;
				xmlCommandClone.Value = Value;
				xmlCommandClone.Increment = Increment;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return xmlCommandClone;
		}

		/// <summary>
		/// The base decides whether this plugin info gets a copy; a null result is passed on
		/// without copying any settings.
		/// </summary>
		internal override XMLCommandBase SaveToPluginInfo(SuperMap.Desktop.PluginInfo pluginInfo, XMLCommandBase parent)
		{
			XMLRibbonIntegerUpDown xmlCommand = null;
			try
			{
				xmlCommand = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonIntegerUpDown;
				if (xmlCommand != null)
				{
					xmlCommand.UpDownStyle = this.UpDownStyle;
					xmlCommand.Width = Width;
					xmlCommand.MaxValue = MaxValue;
					xmlCommand.MinValue = MinValue;
					xmlCommand.Value = Value;
					xmlCommand.Increment = Increment;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return xmlCommand;
		}

		/// <summary>
		/// Key is written only when non-empty, PreLoad only when true and the style only when
		/// vertical, so a missing style attribute reads back as Horizontal in Initialize. The
		/// numeric settings are always written, and a code CDATA section is appended only when
		/// CreateDynamicCodeNode returns one.
		/// </summary>
		internal override XmlElement ToXML(XmlDocument document)
		{
			XmlElement nodeIntegerUpDown = null;
			try
			{
				if (document != null)
				{
					nodeIntegerUpDown = document.CreateElement(g_ControlIntegerUpDown);
					nodeIntegerUpDown.SetAttribute("index", Index.ToString());
					if (!string.IsNullOrEmpty(Key))
					{
						nodeIntegerUpDown.SetAttribute(g_AttributionID, Key);
					}
					nodeIntegerUpDown.SetAttribute("label", Label);
					nodeIntegerUpDown.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
					if (PreLoad)
					{
						nodeIntegerUpDown.SetAttribute(g_AttributionPreLoad, PreLoad.ToString().ToLower());
					}
					if (UpDownStyle == SuperMap.Desktop.UpDownStyle.Vertical)
					{
						nodeIntegerUpDown.SetAttribute(g_AttributionUpDownStyle, g_ValueVertical);
					}
					nodeIntegerUpDown.SetAttribute(g_AttributionWidth, Width.ToString());
					nodeIntegerUpDown.SetAttribute(g_AttributionMaxValue, MaxValue.ToString());
					nodeIntegerUpDown.SetAttribute(g_AttributionMinValue, MinValue.ToString());
					nodeIntegerUpDown.SetAttribute(g_AttributionValue, Value.ToString());
					nodeIntegerUpDown.SetAttribute(g_AttributionIncrement, Increment.ToString());
					nodeIntegerUpDown.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);
					nodeIntegerUpDown.SetAttribute(g_OnAction, CtrlActionClass);
					nodeIntegerUpDown.SetAttribute(g_AttributionScreenTip, Tooltip);
					nodeIntegerUpDown.SetAttribute(g_AttributionScreenTipImage, TooltipImageFile);
					nodeIntegerUpDown.SetAttribute(g_AttributionHelpURL, HelpURL);
					nodeIntegerUpDown.SetAttribute(g_AttributionCustomProperty, CustomProperty);

					SetAttributeCodeType(nodeIntegerUpDown);
					XmlCDataSection nodeCode = CreateDynamicCodeNode(document);
					if (nodeCode != null)
					{
						nodeIntegerUpDown.AppendChild(nodeCode);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return nodeIntegerUpDown;
		}
	}
}
