/*
 * A WinForms button that previews a SuperMap geometry style (marker, line or fill) or a text
 * style, and lets the user edit it by clicking. Type chooses which style is shown. The GeoStyle
 * and TextStyle setters store clones of the assigned values, and each setter redraws the button's
 * Image and Text through UpdateButtonGeoStyle or UpdateButtonTextStyle. A click opens a text
 * property form or a symbol dialog, stores the result, redraws the button and raises StyleChanged
 * with a clone of the new style. Resizing redraws from whichever style field is set, and
 * destroying the handle disposes the image.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.Drawing;
using SuperMap.UI;
using System.ComponentModel;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// ButtonStyle风格按钮
    /// </summary>
    internal class ButtonStyle : UIButton
    {
        public ButtonStyle()
        {
            InitializeComponent();
            // The base caption is cleared so that geometry previews show only the image.
            // m_showText keeps the resource caption, which UpdateButtonTextStyle uses as the
            // sample text.
            this.Text = string.Empty;
            m_showText = SuperMap.Desktop.UI.Properties.ControlsResources.String_StyleButton_Text;
        }

        public ButtonStyle(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            this.Text = string.Empty;
            m_showText = SuperMap.Desktop.UI.Properties.ControlsResources.String_StyleButton_Text;
        }

        private string m_showText = string.Empty;

        /// <summary>
        /// Marker is the default. The setter redraws only on a change, so assigning Marker to a new
        /// button draws nothing.
        /// </summary>
        private StyleType m_type = StyleType.Marker;
        /// <summary>
        /// 控件显示风格类型
        /// </summary>
        public StyleType Type
        {
            get
            {
                return m_type;
            }
            set
            {
                if (m_type != value)
                {
                    m_type = value;

                    // Text goes to the text renderer. Every other value is drawn as a geometry,
                    // and UpdateButtonGeoStyle clears the button if no GeoStyle is set.
                    if (m_type == StyleType.Text)
                    {
                        this.UpdateButtonTextStyle();
                    }
                    else 
                    {
                        this.UpdateButtonGeoStyle();
                    }
                }
            }
        }

        /// <summary>
        /// Kept in a field so that the finally block in OnClick can detach the handler after the
        /// dialog closes.
        /// </summary>
        SuperMap.UI.SymbolDialog m_symbolDialog = null;
        SuperMap.Data.GeoStyle m_geoStyle = null;
        /// <summary>
        /// 控件显示的几何对象风格
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                // Comparison is by reference, so assigning the same instance again does nothing.
                // The old value is disposed because the field owns its own clone; the caller keeps
                // ownership of the value it passes in.
                if (m_geoStyle != value)
                {
                    if (m_geoStyle != null)
                    {
                        m_geoStyle.Dispose();
                    }
                    if (value != null)
                    {
                        m_geoStyle = value.Clone();
                    }
                    else
                    {
                        m_geoStyle = null;
                    }
                    // The redraw runs whatever Type is. When Type is Text, UpdateButtonGeoStyle
                    // falls through to ClearButtonStyle, which removes the text caption and image.
                    this.UpdateButtonGeoStyle();
                }
            }
        }

        private SuperMap.Data.TextStyle m_textStyle = null;
        /// <summary>
        /// 控件显示的文本对象风格
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SuperMap.Data.TextStyle TextStyle
        {
            get
            {
                return m_textStyle;
            }
            set
            {
                if (m_textStyle != value)
                {
                    if (value != null)
                    {
                        m_textStyle = value.Clone();
                    }
                    else
                    {
                        m_textStyle = null;
                    }
                    // UpdateButtonTextStyle sets Text to the resource caption even when Type is a
                    // geometry type.
                    this.UpdateButtonTextStyle();
                }
            }
        }

        /// <summary>
        /// 外部接口触发点击风格显示按钮风格改变的change事件
        /// </summary>
        internal event StyleChangedEventHandler StyleChanged;
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="e">相关参数</param>
        protected override void OnClick(EventArgs e)
        {
            if (this.m_type == StyleType.Text)
            {
                _FormTextProperty formTextPropery = new _FormTextProperty();
                MapControl mapControl = null;
                // The map control is passed only when the active form is a map form; otherwise the
                // property form receives null.
                if (Application.ActiveForm is IFormMap)
                {
                    mapControl =(Application.ActiveForm as IFormMap).MapControl;
                }
                formTextPropery.MapControl = mapControl;
                formTextPropery.TextStyle = this.m_textStyle;
                if (formTextPropery.ShowDialog() == DialogResult.OK)
                {
                    // The form's TextStyle is stored and redrawn only when the user confirms with
                    // OK.
                    this.m_textStyle = formTextPropery.TextStyle;
                    this.UpdateButtonTextStyle();
                    if (StyleChanged != null)
                    {
                        //获取出来的值改变按钮里的值并不会改变按钮的属性。
                        TextStyle textStyle = this.m_textStyle.Clone();
                        // Handlers receive a clone that is disposed as soon as the event returns,
                        // so a handler must clone the style if it needs to keep it.
                        StyleChanged(this, new StyleChangedEventArgs(textStyle));
                        textStyle.Dispose();
                    }
                }
                formTextPropery.Dispose();
            }
            else
            {
                try
                {
                    // Maps StyleType to SymbolType. Any type other than Line or Fill is treated as
                    // Marker.
                    SymbolType symbolType = SymbolType.Marker;
                    if (this.m_type == StyleType.Line)
                    {
                        symbolType = SymbolType.Line;
                    }
                    else if (this.m_type == StyleType.Fill)
                    {
                        symbolType = SymbolType.Fill;
                    }
                    // The dialog starts from the current geo style and the workspace resources.
                    // New styles arrive through GeoStyleChanged, not through the ShowDialog
                    // result.
                    m_symbolDialog = FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, symbolType, (object)m_geoStyle, false);
                    m_symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolDialog_GeoStyleChanged);
                    m_symbolDialog.ShowDialog();
                }
                finally
                {
                    // Runs even if ShowDialog throws, so this button's handler is detached from
                    // the dialog once the click is handled.
                    if (m_symbolDialog != null)
                    {
                        m_symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_symbolDialog_GeoStyleChanged);
                    }
                }
            }
            // The base Click event is raised after the dialog has closed, so Click subscribers
            // already see the updated style.
            base.OnClick(e);
        }

        /// <summary>
        /// Each notification replaces the owned style with a clone of the dialog's style, redraws
        /// the button and raises StyleChanged.
        /// </summary>
        void m_symbolDialog_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            if (this.m_geoStyle != null)
            {
                this.m_geoStyle.Dispose();
                this.m_geoStyle = null;
            }
            this.m_geoStyle = e.GeoStyle.Clone();
            // A separate clone goes to the handlers and is disposed after they return, so they
            // never hold m_geoStyle itself.
            GeoStyle geoStyle = e.GeoStyle.Clone();
            this.UpdateButtonGeoStyle();
            if (StyleChanged != null)
            {
                StyleChanged(this, new StyleChangedEventArgs(geoStyle));
            }
            try
            {
                geoStyle.Dispose();
                geoStyle = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新控件上的显示风格
        /// </summary>
        internal void UpdateButtonGeoStyle()
        {
            // Errors are logged as a stack trace to the application output. When drawing fails
            // this way, the button keeps its previous image.
            try
            {

                if (m_geoStyle != null)
                {
                    if (m_type == StyleType.Marker || m_type == StyleType.Line || m_type == StyleType.Fill)
                    {
                        this.Text = string.Empty;
                        SuperMap.Data.GeoStyle geoStyle = null;
                        SuperMap.Data.Geometry geometry = null;
                        Bitmap bitmap = new Bitmap(this.Width, this.Height);
                        SuperMap.Data.Point2Ds point2Ds = null;

                        Graphics graphics = Graphics.FromImage(bitmap);

                        // Size and width are changed on a working clone so that m_geoStyle keeps
                        // the values the user chose.
                        geoStyle = m_geoStyle.Clone();
                        if (m_type == StyleType.Marker)
                        {
                            // The marker is a quarter of the button height and is drawn near the
                            // centre. For example, a 75×24 button gets a 6×6 marker at (37, 13),
                            // because the centre uses integer division.
                            geoStyle.MarkerSize = new Size2D(this.Height / 4.0, this.Height / 4.0);

                            Point2D point2d = new Point2D(this.Width / 2, this.Height / 2 + 1);
                            GeoPoint geoPoint = new GeoPoint(point2d);
                            geoPoint.Style = geoStyle;
                            geometry = geoPoint;

                        }
                        else if (m_type == StyleType.Line)
                        {
                            // The width scales with height, e.g. 24 / 40.0 = 0.6. The line covers
                            // the middle half of the button: on an 80×24 button it runs from x 20
                            // to x 60 at y 12.
                            geoStyle.LineWidth = this.Height / 40.0;

                            point2Ds = new Point2Ds();
                            point2Ds.Add(new Point2D(this.Width / 4, this.Height / 2));
                            point2Ds.Add(new Point2D(this.Width * 3 / 4, this.Height / 2));

                            GeoLine geoLine = new GeoLine(point2Ds);
                            geoLine.Style = geoStyle;
                            geometry = geoLine;
                        }
                        else if (m_type == StyleType.Fill)
                        {
                            // The fill swatch uses a smaller bitmap, three quarters of the width
                            // by two thirds of the height; an 80×24 button gives 60×16. The
                            // rectangle is inset by 1.75 and 1 so that its right and bottom edges
                            // fall inside the bitmap, and it is closed by repeating the first
                            // point.
                            graphics.Dispose();
                            bitmap.Dispose();
                            bitmap = new Bitmap((int)(this.Width * 3 / 4.0), (int)(this.Height * 2 / 3.0));
                            graphics = Graphics.FromImage(bitmap);
                            point2Ds = new Point2Ds();
                            point2Ds.Add(new Point2D(0, 0));
                            point2Ds.Add(new Point2D((this.Width * 3 / 4.0) - 1.75, 0));
                            point2Ds.Add(new Point2D((this.Width * 3 / 4.0) - 1.75, (this.Height * 2 / 3.0) - 1));
                            point2Ds.Add(new Point2D(0, (this.Height * 2 / 3.0) - 1));
                            point2Ds.Add(new Point2D(0, 0));

                            GeoRegion geoRegion = new GeoRegion(point2Ds);
                            geoRegion.Style = geoStyle;
                            geometry = geoRegion;
                        }
                        bool hasImage = false;
                        // The region is drawn onto the bitmap after a light yellow background is
                        // painted. Markers and lines are drawn through the Graphics object.
                        if(geometry is  GeoRegion)
                        {
                            graphics.Clear(Color.LightYellow);
                            hasImage = Toolkit.Draw(geometry, Application.ActiveApplication.Workspace.Resources, bitmap);
                        }
                        else
                        {
                            hasImage = Toolkit.Draw(geometry, Application.ActiveApplication.Workspace.Resources, graphics);
                        }                       

                        // On success the old image is disposed and replaced. On failure the new
                        // bitmap is discarded and the old image stays in place.
                        if (hasImage)
                        {
                            //不管之前是否存在Image,都释放掉
                            if (this.Image != null)
                            {
                                this.Image.Dispose();
                                this.Image = null;
                            }
                            this.Image = bitmap;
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

                        if (geometry != null)
                        {
                            geometry.Dispose();
                            geometry = null;
                        }
                            
                    }
                    else
                    {
                        this.ClearButtonStyle();
                    }
                }
                else
                {
                    this.ClearButtonStyle();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the image, shows the caption, and applies italic, bold and the fore colour. If
        /// BackOpaque is set, it also paints a BackColor box behind the text. No exception handling
        /// is done here; OnSizeChanged swallows any errors that reach it.
        /// </summary>
        private void UpdateButtonTextStyle()
        {
            //不管之前是否存在Image,都释放掉
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }
          
            this.Text = m_showText;

            if (this.m_textStyle != null)
            {
                FontStyle fontStyle = FontStyle.Regular;
                if (m_textStyle.Italic)
                {
                    fontStyle = fontStyle | FontStyle.Italic;
                }

                if (this.m_textStyle.Bold)
                {
                    fontStyle = fontStyle | FontStyle.Bold;
                }
                // The font keeps the current family and size, but its style flags are replaced
                // rather than merged. A style with neither Italic nor Bold therefore resets the
                // font to Regular.
                Font font = new Font(this.Font, fontStyle);
                this.Font = font;
                this.ForeColor = this.m_textStyle.ForeColor;
                if (this.m_textStyle.BackOpaque)
                {
                    Graphics graphics = this.CreateGraphics();
                    // The text is measured so the box can be centred. For an 80×24 button with
                    // 40×14 text, pointF is (20, 4) and the box runs from (19, 3) to (59, 20).
                    SizeF size = graphics.MeasureString(this.m_showText, this.Font);
                    graphics.Dispose();
                    graphics = null;

                    #region 绘制文本背景
                    Bitmap bitmap = new Bitmap(this.Width, this.Height);
                    graphics = Graphics.FromImage(bitmap);

                    PointF pointF = new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2 - 1);
                    Point2Ds point2Ds = new Point2Ds();
                    point2Ds.Add(new Point2D(pointF.X - 1, pointF.Y - 1));
                    point2Ds.Add(new Point2D(this.Width - pointF.X - 1, pointF.Y - 1));
                    point2Ds.Add(new Point2D(this.Width - pointF.X - 1, this.Height - pointF.Y));
                    point2Ds.Add(new Point2D(pointF.X - 1, this.Height - pointF.Y));
                    point2Ds.Add(new Point2D(pointF.X - 1, pointF.Y - 1));
                    GeoStyle style = new GeoStyle();
                    style.FillForeColor = this.m_textStyle.BackColor;

                    GeoRegion geoRegion = new GeoRegion(point2Ds);
                    geoRegion.Style = style;

                    // The image is set only when drawing succeeds.
                    if (Toolkit.Draw(geoRegion, Application.ActiveApplication.Workspace.Resources, graphics))
                    {
                        this.Image = bitmap;
                    } 
                    graphics.Dispose();
                    graphics = null;
                    #endregion
                }
            }
        }

        /// <summary>
        /// 清除控件上显示的风格
        /// </summary>
        internal void ClearButtonStyle()
        {
            // Used when there is no geo style or Type is Text. Any error is logged rather than
            // thrown.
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
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// Disposes the preview bitmap together with the handle. Any exception, including one from
        /// the base call, is swallowed.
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

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // The choice is made by which style is set, not by Type. If both are set, GeoStyle
                // wins, and in Text mode that clears the caption.
                if (this.m_geoStyle != null)
                {
                    this.UpdateButtonGeoStyle();
                }
                else if (this.m_textStyle != null)
                {
                    this.UpdateButtonTextStyle();
                }
                base.OnSizeChanged(e);
               

            }
            catch
            {
            }
        }

        #region 不需要手动修改
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The image is released in
            // OnHandleDestroyed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }



        #endregion
        #endregion
    }

    /// <summary>
    /// Carries one style, GeoStyle or TextStyle, depending on the constructor used; the other stays
    /// null. It stores the reference it is given without cloning it, and ButtonStyle disposes that
    /// object after the event.
    /// </summary>
    class StyleChangedEventArgs : EventArgs
    {
        private SuperMap.Data.GeoStyle m_geoStyle = null;
        private SuperMap.Data.TextStyle m_textStyle = null;

        public StyleChangedEventArgs(SuperMap.Data.GeoStyle geoStyle)
        {
            this.m_geoStyle = geoStyle;
        }

        public StyleChangedEventArgs(SuperMap.Data.TextStyle textStyle)
        {
            this.m_textStyle = textStyle;
        }

        public SuperMap.Data.GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
        }

        public SuperMap.Data.TextStyle TextStyle
        {
            get
            {
                return m_textStyle;
            }
        }
    }
}
