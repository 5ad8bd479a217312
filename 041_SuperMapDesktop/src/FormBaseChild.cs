/*
 * Provides the base for the application's document child windows (map, scene, layout, tabular and
 * others) and connects each one to the main form. Construction chooses the MDI parent, icon and
 * save flag, subscribes to theme changes and looks up a status bar. Load then finds or builds the
 * ribbon tabs declared for the window's class, groups them in a contextual tab, applies the theme
 * and forwards the content control's events. Activation shows that contextual tab and status bar,
 * and deactivation detaches them. Overrides of the activation and close hooks track one static
 * active child so Activated and Deactivate arrive in pairs, and Escape and F11 drive a full-screen
 * mode that saves and restores the window geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using System.ComponentModel;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 子窗口基类
	/// </summary>
	public class FormBaseChild : SuperMap.Desktop.UI.UIForm, IForm
	{
		/// <summary>
		/// Win32 message a window receives when a mouse click lands on it while it is inactive;
		/// WndProc compares incoming messages with it so that a click activates this child.
		/// </summary>
		private const int WM_MOUSEACTIVATE = 0x21;

		/// <summary>
		/// Owns the designer-created components, including the adorner. It stays null when the
		/// constructor skips InitializeComponent at design time, which is why Dispose tests it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Draws the Office-style frame and title bar; ChangThemeStyle writes its custom color and
		/// title bar font on every theme change.
		/// </summary>
		private Janus.Windows.Ribbon.OfficeFormAdorner m_officeFormAdorner;

		/// <summary>
		/// Contextual ribbon group holding this window's ribbon tabs. It stays null until Load
		/// finds at least one tab for the class. Activated adds it to the main ribbon, and
		/// FormClosed removes it.
		/// </summary>
		private Janus.Windows.Ribbon.RibbonContextualTab m_mergeContainers;

		/// <summary>
		/// FormBaseChild使用该变数保存该窗口的 FormBorderStyle 属性的原始值
		/// </summary>
		private FormBorderStyle m_beforeFormBorderStyle;

		/// <summary>
		/// FormBaseChild使用该变数保存该窗口的 WindowState 属性的原始值
		/// </summary>
		private FormWindowState m_beforeFormWindowState;

		/// <summary>
		/// FormBaseChild使用该变数保存该窗口的 Location 属性的原始值
		/// </summary>
		private Point m_beforeLocation;

		/// <summary>
		/// FormBaseChild使用该变数保存该窗口的 Size 属性的原始值
		/// </summary>
		private Size m_beforeSize;

		/// <summary>
		/// FormBaseChild使用该变数保存该窗口的 MdiFormType 属性的原始值
		/// </summary>
		private MdiFormType m_beforeMdiFormType;

		/// <summary>
		/// Interface full names matched by IsPredefinedFormInterface; built on first use and shared
		/// by all instances because it is static.
		/// </summary>
		private static List<String> m_predefinedFormInterfaces;

		/// <summary>
		/// Adorner title bar font captured on the first ChangThemeStyle call; restored whenever a
		/// theme has no panel style or a None inner area.
		/// </summary>
		private Font m_beforTitleBarFont;

		/// <summary>
		/// Form font captured in Initialize; restored by ChangThemeStyle whenever the theme's inner
		/// area type is not Custom.
		/// </summary>
		private Font m_originalFont;

		protected bool m_isRunFunctionClose = false;

		/// <summary>
		/// Stays true until the first ChangThemeStyle call, so the adorner's title bar font is
		/// captured only once, before any theme font replaces it.
		/// </summary>
		private bool m_first = true;

		/// <summary>
		/// True only between the start and end of OnClosed; Dispose reads it and does nothing while
		/// it is set.
		/// </summary>
		protected bool m_inClosed;

		/// <summary>
		/// Records whether the latest OnActivated call arrived before the window handle existed;
		/// OnCreateControl reads it to replay that activation.
		/// </summary>
		private bool m_activatedBeforeLoad;

		/// <summary>
		/// The single child whose Activated was last raised without a matching Deactivate. It is
		/// static, so across all instances at most one child is counted active at a time.
		/// </summary>
		private static FormBaseChild m_activeChild;

		/// <summary>
		/// Returns at once while OnClosed is running, so neither the components nor the base form
		/// (which raises Disposed) are released inside that call. A Dispose made after OnClosed has
		/// returned runs in full.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_inClosed)
			{
				return;
			}
			// Components are disposed only on an explicit dispose and only if designer
			// initialization ran; a finalizer pass (disposing false) skips them.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Creates the adorner inside the components container and binds it to this form. The
		/// default Maximized state set here is replaced with Normal by Initialize when the main
		/// form uses tabbed MDI.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBaseChild));
            this.m_officeFormAdorner = new Janus.Windows.Ribbon.OfficeFormAdorner(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_officeFormAdorner)).BeginInit();
            this.SuspendLayout();
            // 
            // m_officeFormAdorner
            // 
            this.m_officeFormAdorner.Form = this;
            this.m_officeFormAdorner.OfficeColorScheme = Janus.Windows.Ribbon.OfficeColorScheme.Silver;
            this.m_officeFormAdorner.OfficeCustomColor = System.Drawing.Color.Empty;
            this.m_officeFormAdorner.VisualStyle = Janus.Windows.Ribbon.VisualStyle.Office2007;
            // 
            // FormBaseChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 326);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBaseChild";
            this.Text = "SuperMap Desktop .NET";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.m_officeFormAdorner)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region 构造函数及成员函数
		/// <summary>
		/// Outside design time the whole setup runs. In the designer the adorner, components and
		/// all event subscriptions stay unset, and the Load, Activated and Deactivate handlers
		/// return early for the same reason.
		/// </summary>
		public FormBaseChild()
		{
			if (!IsDesignTime())
			{
				Initialize();
			}
		}

		/// <summary>
		/// InitializeComponent runs first so the adorner exists before any theme work. Any
		/// exception in the try block is swallowed, so a failure part way through leaves later
		/// steps undone, such as the event subscriptions or the saved geometry.
		/// </summary>
		private void Initialize()
		{
			// "自动生成"的必需部分
			InitializeComponent();

			try
			{
				// The window starts out marked active; the Activated handler later clears the flag
				// on every managed form and sets it again on the one being activated.
				m_isActived = true;

				FormBase mainform = (FormBase)Application.ActiveApplication.MainForm;
				// Subscribed here and removed in the FormClosed handler, so every open child
				// restyles itself when the main form's theme changes.
				mainform.ThemeStyleChanged +=new UI.ThemeStyleChangedEventHandler(FormBaseChild_ThemeStyleChanged);

				// In tabbed MDI the child gets no MDI parent and a Normal state. Otherwise the
				// main form becomes its parent. With no parent, OnFormClosed always takes the
				// Deactivate branch and the activation replay in WndProc never fires.
				if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.TabbedMdi)
				{
					WindowState = FormWindowState.Normal;
					MdiParent = null;
				}
				else
				{
					// 设置父窗口
					MdiParent = mainform;
				}

				// 注册单文档窗口事件
				this.Load += new System.EventHandler(FormBaseChild_Load);
				// Disposal is forwarded to the main form like the other lifecycle events
				// registered here, so listeners there see every child's lifecycle.
				this.Disposed += new EventHandler(FormBaseChild_Disposed);
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormBaseChild_FormClosing);
				this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormBaseChild_FormClosed);
				this.Activated += new System.EventHandler(FormBaseChild_Activated);
				this.Deactivate += new System.EventHandler(FormBaseChild_Deactivate);

				// Every window needs saving by default, and the two tabular kinds switch it off
				// below. The type tests run in order, so a class implementing several of these
				// interfaces gets the icon of the first match.
				NeedSave = true;
				if (this is IFormMap)
				{
					this.Icon = Desktop.Properties.CoreResources.Icon_MapWindow;
				}
				else if (this is IFormLayout)
				{
					this.Icon = Desktop.Properties.CoreResources.Icon_LayoutWindow;
				}
				else if (this is IFormScene)
				{
					this.Icon = Desktop.Properties.CoreResources.Icon_ScenetWindow;
				}
				else if (this is IFormTabular)
				{
					this.Icon = Desktop.Properties.CoreResources.Icon_TabularWindow;
					//表格窗口不需保存
					NeedSave = false;
				}
				else if (this is IFormSuperTabular)
				{
					this.Icon = Desktop.Properties.CoreResources.Icon_TabularWindow;
					//表格窗口不需保存
					NeedSave = false;
				}

				// Snapshot of the starting geometry; SetFullScreen overwrites these fields each
				// time it enters full screen, and ExitFullScreen reads them back.
				m_fullScreen = false;
				m_beforeFormBorderStyle = FormBorderStyle;
				m_beforeFormWindowState = WindowState;
				m_beforeSize = Size;
				m_beforeLocation = Location;
				m_originalFont = this.Font;
				string name = GetType().FullName;	// 得到该类型的名称

				// 得到和该类型所对应的状态条管理类，如果StatusBarManager对象中不存在，则该变数的值为null
				m_statusBar = Application.ActiveApplication.MainForm.StatusBarManager[GetType().FullName] as SuperMap.Desktop._StatusBar;
			}
			catch
			{
			}
		}

		// Mono activates a maximized MDI child before it loads (.NET after): that activation is raised once the window has loaded.
		// Mono also leaves out some of its MDI children's Activated and Deactivate: each window's are raised once in turn, the
		// last active window's Deactivate before the next one's Activated, as on .NET.
		protected override void OnActivated(EventArgs e)
		{
			// A call made before creation only sets the flag. When the handle is later created,
			// OnCreateControl calls back with Created true; that call clears the flag and raises
			// the activation.
			m_activatedBeforeLoad = !Created;
			// Events are raised only when this window is not already the recorded active child.
			// Repeated calls from WndProc on every focused message therefore raise nothing. For
			// example, if A is active and B activates, A's Deactivate fires, B is recorded and B's
			// Activated fires.
			if (Created && m_activeChild != this)
			{
				if (m_activeChild != null)
				{
					// The previous child is deactivated through its own override, which clears
					// m_activeChild before this window records itself, keeping Deactivate ahead of
					// Activated.
					m_activeChild.OnDeactivate(e);
				}
				m_activeChild = this;
				base.OnActivated(e);
			}
		}

		/// <summary>
		/// Only the recorded active child raises Deactivate. Clearing the record first makes a
		/// second call, or a call for a window never counted active, do nothing.
		/// </summary>
		protected override void OnDeactivate(EventArgs e)
		{
			if (m_activeChild == this)
			{
				m_activeChild = null;
				base.OnDeactivate(e);
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Replays an activation that arrived before the handle existed, once base creation has
			// finished.
			if (m_activatedBeforeLoad)
			{
				OnActivated(EventArgs.Empty);
			}
		}

		// Mono's MDI client disposes a child as its Closed event is raised, before FormClosed: the window is disposed once its
		// FormClosed handlers have run, when its close disposes it (as .NET does).
		protected override void OnClosed(EventArgs e)
		{
			// The flag is set only for the duration of the base call, which raises Closed; Dispose
			// calls made by Closed handlers during that span are ignored.
			m_inClosed = true;
			base.OnClosed(e);
			m_inClosed = false;
		}

		// Mono's MDI client makes the next child active without raising its Activated when a maximized child closes: once the
		// window has closed, its Deactivate and the next one's Activated are raised, as on .NET.
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Runs after the FormClosed handlers, including the one that removes the contextual
			// tab. If the parent reports another FormBaseChild as active, its OnActivated
			// deactivates this one first; if the parent still reports this window, nothing is
			// raised. Otherwise this window's own Deactivate fires if it was the recorded active
			// child.
			base.OnFormClosed(e);
			FormBaseChild next = MdiParent == null ? null : MdiParent.ActiveMdiChild as FormBaseChild;
			if (next == null)
			{
				OnDeactivate(e);
			}
			else
			{
				next.OnActivated(e);
			}
		}

		/// <summary>
		/// The status bar takes the main form's current theme only once the window is first shown.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			
			// m_statusBar is null when the status bar manager holds no entry under this class's
			// full name.
			if (m_statusBar != null)
			{
				m_statusBar.OnChangeThemeStyle(Application.ActiveApplication.MainForm.ThemeStyle);
			}
		}

		/// <summary>
		/// Runs once per window. It gathers the ribbon tabs for this class, builds or reuses their
		/// contextual group, picks a default tab, applies the theme, subscribes to content events
		/// and finally tells the form manager the window exists. Each later step relies on the
		/// container and tab choice made earlier.
		/// </summary>
		private void FormBaseChild_Load(object sender, EventArgs e)
		{
			if (IsDesignTime())
			{
				return;
			}

			string classFullName = GetType().FullName;	// 窗口类的名称
			int count = ((FormBase)Application.ActiveApplication.MainForm).Ribbon.Tabs.Count;
			// Tabs collected in the order of the work environment's ribbon tab list; the first one
			// found becomes the default selection.
			List<_RibbonTab> rtCollection = new List<_RibbonTab>();	// 动态增加的Tab容器

			// 查找该窗口类所对应的功能区中新添加的Tab
			foreach (XMLRibbonTab xmlRibbonTab in Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.PluginInfos.ApplicationRibbon.Tabs)
			{
				// A tab belongs to this window by an exact, case-sensitive match of its class
				// name. It also matches through aliases compared case-insensitively: an
				// underscore-prefixed map, layout or scene name matches the plain-named class. For
				// example, an entry for _FormMap matches a FormMap window.
				bool isTabOfThisForm = false;

				if ((xmlRibbonTab.FormClassName).Equals(classFullName))
				{
					isTabOfThisForm = true;
				}
				else if (xmlRibbonTab.FormClassName.Equals("SuperMap.Desktop._FormMap", StringComparison.CurrentCultureIgnoreCase) &&
						   classFullName.Equals("SuperMap.Desktop.FormMap", StringComparison.CurrentCultureIgnoreCase))
				{
					isTabOfThisForm = true;
				}
				else if (xmlRibbonTab.FormClassName.Equals("SuperMap.Desktop._FormLayout", StringComparison.CurrentCultureIgnoreCase) &&
						   classFullName.Equals("SuperMap.Desktop.FormLayout", StringComparison.CurrentCultureIgnoreCase))
				{
					isTabOfThisForm = true;
				}
				else if (xmlRibbonTab.FormClassName.Equals("SuperMap.Desktop._FormScene", StringComparison.CurrentCultureIgnoreCase) &&
						   classFullName.Equals("SuperMap.Desktop.FormScene", StringComparison.CurrentCultureIgnoreCase))
				{
					isTabOfThisForm = true;
				}
				else if (xmlRibbonTab.FormClassName.Equals("SuperMap.Desktop._FormTabular", StringComparison.CurrentCultureIgnoreCase) ||
						   xmlRibbonTab.FormClassName.Equals("SuperMap.Desktop.FormTabular", StringComparison.CurrentCultureIgnoreCase))
				{
					// Entries naming either tabular class match FormSuperTabular here; a
					// FormTabular window itself is matched only by the exact-name test above.
					if (classFullName.Equals("SuperMap.Desktop.FormSuperTabular", StringComparison.CurrentCultureIgnoreCase))
					{
						isTabOfThisForm = true;
					}
				}

				if (isTabOfThisForm == true)
				{
					// Reuses the ribbon tab the main form already holds for this entry, so windows
					// of the same class share tab objects. A new tab is created and added to the
					// main form only the first time.
					_RibbonTab ribbonTab = ((FormBase)Application.ActiveApplication.MainForm).GetRibbonTab(xmlRibbonTab);

					if (ribbonTab == null)
					{
						ribbonTab = new _RibbonTab(xmlRibbonTab);
						((FormBase)Application.ActiveApplication.MainForm).AddRibbonTab(ribbonTab);
					}

					rtCollection.Add(ribbonTab);
				}
			}

			FormBase mainForm = (FormBase)Application.ActiveApplication.MainForm;

			if (rtCollection.Count > 0)
			{
				// 先构造合并容器
				m_mergeContainers = mainForm.GetChildFormRibbonContextualTab(this);

				// Reuses a container the main form already keeps for this window, without
				// re-adding tabs. Otherwise it builds one keyed by the class full name, registers
				// it and fills it with the collected tabs, each told this window is its associated
				// form.
				if (m_mergeContainers == null)
				{
					m_mergeContainers = new Janus.Windows.Ribbon.RibbonContextualTab();
					// This window becomes the first entry in the container's Controls;
					// UpdateRibbonContextualTab's removal loop stops at index 1, leaving this
					// first entry in place.
					m_mergeContainers.Controls.Add(this);
					// The key lets the Activated handler ask the ribbon whether this container is
					// already shown, so it is never added twice.
					m_mergeContainers.Key = classFullName;
					mainForm.SetChildFormRibbonContextualTab(this, m_mergeContainers);

					foreach (_RibbonTab r in rtCollection)
					{
						r.XMLRibbonTab.AssociatedForm = this;
						m_mergeContainers.Tabs.Add(r);
					}
				}

				// Defaults to the first collected tab. With no tabs, the ribbon's current
				// selection is remembered instead, so the next activation re-selects it.
				m_selectedTab = rtCollection[0];	// 默认选中第1个窗口
			}
			else
			{
				m_selectedTab = mainForm.Ribbon.SelectedTab;
			}

			// The theme is applied after the container exists, so ChangeRibbonTabThemeStyle can
			// color its tabs.
			ChangThemeStyle(Application.ActiveApplication.MainForm.ThemeStyle);

			// Content-control subscriptions are made here, and Load runs once per window, so each
			// handler is attached once.
			RegisterEvents();

			((SuperMap.Desktop._FormManager)Application.ActiveApplication.MainForm.FormManager).Raise_FormCreated((IForm)this);
		}

		private void FormBaseChild_Disposed(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Disposed, sender, e);
		}

		/// <summary>
		/// 子窗口鼠标激活
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			// 子窗口的活动状态设置好(该类处理过程中实现)
			int expectionValue = WM_MOUSEACTIVATE;
			// On a mouse activation the window activates itself if it lacks focus; the message
			// still goes on to base processing.
			if (m.Msg == expectionValue)
			{
				if (!this.Focused)
				{
					this.Activate();
				}
			}
			base.WndProc(ref m);
			// Mono's MDI client leaves out the Activated of a child picked by a click or Switch Window when it counts that child
			// active already (after a click in a dock bar or a rename in the Layer Manager): the active child that has the focus
			// gets it, the last active one's Deactivate first, unless it was raised already.
			if (MdiParent != null && MdiParent.ActiveMdiChild == this && ContainsFocus)
			{
				// Runs after every message while this window is the parent's active child and
				// holds the focus. OnActivated's check against m_activeChild makes it a no-op
				// while the window is already recorded, so only the first such message after a
				// missed activation raises Activated.
				OnActivated(EventArgs.Empty);
			}
		}

		/// <summary>
		/// A null event or null theme leaves the current styling unchanged.
		/// </summary>
		private void FormBaseChild_ThemeStyleChanged(object sender, SuperMap.Desktop.UI.ThemeStyleChangedEventArgs e)
		{
			if (e != null && e.ThemeStyle != null)
			{
				ChangThemeStyle(e.ThemeStyle);
			}
		}

		/// <summary>
		/// Subscribed on Activated and removed on Deactivate. It records the ribbon tab the user
		/// picks so the next activation of this window selects it again; the active form is matched
		/// by its title text, not by reference.
		/// </summary>
		private void Ribbon_SelectedTabChanged(object sender, Janus.Windows.Ribbon.TabEventArgs e)
		{
			try
			{
				// 使用这样的条件是当前后有多个FormBase的同类子窗口时，只能有1个子窗口更改当前的选定的Tab
				if (Application.ActiveForm != null && this.Text.Equals((Application.ActiveForm as Form).Text))
				{
					FormBase mainform = (FormBase)Application.ActiveApplication.MainForm;
					this.m_selectedTab = mainform.Ribbon.SelectedTab;
				}
			}
			catch (Exception ex)
			{
				// 异常信息输出
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		/// <summary>
		/// The steps run in order. All contextual tabs are cleared, the tab-selection listener is
		/// attached, every managed form is marked inactive and then this one active, the container
		/// is refilled and shown, the remembered tab is selected, the status bar is attached, and
		/// the main form is notified. Exceptions are written to the output panel as stack traces.
		/// </summary>
		private void FormBaseChild_Activated(Object sender, EventArgs e)
		{
			if (IsDesignTime())
			{
				return;
			}

			try
			{
				FormBase mainForm = (FormBase)Application.ActiveApplication.MainForm;

				// 恢复默认的合并关系
				mainForm.Ribbon.ContextualTabs.Clear();
				// Each activation attaches one listener and each Deactivate detaches one; delegate
				// removal matches on target and method, so the new delegate built in Deactivate
				// removes this one.
				mainForm.Ribbon.SelectedTabChanged += new Janus.Windows.Ribbon.TabEventHandler(Ribbon_SelectedTabChanged);

				// 1、遍历MainForm上的FormMan，并将其中所有子窗口的激活状态设置为false
				for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
				{
					// Every managed form loses its active flag in this loop, this window included;
					// the flag is restored for this window just after, leaving it the only one
					// set.
					IForm formTemp = Application.ActiveApplication.MainForm.FormManager[i];
					if (formTemp.Actived)
					{
						formTemp.Actived = false;
					}
				}

				// 动态合并与拆分时，更改MainForm上相应的控件
				// 2、设置当前窗口的激活状态为true
				m_isActived = true;
				// Refreshes the container's title and adds this window, the main form and each
				// dock bar to its Controls before it is shown.
				UpdateRibbonContextualTab(this.m_isActived);
				if (m_mergeContainers != null)
				{
					// Tabs can be shared by several windows of one class, so each activation
					// re-points their associated form at this window before the container returns
					// to the ribbon.
					foreach (_RibbonTab rt in m_mergeContainers.Tabs)
					{
						// 使相应的动态合并功能区中的添加的一组Tabs有关联的窗口
						rt.XMLRibbonTab.AssociatedForm = this;
					}

					// 功能区中不存在相应的合并容器时才添加，防止二次合并
					if (!mainForm.Ribbon.ContextualTabs.Contains(m_mergeContainers.Key))
					{
						// 将相应的动态合并功能区中的添加的一组Tabs都添加到功能区中
						mainForm.Ribbon.ContextualTabs.Add(m_mergeContainers);
					}
				}

				// 修改功能区的当前活动的Tab页
				if (m_selectedTab != null)
				{
					// Selecting the remembered tab also fires SelectedTabChanged, which the
					// listener attached above records back into m_selectedTab.
					this.m_selectedTab.Selected = true;
				}

				// 构建状态条并添加到窗口中
				if (m_statusBar != null)
				{
					// The status bar is rebuilt for this window and added to its Controls on every
					// activation; Deactivate removes it again.
					m_statusBar.Build(this);
					this.Controls.Add(m_statusBar.UIStatusBar);
				}

				mainForm.SendFormControlEvent(FormControlEvents.EventType.Activated, sender, e);
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// Only the tab listener and status bar are detached here; the contextual tab stays on the
		/// ribbon until another child's activation clears ContextualTabs or this window closes.
		/// </summary>
		private void FormBaseChild_Deactivate(Object sender, EventArgs e)
		{
			if (IsDesignTime())
			{
				return;
			}

			try
			{
				FormBase mainForm = (FormBase)Application.ActiveApplication.MainForm;

				// 实现子窗口非激活化时，不能影响MainForm中的功能区的当前选定的Tab页
				mainForm.Ribbon.SelectedTabChanged -= new Janus.Windows.Ribbon.TabEventHandler(Ribbon_SelectedTabChanged);
				mainForm.SendFormControlEvent(FormControlEvents.EventType.Deactivate, sender, e);

				if (m_statusBar != null)
				{
					this.Controls.Remove(m_statusBar.UIStatusBar);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// The FormClosingEventArgs object itself is passed on, so a listener that sets Cancel on
		/// it stops the close.
		/// </summary>
		private void FormBaseChild_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FormClosing, sender, e);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// Clears child controls, drops the theme subscription, and takes the contextual tab off
		/// the ribbon only if this window is still marked active and the ribbon holds its
		/// container. The main form is notified last.
		/// </summary>
		private void FormBaseChild_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				this.Controls.Clear();

				FormBase mainform = (FormBase)Application.ActiveApplication.MainForm;
				if (mainform != null)
				{
					mainform.ThemeStyleChanged -= new UI.ThemeStyleChangedEventHandler(FormBaseChild_ThemeStyleChanged);

					if (this.Actived && m_mergeContainers != null && mainform.Ribbon.ContextualTabs.IndexOf(m_mergeContainers) != -1)
					{
						mainform.Ribbon.ContextualTabs.Remove(m_mergeContainers);
					}
				}

				((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FormClosed, sender, e);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// An empty override: base processing, which raises PreviewKeyDown, is skipped, so handlers
		/// attached to this form's PreviewKeyDown are not called.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
		}

		/// <summary>
		/// Escape always asks to leave full screen, which does nothing when the window is not full
		/// screen. F11 toggles full screen, but only when the main form uses tabbed MDI. Other keys
		/// are ignored here.
		/// </summary>
		private void FormProcessCmdKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				ExitFullScreen();
				return;
			}
   
			if (keyData == Keys.F11)
			{
			    // 只有MdiFormType是TabbedMdi才能进行全屏幕显示
			    if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.TabbedMdi)
			    {
			        if (m_fullScreen)
			        {
			            ExitFullScreen();
			        }
			        else
			        {
			            SetFullScreen();
			        }
			    }		    
			}
		}

		/// <summary>
		/// Full-screen keys are handled first, but the key is never consumed; the base result is
		/// returned, so Escape and F11 still reach menus and controls.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (!IsDesignTime())
			{
				FormProcessCmdKey(keyData);
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// 子窗口信息保存
		/// </summary>
		internal virtual void SaveFormInfos()
		{
		}

		/// <summary>
		/// Has the shape of a reflection type filter, taking a type and a criteria object. It
		/// accepts a type whose module name equals the criteria's string form, ignoring case, and
		/// whose full name is one of the predefined interfaces. The criteria must be non-null,
		/// because its ToString supplies the module name.
		/// </summary>
		private static bool DesktopInterfaceFileter(Type typeObj, Object criteriaObj)
		{
			if (typeObj.Module != null &&
				string.Compare(typeObj.Module.Name, criteriaObj.ToString(), true) == 0 && IsPredefinedFormInterface(typeObj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 如果指定的类型是IFormMap、IFormScene、IFormLayout、IFormTabular则返回true，否则返回false
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private static bool IsPredefinedFormInterface(Type type)
		{
			// Compares the type's full name with four fixed interface names using current-culture,
			// case-insensitive comparison, stopping at the first match. Any other name, such as
			// IFormSuperTabular, returns false.
			bool isPredefined = false;

			if (m_predefinedFormInterfaces == null)
			{
				m_predefinedFormInterfaces = new List<string>();

				m_predefinedFormInterfaces.Add("SuperMap.Desktop.IFormMap");
				m_predefinedFormInterfaces.Add("SuperMap.Desktop.IFormScene");
				m_predefinedFormInterfaces.Add("SuperMap.Desktop.IFormLayout");
				m_predefinedFormInterfaces.Add("SuperMap.Desktop.IFormTabular");
			}

			string interfaceFullName = type.FullName;
			foreach (string expectedValue in m_predefinedFormInterfaces)
			{
				if (interfaceFullName.Equals(expectedValue, StringComparison.CurrentCultureIgnoreCase))
				{
					isPredefined = true;
					break;
				}
			}

			return isPredefined;
		}

		/// <summary>
		/// The first call captures the adorner's default title font before any theme font replaces
		/// it. A panel style with any inner area type other than None sets the adorner's color and
		/// caption font, and only Custom also changes the form font. For example, a style type that
		/// is neither None nor Custom recolors the frame but restores the original form font.
		/// </summary>
		private void ChangThemeStyle(SuperMap.Desktop.UI.ThemeStyle theme)
		{
			try
			{
				if (m_first)
				{
					m_beforTitleBarFont = this.m_officeFormAdorner.TitleBarFont;
					m_first = false;
				}

				// Ribbon tabs are restyled before the frame; ChangeRibbonTabThemeStyle does
				// nothing while the window has no container or no tabs.
				ChangeRibbonTabThemeStyle(theme);

				if (theme.PanelStyle != null && theme.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
				{
					this.m_officeFormAdorner.OfficeCustomColor = theme.PanelStyle.MainColor;
					this.m_officeFormAdorner.TitleBarFont = (System.Drawing.Font)theme.PanelStyle.CaptionStyle.Font;
				}
				else
				{
					this.m_officeFormAdorner.OfficeCustomColor = Color.Empty;
					this.m_officeFormAdorner.TitleBarFont = (System.Drawing.Font)this.m_beforTitleBarFont;
				}

				if (theme.PanelStyle != null && theme.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Custom)
				{
					this.Font = theme.PanelStyle.InnerAreaStyle.Font;
				}
				else
				{
					this.Font = m_originalFont;
				}
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// Copies an inner theme onto a Janus format style; a null style or theme leaves the style
		/// untouched, and any exception is swallowed silently.
		/// </summary>
		private void SetDockPanelThemeToUIFormatStyle(Janus.Windows.UI.UIFormatStyle style, SuperMap.Desktop.UI.UIInnerThemeStyle theme)
		{
			try
			{
				if (style == null || theme == null)
				{
					return;
				}

				// Opacity is converted to an alpha value by the toolkit helper, and both alpha
				// modes are set to UseAlpha so that this alpha applies to back and fore colors.
				style.Alpha = CommonToolkit.ColorWrap.GetAlphaFromOpaqueRate(theme.Opacity);
				style.BackColor = theme.BackColor;
				style.BackColorAlphaMode = Janus.Windows.UI.AlphaMode.UseAlpha;
				style.BackColorGradient = theme.BackColorGradient;
				// The gradient and image-draw modes are cast by numeric value from the theme's
				// enums to Janus's enums.
				style.BackgroundGradientMode = (Janus.Windows.UI.BackgroundGradientMode)theme.BackgroundGradientMode;
				style.BackgroundImage = theme.BackgroundImage;
				style.BackgroundImageDrawMode = (Janus.Windows.UI.BackgroundImageDrawMode)theme.BackgroundImageDrawMode;
				style.Blend = theme.Blend;
				style.BlendGradient = theme.BlendGradient;
				style.Font = theme.Font;
				style.ForeColor = theme.ForeColor;
				style.ForeColorAlphaMode = Janus.Windows.UI.AlphaMode.UseAlpha;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Does nothing when already full screen. It saves border, state, location, client size and
		/// the main form's MDI mode before changing anything, so ExitFullScreen can restore them.
		/// </summary>
		private void SetFullScreen()
		{
			try
			{
				if (!FullScreen)
				{
					m_beforeFormBorderStyle = FormBorderStyle;
					m_beforeFormWindowState = WindowState;
					m_beforeLocation = Location;
					// Client size is saved here, matching ExitFullScreen, which restores
					// ClientSize.
					m_beforeSize = ClientSize;
					m_beforeMdiFormType = Application.ActiveApplication.MainForm.MdiFormType;

					// 窗口的全屏显示
					if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.SDI)
					{
					    // In SDI mode full screen does not resize this window; it switches the
					    // main form to Windows MDI, and ExitFullScreen switches it back.
					    Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.WindowsMdi;
					}
                    // 窗口以全屏幕显示
					else if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.TabbedMdi)
					{
						// The window is made Normal and Sizable first so that size and location
						// can be set. It is then sized to the screen it is on and placed at that
						// screen's origin; a 1920 by 1080 screen gives a 1920 by 1080 client area.
						// Finally it goes borderless and maximized.
						WindowState = FormWindowState.Normal;
						FormBorderStyle = FormBorderStyle.Sizable;
						Rectangle rcBounds = Screen.GetBounds(this);

                        ClientSize = new Size(rcBounds.Width, rcBounds.Height);
						Location = rcBounds.Location;

                        //当窗口全屏显示时，将其滚动条设置为false防止出现不必要的滚动条
						VScroll = false;
						HScroll = false;
						FormBorderStyle = FormBorderStyle.None;
						WindowState = FormWindowState.Maximized;
					}

					// The flag is set in every MDI mode; in Windows MDI neither branch above runs,
					// so only the flag changes.
					m_fullScreen = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// 退出全屏幕
		/// </summary>
		private void ExitFullScreen()
		{
			try
			{
				// Acts only in full screen. If it was entered from SDI and the mode has since
				// changed, SDI is restored and the geometry is left alone. Otherwise, in tabbed
				// MDI, state, location, client size and border are put back in that order. In any
				// other case only the flag is cleared.
				if (FullScreen)
				{
					if (Application.ActiveApplication.MainForm.MdiFormType != m_beforeMdiFormType &&
						m_beforeMdiFormType == MdiFormType.SDI)
					{
						// 如果进入全屏幕的窗口的MdiFormType与之前设置的不一致，且之前的MdiFormType属性是SDI样式，则在退出全屏幕时，
						// 改为SDI样式
						Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.SDI;
					}
					else if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.TabbedMdi)
					{
						WindowState = m_beforeFormWindowState;
						Location = m_beforeLocation;
						ClientSize = m_beforeSize;
						FormBorderStyle = m_beforeFormBorderStyle;
					}

					m_fullScreen = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// 更新相应的动态合并功能区中的Tabs, 是否显示
		/// </summary>
		/// <param name="activated">当activated为true时，显示相应的动态合并功能区中的Tabs；当activated为false时，不显示相应的动态合并功能区中的Tabs</param>
		private void UpdateRibbonContextualTab(bool activated)
		{
			try
			{
				FormBase mainForm = (FormBase)Application.ActiveApplication.MainForm;

				// With activated true, it refreshes the container title and adds this window, the
				// main form and every dock bar to the container's Controls. With false, it removes
				// entries from the end down to index 1, keeping the first, and then removes the
				// main form by reference.
				if (m_mergeContainers != null)
				{
					if (activated == true)
					{
						//子窗口集合是单例的，滞段放进子窗口集合，以免多次循环叠加
						m_mergeContainers.Text = this.Text;
						m_mergeContainers.Controls.Add(this);
						m_mergeContainers.Controls.Add(mainForm);

						//DockBar
						for (int j = 0; j < Application.ActiveApplication.MainForm.DockBarManager.Count; j++)
						{
							// Dock bars that are not _DockBar instances become null through the as
							// cast before being added.
							_DockBar dockBarTemp = Application.ActiveApplication.MainForm.DockBarManager[j] as _DockBar;
							m_mergeContainers.Controls.Add(dockBarTemp);
						}
					}
					else
					{
						// For a collection of this window, the main form and two bars, the loop
						// removes indexes 3, 2 and 1, leaving only this window.
						for (int i = m_mergeContainers.Controls.Count - 1; i >= 1; i--)
						{
							m_mergeContainers.Controls.RemoveAt(i);
						}
						m_mergeContainers.Controls.Remove(mainForm);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// 重载UI
		/// </summary>
		internal void ReloadUI()
		{

		}

		/// <summary>
		/// 是否为设计时
		/// </summary>
		/// <returns></returns>
		internal bool IsDesignTime()
		{
			// Returns true when the license manager reports design-time use, or when the
			// lower-cased current process name equals a process name held in a resource string.
			// The process is queried on each call, including on every key passed to ProcessCmdKey.
			bool isDesignTime = false;
			//第一个条件为判断vs设计模式，第二个条件为当vs打开子窗口时判断
			if (((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ||
				System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower().Equals(UI.Properties.ControlsResources.String_VSProcessName)))
			{
				isDesignTime = true;
			}

			return isDesignTime;
		}

		#endregion

		#region 构造函数及成员函数

		/// <summary>
		/// Raises Saved with fresh empty arguments, only when someone subscribes; save
		/// implementations in derived windows call it.
		/// </summary>
		protected void RaiseSavedEvent()
		{
			if (Saved != null)
			{
				Saved(this, new EventArgs());
			}
		}

		/// <summary>
		/// Passes the caller's CancelEventArgs to subscribers, so after the call the caller can
		/// read any Cancel they set.
		/// </summary>
		protected void RaiseSavingEvent(CancelEventArgs e)
		{
			if (Saving != null)
			{
				Saving(this, e);
			}
		}

		/// <summary>
		/// Applies only when the container holds tabs. The back color comes from the toolkit's
		/// current global theme, not from the argument. Font flags and fore color come from the
		/// argument's ribbon tab style and are applied only when the main form has a theme and that
		/// style exists; failures are logged as stack traces.
		/// </summary>
		protected void ChangeRibbonTabThemeStyle(SuperMap.Desktop.UI.ThemeStyle themeStyle)
		{
			try
			{
				if (m_mergeContainers != null && m_mergeContainers.Tabs != null && m_mergeContainers.Tabs.Count > 0)
				{
					m_mergeContainers.BackColor = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.RibbonTabStyle.ContextualTabBackColor;
					if (Application.ActiveApplication.MainForm.ThemeStyle != null && themeStyle.RibbonStyle.RibbonTabStyle != null)
					{
						SuperMap.Desktop.UI.UIRibbonTabThemeStyle style = themeStyle.RibbonStyle.RibbonTabStyle;
						Janus.Windows.Ribbon.RibbonTab tabTemp = null;
						for (int i = 0; i < m_mergeContainers.Tabs.Count; i++)
						{
							tabTemp = m_mergeContainers.Tabs[i];
							if (tabTemp != null)
							{
								tabTemp.ForegroundStyle.FontBold = style.FontBold;
								tabTemp.ForegroundStyle.FontItalic = style.FontItalic;
								tabTemp.ForegroundStyle.FontStrikeout = style.FontStrikeout;
								tabTemp.ForegroundStyle.FontUnderline = style.FontUnderline;
								tabTemp.ForegroundStyle.ForeColor = style.ForeColor;
							}
						}
					}
				}
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		/// <summary>
		/// Prefills the arguments with this window's CanSave and NeedSave, and then lets BeforeSave
		/// subscribers change them, so the caller reads the final values from the same object after
		/// the call.
		/// </summary>
		protected virtual void OnBeforeSave(BeforeSaveEventArgs e)
		{
			try
			{
				e.CanSave = this.CanSave;
				e.NeedSave = this.NeedSave;

				if (BeforeSave != null)
				{
					BeforeSave(this, e);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception); 
			}
		}

		internal virtual void RunFunctionClose()
		{
		}

		/// <summary>
		/// Saved and Saving are raised only through RaiseSavedEvent and RaiseSavingEvent, and
		/// BeforeSave only through OnBeforeSave.
		/// </summary>
		public event EventHandler Saved;
		public event SavingEventHandler Saving;
		public event BeforeSaveEventHandler BeforeSave;
		internal event EventHandler FullScreenExited;
		#endregion

		#region *****************************成员变量及属性*************************************

		private _RibbonTabCollection m_tabs;
		/// <summary>
		/// Wraps the container's tabs on the first read after Load has built the container and
		/// caches the wrapper; the result is null while the window has no container.
		/// </summary>
		internal _RibbonTabCollection Tabs
		{
			get
			{
				if (m_tabs == null && m_mergeContainers != null)
				{
					m_tabs = new _RibbonTabCollection(m_mergeContainers.Tabs);
				}
				return m_tabs;
			}
		}

		/// <summary>
		/// The class full name, which is the same string used as the container key and matched
		/// against the tab entries' class names during Load.
		/// </summary>
		internal string FormClassID
		{
			get
			{
				return this.GetType().FullName;
			}
		}

		/// <summary>
		/// Set true in Initialize and on activation, and cleared through the Actived setter when
		/// another window activates. FormClosed reads it to decide whether to remove the contextual
		/// tab.
		/// </summary>
		private bool m_isActived;
		/// <summary>
		/// 返回或设置子窗口的激活状态
		/// </summary>
		public bool Actived
		{
			get
			{
				return m_isActived;
			}
			set
			{
				m_isActived = value;
			}
		}

		/// <summary>
		/// 当前选定的Tab
		/// </summary>
		private Janus.Windows.Ribbon.RibbonTab m_selectedTab;
		/// <summary>
		/// 当前选定的Tab
		/// </summary>
		internal Janus.Windows.Ribbon.RibbonTab SelectedTab
		{
			get
			{
				return this.m_selectedTab;
			}
			// Stores the tab and selects it on the ribbon at once, so it expects a non-null tab.
			set
			{
				this.m_selectedTab = value;
				this.m_selectedTab.Selected = true;
			}
		}

		/// <summary>
		/// 返回或设置子窗口的标题
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}

			// The contextual group's heading follows the window title outside design time. If
			// updating the container throws, the error is logged and base.Text keeps its old
			// value.
			set
			{
				try
				{
					if (!IsDesignTime() && m_mergeContainers != null)
					{
						m_mergeContainers.Text = value;
					}
					base.Text = value;         
				}
				catch (Exception error)
				{
					Application.ActiveApplication.Output.Output(error.StackTrace, SuperMap.Desktop.InfoType.Exception); 
				}
			}
		}

		/// <summary>
		/// 状态条
		/// </summary>
		private _StatusBar m_statusBar;
        /// <summary>
        /// 状态条
        /// </summary>
		public IStatusBar StatusBar
		{
			get
			{
				return m_statusBar;
			}
		}
		private bool m_fullScreen;
		/// <summary>
		/// 窗口全屏显示状态
		/// </summary>
		public bool FullScreen
		{
			get
			{
				return m_fullScreen;
			}

			// Acts only when the value changes, delegating to SetFullScreen or ExitFullScreen.
			// Unlike F11, setting it also works outside tabbed MDI.
			set
			{
				if (value != m_fullScreen)
				{
					if (value == true)
					{
						SetFullScreen();
					}
					else
					{
						ExitFullScreen();
					}
				}
			}
		}

		/// <summary>
		/// Defaults to true from Initialize, and to false for tabular windows; the IsModified
		/// setter also writes it.
		/// </summary>
		private bool m_bNeedSave;
		public virtual bool NeedSave
		{
			get
			{
				return m_bNeedSave;
			}
			set
			{
				m_bNeedSave = value;
			}
		}
		private bool m_IsModified;
		/// <summary>
		/// Setting it copies the value into NeedSave as well, but changing NeedSave does not change
		/// what this property returns.
		/// </summary>
		[Obsolete]
		public virtual bool IsModified
		{
			get
			{
				return m_IsModified;
			}
			set
			{
				m_IsModified = value;
				m_bNeedSave = value;
			}
		}
		/// <summary>
		/// Saving is allowed by default; OnBeforeSave copies this value into its event arguments.
		/// </summary>
		public virtual bool CanSave
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Each save method returns false here and does nothing; derived windows override them.
		/// </summary>
		public virtual bool Save()
		{
			return false;
		}
		public virtual bool SaveAs()
		{
			return false;
		}
		public virtual bool Save(bool notify, bool newWindow)
		{
			return false;
		}

		
		#endregion

		#region *****************************FormMap事件执行**********************************
		/// <summary>
		/// Each handler in these regions passes its sender and arguments unchanged to the main form
		/// with the matching event type. They are attached by the Register methods below, and this
		/// one hands the same CancelEventArgs to listeners, so a Cancel they set is visible to the
		/// raising window.
		/// </summary>
		private void FormMap_ActiveLayersChanging(object sender, System.ComponentModel.CancelEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FormMap_ActiveLayersChanging, sender, e);
		}

		private void FormMap_ActiveLayersChanged(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FormMap_ActiveLayersChanged, sender, e);
		}
		private void MapControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_MouseClick, sender, e);
		}
		private void MapControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_MouseDoubleClick, sender, e);
		}
		private void MapControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_MouseMove, sender, e);
		}
		private void MapControl_ActionChanged(object sender, SuperMap.UI.ActionChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_ActionChanged, sender, e);
		}
		private void MapControl_ActionCursorChanging(object sender, SuperMap.UI.ActionCursorChangingEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_ActionCursorChanging, sender, e);
		}
		private void MapControl_EditHandleBegin(object sender, SuperMap.UI.EditHandleEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_EditHandleBegin, sender, e);
		}
		private void MapControl_EditHandleFinish(object sender, SuperMap.UI.EditHandleEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_EditHandleFinish, sender, e);
		}
		private void MapControl_EditHandleMove(object sender, SuperMap.UI.EditHandleEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_EditHandleMove, sender, e);
		}
		private void MapControl_GeometryAdded(object sender, SuperMap.UI.GeometryEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_GeometryAdded, sender, e);
		}
		private void MapControl_GeometryDeleting(object sender, SuperMap.UI.GeometryEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_GeometryDeleting, sender, e);
		}
		private void MapControl_GeometryDeleted(object sender, SuperMap.UI.GeometryEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_GeometryDeleted, sender, e);
		}
		private void MapControl_GeometryModified(object sender, SuperMap.UI.GeometryEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_GeometryModified, sender, e);
		}
		private void MapControl_GeometryModifying(object sender, SuperMap.UI.GeometryEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_GeometryModifying, sender, e);
		}
		private void MapControl_GeometrySelectChanged(object sender, SuperMap.UI.GeometrySelectChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_GeometrySelectChanged, sender, e);
		}
		private void MapControl_GeometrySelected(object sender, SuperMap.UI.GeometrySelectedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_GeometrySelected, sender, e);
		}
		private void MapControl_PointInputed(object sender, SuperMap.UI.PointInputEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_PointInputed, sender, e);
		}
		private void MapControl_Redone(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_Redone, sender, e);
		}
		private void MapControl_Undone(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_Undone, sender, e);
		}
		private void MapControl_Tracking(object sender, SuperMap.UI.TrackingEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_Tracking, sender, e);
		}
		private void MapControl_Tracked(object sender, SuperMap.UI.TrackedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_Tracked, sender, e);
		}
		/// <summary>
		/// Forwarded on every repaint of the map control; the Graphics in the paint arguments is
		/// valid only during the call.
		/// </summary>
		private void MapControl_Paint(object sender, PaintEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapControl_Paint, sender, e);
		}

		private void Map_Opened(object sender, SuperMap.UI.MapOpenedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_Opened, sender, e);
		}
		private void Map_Closed(object sender, SuperMap.UI.MapClosedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_Closed, sender, e);
		}
		private void Map_DrawContinuing(object sender, SuperMap.UI.MapDrawContinuingEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_DrawContinuing, sender, e);
		}
		private void Map_Drawing(object sender, SuperMap.UI.MapDrawingEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_Drawing, sender, e);
		}
		private void Map_Drawn(object sender, SuperMap.UI.MapDrawnEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_Drawn, sender, e);
		}
		private void Map_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_Stepped, sender, e);
		}
		private void Map_TrackingLayerDrawing(object sender, SuperMap.UI.TrackingLayerDrawingEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_TrackingLayerDrawing, sender, e);
		}
		private void Map_TrackingLayerDrawn(object sender, SuperMap.UI.TrackingLayerDrawnEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_TrackingLayerDrawn, sender, e);
		}
		private void Map_VisibleScalesChanged(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_VisibleScalesChanged, sender, e);
		}
		private void Map_VisibleScalesEnabledChanged(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Map_VisibleScalesEnabledChanged, sender, e);
		}
		private void Layers_LayerAdded(object sender, SuperMap.Mapping.LayerAddedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerAdded, sender, e);
		}
		private void Layers_LayerCaptionChanged(object sender, SuperMap.Mapping.LayerCaptionChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerCaptionChanged, sender, e);
		}
		private void Layers_LayerDrawing(object sender, SuperMap.Mapping.LayerDrawingEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerDrawing, sender, e);
		}
		private void Layers_LayerDrawn(object sender, SuperMap.Mapping.LayerDrawnEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerDrawn, sender, e);
		}
		private void Layers_LayerRemoving(object sender, SuperMap.Mapping.LayerRemovingEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerRemoving, sender, e);
		}
		private void Layers_LayerRemoved(object sender, SuperMap.Mapping.LayerRemovedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerRemoved, sender, e);
		}
		private void Layers_LayersCleared(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayersCleared, sender, e);
		}
		private void Layers_LayerSelectableChanged(object sender, SuperMap.Mapping.LayerSelectableChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerSelectableChanged, sender, e);
		}
		private void Layers_LayerEditableChanged(object sender, SuperMap.Mapping.LayerEditableChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerEditableChanged, sender, e);
		}
		private void Layers_LayerSnapableChanged(object sender, SuperMap.Mapping.LayerSnapableChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerSnapableChanged, sender, e);
		}
		private void Layers_LayerVisibleChanged(object sender, SuperMap.Mapping.LayerVisibleChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_LayerVisibleChanged, sender, e);
		}

		#endregion

		#region *****************************FormScene事件执行********************************
		/// <summary>
		/// Scene handlers follow the same pattern, forwarding the form, scene control, scene, 3D
		/// layer and fly manager events that RegisterSceneEvents attaches.
		/// </summary>
		private void FormScene_ActiveLayer3DsChanging(object sender, System.ComponentModel.CancelEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FormScene_ActiveLayer3DsChanging, sender, e);
		}
		private void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FormScene_ActiveLayer3DsChanged, sender, e);
		}
		private void SceneControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_MouseClick, sender, e);
		}
		private void SceneControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_MouseDoubleClick, sender, e);
		}
		private void SceneControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_MouseMove, sender, e);
		}
		private void SceneControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_MouseDown, sender, e);
		}
		private void SceneControl_ActionChanged(object sender, SuperMap.UI.Action3DChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_ActionChanged, sender, e);
		}
		private void SceneControl_BubbleInitialize(object sender, SuperMap.UI.BubbleEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_BubbleInitialize, sender, e);
		}
		private void SceneControl_BubbleResize(object sender, SuperMap.UI.BubbleEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_BubbleResize, sender, e);
		}
		private void SceneControl_BubbleClose(object sender, SuperMap.UI.BubbleEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_BubbleClose, sender, e);
		}
		private void SceneControl_ObjectModified(object sender, SuperMap.UI.ObjectEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_ObjectModified, sender, e);
		}
		private void SceneControl_ObjectSelectChanged(object sender, SuperMap.UI.ObjectSelectChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_ObjectSelectChanged, sender, e);
		}
		private void SceneControl_ObjectSelected(object sender, SuperMap.UI.ObjectSelectedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_ObjectSelected, sender, e);
		}
		private void SceneControl_Tracking(object sender, SuperMap.UI.Tracking3DEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_Tracking, sender, e);
		}
		private void SceneControl_Tracked(object sender, SuperMap.UI.Tracked3DEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SceneControl_Tracked, sender, e);
		}
		private void Scene_Opened(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Scene_Opened, sender, e);
		}
		private void Scene_Flown(object sender, SuperMap.UI.FlownEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Scene_Flown, sender, e);
		}
		private void Scene_Closed(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Scene_Closed, sender, e);
		}
		private void Layers_Layer3DAdded(object sender, SuperMap.Realspace.Layer3DAddedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DAdded, sender, e);
		}
		private void Layers_Layer3DAlwaysRenderChanged(object sender, SuperMap.Realspace.Layer3DAlwaysRenderChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DAlwaysRenderChanged, sender, e);
		}
		private void Layers_Layer3DCaptionChanged(object sender, SuperMap.Realspace.Layer3DCaptionChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DCaptionChanged, sender, e);
		}
		private void Layers_Layer3DEditableChanged(object sender, SuperMap.Realspace.Layer3DEditableChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DEditableChanged, sender, e);
		}
		private void Layers_Layer3DRemoved(object sender, SuperMap.Realspace.Layer3DRemovedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DRemoved, sender, e);
		}
		private void Layers_Layer3DSelectableChanged(object sender, SuperMap.Realspace.Layer3DSelectableChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DSelectableChanged, sender, e);
		}
		private void Layers_Layer3DShadowEnabledChanged(object sender, SuperMap.Realspace.Layer3DShadowEnabledChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DShadowEnabledChanged, sender, e);
		}
		private void Layers_Layer3DVisibleChanged(object sender, SuperMap.Realspace.Layer3DVisibleChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.Layers_Layer3DVisibleChanged, sender, e);
		}
		private void FlyManager_PropertiesChanged(object sender, SuperMap.Realspace.PropertiesChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FlyManager_PropertiesChanged, sender, e);
		}
		private void FlyManager_StatusChanged(object sender, SuperMap.Realspace.StatusChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FlyManager_StatusChanged, sender, e);
		}
		private void FlyManager_StopArrived(object sender, SuperMap.Realspace.StopArrivedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.FlyManager_StopArrived, sender, e);
		}
		
		#endregion

		#region *****************************FormLayout事件执行********************************
		/// <summary>
		/// Layout handlers forward the layout's Drawn event and the layout control's events
		/// attached by RegisterMapLayoutEvents.
		/// </summary>
		private void MapLayout_Drawn(object sender, SuperMap.UI.MapLayoutDrawnEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayout_Drawn, sender, e);
		}
		private void MapLayoutControl_Paint(object sender, PaintEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_Paint, sender, e);
		}
		private void MapLayoutControl_LayoutCenterChanged(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_LayoutCenterChanged, sender, e);
		}
		private void MapLayoutControl_LayoutZoomRatioRangeChanged(object sender, DesktopMapLayoutControl.LayoutZoomRatioRangeChangedArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_LayoutZoomRatioRangeChanged, sender, e);
		}
		private void MapLayoutControl_ElementAdded(object sender, SuperMap.Layout.ElementEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_ElementAdded, sender, e);
		}
		private void MapLayoutControl_ElementDeleting(object sender, SuperMap.Layout.ElementEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_ElementDeleting, sender, e);
		}
		private void MapLayoutControl_ElementDeleted(object sender, SuperMap.Layout.ElementEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_ElementDeleted, sender, e);
		}
		private void MapLayoutControl_ElementModifying(object sender, SuperMap.Layout.ElementEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_ElementModifying, sender, e);
		}
		private void MapLayoutControl_ElementModified(object sender, SuperMap.Layout.ElementEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_ElementModified, sender, e);
		}
		private void MapLayoutControl_ElementSelectChanged(object sender, SuperMap.Layout.ElementSelectChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_ElementSelectChanged, sender, e);
		}
		private void MapLayoutControl_ElementSelected(object sender, SuperMap.Layout.ElementSelectedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_ElementSelected, sender, e);
		}
		private void MapLayoutControl_EditHandleMove(object sender, SuperMap.UI.EditHandleEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.MapLayoutControl_EditHandleMove, sender, e);
		}
		
		#endregion

		#region *****************************FormTabular事件执行********************************

		/// <summary>
		/// Tabular handlers forward the super tabular control's events attached by
		/// RegisterTabularEvents.
		/// </summary>
		private void SuperTabular_RecordsetFieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SuperTabular_RecordsetFieldValueChanged, sender, e);
		}

		private void SuperTabular_SelectionChanged(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SuperTabular_SelectionChanged, sender, e);
		}

		private void SuperTabular_RecordsetChanged(object sender, EventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SuperTabular_RecordsetChanged, sender, e);
		}

		private void SuperTabular_MouseUp(object sender, MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.SuperTabular_MouseUp, sender, e);
		}
		
		#endregion

		/// <summary>
		/// The target and reference map controls report the same kinds of events under separate
		/// event types, so listeners can tell the two maps apart.
		/// </summary>
		private void TargetMapControl_MouseMove(object sender, MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.TargetMapControl_MouseMove, sender, e);
		}

		private void TargetMapControl_Paint(object sender, PaintEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.TargetMapControl_Paint, sender, e);
		}

		private void ReferenceMapControl_MouseMove(object sender, MouseEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.ReferenceMapControl_MouseMove, sender, e);
		}

		private void ReferenceMapControl_Paint(object sender, PaintEventArgs e)
		{
			((FormBase)Application.ActiveApplication.MainForm).SendFormControlEvent(FormControlEvents.EventType.ReferenceMapControl_Paint, sender, e);
		}

		/// <summary>
		/// Only the first matching interface is wired, tested in the order map, scene, layout,
		/// super tabular and transformation; a window matching none, such as a plain tabular one,
		/// forwards no content events.
		/// </summary>
		private void RegisterEvents()
		{
			if (this is IFormMap)
			{
				RegisterMapEvents(this as IFormMap);
			}
			else if (this is IFormScene)
			{
				RegisterSceneEvents(this as IFormScene);
			}
			else if (this is IFormLayout)
			{
				RegisterMapLayoutEvents(this as IFormLayout);
			}
			else if (this is IFormSuperTabular)
			{
				RegisterTabularEvents(this as IFormSuperTabular);
			}
			else if (this is IFormTransformation)
			{
				RegisterTransformationEvents(this as IFormTransformation);
			}
		}

		/// <summary>
		/// Subscribes to the window's own active-layer events, then to its map control, the map
		/// shown in it and that map's layer collection, all read once at Load.
		/// </summary>
		private void RegisterMapEvents(IFormMap formMap)
		{
			//主体
			formMap.ActiveLayersChanging += new ActiveLayersChangingEventHandler(FormMap_ActiveLayersChanging);
			formMap.ActiveLayersChanged += new EventHandler(FormMap_ActiveLayersChanged);

			//MapControl
			formMap.MapControl.MouseClick += new MouseEventHandler(MapControl_MouseClick);
			formMap.MapControl.MouseDoubleClick += new MouseEventHandler(MapControl_MouseDoubleClick);
			formMap.MapControl.MouseMove += new MouseEventHandler(MapControl_MouseMove);
			formMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
			formMap.MapControl.ActionCursorChanging += new ActionCursorChangingEventHandler(MapControl_ActionCursorChanging);
			formMap.MapControl.EditHandleBegin += new EditHandleEventHandler(MapControl_EditHandleBegin);
			formMap.MapControl.EditHandleFinish += new EditHandleEventHandler(MapControl_EditHandleFinish);
			formMap.MapControl.EditHandleMove += new EditHandleEventHandler(MapControl_EditHandleMove);
			formMap.MapControl.GeometryAdded += new GeometryEventHandler(MapControl_GeometryAdded);
			formMap.MapControl.GeometryDeleting += new GeometryEventHandler(MapControl_GeometryDeleting);
			formMap.MapControl.GeometryDeleted += new GeometryEventHandler(MapControl_GeometryDeleted);
			formMap.MapControl.GeometryModified += new GeometryEventHandler(MapControl_GeometryModified);
			formMap.MapControl.GeometryModifying += new GeometryEventHandler(MapControl_GeometryModifying);
			formMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
			formMap.MapControl.GeometrySelected += new GeometrySelectedEventHandler(MapControl_GeometrySelected);
			formMap.MapControl.PointInputed += new PointInputEventHandler(MapControl_PointInputed);
			formMap.MapControl.Redone += new RedoneEventHandler(MapControl_Redone);
			formMap.MapControl.Undone += new UndoneEventHandler(MapControl_Undone);
			formMap.MapControl.Tracking += new TrackingEventHandler(MapControl_Tracking);
			formMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
			formMap.MapControl.Paint += new PaintEventHandler(MapControl_Paint);

			//Map
			formMap.MapControl.Map.Opened += new MapOpenedEventHandler(Map_Opened);
			formMap.MapControl.Map.Closed += new MapClosedEventHandler(Map_Closed);
			formMap.MapControl.Map.DrawContinuing += new MapDrawContinuingEventHandler(Map_DrawContinuing);
			formMap.MapControl.Map.Drawing += new MapDrawingEventHandler(Map_Drawing);
			formMap.MapControl.Map.Drawn += new MapDrawnEventHandler(Map_Drawn);
			formMap.MapControl.Map.TrackingLayerDrawing += new TrackingLayerDrawingEventHandler(Map_TrackingLayerDrawing);
			formMap.MapControl.Map.TrackingLayerDrawn += new TrackingLayerDrawnEventHandler(Map_TrackingLayerDrawn);
			formMap.MapControl.Map.VisibleScalesChanged += new EventHandler(Map_VisibleScalesChanged);
			formMap.MapControl.Map.VisibleScalesEnabledChanged += new EventHandler(Map_VisibleScalesEnabledChanged);

			//Layers
			formMap.MapControl.Map.Layers.LayerAdded += new LayerAddedEventHandler(Layers_LayerAdded);
			formMap.MapControl.Map.Layers.LayerCaptionChanged += new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
			formMap.MapControl.Map.Layers.LayerRemoving += new LayerRemovingEventHandler(Layers_LayerRemoving);
			formMap.MapControl.Map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
			formMap.MapControl.Map.Layers.LayersCleared += new EventHandler(Layers_LayersCleared);
			formMap.MapControl.Map.Layers.LayerSelectableChanged += new LayerSelectableChangedEventHandler(Layers_LayerSelectableChanged);
			formMap.MapControl.Map.Layers.LayerEditableChanged += new LayerEditableChangedEventHandler(Layers_LayerEditableChanged);
			formMap.MapControl.Map.Layers.LayerSnapableChanged += new LayerSnapableChangedEventHandler(Layers_LayerSnapableChanged);
			formMap.MapControl.Map.Layers.LayerVisibleChanged += new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
		}

		/// <summary>
		/// Subscribes to the window's active 3D layer events, then to its scene control, the scene,
		/// the scene's layers and its fly manager, all read once at Load.
		/// </summary>
		private void RegisterSceneEvents(IFormScene formScene)
		{
			//主体
			formScene.ActiveLayer3DsChanging += new ActiveLayer3DsChangingEventHandler(FormScene_ActiveLayer3DsChanging);
			formScene.ActiveLayer3DsChanged += new EventHandler(FormScene_ActiveLayer3DsChanged);

			//SceneControl
			formScene.SceneControl.MouseClick += new MouseEventHandler(SceneControl_MouseClick);
			formScene.SceneControl.MouseDoubleClick += new MouseEventHandler(SceneControl_MouseDoubleClick);
			formScene.SceneControl.MouseMove += new MouseEventHandler(SceneControl_MouseMove);
			formScene.SceneControl.MouseDown += new MouseEventHandler(SceneControl_MouseDown);
			formScene.SceneControl.ActionChanged += new Action3DChangedEventHandler(SceneControl_ActionChanged);
			formScene.SceneControl.BubbleInitialize += new BubbleInitializeEventHandler(SceneControl_BubbleInitialize);
			formScene.SceneControl.BubbleResize += new BubbleResizeEventHandler(SceneControl_BubbleResize);
			formScene.SceneControl.BubbleClose += new BubbleCloseEventHandler(SceneControl_BubbleClose);
			formScene.SceneControl.ObjectModified += new ObjectEventHandler(SceneControl_ObjectModified);
			formScene.SceneControl.ObjectSelectChanged += new ObjectSelectChangedEventHandler(SceneControl_ObjectSelectChanged);
			formScene.SceneControl.ObjectSelected += new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
			formScene.SceneControl.Tracking += new Tracking3DEventHandler(SceneControl_Tracking);
			formScene.SceneControl.Tracked += new Tracked3DEventHandler(SceneControl_Tracked);


			//Scene
			formScene.SceneControl.Scene.Opened += new SceneOpenedEventHandler(Scene_Opened);
			formScene.SceneControl.Scene.Flown += new FlownEventHandler(Scene_Flown);
			formScene.SceneControl.Scene.Closed += new SceneClosedEventHandler(Scene_Closed);

			//Layers
			formScene.SceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded);
			formScene.SceneControl.Scene.Layers.Layer3DAlwaysRenderChanged += new Layer3DAlwaysRenderChangedEventHandler(Layers_Layer3DAlwaysRenderChanged);
			formScene.SceneControl.Scene.Layers.Layer3DCaptionChanged += new Layer3DCaptionChangedEventHandler(Layers_Layer3DCaptionChanged);
			formScene.SceneControl.Scene.Layers.Layer3DEditableChanged += new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
			formScene.SceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
			formScene.SceneControl.Scene.Layers.Layer3DSelectableChanged += new Layer3DSelectableChangedEventHandler(Layers_Layer3DSelectableChanged);
			formScene.SceneControl.Scene.Layers.Layer3DShadowEnabledChanged += new Layer3DShadowEnabledChangedEventHandler(Layers_Layer3DShadowEnabledChanged);
			formScene.SceneControl.Scene.Layers.Layer3DVisibleChanged += new Layer3DVisibleChangedEventHandler(Layers_Layer3DVisibleChanged);
			//FlyManger
			formScene.SceneControl.Scene.FlyManager.PropertiesChanged += new PropertiesChangedEventHandler(FlyManager_PropertiesChanged);
			formScene.SceneControl.Scene.FlyManager.StatusChanged += new StatusChangedEventHandler(FlyManager_StatusChanged);
			formScene.SceneControl.Scene.FlyManager.StopArrived += new StopArrivedEventHandler(FlyManager_StopArrived);
		}

		/// <summary>
		/// Subscribes to the layout's Drawn event and then to the layout control's paint, view and
		/// element events.
		/// </summary>
		private void RegisterMapLayoutEvents(IFormLayout formLayout)
		{
			//主体
			formLayout.MapLayoutControl.MapLayout.Drawn += new MapLayoutDrawnEventHandler(MapLayout_Drawn);

			//MapLayoutControl
			formLayout.MapLayoutControl.Paint += new PaintEventHandler(MapLayoutControl_Paint);
			formLayout.MapLayoutControl.LayoutCenterChanged += new EventHandler(MapLayoutControl_LayoutCenterChanged);
			formLayout.MapLayoutControl.LayoutZoomRatioRangeChanged += new DesktopMapLayoutControl.LayoutZoomRatioRangeChangedHandler(MapLayoutControl_LayoutZoomRatioRangeChanged);
			formLayout.MapLayoutControl.ElementAdded += new SuperMap.Layout.ElementEventHandler(MapLayoutControl_ElementAdded);
			formLayout.MapLayoutControl.ElementDeleting += new SuperMap.Layout.ElementEventHandler(MapLayoutControl_ElementDeleting);
			formLayout.MapLayoutControl.ElementDeleted += new SuperMap.Layout.ElementEventHandler(MapLayoutControl_ElementDeleted);
			formLayout.MapLayoutControl.ElementModifying += new SuperMap.Layout.ElementEventHandler(MapLayoutControl_ElementModifying);
			formLayout.MapLayoutControl.ElementModified += new SuperMap.Layout.ElementEventHandler(MapLayoutControl_ElementModified);
			formLayout.MapLayoutControl.ElementSelectChanged += new SuperMap.Layout.ElementSelectChangedEventHandler(MapLayoutControl_ElementSelectChanged);
			formLayout.MapLayoutControl.ElementSelected += new SuperMap.Layout.ElementSelectedEventHandler(MapLayoutControl_ElementSelected);
			formLayout.MapLayoutControl.EditHandleMove += new EditHandleEventHandler(MapLayoutControl_EditHandleMove);
		}

		/// <summary>
		/// Subscribes to record set, selection, field value and mouse-up events of the window's
		/// super tabular control.
		/// </summary>
		private void RegisterTabularEvents(IFormSuperTabular formTabular)
		{
			//SuperTabular
			formTabular.SuperTabular.RecordsetChanged += new EventHandler(SuperTabular_RecordsetChanged);
			formTabular.SuperTabular.SelectionChanged += new EventHandler(SuperTabular_SelectionChanged);
			formTabular.SuperTabular.RecordsetFieldValueChanged += new RecordsetFieldValueChangedEventHandler(SuperTabular_RecordsetFieldValueChanged);
			formTabular.SuperTabular.MouseUp += new MouseEventHandler(SuperTabular_MouseUp);
		}

		/// <summary>
		/// Subscribes to mouse-move and paint on both the target and reference map controls.
		/// </summary>
		private void RegisterTransformationEvents(IFormTransformation formTransformation)
		{
			formTransformation.TargetMapControl.MouseMove += new MouseEventHandler(TargetMapControl_MouseMove);
			formTransformation.TargetMapControl.Paint += new PaintEventHandler(TargetMapControl_Paint);

			formTransformation.ReferenceMapControl.MouseMove += new MouseEventHandler(ReferenceMapControl_MouseMove);
			formTransformation.ReferenceMapControl.Paint += new PaintEventHandler(ReferenceMapControl_Paint);
		}
	}
}
