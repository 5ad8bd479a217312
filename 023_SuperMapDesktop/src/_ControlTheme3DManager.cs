/*
 * A dock-bar tab control that hosts 3D theme property pages. When the selected tab changes to a
 * _ControlTheme3DGraphAdvanceProperty page, it calls that page's OnGraph3DTypeChanged.
 * RefreshTheme and ShowTheme3DPropery are empty virtual hooks, and FormScene only stores the scene
 * form it is given.
 */
using System;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	class _ControlTheme3DManager : _DockBarTabControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public _ControlTheme3DManager()
		{
			InitializeComponent();
			this.AutoChangeSize = false;
			this.SelectedIndexChanged += new EventHandler(ControlTheme3DManager_SelectedIndexChanged);
		}
        /// <summary>
        /// 3d专题图切换时
        /// </summary>
		void ControlTheme3DManager_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Other page kinds need no refresh on selection; errors from the refresh are
				// logged rather than passed to the tab control.
				if (this.SelectedControl is _ControlTheme3DGraphAdvanceProperty)
				{
					(this.SelectedControl as _ControlTheme3DGraphAdvanceProperty).OnGraph3DTypeChanged();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public virtual void RefreshTheme()
		{
		}

		public virtual void ShowTheme3DPropery(Layer3D layer3D)
		{
		}
		private IFormScene m_FormScene;
		public IFormScene FormScene
		{
			get
			{
				return m_FormScene;
			}
			set
			{
				m_FormScene = value;
			}
		}
	}
}
