namespace DevAge.Drawing.VisualElements
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    #region CheckBox.cs

    /// <summary>
    /// Represents a VisualElement for a checkbox.
    /// </summary>
    [System.Serializable]
    internal class CheckBox : CheckBoxBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="CheckBox"/> class
        /// </summary>
        public CheckBox()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CheckBox"/> class
        /// </summary>
        /// <param name="other">The item to be copied</param>
        public CheckBox(CheckBox other) : base(other)
        {
        }

        /// <summary>
        /// Create a deep copy of this item
        /// </summary>
        /// <returns>The copy of the item</returns>
        public override object Clone()
        {
            return new CheckBox(this);
        }

        /// <summary>
        /// Called when a drawing is needed.
        /// </summary>
        /// <param name="graphics">Graphics where to draw</param>
        /// <param name="area">Area where to draw the element</param>
        protected override void OnDraw(DevAge.Drawing.GraphicsCache graphics, System.Drawing.RectangleF area)
        {
            ButtonState state;
            // Hot is drawn the same as Normal; only Disabled and Pressed change the frame.
            if (this.Style == ControlDrawStyle.Disabled)
            {
                state = ButtonState.Inactive;
            }
            else if (this.Style == ControlDrawStyle.Pressed)
            {
                state = ButtonState.Pushed;
            }
            else if (this.Style == ControlDrawStyle.Hot)
            {
                state = ButtonState.Normal;
            }
            else
            {
                state = ButtonState.Normal;
            }

            if (this.CheckBoxState == DevAge.Drawing.CheckBoxState.Checked)
            {
                // Checked is added as a flag, so a pressed or disabled box can also show its check
                // mark.
                state |= ButtonState.Checked;
            }

            // The area is rounded to whole pixels because ControlPaint takes an integer Rectangle.
            ControlPaint.DrawCheckBox(graphics.Graphics, System.Drawing.Rectangle.Round(area), state);
        }

        /// <summary>
        /// Get the content size of the element. When layout is performed in <see cref="VisualElementContainer"/>, this ContentSize could be rounded or changed if Stretch or Anchor is used.
        /// </summary>
        /// <param name="measure"><see cref="MeasureHelper"/> used for measurement</param>
        /// <param name="maxSize">Maximum width available</param>
        /// <returns>The current element size</returns>
        protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
        {
            // Fixed 16x16 regardless of maxSize.
            return new SizeF(16, 16);
        }
    }

    #endregion CheckBox.cs

    #region BackgroundBase.cs

    /// <summary>
    /// Base class for VisualElement that have a background.
    /// </summary>
    [System.Serializable]
    internal abstract class BackgroundBase : VisualElementBase, IBackground
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="BackgroundBase"/> class
        /// </summary>
        public BackgroundBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="BackgroundBase"/> class
        /// </summary>
        /// <param name="other">The item to be copied</param>
        public BackgroundBase(BackgroundBase other) : base(other)
        {
        }

        #endregion Constructors

        #region Background Methods

        /// <summary>
        /// Get the content area given a background area.
        /// For example for a button the content area will be the area smaller 2 pixel from each side, considering also the border.
        /// </summary>
        /// <param name="measure"><see cref="MeasureHelper"/> used for measurement</param>
        /// <param name="backGroundArea">The background area</param>
        /// <returns>The content area</returns>
        public virtual System.Drawing.RectangleF GetBackgroundContentRectangle(MeasureHelper measure, RectangleF backGroundArea)
        {
            // Default: the background takes no room, so the content area equals the background
            // area.
            return backGroundArea;
        }

        /// <summary>
        /// Given a content size returns the extent of the background.
        /// For example for a button the extent will be the contentSize adding 2 pixel for each side, considering also the border.
        /// </summary>
        /// <param name="measure"><see cref="MeasureHelper"/> used for measurement</param>
        /// <param name="contentSize">The size of the content</param>
        /// <returns>The background size that contain the content</returns>
        public virtual System.Drawing.SizeF GetBackgroundExtent(MeasureHelper measure, System.Drawing.SizeF contentSize)
        {
            return contentSize;
        }

        #endregion Background Methods

        #region VisualElementBase Overrides

        /// <summary>
        /// Called when a drawing is needed. This method do not draw anything.
        /// </summary>
        /// <param name="graphics">Graphics where to draw</param>
        /// <param name="area">Area where to draw the element</param>
        protected override void OnDraw(DevAge.Drawing.GraphicsCache graphics, System.Drawing.RectangleF area)
        {
            //This method not draw anything
        }

        /// <summary>
        /// Get the content size of the element. When layout is performed in <see cref="VisualElementContainer"/>, this ContentSize could be rounded or changed if Stretch or Anchor is used.
        /// </summary>
        /// <param name="measure"><see cref="MeasureHelper"/> used for measurement</param>
        /// <param name="maxSize">Maximum width available</param>
        /// <returns>The current element size</returns>
        protected override System.Drawing.SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
        {
            SizeF contentSize = System.Drawing.SizeF.Empty;
            // A background alone measures as the extent around empty content, which is 0x0 with
            // the default extent.
            return GetBackgroundExtent(measure, contentSize);
        }

        #endregion VisualElementBase Overrides
    }

    #endregion BackgroundBase.cs

    #region ButtonBase.cs

    /// <summary>
    /// Base class for VisualElement that are buttons.
    /// </summary>
    [System.Serializable]
    internal abstract class ButtonBase : BackgroundBase, IButton
    {
        #region Fields

        /// <summary>
        /// Normal until set, matching what ShouldSerializeStyle treats as the default.
        /// </summary>
        private ButtonStyle mControlDrawStyle = ButtonStyle.Normal;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="ButtonBase"/> class
        /// </summary>
        public ButtonBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ButtonBase"/> class
        /// </summary>
        /// <param name="other">The item to be copied</param>
        public ButtonBase(ButtonBase other)
            : base(other)
        {
            // The copy keeps the source's Style.
            this.Style = other.Style;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="ButtonStyle"/> of the button
        /// </summary>
        public virtual ButtonStyle Style
        {
            get { return this.mControlDrawStyle; }
            set { this.mControlDrawStyle = value; }
        }

        /// <summary>
        /// If the <see cref="Style"/> should be serialized
        /// </summary>
        /// <returns>True if the property should be serialized</returns>
        protected virtual bool ShouldSerializeStyle()
        {
            // Normal is the default, so only other styles are written by the designer.
            return Style != ButtonStyle.Normal;
        }

        #endregion Properties
    }

    #endregion ButtonBase.cs
}

namespace DevAge
{
    using System;
    using DevAge.Drawing;
    using DevAge.Drawing.VisualElements;

    #region TypeNotSupportedException.cs

    /// <summary>
    /// Represents an error that occurs when the Type has not been handled.
    /// </summary>
    [System.Serializable]
    internal class TypeNotSupportedException : DevAgeApplicationException
    {
        /// <summary>
        /// Inizialiaze a new instance of TypeNotSupportetException
        /// </summary>
        /// <param name="pType">The type not supported</param>
        public TypeNotSupportedException(Type pType) : base(String.Concat("Type ", pType.ToString(), " not supported exception"))
        {
        }

        /// <summary>
        /// Inizialiaze a new instance of TypeNotSupportetException
        /// </summary>
        /// <param name="pType">The type not supported</param>
        /// <param name="p_InnerException">The Exception that is the cause of the current exception. If the inner_exception parameter is not a Nothing reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public TypeNotSupportedException(Type pType, Exception p_InnerException) : base(String.Concat("Type ", pType.ToString(), " not supported exception"), p_InnerException)
        {
        }
    }

    #endregion TypeNotSupportedException.cs

    #region UnrecognizedCommandLineParametersException.cs

    /// <summary>
    /// Represents an error that occurs when the command line custom parameters
    /// could not be recognized.
    /// </summary>
    /// <remarks>
    /// This error may occur when parsing application command line.
    /// </remarks>
    [System.Serializable]
    internal class UnrecognizedCommandLineParametersException : DevAgeApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnrecognizedCommandLineParametersException"/> class.
        /// </summary>
        public UnrecognizedCommandLineParametersException(string parameter)
            : base(String.Concat("Unrecognized command line parameter ", parameter, "."))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnrecognizedCommandLineParametersException"/> class.
        /// </summary>
        /// <param name="p_InnerException">The Exception that is the cause of the current exception. If the inner_exception parameter is not a Nothing reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public UnrecognizedCommandLineParametersException(string parameter, Exception p_InnerException)
            : base(String.Concat("Unrecognized command line parameter ", parameter, "."), p_InnerException)
        {
        }
    }

    #endregion UnrecognizedCommandLineParametersException.cs

    #region ConversionErrorException.cs

    /// <summary>
    /// Represents an error that occurs when a conversion error has occurred.
    /// </summary>
    [System.Serializable]
    internal class ConversionErrorException : DevAgeApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConversionErrorException"/> class.
        /// </summary>
        public ConversionErrorException(string destinationType, string value, string extendedMessage)
            : base(String.Concat(extendedMessage, ", cannot convert ", value, " to ", destinationType, "."))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConversionErrorException"/> class.
        /// </summary>
        public ConversionErrorException(string destinationType, string value)
            : base(String.Concat("Cannot convert ", value, " to ", destinationType, "."))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConversionErrorException"/> class.
        /// </summary>
        /// <param name="p_InnerException">The Exception that is the cause of the current exception. If the inner_exception parameter is not a Nothing reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public ConversionErrorException(string destinationType, string value, Exception p_InnerException)
            : base(String.Concat("Cannot convert ", value, " to ", destinationType, "."), p_InnerException)
        {
        }
    }

    #endregion ConversionErrorException.cs

    #region ExceptionEventArgs.cs

    /// <summary>
    /// Provides data for an exception event.
    /// </summary>
    internal class ExceptionEventArgs : EventArgs
    {
        private Exception mException;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionEventArgs"/> class.
        /// </summary>
        /// <param name="ex">The exception.</param>
        public ExceptionEventArgs(Exception ex)
        {
            // The exception is stored as given, null included.
            this.mException = ex;
        }

        /// <summary>
        /// Gets the exception event.
        /// </summary>
        public Exception Exception
        {
            get { return this.mException; }
        }
    }

    #endregion ExceptionEventArgs.cs
}

namespace DevAge.Windows.Forms
{
    #region DevAgeTextBox.cs

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevAge.ComponentModel.Validator;

    /// <summary>
    ///	Summary description for DevAgeTextBox.
    /// </summary>
    internal class DevAgeTextBox : TextBox
    {
        #region Fields

        /// <summary>
        /// Off by default, so typed text is left as typed.
        /// </summary>
        private bool mFormatValue;

        private IValidator mValidator;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DevAgeTextBox"/> class.
        /// </summary>
        public DevAgeTextBox()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Called before the control lost the focus and if the Text has been changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValidating(CancelEventArgs e)
        {
            // Base first, so Validating handlers attached to the control run before the value
            // check.
            base.OnValidating(e);

            object convertedValue;
            if (IsValidValue( out convertedValue) == false)
            {
                // Cancelling keeps focus in the box until the text is valid.
                e.Cancel = true;
            }
            else if (this.FormatValue == true && this.Validator != null)
            {
                // The string conversion form is preferred; the display string is the fallback.
                if (this.Validator.IsStringConversionSupported() == true)
                {
                    this.Text = this.Validator.ValueToString(convertedValue);
                }
                else
                {
                    this.Text = this.Validator.ValueToDisplayString(convertedValue);
                }
            }
        }

        #endregion Methods

        #region IDataBindingTextBox Members

        /// <summary>
        /// When this value is true after a ValueChanged the value will be printed again with the correct format,
        /// so if I type 1.3 the value of the text box will be 1.300
        /// </summary>
        [DefaultValue(false)]
        public bool FormatValue
        {
            get { return this.mFormatValue; }
            set { this.mFormatValue = value; }
        }

        #endregion IDataBindingTextBox Members

        #region IControlValidator Members

        [DefaultValue(null)]
        public IValidator Validator
        {
            get
            {
                return this.mValidator;
            }
            set
            {
                // Assigning the same validator again does nothing, so its Changed handler is never
                // added twice.
                if (this.mValidator != value)
                {
                    if (this.mValidator != null)
                    {
                        // The old validator's handler is removed first so it no longer reapplies
                        // rules to this box.
                        this.mValidator.Changed -= new System.EventHandler(this.mValidator_Changed);
                    }

                    this.mValidator = value;
                    if (this.mValidator != null)
                    {
                        this.mValidator.Changed += new System.EventHandler(this.mValidator_Changed);
                    }
                    // Rules are reapplied on every replacement, including when the validator is
                    // cleared to null.
                    ApplyValidatorRules();
                }
            }
        }

        private void mValidator_Changed(object sender, System.EventArgs e)
        {
            ApplyValidatorRules();
        }

        /// <summary>
        /// Empty hook for subclasses; called whenever the validator is replaced or raises Changed.
        /// </summary>
        protected virtual void ApplyValidatorRules()
        {
        }

        /// <summary>
        /// Check if the IsValidValue.
        /// </summary>
        /// <param name="convertedValue">The converted value.</param>
        /// <returns>True if it's IsValidValue.</returns>
        public bool IsValidValue(out object convertedValue)
        {
            // With a validator, the converted value is whatever it returns through its out
            // parameter, even when the check fails.
            if (this.Validator != null)
            {
                if (this.Validator.IsValidObject(this.Text, out convertedValue) == false)
                {
                    return false;
                }
            }
            else
            {
                // Without a validator, any text is valid and the value is the text unchanged.
                convertedValue = this.Text;
            }

            return true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get
            {
                object validValue;
                if(this.IsValidValue(out validValue))
                    return validValue;

                // Reading Value while the text does not validate throws instead of returning a
                // partial value.
                throw new ArgumentOutOfRangeException("Text");
            }
            set
            {
                // With a validator, formatting follows the same preference as OnValidating.
                if (this.Validator != null)
                {
                    if (this.Validator.IsStringConversionSupported() == true)
                    {
                        this.Text = this.Validator.ValueToString(value);
                    }
                    else
                    {
                        this.Text = this.Validator.ValueToDisplayString(value);
                    }
                }
                else
                {
                    // Without a validator, null becomes an empty box.
                    if (value == null)
                    {
                        this.Text = "";
                    }
                    else
                    {
                        this.Text = value.ToString();
                    }
                }
            }
        }

        #endregion IControlValidator Members
    }

    #endregion DevAgeTextBox.cs
}

namespace SuperMap.Desktop
{
    using System;
    using Janus.Windows.Ribbon;

    #region _Ribbon.cs

    /// <summary>
    /// Ribbon whose tabs are created empty from the plugin ribbon settings and built only when a
    /// tab is about to be selected.
    /// </summary>
    internal class _Ribbon : Janus.Windows.Ribbon.Ribbon, SuperMap.Desktop.IRibbon
    {
        private bool m_customizeMode = false;


        public _Ribbon()
        {
            // Tabs are built in the selection-changing handler, so a tab's content exists before
            // it is shown.
            base.ChangingSelectedTab += new TabCancelEventHandler(UIRibbon_ChangingSelectedTab);
        }

        public bool CustomizeMode
        {
            get
            {
                return this.m_customizeMode;
            }
            set
            {
                this.m_customizeMode = value;
            }
        }

        private void UIRibbon_ChangingSelectedTab(object sender, TabCancelEventArgs e)
        {
            if (e.Tab is _RibbonTab)
            {
                _RibbonTab child = e.Tab as _RibbonTab;
                // Build runs on every selection change to this tab, not only the first.
                child.Build();
            }
        }


        public bool Load(WorkEnvironment workEnvironment, bool loadAllTab)
        {
            _RibbonTab tab;
            foreach (XMLRibbonTab xmlTab in workEnvironment.PluginInfos.ApplicationRibbon.Tabs)
            {
                // Only tabs without a form class name are added here.
                if (string.IsNullOrEmpty(xmlTab.FormClassName))
                {
                    tab = new _RibbonTab(xmlTab);
                    base.Tabs.Add(tab);
                }
            }
            // Always returns true.
            return true;
        }
    }

    #endregion _Ribbon.cs
}


namespace SuperMap.Desktop.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    #region UIButton.cs

    /// <summary>
    /// Provides a button optimized for theme styling
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming"
    , "CA1724:TypeNamesShouldNotMatchNamespaces"
    , Justification = "")]
    [ToolboxBitmap(typeof(UIButton), "Resources.Toolbox.UIButton.png")]
    public class UIButton : Button
    {
        #region Fields

        /// <summary>
        /// Set only by OnMouseDown and cleared only by OnMouseUp.
        /// </summary>
        private bool m_buttonPushed = false;
        /// <summary>
        /// Grayed copy of Image for the disabled state, owned and disposed by this button.
        /// </summary>
        private Image m_unEnableIamge = null;
        private UIControlRenderer m_renderer;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize the class
        /// </summary>
        public UIButton()
            : base()
        {
            // Gray renderer used until a theme style supplies one.
            this.m_renderer = new UIControlRenderer(Color.Gray);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Called when when the handle is created
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The current theme is applied before subscribing, so the first paint already uses it.
            // The handler is removed in OnHandleDestroyed, so a recreated handle adds it again
            // only once.
            this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += this.OnThemeStyleChanged;

            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Called when when the handle is destroyed
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribing here pairs with the subscription in OnHandleCreated.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= this.OnThemeStyleChanged;

            base.OnHandleDestroyed(e);

            //Release the unEnable image
            if (this.m_unEnableIamge != null)
            {
                // The grayed image is owned by this button; after disposal the next disabled paint
                // builds it again.
                this.m_unEnableIamge.Dispose();
                this.m_unEnableIamge = null;
            }
        }



        /// <summary>
        /// Occurs when the theme style changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            this.OnChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// Change the ThemeStyle
        /// </summary>
        /// <param name="themeStyle"></param>
        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // A null theme or panel style keeps the renderer in use, which is the gray default
            // until a theme arrives.
            if (themeStyle != null && themeStyle.PanelStyle != null)
            {
                this.m_renderer = themeStyle.PanelStyle.ControlRenderer;
                // In the VS2005 style the default Button painting is used, and an image button
                // then gets the system control background.
                if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.VS2005)
                {
                    if (this.Image != null)
                    {
                        this.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// The LocationChanged event is fired after the Location property value has changed
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            //Raise the Invalidated event
            this.Refresh();
        }

        /// <summary>
        /// Get the unEnable image of the source image
        /// </summary>
        /// <param name="sourceImage"></param>
        /// <returns></returns>
        private Image GetUnEnableImage(Bitmap sourceImage)
        {
            //Clone the source image
            Bitmap unEnableIamge = sourceImage.Clone() as Bitmap;

            //Set pixel's color to gray
            for (int i = 0; i < sourceImage.Width; i++)
            {
                for (int j = 0; j < sourceImage.Height; j++)
                {
                    Color pixelColor = sourceImage.GetPixel(i, j);
                    // Each pixel becomes the integer mean of its red, green and blue values, so
                    // (30, 60, 90) becomes gray 60 and (10, 10, 11) truncates to 10.
                    int gray = ((pixelColor.R + pixelColor.G + pixelColor.B) / 3);
                    // The source pixel's alpha is kept, so transparent areas stay transparent.
                    Color newColor = Color.FromArgb(pixelColor.A, gray, gray, gray);
                    unEnableIamge.SetPixel(i, j, newColor);
                }
            }

            //Return the unEnable image
            return unEnableIamge;
        }



        /// <summary>
        /// Indicates whether the button is pushed
        /// </summary>
        /// <returns>True if the button is pushed</returns>
        protected bool IsPushed()
        {
            // Pressed is shown only while the mouse is both held down and over the button;
            // dragging out while held draws it unpressed. The client rectangle is converted to
            // screen coordinates because Cursor.Position is in screen coordinates.
            return this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position) && this.m_buttonPushed;
        }

        /// <summary>
        /// Indicates whether the mouse is in the button client react
        /// </summary>
        /// <returns>True if the mouse is in the button client react</returns>
        protected bool IsMouseIn()
        {
            return this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position);
        }



        /// <summary>
        /// Paint the button
        /// </summary>
        /// <param name="e">An PaintEventArgs that contains the event data</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The VS2005 style hands painting to the base Button; any other style draws through
            // the renderer, and nothing is drawn when there is no renderer.
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null &&
                SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.VS2005)
            {
                //IE8下面:执行default的onpaint会导致报错.
                try
                {
                    base.OnPaint(e);
                }
                catch
                {
                }
            }
            else if (this.m_renderer != null)
            {
                bool mouseIn = this.IsMouseIn();
                // Both states are read from the live cursor position, not from mouse events.
                bool pushed = this.IsPushed();
                Rectangle rect = new Rectangle(0, 0,
                    this.Bounds.Width, this.Bounds.Height);
                this.m_renderer.DrawButton(e.Graphics, rect, mouseIn, pushed, !this.Enabled);

                //Draw the focuse rectangle
                Rectangle focuseRectangle = new Rectangle(2, 2, rect.Width - 5, rect.Height - 5);
                if (this.Focused)
                {
                    Pen pen = new Pen(this.m_renderer.BorderColor);
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, focuseRectangle);
                    pen.Dispose();
                }

                //Draw the image and string
                Image image = this.Image;
                Color foreColor = this.ForeColor;

                // A disabled button always draws gray text and a grayed copy of its image.
                if (!this.Enabled)
                {
                    foreColor = Color.Gray;
                    if (image != null)
                    {
                        // The grayed copy is built once, on the first disabled paint, and reused
                        // until the handle is destroyed.
                        if (this.m_unEnableIamge == null)
                        {
                            this.m_unEnableIamge = GetUnEnableImage(image as Bitmap);
                        }
                        image = this.m_unEnableIamge;
                    }
                }

                //The text area
                RectangleF textClient = RectangleF.Empty;

                if (image != null)
                {
                    Rectangle imageDrawRect = Rectangle.Empty;

                    switch (this.TextImageRelation)
                    {
                        case TextImageRelation.ImageBeforeText:
                            {
                                int imageWidth = image.Width;
                                int textWidth = 3;
                                int Height = focuseRectangle.Height - 2;
                                int itemY = focuseRectangle.Y + 1;

                                if (focuseRectangle.Width - textWidth > imageWidth)
                                {
                                    textWidth = rect.Width - imageWidth;
                                }
                                else
                                {
                                    // A button narrower than 9 pixels leaves no room for the
                                    // image, so it collapses to one pixel wide.
                                    if (focuseRectangle.Width - 4 < 0)
                                    {
                                        imageWidth = 1;
                                    }
                                }
                                int itemX = focuseRectangle.X + imageWidth;

                                textClient = new RectangleF(itemX, itemY, textWidth, Height);
                                if (Height > image.Height)
                                {
                                    itemY += (Height - image.Height) / 2;
                                    Height = image.Height;
                                }

                                imageDrawRect = new Rectangle(focuseRectangle.X + 5, itemY, imageWidth, Height);
                            }
                            break;
                        case TextImageRelation.TextBeforeImage:
                            {
                                int imageWidth = image.Width;
                                int textWidth = 3;
                                int Height = focuseRectangle.Height - 2;
                                int itemY = focuseRectangle.Y + 1;

                                if (focuseRectangle.Width - textWidth > imageWidth)
                                {
                                    textWidth = rect.Width - imageWidth;
                                }
                                else
                                {
                                    if (focuseRectangle.Width - 4 < 0)
                                    {
                                        imageWidth = 1;
                                    }
                                }
                                int itemX = focuseRectangle.X + textWidth;

                                textClient = new RectangleF(rect.X + 1, itemY, textWidth, Height);
                                if (Height > image.Height)
                                {
                                    itemY += (Height - image.Height) / 2;
                                    Height = image.Height;
                                }

                                imageDrawRect = new Rectangle(itemX, itemY, imageWidth, Height);
                            }
                            break;
                        case TextImageRelation.ImageAboveText:
                            {
                                int imageHeight = image.Height;
                                int textHeight = this.Font.Height;
                                int Width = focuseRectangle.Width - 2;
                                int itemX = focuseRectangle.X + 1;

                                if (focuseRectangle.Height - textHeight > imageHeight)
                                {
                                    textHeight = rect.Height - imageHeight;
                                }
                                else
                                {
                                    // When the focus rectangle is shorter than one text line, the
                                    // image shrinks to one pixel high.
                                    if (focuseRectangle.Height - textHeight < 0)
                                    {
                                        imageHeight = 1;
                                    }
                                }
                                int itemY = focuseRectangle.Y + imageHeight;

                                textClient = new RectangleF(itemX, itemY, Width, textHeight);

                                int imageDrawX = itemX;
                                int imageDrawY = focuseRectangle.Y + 1;
                                if (Width > image.Width)
                                {
                                    imageDrawX = itemX + (Width - image.Width) / 2;
                                    Width = image.Width;
                                }

                                imageDrawRect = new Rectangle(imageDrawX, imageDrawY, Width, imageHeight);
                            }
                            break;
                        case TextImageRelation.TextAboveImage:
                            {
                                int imageHeight = image.Height;
                                int textHeight = this.Font.Height;
                                int Width = focuseRectangle.Width - 2;
                                int itemX = focuseRectangle.X + 1;

                                if (focuseRectangle.Height - textHeight > imageHeight)
                                {
                                    textHeight = focuseRectangle.Height - imageHeight;
                                }
                                else
                                {
                                    if (focuseRectangle.Height - textHeight < 0)
                                    {
                                        imageHeight = 1;
                                    }
                                }

                                textClient = new RectangleF(itemX, focuseRectangle.Y + 1, Width, textHeight);

                                int imageDrawX = itemX + textHeight;
                                int imageDrawY = focuseRectangle.Y + textHeight;
                                if (Width > image.Width)
                                {
                                    imageDrawX = itemX + (Width - image.Width) / 2;
                                    Width = image.Width;
                                }

                                imageDrawRect = new Rectangle(imageDrawX, imageDrawY, Width, imageHeight);
                            }
                            break;
                        default:
                            {
                                // Without a known relation, the image is centred in the focus
                                // rectangle and the text spans the whole button inset by 3.
                                // Example: a 75x23 button and a 16x16 image put the image at (29,
                                // 3, 16, 16).
                                int itemX = focuseRectangle.X + 1;
                                int itemY = focuseRectangle.Y + 1;
                                int Width = focuseRectangle.Width - 2;
                                int Height = focuseRectangle.Height - 2;
                                if (Width > image.Width)
                                {
                                    itemX += (Width - image.Width) / 2;
                                    Width = image.Width;
                                }
                                if (Height > image.Height)
                                {
                                    itemY += (Height - image.Height) / 2;
                                    Height = image.Height;
                                }

                                textClient = new RectangleF(rect.X + 3, rect.Y + 3, rect.Width - 6, rect.Height - 6);
                                imageDrawRect = new Rectangle(itemX, itemY, Width, Height);
                            }
                            break;
                    }
                    //Draw the image
                    e.Graphics.DrawImage(image, imageDrawRect);
                }
                else
                {
                    // With no image, the text fills the button inset by 3 pixels, and by 4 at the
                    // top.
                    textClient = new RectangleF(3, 4, rect.Width - 6, rect.Height - 6);
                }

                SolidBrush foreBrush = new SolidBrush(foreColor);
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                // Ampersands are hidden rather than drawn, and no mnemonic underline is shown.
                stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
                //Draw the text
                e.Graphics.DrawString(this.Text, this.Font, foreBrush, textClient, stringFormat);
                foreBrush.Dispose();
            }
        }

        /// <summary>
        /// Raise the MouseDown event
        /// </summary>
        /// <param name="e">An MouseEventArgs that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The flag is set before the base call so MouseDown handlers and any paint they
            // trigger already see the button as pushed.
            this.m_buttonPushed = true;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Raise the MouseUp event 
        /// </summary>
        /// <param name="e">An MouseEventArgs that contains the event data.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared before the base call so MouseUp and Click handlers see the button as
            // released.
            this.m_buttonPushed = false;
            base.OnMouseUp(e);
        }

        #endregion
    }

    #endregion UIButton.cs
}
