/*
 * Button that previews a line GeoStyle by drawing a short horizontal line with it into the button
 * image. The Style setter stores its own clone of the incoming style, raises StyleChanged with the
 * old and new styles, disposes both after the handlers return, then calls UpdateButton. DrawStyle
 * renders the stored style into a bitmap through the SuperMap toolkit, using the active
 * workspace's resources. Text is always empty and Type always reports Line.
 */
namespace SuperMap.Desktop.UI
{
    using SuperMap.Data;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ButtonLineStyle), "Resources.Toolbox.ButtonLineStyle.png"), ToolboxItem(true)]
    public class ButtonLineStyle : ButtonStyleBase
    {
        private IContainer components;
        /// <summary>
        /// Owned copy of the current style. The setter disposes the previous instance, so a
        /// reference obtained earlier from the getter is disposed once a new style is set.
        /// </summary>
        private GeoStyle m_style;
        private ButtonGeoStyleChangedEventHandler m_styleChanged;

        public ButtonLineStyle()
        {
            this.m_style = new GeoStyle();
        }

        /// <summary>
        /// The accessors update the delegate without a lock. Each pass combines or removes against
        /// a snapshot, and CompareExchange publishes the result only if the field still holds that
        /// snapshot; otherwise the loop retries with the value another thread stored.
        /// </summary>
        public event ButtonGeoStyleChangedEventHandler StyleChanged
        {
            add
            {
                ButtonGeoStyleChangedEventHandler handler2;
                ButtonGeoStyleChangedEventHandler handler = this.m_styleChanged;
                do
                {
                    handler2 = handler;
                    ButtonGeoStyleChangedEventHandler handler3 = (ButtonGeoStyleChangedEventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<ButtonGeoStyleChangedEventHandler>(ref this.m_styleChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                ButtonGeoStyleChangedEventHandler handler2;
                ButtonGeoStyleChangedEventHandler handler = this.m_styleChanged;
                do
                {
                    handler2 = handler;
                    ButtonGeoStyleChangedEventHandler handler3 = (ButtonGeoStyleChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<ButtonGeoStyleChangedEventHandler>(ref this.m_styleChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Works on a clone so the width change below never alters the stored style. With a null
        /// style the button is only cleared.
        /// </summary>
        internal override void DrawStyle()
        {
            base.ClearButtonStyle();
            if (this.m_style != null)
            {
                GeoStyle style = this.m_style.Clone();
                // Line width scales with button height; for example, a 24-pixel button gives 24 /
                // 40 = 0.6.
                style.LineWidth = ((double)this.Height) / 40.0;
                Bitmap bitmap = new Bitmap(base.Width, base.Height);
                Graphics graphics = Graphics.FromImage(bitmap);
                Point2Ds points = new Point2Ds();
                // Endpoints use integer division, so for width 75 and height 24 the line runs from
                // (18, 12) to (56, 12).
                points.Add(new SuperMap.Data.Point2D((double)(base.Width / 4), (double)(base.Height / 2)));
                points.Add(new SuperMap.Data.Point2D((double)((base.Width * 3) / 4), (double)(base.Height / 2)));
                GeoLine line = new GeoLine(points) {
                    Style = style
                };
                // The bitmap becomes the image only when the toolkit reports a successful draw;
                // otherwise it is disposed here, since nothing else holds it.
                if (true == SuperMap.Data.Toolkit.Draw(line, Application.ActiveApplication.Workspace.Resources, graphics))
                {
                    base.Image = bitmap;
                }
                else
                {
                    bitmap.Dispose();
                    bitmap = null;
                }
                if (graphics != null)
                {
                    graphics.Dispose();
                    graphics = null;
                }
                if (line != null)
                {
                    line.Dispose();
                    line = null;
                }
            }
        }

        protected override void OnButtonStyleChanged(object e)
        {
            ButtonGeoStyleChangedEventArgs args = e as ButtonGeoStyleChangedEventArgs;
            // Subscribers are called only when e is a ButtonGeoStyleChangedEventArgs; any other
            // argument is dropped silently.
            if ((args != null) && (this.m_styleChanged != null))
            {
                this.m_styleChanged(this, args);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override object Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // Reference comparison: assigning the instance returned by the getter does
                // nothing, while an equal but distinct style still counts as a change.
                if (this.m_style != value)
                {
                    GeoStyle oldValue = this.m_style;
                    GeoStyle newValue = null;
                    GeoStyle style2 = value as GeoStyle;
                    if (style2 != null)
                    {
                        this.m_style = style2.Clone();
                        newValue = style2.Clone();
                    }
                    else
                    {
                        this.m_style = null;
                        newValue = null;
                    }
                    // Handlers must clone any style they keep, because oldValue and newValue are
                    // disposed right after this call. newValue is a separate clone, so disposing
                    // it leaves the stored style intact.
                    this.OnButtonStyleChanged(new ButtonGeoStyleChangedEventArgs(oldValue, newValue));
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                    if (newValue != null)
                    {
                        newValue.Dispose();
                    }
                    this.UpdateButton();
                }
            }
        }

        public override string Text
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override SuperMap.Desktop.UI.StyleType Type
        {
            get
            {
                return SuperMap.Desktop.UI.StyleType.Line;
            }
        }
    }
}
