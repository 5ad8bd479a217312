/*
 * Defines a base user control for editing network-analysis display styles, along with the style
 * objects it edits and the event arguments it raises. A derived panel reads and writes Style and
 * calls OnStyleChanged to raise NetStyleChanged with the current style. UpdateControl is a virtual
 * hook that does nothing in the base. NetStyle is the base style and holds a TextStyle.
 * InstanceStyleFindClosestFacility adds four GeoStyle fields for service stops, event stops,
 * barrier nodes and routes. It fills them with defaults when built without a source, deep-copies
 * them through Clone, and releases them in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Base for panels that edit a NetStyle. The Style setter stores the reference it is given, so
    /// edits made through the panel act on the caller's object rather than on a copy.
    /// </summary>
    internal class ControlNetStyleSettingBase : UIUserControl
    {
        /// <summary>
        /// Reported through IsStyleChanged. This class only initializes it to false and never sets
        /// it.
        /// </summary>
        protected bool m_isStyleChanged = false;
        protected NetStyle m_style = null;
        private IContainer components;

        public ControlNetStyleSettingBase()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        internal virtual bool IsStyleChanged
        {
            get { return this.m_isStyleChanged; }
        }

        [Browsable(false)]
        internal virtual NetStyle Style
        {
            get { return this.m_style; }
            set { this.m_style = value; }
        }
 
        /// <summary>
        /// Does nothing in the base, so calling it on a plain ControlNetStyleSettingBase has no
        /// effect; it is virtual so a derived panel can supply its own refresh.
        /// </summary>
        internal virtual void UpdateControl()
        {
        }

        /// <summary>
        /// Raises NetStyleChanged with whatever Style currently returns, which may be null. When
        /// there are no subscribers, nothing happens.
        /// </summary>
        protected virtual void OnStyleChanged()
        {
            if (NetStyleChanged != null)
            {
                NetStyleChanged(this, new NetStyleChangedEventArgs(this.Style));
            }
        }

        internal event NetStyleChangedEventHandler NetStyleChanged;

        /// <summary>
        /// Disposes the container created in InitializeComponent only when disposing explicitly,
        /// then lets the base release the control. The NetStyle held in m_style is not disposed
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }

    internal class NetStyleChangedEventArgs : EventArgs
    {
        private NetStyle m_style;

        public NetStyleChangedEventArgs(NetStyle style)
        {
            this.m_style = style;
        }

        public NetStyle Style
        {
            get { return m_style; }
        }
    }

    /// <summary>
    /// Base style that holds only the text style. Clone returns a fresh NetStyle without copying
    /// TextStyle, and SetDefaultStyle and Dispose do nothing, so a derived style must override them
    /// for its own fields.
    /// </summary>
    internal class NetStyle
    {
        protected TextStyle m_textStyle;

        internal TextStyle TextStyle
        {
            get { return m_textStyle; }
            set { m_textStyle = value; }
        }

        internal virtual NetStyle Clone()
        {
            return new NetStyle();
        }

        internal virtual void SetDefaultStyle()
        {
            
        }

        public virtual void Dispose()
        {
        }
    }

    internal class InstanceStyleFindClosestFacility : NetStyle
    {
        private GeoStyle m_serviceStopStyle;
        private GeoStyle m_eventStopStyle;
        private GeoStyle m_barrierNodeStyle;
        private GeoStyle m_routeStyle;

        internal GeoStyle BarrierNodeStyle
        {
            get { return this.m_barrierNodeStyle; }
            set { this.m_barrierNodeStyle = value; }
        }

        internal GeoStyle ServiceStopStyle
        {
            get { return this.m_serviceStopStyle; }
            set { this.m_serviceStopStyle = value; }
        }

        internal GeoStyle EventStopStyle
        {
            get { return this.m_eventStopStyle; }
            set { this.m_eventStopStyle = value; }
        }

        internal GeoStyle RouteStyle
        {
            get { return this.m_routeStyle; }
            set { this.m_routeStyle = value; }
        }

        internal InstanceStyleFindClosestFacility()
        {
            SetDefaultStyle();
        }

        /// <summary>
        /// Copy constructor. A non-null source must have all five styles set, because each one is
        /// cloned without a null check. A null source gets the default styles instead.
        /// </summary>
        internal InstanceStyleFindClosestFacility(InstanceStyleFindClosestFacility style)
        {
            if (style != null)
            {
                this.m_barrierNodeStyle = style.BarrierNodeStyle.Clone();
                this.m_serviceStopStyle = style.ServiceStopStyle.Clone();
                this.m_eventStopStyle = style.EventStopStyle.Clone();
                this.m_routeStyle = style.RouteStyle.Clone();
                this.m_textStyle = style.TextStyle.Clone();
            }
            else
            {
                SetDefaultStyle();
            }
        }

        /// <summary>
        /// Deep copy through the copy constructor, so changing the clone's GeoStyle or TextStyle
        /// objects leaves this instance untouched.
        /// </summary>
        internal override NetStyle Clone()
        {
            return new InstanceStyleFindClosestFacility(this);
        }

        /// <summary>
        /// Replaces every field with a new object without disposing the old ones. Markers are 6 by
        /// 6, the route line width is 0.8 and the text font height is 4.
        /// </summary>
        internal override void SetDefaultStyle()
        {
            this.m_serviceStopStyle = new GeoStyle();
            this.m_serviceStopStyle.MarkerSize = new Size2D(6, 6);
            this.m_serviceStopStyle.LineColor = Color.Orange;

            this.m_eventStopStyle = new GeoStyle();
            this.m_eventStopStyle.MarkerSize = new Size2D(6, 6);
            this.m_eventStopStyle.LineColor = Color.Green;

            this.m_barrierNodeStyle = new GeoStyle();
            this.m_barrierNodeStyle.MarkerSize = new Size2D(6, 6);
            this.m_barrierNodeStyle.LineColor = Color.Red;

            this.m_routeStyle = new GeoStyle();
            this.m_routeStyle.LineWidth = 0.8;
            this.m_routeStyle.LineColor = Color.Green;

            this.m_textStyle = new TextStyle();
            this.m_textStyle.FontHeight = 4;
        }

        /// <summary>
        /// Releases each style and sets its field to null, so a second Dispose call skips all of
        /// them.
        /// </summary>
        public override void Dispose()
        {
            if (this.m_serviceStopStyle != null)
            {
                this.m_serviceStopStyle.Dispose();
                this.m_serviceStopStyle = null;
            }
            if (this.m_eventStopStyle != null)
            {
                this.m_eventStopStyle.Dispose();
                this.m_eventStopStyle = null;
            }
            if (this.m_barrierNodeStyle != null)
            {
                this.m_barrierNodeStyle.Dispose();
                this.m_barrierNodeStyle = null;
            }
            if (this.m_routeStyle != null)
            {
                this.m_routeStyle.Dispose();
                this.m_routeStyle = null;
            }
            if (this.m_textStyle != null)
            {
                this.m_textStyle.Dispose();
                this.m_textStyle = null;
            }
        }
    }
}
