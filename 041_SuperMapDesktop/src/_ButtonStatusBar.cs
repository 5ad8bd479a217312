/*
 * Builds a small status-bar button control, either from an XMLRibbonButton passed to the
 * constructor or from an XmlElement through FromXml, and copies label, image, check state and
 * display style into it. A single m_buttonState value carries the visual state: the mouse
 * handlers, CheckState and the enabled check update it, and OnPaint draws from it through the
 * current theme renderer, then draws the image and/or text according to DisplayStyle. A click runs
 * the CtrlAction and then raises CtrlActionRun. CtrlAction and CustomProperty are stored on the
 * XMLRibbonButton when one was supplied, and in local fields otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using System.Diagnostics;
using System.ComponentModel.Design;
using SuperMap.Desktop.UI;
using System.Drawing.Design;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms.VisualStyles;

namespace SuperMap.Desktop
{
    internal class _ButtonStatusBar : UserControl, IButton, IBaseItem
    {
        /// <summary>
        /// Stays ImageOnly until Initialize or SetButtonAttribution picks a style.
        /// </summary>
        private DisplayStyle m_commandStyle = DisplayStyle.ImageOnly;
        /// <summary>
        /// Read by OnPaint: Flat is passed as the hover flag, Pushed as the pressed flag and
        /// Inactive as the disabled flag of DrawButton.
        /// </summary>
        private ButtonState m_buttonState;
        /// <summary>
        /// Null for buttons built by FromXml; when set, CtrlAction and CustomProperty are read from
        /// and written to this object.
        /// </summary>
        private XMLRibbonButton m_xmlRibbonCommand;
        private CheckState m_checkState;
        private int m_index;
        private string m_id;
        private IBaseItem m_container;
        private Bitmap m_image;
        private IRibbonTip m_tip;
        private string m_customProperty;
        /// <summary>
        /// Used only when m_xmlRibbonCommand is null.
        /// </summary>
        private ICtrlAction m_ctrlAction;

        /// <summary>
        /// Used by FromXml. The blank 16x16 bitmap gives OnPaint an image to draw even when the XML
        /// has no image attribute.
        /// </summary>
        internal _ButtonStatusBar() 
            : base()
        {
            this.MouseClick += baseItem_Click;
            this.MouseDown += _ButtonStatusBar_MouseDown;
            this.MouseUp += _ButtonStatusBar_MouseUp;
            this.MouseEnter += _ButtonStatusBar_MouseEnter;
            this.MouseLeave += _ButtonStatusBar_MouseLeave;
            this.m_image = new Bitmap(16, 16);
            // The handler is called directly here to seed m_buttonState from Enabled: Normal when
            // enabled, Inactive when not.
            this._ButtonStatusBar_EnabledChanged(this, new EventArgs());
            // Static event subscription, removed again in Dispose.
            CommonToolkit.ThemeStyleChangedEvent += CommonToolkit_ThemeStyleChangedEvent;
        }

        internal _ButtonStatusBar(XMLRibbonButton xmlRibbonCommand)
        {
            // Assigned before Initialize, so CheckState and the property setters already see the
            // ribbon command.
            this.m_xmlRibbonCommand = xmlRibbonCommand;
            this.Initialize(xmlRibbonCommand);
            this.MouseClick += baseItem_Click;
            this.MouseDown += _ButtonStatusBar_MouseDown;
            this.MouseUp += _ButtonStatusBar_MouseUp;
            this.MouseEnter += _ButtonStatusBar_MouseEnter;
            this.MouseLeave += _ButtonStatusBar_MouseLeave;
            this._ButtonStatusBar_EnabledChanged(this, new EventArgs());
            CommonToolkit.ThemeStyleChangedEvent += CommonToolkit_ThemeStyleChangedEvent;
            // The command's parent must be an XMLStatusBar; its AssociatedForm is handed to
            // BuildCtrlAction together with this control.
            XMLStatusBar xMLStatusBar = this.m_xmlRibbonCommand.Parent as XMLStatusBar;
            this.m_xmlRibbonCommand.BuildCtrlAction(this, xMLStatusBar.AssociatedForm);
        }

        /// <summary>
        /// Exceptions are written to the application output as a stack trace, so a failure part-way
        /// leaves the properties set so far in place.
        /// </summary>
        internal void Initialize(XMLRibbonButton xmlRibbonButton)
        {
            try
            {
                this.Text = xmlRibbonButton.Label;
                this.Visible = xmlRibbonButton.Visible;
                // The image file is loaded on demand only when a path is given and no image has
                // been loaded yet.
                if (!string.IsNullOrEmpty(xmlRibbonButton.ImageFile) && xmlRibbonButton.Image == null)
                {
                    xmlRibbonButton.LoadImage();
                }
                // Any source image is scaled into a 16x16 canvas; without one the canvas stays
                // blank.
                Bitmap image = new Bitmap(16, 16);
                if (xmlRibbonButton.Image != null)
                {
                    using (Graphics graphics = Graphics.FromImage(image))
                    {
                        graphics.DrawImage(xmlRibbonButton.Image, new Rectangle(0, 0, 16, 16));
                    }
                }
                this.Image = image;
                this.CheckState = xmlRibbonButton.CheckState;
                // Widths match OnPaint's layout: TextOnly is text width + 3, ImageOnly a fixed 20
                // px around a 14 px icon, ImageAndText text width + 23. For text 40 px wide that
                // gives 63 px, with the icon drawn from x = 45 to 59.
                if (xmlRibbonButton.Style == Janus.Windows.Ribbon.CommandStyle.TextOnly)
                {
                    this.DisplayStyle = SuperMap.Desktop.DisplayStyle.TextOnly;
                    Size size = TextRenderer.MeasureText(this.Text, this.Font);
                    this.Width = size.Width + 3;
                }
                else if (xmlRibbonButton.Style == Janus.Windows.Ribbon.CommandStyle.ImageOnly)
                {
                    this.DisplayStyle = SuperMap.Desktop.DisplayStyle.ImageOnly;
                    this.Width = 20;
                }
                else
                {
                    this.DisplayStyle = SuperMap.Desktop.DisplayStyle.ImageAndText;
                    Size size = TextRenderer.MeasureText(this.Text, this.Font);
                    this.Width = size.Width + 23;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns null only if the constructor itself throws; a failure in a later step is logged
        /// and the partly filled button is still returned.
        /// </summary>
        internal static _ButtonStatusBar FromXml(XmlElement itemNode)
        {
            _ButtonStatusBar button = null;
            try
            {
                button = new _ButtonStatusBar();
                // A missing or unparsable index is ignored and Index stays 0, so the other
                // attributes are still read.
                try
                {
                    button.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
                }
                catch
                {
                }

                _ButtonStatusBar.SetButtonAttribution(button, itemNode);
                // SetButtonAttribution has already set Text from the same label and sized the
                // width from it.
                button.ID = itemNode.GetAttribute("id");
                button.Text = itemNode.GetAttribute("label");
                button.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return button;
        }

        /// <summary>
        /// OnPaint draws through the current theme's renderer, so a theme change needs a repaint.
        /// </summary>
        void CommonToolkit_ThemeStyleChangedEvent(object sender, SuperMap.Desktop.UI.ThemeStyleChangedEventArgs args)
        {
            Invalidate();
        }

        /// <summary>
        /// The static event would otherwise keep a reference to this disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            CommonToolkit.ThemeStyleChangedEvent -= CommonToolkit_ThemeStyleChangedEvent;
        }

        #region 父接口实现

        /// <summary>
        /// Checked maps to the Pushed state and every other value to Normal, but only while
        /// enabled, so a disabled button keeps its Inactive look.
        /// </summary>
        public CheckState CheckState
        {
            get
            {
                return m_checkState;
            }
            set
            {
                m_checkState = value;
                // Invalidate is called only when the visual state actually changes.
                if (m_checkState == CheckState.Checked)
                {
                    if (this.Enabled && (m_buttonState != ButtonState.Pushed))
                    {
                        m_buttonState = ButtonState.Pushed;
                        this.Invalidate();
                    }
                }
                else
                {
                    if (this.Enabled && (m_buttonState != ButtonState.Normal))
                    {
                        m_buttonState = ButtonState.Normal;
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Get and set both go to the XMLRibbonButton when present, so the two sources never need
        /// syncing.
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get
            {
                return m_xmlRibbonCommand != null ? m_xmlRibbonCommand.CtrlAction : m_ctrlAction;
            }
            set
            {
                if (m_xmlRibbonCommand != null)
                {
                    m_xmlRibbonCommand.CtrlAction = value;
                }
                else
                {
                    m_ctrlAction = value;
                }
            }
        }
        /// <summary>
        /// Raised by baseItem_Click only after CtrlAction.Run returns without throwing.
        /// </summary>
        public event EventHandler CtrlActionRun;

        /// <summary>
        /// The button has no child items, so any index gives null.
        /// </summary>
        public IBaseItem this[int index]
        {
            get
            {
                return null;
            }
        }

        public string CustomProperty
        {
            get
            {
               return m_xmlRibbonCommand != null ? m_xmlRibbonCommand.CustomProperty : m_customProperty;
            }
            set
            {
                if (m_xmlRibbonCommand != null)
                {
                    m_xmlRibbonCommand.CustomProperty = value;
                }
                else
                {
                    m_customProperty = value;
                }
            }
        }

        /// <summary>
        /// Control.Bounds is relative to the parent's client area, not to the screen.
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                return this.Bounds;
            }
        }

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

        public string ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public IBaseItem RibbonContainer
        {
            get
            {
                return m_container;
            }
            internal set
            {
                m_container = value;
            }
        }

        /// <summary>
        /// Explicit implementations forward to the inherited Control properties.
        /// </summary>
        bool IBaseItem.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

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
        #endregion 父接口实现

        #region IBaseItem 泛型实现

        public Bitmap Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
            }
        }

        /// <summary>
        /// The getter returns null, while the setter replaces the same bitmap that Image returns.
        /// </summary>
        public Bitmap LargeImage
        {
            get
            {
                return null;
            }
            set
            {
                m_image = value;
            }
        }

        /// <summary>
        /// Fixed at Small; assigned values are discarded.
        /// </summary>
        public SizeStyle SizeStyle
        {
            get
            {
                return SizeStyle.Small;
            }
            set
            {
            }
        }

        public DisplayStyle DisplayStyle
        {
            get
            {
                return m_commandStyle;
            }
            set
            {
                m_commandStyle = value;
            }
        }

        public IRibbonTip Tip
        {
            get
            {
                return m_tip;
            }
            set
            {
                m_tip = value;
            }
        }

        #endregion IBaseItem 泛型实现

        /// <summary>
        /// Sets Normal when enabled and Inactive when not; any exception is swallowed.
        /// </summary>
        private void _ButtonStatusBar_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Enabled)
                {
                    m_buttonState = ButtonState.Normal;
                }
                else
                {
                    m_buttonState = ButtonState.Inactive;
                }
                this.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The mouse handlers form a small cycle while enabled: enter gives Flat, down gives
        /// Pushed, up gives Flat again, leave gives Normal. When disabled they do nothing, so the
        /// Inactive state is kept.
        /// </summary>
        private void _ButtonStatusBar_MouseLeave(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                m_buttonState = ButtonState.Normal;
                this.Invalidate();
            }
        }

        private void _ButtonStatusBar_MouseEnter(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                m_buttonState = ButtonState.Flat;
                this.Invalidate();
            }
        }

        private void _ButtonStatusBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                m_buttonState = ButtonState.Flat;
                this.Invalidate();
            }
        }

        private void _ButtonStatusBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                m_buttonState = ButtonState.Pushed;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Grayscale copy used for disabled painting: each pixel gets the plain average of R, G and
        /// B and keeps its alpha. For example, (200, 100, 30) becomes (110, 110, 110). The source
        /// must be a Bitmap, and a new copy is made on each call.
        /// </summary>
        private Image GetUnEnableImage(Bitmap sourceImage)
        {
            Bitmap bitmap = sourceImage.Clone() as Bitmap;
            for (int x = 0; x < sourceImage.Width; x++)
            {
                for (int y = 0; y < sourceImage.Height; y++)
                {
                    Color color = sourceImage.GetPixel(x, y);
                    int intColor = ((int)color.R + (int)color.G + (int)color.B) / 3;
                    Color onColor = Color.FromArgb((int)color.A, intColor, intColor, intColor);
                    bitmap.SetPixel(x, y, onColor);
                }
            }
            return bitmap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The theme background is drawn first so the image and text land on top of it.
            base.OnPaint(e);
            try
            {
                // With no theme or panel style, no button background is drawn.
                if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null && CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle != null)
                {
                    CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer.DrawButton(e.Graphics, e.ClipRectangle,
                        m_buttonState == ButtonState.Flat, m_buttonState == ButtonState.Pushed, m_buttonState == ButtonState.Inactive);
                }
                Image imageToDraw = m_image;
                if (!this.Enabled)
                {
                    imageToDraw = GetUnEnableImage(imageToDraw as System.Drawing.Bitmap);
                }
                if (m_commandStyle == SuperMap.Desktop.DisplayStyle.ImageOnly)
                {
                    // Centers a 14x14 icon in the clip rectangle: for a 20x22 area at the origin
                    // that is x = 10 - 7 = 3 and y = 11 - 7 = 4.
                    Rectangle rect = new Rectangle(e.ClipRectangle.Location.X + e.ClipRectangle.Width / 2 - 7, e.ClipRectangle.Location.Y + e.ClipRectangle.Height / 2 - 7, 14, 14);
                    e.Graphics.DrawImage(imageToDraw, rect);
                }
                else if (m_commandStyle == SuperMap.Desktop.DisplayStyle.TextOnly)
                {
                    // Text is drawn in black at a fixed offset of (1, 2), whatever the theme.
                    e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(Color.Black), new Point(1, 2));
                }
                else
                {
                    e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(Color.Black), new Point(1, 2));
                    // The icon starts 5 px past the measured text width, matching the + 23 width
                    // set for ImageAndText.
                    e.Graphics.DrawImage(imageToDraw, new Rectangle(TextRenderer.MeasureText(this.Text, this.Font).Width + 5, 1, 14, 14));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// With no CtrlAction a click does nothing, and CtrlActionRun is not raised.
        /// </summary>
        private void baseItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (CtrlAction != null)
                {
                    CtrlAction.Run();
                    if (CtrlActionRun != null)
                    {
                        this.CtrlActionRun(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 添加自带控制器
        /// <summary>
        /// Mirrors Initialize for XML input. A checkState of "true" in any letter case gives
        /// Checked, and anything else gives Unchecked. A style of "text" or "image" in any case
        /// picks that style, and any other value, including none, gives ImageAndText.
        /// </summary>
        private static void SetButtonAttribution(_ButtonStatusBar btnItem, XmlElement itemNode)
        {
            try
            {
                btnItem.Text = itemNode.GetAttribute("label");
                Bitmap image = new Bitmap(16, 16);
                Bitmap subBitmap = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(itemNode.GetAttribute("image"));
                // An empty image attribute or a path that yields no bitmap leaves the 16x16 canvas
                // blank.
                if (itemNode.GetAttribute("image") != string.Empty && subBitmap != null)
                {
                    using (Graphics graphics = Graphics.FromImage(image))
                    {
                        graphics.DrawImage(subBitmap, new Rectangle(0, 0, 16, 16));
                    } //通过using可以去掉using大括号里面的所有资源
                }
                btnItem.Image = image;
                if (itemNode.GetAttribute("checkState").ToLower().Equals("true"))
                {
                    btnItem.CheckState = CheckState.Checked;
                }
                else
                {
                    btnItem.CheckState = CheckState.Unchecked;
                }

                Size measureText;
                switch (itemNode.GetAttribute("style").ToLower())
                {
                    case "text":
                        btnItem.DisplayStyle = DisplayStyle.TextOnly;
                        measureText = TextRenderer.MeasureText(btnItem.Text, btnItem.Font);
                        btnItem.Width = measureText.Width + 3;
                        break;
                    case "image":
                        btnItem.DisplayStyle = DisplayStyle.ImageOnly;
                        btnItem.Width = 20;
                        break;
                    default:
                        btnItem.DisplayStyle = DisplayStyle.ImageAndText;
                        measureText = TextRenderer.MeasureText(btnItem.Text, btnItem.Font);
                        btnItem.Width = measureText.Width + 23;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 添加自带控制器

        /// <summary>
        /// Designer layout: sets the control name and a default 75x23 size.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Name = "_ButtonStatusBar";
            base.Size = new System.Drawing.Size(75, 23);
            base.ResumeLayout(false);
        }
    }
}
