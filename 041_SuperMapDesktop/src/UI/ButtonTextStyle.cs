/*
 * Button that previews a text style by keeping its own clone of a TextStyle and painting its
 * caption with that style's font flags and fore color. When the style is back-opaque, it also
 * draws a rectangle filled with the back color behind the caption and uses it as the button image.
 * Setting Style, whether in code or after the base class's text dialog returns, clones the value,
 * raises StyleChanged with the old and new values, disposes both event copies and redraws through
 * UpdateButton. The caption comes from Text, which is kept in this class and not passed to the
 * base control.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [ToolboxItem(true), ToolboxBitmap(typeof(ButtonTextStyle), "Resources.Toolbox.ButtonTextStyle.png")]
    public class ButtonTextStyle : ButtonStyleBase
    {
        private IContainer components;
        private string m_showText;
        private SuperMap.Data.TextStyle m_style;

        public event ButtonTextStyleChangedEventHandler StyleChanged;

        /// <summary>
        /// The base constructor has already set Text to empty through the override below, so the
        /// resource caption assigned here is the one that stays.
        /// </summary>
        public ButtonTextStyle()
        {
            this.m_style = new SuperMap.Data.TextStyle();
            this.m_showText = SuperMap.Desktop.UI.Properties.ControlsResources.String_StyleButton_Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs from UpdateButton on every Style change and resize. The old image is always
        /// disposed first, so with a null style or a transparent background the button ends up with
        /// no image.
        /// </summary>
        internal override void DrawStyle()
        {
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }
            if (this.m_style != null)
            {
                FontStyle regular = FontStyle.Regular;
                if (this.m_style.Italic)
                {
                    regular |= FontStyle.Italic;
                }
                if (this.m_style.Bold)
                {
                    regular |= FontStyle.Bold;
                }
                // The new font takes its family and size from the current font but replaces its
                // style with exactly the computed flags, so bold or italic from a previous style
                // does not linger.
                this.Font = new System.Drawing.Font(this.Font, regular);
                this.ForeColor = this.m_style.ForeColor;
                if (this.m_style.BackOpaque)
                {
                    Graphics graphics = base.CreateGraphics();
                    // The caption is measured only to place the background rectangle; the text
                    // itself is not drawn into the bitmap.
                    SizeF ef = graphics.MeasureString(this.m_showText, this.Font);
                    graphics.Dispose();
                    graphics = null;
                    Bitmap image = new Bitmap(base.Width, base.Height);
                    graphics = Graphics.FromImage(image);
                    // Centers the measured text and raises it by one pixel. For example, an 80x24
                    // button with a 40x14 caption gives location (20, 4), and the points below
                    // become (19,3), (59,3), (59,20), (19,20) and back to (19,3), closing the
                    // ring.
                    PointF location = new PointF((((float) base.Width) - ef.Width) / 2f, ((((float) base.Height) - ef.Height) / 2f) - 1f);
                    SuperMap.Data.Point2Ds recordPoints = new SuperMap.Data.Point2Ds();
                    recordPoints.Add(new SuperMap.Data.Point2D((double) (location.X - 1f), (double) (location.Y - 1f)));
                    recordPoints.Add(new SuperMap.Data.Point2D((double) ((((float) base.Width) - location.X) - 1f), (double) (location.Y - 1f)));
                    recordPoints.Add(new SuperMap.Data.Point2D((double) ((((float) base.Width) - location.X) - 1f), (double) (((float) base.Height) - location.Y)));
                    recordPoints.Add(new SuperMap.Data.Point2D((double) (location.X - 1f), (double) (((float) base.Height) - location.Y)));
                    recordPoints.Add(new SuperMap.Data.Point2D((double) (location.X - 1f), (double) (location.Y - 1f)));
                    // Only the fill color is set; all other GeoStyle settings keep their defaults.
                    SuperMap.Data.GeoStyle style = new SuperMap.Data.GeoStyle {
                        FillForeColor = this.m_style.BackColor
                    };
                    SuperMap.Data.GeoRegion region = new SuperMap.Data.GeoRegion(recordPoints) {
                        Style = style
                    };
                    // The bitmap becomes the button image only when Toolkit.Draw reports success.
                    if (SuperMap.Data.Toolkit.Draw(region, SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, graphics))
                    {
                        this.Image = image;
                    }
                    graphics.Dispose();
                    graphics = null;
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        protected override void OnButtonStyleChanged(object e)
        {
            // Arguments that are not ButtonTextStyleChangedEventArgs, and events with no
            // subscribers, are dropped silently.
            ButtonTextStyleChangedEventArgs args = e as ButtonTextStyleChangedEventArgs;
            if ((args != null) && (this.StyleChanged != null))
            {
                this.StyleChanged(this, args);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // This compares references, so assigning back the object that Style returned does
                // nothing. That object is the stored copy, and changing its properties directly
                // does not redraw until UpdateButton runs.
                if (this.m_style != value)
                {
                    SuperMap.Data.TextStyle oldValue = this.m_style;
                    SuperMap.Data.TextStyle newValue = null;
                    // Any value that is not a TextStyle, null included, clears the stored style.
                    SuperMap.Data.TextStyle style2 = value as SuperMap.Data.TextStyle;
                    if (style2 != null)
                    {
                        // Two separate clones are made, one stored and one handed to subscribers,
                        // so a handler that changes the event's new value cannot alter the stored
                        // style.
                        this.m_style = style2.Clone();
                        newValue = style2.Clone();
                    }
                    else
                    {
                        this.m_style = null;
                        newValue = null;
                    }
                    this.OnButtonStyleChanged(new ButtonTextStyleChangedEventArgs(oldValue, newValue));
                    // Both styles in the event arguments are disposed as soon as the handlers
                    // return, so a handler must clone any value it wants to keep.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override SuperMap.Desktop.UI.StyleType Type
        {
            get
            {
                return StyleType.Text;
            }
        }

        /// <summary>
        /// Stores the caption only in this class and does not forward it to the base Text;
        /// DrawStyle uses it only for measuring.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.m_showText;
            }
            set
            {
                this.m_showText = value;
            }
        }
    }
}
