/*
 * Models a toolbar button command that never holds children. It reads its checked state from an
 * XML attribute in Initialize, and copies that state onto the objects built by the base Clone and
 * SaveToPluginInfo. Also defines a generic struct around System.WeakReference whose Dispose drops
 * the wrapped reference.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 对应的是工具栏上的按钮
	/// 有点类似 Visual Studio.NET 中工具栏上的按钮
	/// </summary>
	internal class XMLButton : XMLCommand
	{
		internal override bool IsContainer
		{
			get
			{
				return false;
			}
		}

		private CheckState m_checkState;

		public CheckState CheckState
		{
			get
			{
				return m_checkState;
			}
			set
			{
				m_checkState = value;
			}
		}
				
		public XMLButton()
			: base()
		{
			this.m_commandType = XMLCommandType.Button;
		}

		public XMLButton(XMLCommandBase parent)
			: base(parent)
		{
			this.m_commandType = XMLCommandType.Button;
		}
		
		internal override bool Initialize(XmlElement xmlNodeCommand)
		{
			// 调用父类的方法初始化自己的一些公共属性
			base.Initialize(xmlNodeCommand);
			// 读取选中状态
			if (xmlNodeCommand.GetAttribute(g_AttributionCheckState).ToLower().Equals(g_ValueTrue))
			{
				this.CheckState = CheckState.Checked;
			}
			else
			{
				this.CheckState = CheckState.Unchecked;
			}
			// Returns true whatever the base initialization reported.
			return true;
		}

		public override XMLCommandBase Clone(XMLCommandBase parent)
		{
			XMLButton xmlButton = null;
			try
			{
				// A base copy that is not an XMLButton makes the next line throw; the stack trace
				// is logged and null is returned.
				xmlButton = base.Clone(parent) as XMLButton;
				xmlButton.CheckState = CheckState;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return xmlButton;
		}

		internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
		{
			XMLButton xmlButton = null;
			try
			{
				xmlButton = base.SaveToPluginInfo(pluginInfo, parent) as XMLButton;
				if (xmlButton != null)
				{
					xmlButton.CheckState = this.CheckState;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return xmlButton;
		}

	}

	#region 支持泛型的弱引用
	/// <summary>
	/// As a struct, each copy keeps its own field, so Dispose clears only the copy it is called on;
	/// check IsDispose before reading Target.
	/// </summary>
	internal struct WeakReference<T>
		where T : class
	{
		System.WeakReference m_weakReference;
		public bool IsDispose
		{
			get { return this.m_weakReference == null; }
		}

		public T Target
		{
			get
			{
				return (T)m_weakReference.Target;
			}
		}

		public WeakReference(T target)
		{
			this.m_weakReference = new System.WeakReference(target);
		}
		public void Dispose()
		{
			this.m_weakReference = null;
		}
	}
	#endregion
}
