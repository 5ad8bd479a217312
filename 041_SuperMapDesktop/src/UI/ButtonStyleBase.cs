/*
 * Base button that shows a style and lets the user edit it through a dialog on click. A click on a
 * text-type button opens a text property form bound to the active map or layout control. Every
 * other type opens a symbol dialog whose symbol kind follows Type, and the dialog's
 * GeoStyleChanged event writes a clone of each new style into Style. Subclasses override Style,
 * Type and DrawStyle, and UpdateButton, run on each size change, calls DrawStyle so the picture is
 * redrawn from the current style. Images the button holds are disposed when they are cleared or
 * when the window handle goes away.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class ButtonStyleBase : UIButton
    {
        private SuperMap.UI.SymbolDialog m_symbolDialog;
        private IContainer components;

        /// <summary>
        /// This runs before any subclass constructor body, so the Text assignment here reaches an
        /// overridden Text setter first, and a subclass that sets its own text later replaces this
        /// empty value.
        /// </summary>
        internal ButtonStyleBase()
        {
            this.InitializeComponent();
            this.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal virtual void DrawStyle()
        {
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Disposes and drops the current image and blanks the text. A failure is written to the
        /// application output with its stack trace instead of being thrown.
        /// </summary>
        internal void ClearButtonStyle()
        {
            try
            {
                if (this.Image != null)
                {
                    this.Image.Dispose();
                    this.Image = null;
                }
                if (!string.IsNullOrEmpty(this.Text))
                {
                    this.Text = string.Empty;
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps Type onto the symbol kind the dialog should list: Line gives Line, Fill gives Fill,
        /// and every other value, Text and Marker included, falls back to Marker.
        /// </summary>
        private SuperMap.Data.SymbolType GetSymbolType()
        {
            SuperMap.Data.SymbolType marker = SuperMap.Data.SymbolType.Marker;
            try
            {
                if (this.Type == StyleType.Line)
                {
                    marker = SuperMap.Data.SymbolType.Line;
                }
                else if (this.Type == StyleType.Fill)
                {
                    marker = SuperMap.Data.SymbolType.Fill;
                }
                return marker;
            }
            catch
            {
                return marker;
            }
        }

        /// <summary>
        /// Each change the dialog reports is cloned before it is stored, so Style never shares the
        /// dialog's object; the assignment goes through the subclass's Style setter.
        /// </summary>
        private void m_symbolDialog_GeoStyleChanged(object sender, SuperMap.UI.GeoStyleChangedEventArgs e)
        {
            try
            {
                this.Style = e.GeoStyle.Clone();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected virtual void OnButtonStyleChanged(object e)
        {
        }

        /// <summary>
        /// Edits the style modally. The new value reaches Style only when the user confirms the
        /// text form or when the symbol dialog raises GeoStyleChanged, and base OnClick runs only
        /// after the dialog has closed.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.Type == StyleType.Text)
            {
                _FormTextProperty property = new _FormTextProperty();
                // When the active form is neither a map nor a layout window, the form opens with
                // neither control set.
                if (SuperMap.Desktop.Application.ActiveForm is IFormMap)
                {
                    property.MapControl = (SuperMap.Desktop.Application.ActiveForm as IFormMap).MapControl;
                }
                else if (SuperMap.Desktop.Application.ActiveForm is IFormLayout)
                {
                    property.MapLayoutControl = (SuperMap.Desktop.Application.ActiveForm as IFormLayout).MapLayoutControl;
                }
                // A Style that is not a TextStyle reaches the form as null.
                property.TextStyle = this.Style as SuperMap.Data.TextStyle;
                if (property.ShowDialog() == DialogResult.OK)
                {
                    this.Style = property.TextStyle.Clone();
                }
                property.Dispose();
            }
            else
            {
                try
                {
                    SuperMap.Data.GeoStyle style = null;
                    // A null Style gets a fresh default GeoStyle so the dialog has a starting
                    // style, while a non-null Style that is not a GeoStyle is passed on as null.
                    if (this.Style == null)
                    {
                        style = new SuperMap.Data.GeoStyle();
                    }
                    else
                    {
                        style = this.Style as SuperMap.Data.GeoStyle;
                    }
                    this.m_symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources, this.GetSymbolType(), style, false);
                    this.m_symbolDialog.GeoStyleChanged += new SuperMap.UI.GeoStyleChangedEventHandler(this.m_symbolDialog_GeoStyleChanged);
                    this.m_symbolDialog.ShowDialog();
                }
                finally
                {
                    // The handler is detached even if showing the dialog throws, so the closed
                    // dialog no longer writes into Style.
                    if (this.m_symbolDialog != null)
                    {
                        this.m_symbolDialog.GeoStyleChanged -= new SuperMap.UI.GeoStyleChangedEventHandler(this.m_symbolDialog_GeoStyleChanged);
                    }
                }
            }

            base.OnClick(e);
        }

        /// <summary>
        /// The image is released together with the window handle. Any exception here, including one
        /// from base OnHandleDestroyed, is swallowed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                if (this.Image != null)
                {
                    this.Image.Dispose();
                    this.Image = null;
                }
                base.OnHandleDestroyed(e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Redraws on every resize because drawn images are sized to the button. If drawing throws,
        /// the exception is swallowed and base OnSizeChanged is skipped as well.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                this.UpdateButton();
                base.OnSizeChanged(e);
            }
            catch
            {
            }
        }

        internal void UpdateButton()
        {
            this.DrawStyle();
        }

        /// <summary>
        /// In this class Style is a plain stored value; subclasses replace it with a setter that
        /// redraws.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual object Style { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual SuperMap.Desktop.UI.StyleType Type
        {
            get
            {
                return StyleType.Marker;
            }
        }
    }
}
