/*
 * A drop-down that hosts a _ControlRegularSymbol inside a ToolStripControlHost and passes its own
 * properties through to that control. The hosted control's GeoStyleChanged and GeoStyle3DChanged
 * events are re-raised with the hosted control as sender. SymbolLibrayOpening is re-raised with
 * this drop-down as sender, and the handler on the inner event stays attached only while outside
 * subscribers exist. When the drop-down closes, its host item is removed and disposed.
 */
using SuperMap.Data;
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
namespace SuperMap.Desktop.UI
{
	internal class _RecentlySymbolPickerDropDown : _CustomizeToolStripDropDown
	{
		private _ControlRegularSymbol m_regularSymbolListView;

		/// <summary>
		/// Backing delegate for SymbolLibrayOpening; its null state decides whether the inner
		/// control's event is hooked.
		/// </summary>
		private EventHandler m_symbolLibrayOpening;

		public event GeoStyleChangedEventHandler GeoStyleChanged;

		public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;

		internal event EventHandler SymbolLibrayOpening
		{
			add
			{
				this.m_symbolLibrayOpening = (EventHandler)Delegate.Combine(this.m_symbolLibrayOpening, value);
				if (this.m_symbolLibrayOpening != null)
				{
					// Any earlier hook is removed first, so the inner handler stays hooked only once.
					this.m_regularSymbolListView.SymbolLibrayOpening -= new EventHandler(this.m_regularSymbolListView_SymbolLibrayOpening);
					this.m_regularSymbolListView.SymbolLibrayOpening += new EventHandler(this.m_regularSymbolListView_SymbolLibrayOpening);
				}
			}
			remove
			{
				this.m_symbolLibrayOpening = (EventHandler)Delegate.Remove(this.m_symbolLibrayOpening, value);
				// Once the last outside subscriber leaves, the inner handler is detached as well.
				if (this.m_symbolLibrayOpening == null)
				{
					this.m_regularSymbolListView.SymbolLibrayOpening -= new EventHandler(this.m_regularSymbolListView_SymbolLibrayOpening);
				}
			}
		}
		public Workspace Workspace
		{
			get
			{
				return this.m_regularSymbolListView.Workspace;
			}
			set
			{
				this.m_regularSymbolListView.Workspace = value;
			}
		}
		public bool IsShowSymbol3D
		{
			get
			{
				return this.m_regularSymbolListView.IsShowSymbol3D;
			}
			set
			{
				this.m_regularSymbolListView.IsShowSymbol3D = value;
			}
		}
		public bool IsShowSymbol2D
		{
			get
			{
				return this.m_regularSymbolListView.IsShowSymbol2D;
			}
			set
			{
				this.m_regularSymbolListView.IsShowSymbol2D = value;
			}
		}
		public Resources Resources
		{
			get
			{
				return this.m_regularSymbolListView.Resouces;
			}
			set
			{
				this.m_regularSymbolListView.Resouces = value;
			}
		}
		public _SymbolType SymbolType
		{
			get
			{
				return this.m_regularSymbolListView.SymbolType;
			}
			set
			{
				this.m_regularSymbolListView.SymbolType = value;
			}
		}
		public GeoStyle GeoStyle
		{
			get
			{
				return this.m_regularSymbolListView.GeoStyle;
			}
			set
			{
				this.m_regularSymbolListView.GeoStyle = value;
			}
		}
		/// <summary>
		/// Write-only; null is ignored. The 3D style is passed on first, then a 2D GeoStyle
		/// converted from it is set on the hosted control as well.
		/// </summary>
		public GeoStyle3D GeoStyle3D
		{
			set
			{
				if (value != null)
				{
					GeoStyle3D geoStyle3D = value;
					this.m_regularSymbolListView.GeoStyle3D = geoStyle3D;
					this.m_regularSymbolListView.GeoStyle = CommonToolkit.GeoStyle3DToGeoStyle(geoStyle3D, false);
				}
			}
		}

		public _RecentlySymbolPickerDropDown()
		{
			// The hosted control is given a reference to this drop-down when it is built.
			this.m_regularSymbolListView = new _ControlRegularSymbol(this);
			this.m_regularSymbolListView.GeoStyleChanged += new GeoStyleChangedEventHandler(this.m_regularSymbolListView_GeoStyleChanged);
			this.m_regularSymbolListView.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(this.m_regularSymbolListView_GeoStyle3DChanged);
			ToolStripControlHost toolStripControlHost = new ToolStripControlHost(this.m_regularSymbolListView);
			toolStripControlHost.Font = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.GetRibbonFont();
			// The host item is sized to the hosted control's own size so the drop-down fits it.
			toolStripControlHost.Size = new Size(this.m_regularSymbolListView.Size.Width, this.m_regularSymbolListView.Size.Height);
			base.Items.Add(toolStripControlHost);
			this.Closing += new ToolStripDropDownClosingEventHandler(this._RecentlySymbolPickerDropDown_Closing);
			base.Select();
		}

		private void m_regularSymbolListView_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
		{
			if (this.GeoStyle3DChanged != null)
			{
				this.GeoStyle3DChanged(sender, e);
			}
		}

		private void m_regularSymbolListView_SymbolLibrayOpening(object sender, EventArgs e)
		{
			if (this.m_symbolLibrayOpening != null)
			{
				// Handlers receive this drop-down as sender, not the inner control.
				this.m_symbolLibrayOpening(this, e);
			}
		}

		private void _RecentlySymbolPickerDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			try
			{
				// The host is the only item the constructor adds, so it sits at index 0. After
				// closing, the drop-down holds no items.
				ToolStripControlHost toolStripControlHost = base.Items[0] as ToolStripControlHost;
				base.Items.Clear();
				toolStripControlHost.Dispose();
			}
			catch
			{
			}
		}

		private void m_regularSymbolListView_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				// Exceptions thrown by subscribers are swallowed here, unlike the 3D style path,
				// which lets them propagate.
				if (this.GeoStyleChanged != null)
				{
					this.GeoStyleChanged(sender, e);
				}
			}
			catch
			{
			}
		}
	}
}
