/*
 * A ribbon label command bound to an XMLRibbonLabel. The main constructor copies text, key and
 * visibility from that object, has it build a CtrlAction for this label, and sets the screen tip.
 * FromXml builds a label straight from an XmlElement through the parameterless constructor, so
 * that label has no XML command object and keeps its custom property in a local field. A click
 * runs the CtrlAction and raises CtrlActionRun only when an XML command exists and reports
 * IsDesigning. RefreshProperties copies text and visibility back from the XML command.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Janus.Windows.Ribbon;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using Janus.Windows.UI;
using Janus.Windows.UI.StatusBar;

namespace SuperMap.Desktop
{
	/// <summary>
	/// CommandBar上的Label按钮
	/// </summary>
	#region modified by

	internal class _Label : LabelCommand, ILabel, IBaseItem, IChangeItemByXml
	{
		/// <summary>
		/// Null for labels made by FromXml or the parameterless constructor; CtrlAction,
		/// RefreshProperties and XMLElements all go through it.
		/// </summary>
		private XMLRibbonLabel m_xmlRibbonCommand;
		private int m_index;//在CommandBar中的位置
		private IBaseItem m_container;
		private IRibbonTip m_tip;
		/// <summary>
		/// Used only when there is no XML command; otherwise CustomProperty reads and writes the
		/// XML object.
		/// </summary>
		private string m_customProperty;
		// 当工具条运行成功之后触发的事件
		public event System.EventHandler CtrlActionRun;

		#region Input & Get Methodss
		/// <summary>
		/// 获取或设置此控件对应的CtrlAction

		/// </summary>
		public ICtrlAction CtrlAction
		{
			get
			{
				// Reads and writes through the XML command; the label stores no action of its own.
				return this.m_xmlRibbonCommand.CtrlAction;
			}
			set
			{
				this.m_xmlRibbonCommand.CtrlAction = value;
			}
		}

		/// <summary>
		/// 获取或设置此控件在容器中的位置
		/// </summary>
		public int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				m_index = value;
			}
		}

		/// <summary>
		/// 获取或设置控件唯一标识
		/// </summary>
		public string ID
		{
			get
			{
				// The identifier is the command's Key itself.
				return this.Key;
			}
			set
			{
				this.Key = value;
			}
		}

		/// <summary>
		/// 获取或设置此控件的容器
		/// </summary>

		public IBaseItem RibbonContainer
		{
			get
			{
				return m_container;
			}
			internal set
			{
				this.m_container = value;
			}
		}

		/// <summary>
		/// 获取/设置自定义属性
		/// </summary>
		public string CustomProperty
		{
			get
			{
				return this.m_xmlRibbonCommand != null ? this.m_xmlRibbonCommand.CustomProperty : this.m_customProperty;
			}
			set
			{
				if (this.m_xmlRibbonCommand != null)
				{
					this.m_xmlRibbonCommand.CustomProperty = value;
				}
				else
				{
					this.m_customProperty = value;
				}
			}
		}


		/// <summary>
		/// 获取控件在桌面坐标系中的位置和大小
		/// </summary>
		public Rectangle DesktopBounds
		{
			get
			{
				Rectangle screenRec = Rectangle.Empty;
				// Returns Rectangle.Empty when no Ribbon is attached; otherwise it maps the
				// ribbon-relative Bounds to screen, e.g. Bounds (10,5,60,20) on a ribbon whose
				// client origin is at screen (100,200) gives (110,205,60,20).
				if (this.Ribbon != null)
				{
					Rectangle rec = this.Bounds;
					Point p = this.Ribbon.PointToScreen(new Point(rec.X, rec.Y));
					screenRec = new Rectangle(p.X, p.Y, rec.Width, rec.Height);
				}
				return screenRec;
			}
		}
		/// <summary>
		/// 获取 Tip 按钮
		/// </summary>
		public IRibbonTip Tip
		{
			get
			{
				return this.m_tip;
			}
			set
			{
				this.m_tip = value;
			}
		}
		#endregion Input & Get Methods

		#region Constructor
		/// <summary>
		/// 通过XML格式初始化一个Label按钮实例
		/// </summary>
		/// <param name="xmlRibbonCommand"></param>

		public _Label(XMLRibbonLabel xmlRibbonCommand, IBaseItem container)
		{
			// The XML command is stored first because the following lines read Label, Key and
			// Visible from it; BuildCtrlAction runs only after those values are set.
			m_xmlRibbonCommand = xmlRibbonCommand;
			m_container = container;
			this.Click += new CommandEventHandler(Label_Click);
			this.Text = this.m_xmlRibbonCommand.Label;
			this.ID = xmlRibbonCommand.Key;

			this.Visible = this.m_xmlRibbonCommand.Visible;
			this.m_xmlRibbonCommand.BuildCtrlAction(this);

			_Button.SetScreenTip(this, this.m_xmlRibbonCommand);
		}


		/// <summary>
		/// 初始化一个Label类实例（设计器用）
		/// </summary>

		public _Label()
		{
			this.Click += new CommandEventHandler(Label_Click);
		}

		/// <summary>
		/// 修改前代码:未添加释放
		/// 修改后代码:添加释放
		/// 时间:2012-07-02
		/// Label，MenuItem类中增加释放(得释放SuperTipSetti，Image)
		/// </summary>

		protected override void Dispose(bool disposing)
		{
			// Images are disposed and nulled before the base disposal, so later reads see null.
			if (this.Image != null)
			{
				this.Image.Dispose();
				this.Image = null;
			}
			if (this.SuperTipSettings != null && this.SuperTipSettings.Image != null)
			{
				this.SuperTipSettings.Image.Dispose();
				this.SuperTipSettings.Image = null;
			}
			base.Dispose(disposing);
		}
		#endregion Constructor

		#region Factory Method
		/// <summary>
		/// 通过XML元素初始化一个MenuLabel实例，根据参数确定所属的容器
		/// </summary>
		/// <param name="itemNode"></param>
		/// <returns></returns>
		internal static _Label FromXml(XmlElement itemNode)
		{
			_Label item = null;
			try
			{
				// On an exception the stack trace is logged and whatever was set so far is
				// returned; the result is null only if the constructor itself throws.
				item = new _Label();
				item.ID = itemNode.GetAttribute("id");
				item.Text = itemNode.GetAttribute("label");
				((IBaseItem)item).Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));

				_Button.SetScreenTip(item, itemNode);

				item.CustomProperty = itemNode.GetAttribute("customProperty");
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return item;
		}


		#endregion Factory Method

		#region Event Handler
		/// <summary>
		/// Label 按钮的事件响应函数，用户运行相应的控制命令
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Label_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			// Labels without an XML command never run an action, and ones with a command run it
			// only while IsDesigning is true.
			if (this.m_xmlRibbonCommand != null && this.m_xmlRibbonCommand.IsDesigning)
			{
				if (this.CtrlAction != null)
				{
					this.CtrlAction.Run();
					// CtrlActionRun is raised only after Run returns normally.
					if (this.CtrlActionRun != null)
					{
						this.CtrlActionRun(this, new System.EventArgs());
					}
				}
			}
		}
		#endregion Event Handler


		#region IChangeItemByXml 成员

		void IChangeItemByXml.Remove()
		{

		}
		#endregion

		#region IBaseItem 成员

		public XMLCommandBase XMLElements
		{
			get { return m_xmlRibbonCommand; }
		}

		public void RefreshProperties()
		{
			try
			{
				// Text and visibility are written only when they differ from the XML command;
				// exceptions are logged, not thrown.
				if (this.Text != this.m_xmlRibbonCommand.Label)
				{
					this.Text = this.m_xmlRibbonCommand.Label;
				}
				if (this.Visible != this.m_xmlRibbonCommand.Visible)
				{
					this.Visible = this.m_xmlRibbonCommand.Visible;
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// 标签显隐控制
		/// </summary>
		bool IBaseItem.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}

		/// <summary>
		/// 标签上的标签文字改变
		/// </summary>
		string IBaseItem.Text
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}
		#endregion
	}
	#endregion
}
