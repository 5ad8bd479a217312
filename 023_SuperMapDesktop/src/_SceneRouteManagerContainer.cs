/*
 * Shows the fly-route manager control for the active scene window and keeps one
 * _ControlSceneRouteManager per scene in a dictionary. The main form's MdiChildActivate, through a
 * weak handler, and this control becoming visible both assign FormScene from the active form, but
 * only while the container is visible. The FormScene setter either reuses the scene's existing
 * control or creates one. A new control is registered in the dictionary, and the scene form's
 * FormClosing is hooked so the entry is removed when the form closes. The route and fly-manager
 * properties read through the control of the current scene.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 场景飞行，飞行路线切换容器
	/// </summary>
	internal class _SceneRouteManagerContainer : SuperMap.Desktop.UI.UIUserControl
	{
		#region 属性

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 当前的三维窗口
		/// </summary>	
		private IFormScene m_currentFormScene;

		/// <summary>
		/// 场景和关键帧控件的字典
		/// </summary>
		private System.Collections.Generic.Dictionary<IFormScene, _ControlSceneRouteManager> m_sceneRouteManagerControls;

		/// <summary>
		/// 主窗体子窗体激活事件的处理委托
		/// </summary>
		private EventHandler WeakEventDelegate;

		#endregion 属性

		#region 构造函数和初始化

		/// <summary>
		/// 构造函数
		/// </summary>
		public _SceneRouteManagerContainer()
		{
			InitializeComponent();

			m_sceneRouteManagerControls = new Dictionary<IFormScene, _ControlSceneRouteManager>();

			m_currentFormScene = null;

			WeakEventDelegate = new EventHandler(_SceneRouteManagerContainer_MdiChildActivate);
			// VisibleChanged picks up the active scene when the container is shown, because the
			// activation handler ignores activations while it is hidden.
			this.VisibleChanged += new EventHandler(_SceneRouteManagerContainer_VisibleChanged);
			WeakEventHandler weak = new WeakEventHandler(this.WeakEventDelegate);
			weak.RemoveDelegateCode = new Action<EventHandler>(weakEventHandler =>
			{
				(Application.ActiveApplication.MainForm as Form).MdiChildActivate -= weakEventHandler;
			});
			(Application.ActiveApplication.MainForm as Form).MdiChildActivate += weak;
		}

		#endregion 构造函数和初始化

		#region 事件

		private void _SceneRouteManagerContainer_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.Visible)
				{
					this.FormScene = Application.ActiveForm as IFormScene;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void _SceneRouteManagerContainer_MdiChildActivate(object sender, EventArgs e)
		{
			try
			{
				// Activations while hidden are ignored; the active scene is picked up again in the
				// VisibleChanged handler.
				if (this.Visible)
				{
					this.FormScene = Application.ActiveForm as IFormScene;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void _SceneRouteManagerContainer_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (!e.Cancel)
				{
					// Removing a scene that is no longer in the dictionary does nothing; a
					// cancelled closing keeps the entry.
					m_sceneRouteManagerControls.Remove(sender as IFormScene);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#endregion 事件

		#region 属性

		/// <summary>
		/// 获取或者设置当前的场景窗口
		/// </summary>
		public IFormScene FormScene
		{
			get
			{
				return m_currentFormScene;
			}
			set
			{
				try
				{
					// Assigning the scene that is already current does nothing.
					if (m_currentFormScene != value)
					{
						if (value == null)
						{
							this.Controls.Clear();
							// 当前窗体是非场景窗体时，需要remove当前的控件，因为当前的关键帧可能已经
							// 被其他场景所用
							m_sceneRouteManagerControls.Remove(m_currentFormScene);
							m_currentFormScene = null;
						}
						else
						{
							// Set before the lookup below, because SceneRouteManagerControl and
							// the new control both read m_currentFormScene.
							m_currentFormScene = value;
							// 如果key存在，仅设置该控件和场景的对应关系
							if (m_sceneRouteManagerControls.ContainsKey(m_currentFormScene))
							{
								this.Controls.Clear();
								this.Controls.Add(this.SceneRouteManagerControl);
							}
							else
							{
								// 在字典中插入值，并建立场景和关键帧控件的关系
								_ControlSceneRouteManager control = new _ControlSceneRouteManager();
								control.FormScene = m_currentFormScene;
								m_sceneRouteManagerControls.Add(m_currentFormScene, control);

								this.Controls.Clear();
								this.Controls.Add(control);

								// 关键帧控件的Container控件添加对场景窗体关闭的事件，当关闭时，在
								// 字典中移除对应的值
								(m_currentFormScene as System.Windows.Forms.Form).FormClosing += new FormClosingEventHandler(_SceneRouteManagerContainer_FormClosing);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		/// <summary>
		/// 获取场景和飞机漫游控件的字典
		/// </summary>
		internal Dictionary<IFormScene, _ControlSceneRouteManager> SceneRouteManagerControls
		{
			get
			{
				return this.m_sceneRouteManagerControls;
			}
		}

		/// <summary>
		/// 获取当前的飞行路线切换控件
		/// </summary>
		public _ControlSceneRouteManager SceneRouteManagerControl
		{
			get
			{
				_ControlSceneRouteManager controlSceneFlyManager = null;
				// Returns null when the dictionary is empty or no scene is current; otherwise the
				// current scene is looked up directly in the dictionary.
				if (m_sceneRouteManagerControls.Count > 0 && m_currentFormScene != null)
				{
					controlSceneFlyManager = m_sceneRouteManagerControls[m_currentFormScene];
				}
				return controlSceneFlyManager;
			}
		}

		/// <summary>
		/// 获取当前的飞行管理器
		/// </summary>
		public FlyManager CurrentFlyManager
		{
			get
			{
				FlyManager flyManager = null;
				if (this.SceneRouteManagerControl != null)
				{
					flyManager = this.SceneRouteManagerControl.CurrentFlyManager;
				}
				return flyManager;
			}
		}

		/// <summary>
		/// 当前的场景路线
		/// </summary>
		public Route CurrentSceneRoute
		{
			get
			{
				return this.SceneRouteManagerControl.CurrentSceneRoute;
			}
			set
			{
				try
				{
					// 查找同名路线并设为当前路线
					if (value != null && this.CurrentFlyManager != null)
					{
						// Routes are matched by name, not by reference. The first route with an
						// equal name becomes current, and if none matches, the current index is
						// unchanged. For example, with routes A, B and C, a value named B sets the
						// index to 1.
						for (int i = 0; i < this.CurrentFlyManager.Routes.Count; i++)
						{
							if (this.CurrentFlyManager.Routes[i].Name.Equals(value.Name))
							{
								this.CurrentFlyManager.Routes.CurrentRouteIndex = i;
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		#endregion 属性

		#region 组件设计器生成的代码

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only creates the components container and sets font-based scaling; route controls are
		/// added later by the FormScene setter.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
}
