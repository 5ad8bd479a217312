/*
 * Base for symbol builders that holds the symbol type, style, resources and symbol group and
 * exposes them through virtual properties. Here ShowBuilder does nothing and returns
 * DialogResult.None, so subclasses override it to show UI and call FireSymbolAddedEvent to notify
 * SymbolAdded subscribers. Subclasses can react to a new group by overriding OnSymbolGroupChanged.
 */
using SuperMap.Data;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	internal class SymbolBuilder : ISymbolBuilder
	{
		protected _SymbolType m_symbolType;

		protected Resources m_resources;

		protected GeoStyle m_geoStyle;

		/// <summary>
		/// Backing delegate for SymbolAdded, built up and torn down with Delegate.Combine and
		/// Delegate.Remove in the event accessors.
		/// </summary>
		private SymbolAddedEventHandler symbolAddedEvent;

		protected SymbolGroup m_symbolGroup;

		public event SymbolAddedEventHandler SymbolAdded
		{
			add
			{
				this.symbolAddedEvent = (SymbolAddedEventHandler)Delegate.Combine(this.symbolAddedEvent, value);
			}
			remove
			{
				this.symbolAddedEvent = (SymbolAddedEventHandler)Delegate.Remove(this.symbolAddedEvent, value);
			}
		}

		/// <summary>
		/// The default builder starts with a new empty GeoStyle and no resources or group.
		/// </summary>
		public SymbolBuilder()
		{
			this.m_symbolType = _SymbolType.None;
			this.m_geoStyle = new GeoStyle();
			this.m_resources = null;
			this.m_symbolGroup = null;
		}

		internal SymbolBuilder(_SymbolType symbolType, GeoStyle geoStyle, Resources resources, SymbolGroup symbolGroup)
		{
			this.m_symbolType = symbolType;
			this.m_geoStyle = geoStyle;
			this.m_resources = resources;
			this.m_symbolGroup = symbolGroup;
		}

		public virtual _SymbolType SymbolType
		{
			get
			{
				return this.m_symbolType;
			}
			set
			{
				this.m_symbolType = value;
			}
		}

		public virtual Resources Resources
		{
			get
			{
				return this.m_resources;
			}
			set
			{
				this.m_resources = value;
			}
		}

		public virtual GeoStyle GeoStyle
		{
			get
			{
				return this.m_geoStyle;
			}
			set
			{
				this.m_geoStyle = value;
			}
		}

		public virtual DialogResult ShowBuilder()
		{
			return System.Windows.Forms.DialogResult.None;
		}

		/// <summary>
		/// With no subscribers nothing happens; handlers receive this builder as sender.
		/// </summary>
		protected void FireSymbolAddedEvent(SymbolAddedEventArgs e)
		{
			if (this.symbolAddedEvent != null)
			{
				this.symbolAddedEvent(this, e);
			}
		}

		public SymbolGroup SymbolGroup
		{
			get
			{
				return this.m_symbolGroup;
			}
			set
			{
				// Reassigning the same group reference does not call OnSymbolGroupChanged.
				if (this.m_symbolGroup != value)
				{
					this.m_symbolGroup = value;
					this.OnSymbolGroupChanged();
				}
			}
		}

		protected virtual void OnSymbolGroupChanged()
		{
		}
	}
}
