/*
 * A button that shows a preview of either a 3D geometry style or a text style, and lets the user
 * edit that style with a left click. The GeoStyle and TextStyle setters store clones and redraw
 * the preview, and Type chooses which preview is drawn and which editor opens. A click opens a
 * text properties form for TextStyle, or a symbol dialog for marker, line or fill styles. When an
 * edit is accepted, the stored style is replaced, the preview is redrawn and StyleChanged is
 * raised with a clone that is disposed once handlers return. Previews are rendered with the
 * workspace resources into a bitmap that becomes the button Image, and they are redrawn when the
 * button is resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 样式控件
    /// </summary>
    public class ButtonStyle3D : UIButton
    {
        #region 成员变量

        /// <summary>
        /// 系统所需的设计器变量。
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Label used by text-style previews. The constructor loads it from resources, while the
        /// Text property itself starts empty.
        /// </summary>
        string m_showText;
        /// <summary>
        /// Dialog from the most recent symbol edit, kept in a field so the finally block in
        /// OnMouseClick can detach its handler.
        /// </summary>
        SuperMap.UI.SymbolDialog m_symbolDialog;
        /// <summary>
        /// Copy of the geometry style held by the button. The setter and the symbol-dialog handler
        /// dispose the previous instance before replacing it.
        /// </summary>
        GeoStyle3D m_geoStyle;
        TextStyle m_textStyle;
        /// <summary>
        /// Defaults to GeoStyle, so a new button previews a marker until Type is changed.
        /// </summary>
        StyleType m_type = StyleType.GeoStyle;
        #endregion 成员变量

        #region 成员属性

        /// <summary>
        /// 样式
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public GeoStyle3D GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                //在更改要显示的地理样式之前，先释放旧样式的占用的资源
                if (m_geoStyle != value)
                {
                    // Only a different value reaches this point. The old copy is disposed because
                    // the button made it and no other code holds it.
                    if (m_geoStyle != null)
                    {
                        m_geoStyle.Dispose();
                    }
                    if (value != null)
                    {
                        //改为拷贝构造，防止不小心修改了值
                        m_geoStyle = value.Clone();
                    }
                    else
                    {
                        m_geoStyle = null;
                    }

                    // A null style, or Type set to TextStyle, makes UpdateButtonGeoStyle clear the
                    // button instead of drawing.
                    this.UpdateButtonGeoStyle();
                }
            }
        }

        /// <summary>
        /// 文本样式
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TextStyle TextStyle
        {
            get
            {
                return m_textStyle;
            }
            set
            {
                if (m_textStyle != value)
                {
                    // A clone is kept so that later changes made by the caller to its own object
                    // do not reach the preview.
                    if (value != null)
                    {
                        m_textStyle = value.Clone();
                    }
                    else
                    {
                        m_textStyle = null;
                    }
                    // Redraws the text preview whatever the current Type is.
                    UpdateButtonTextStyle();
                }
            }
        }


        /// <summary>
        /// 设置显示样式类型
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
                    // Re-renders with the style that matches the new type. For example, switching
                    // from GeoStyle to LineStyle draws the held m_geoStyle as a line instead of a
                    // marker.
                    if (m_type == StyleType.TextStyle)
                    {
                        UpdateButtonTextStyle();
                    }
                    else
                    {
                        UpdateButtonGeoStyle();
                    }
                }
            }
        }
        #endregion

        #region 构造函数

        public ButtonStyle3D()
        {
            InitializeComponent();
            // Text stays empty; the label lives in m_showText so that each preview decides whether
            // it appears.
            this.Text = string.Empty;
            m_showText = ControlsResources.String_StyleButton_Text;
        }
        #endregion 构造函数

        #region 公共方法

        /// <summary>
        /// 释放由 Component 使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; the finalizer path goes
            // straight to the base class.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 公共方法

        #region 内部方法

        private void InitializeComponent()
        {
            components = new Container();
        }

        #region 处理button的click事件

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only the left button opens an editor; other buttons just pass through to the base
            // handler.
            if (e.Button == MouseButtons.Left)
            {
                if (m_type == StyleType.TextStyle)
                {
                    _FormTextProperty frmTextProperty = new _FormTextProperty();
                    MapControl m_mapControl = null;
                    // Gives the form the map control of the active window when that window is a
                    // map; otherwise null is passed.
                    if (Application.ActiveForm is IFormMap)
                    {
                        m_mapControl = (Application.ActiveForm as IFormMap).MapControl;
                    }
                    frmTextProperty.MapControl = m_mapControl;
                    frmTextProperty.TextStyle = m_textStyle;
                    if (frmTextProperty.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's style becomes the button's style, then the preview is
                        // redrawn before listeners are told.
                        m_textStyle = frmTextProperty.TextStyle;


                        UpdateButtonTextStyle();
                        if (StyleChanged != null)
                        {
                            // Handlers receive a clone that is disposed as soon as they return, so
                            // a handler that keeps the style must copy it.
                            TextStyle textStyle = m_textStyle.Clone();
                            this.StyleChanged(this, new Style3DChangedEventArgs(textStyle));
                            textStyle.Dispose();
                            textStyle = null;
                        }
                    }
                    frmTextProperty.Dispose();
                }
                else
                {
                    try
                    {
                        // Maps the type to a symbol library: LineStyle to Line, RegionStyle to
                        // Fill, and anything else (GeoStyle) to Marker.
                        SymbolType symbolType = SymbolType.Marker;
                        if (m_type == StyleType.LineStyle)
                        {
                            symbolType = SymbolType.Line;
                        }
                        else if (m_type == StyleType.RegionStyle)
                        {
                            symbolType = SymbolType.Fill;
                        }

                        // The dialog starts from the current m_geoStyle. While it is shown, each
                        // change arrives through GeoStyle3DChanged and is applied at once by
                        // m_symbolDialog_GeoStyle3DChanged.
                        m_symbolDialog = FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, symbolType, m_geoStyle, false);
                        m_symbolDialog.GeoStyle3DChanged += m_symbolDialog_GeoStyle3DChanged;
                        m_symbolDialog.ShowDialog();
                    }
                    finally
                    {
                        // Detaching in finally unsubscribes even if ShowDialog throws. The null
                        // check covers a failure before any dialog was ever created.
                        if (m_symbolDialog != null)
                        {
                            m_symbolDialog.GeoStyle3DChanged -= m_symbolDialog_GeoStyle3DChanged;
                        }
                    }
                }
            }

            // The base is called for every click, so MouseClick subscribers still fire after an
            // editor closes.
            base.OnMouseClick(e);
        }

        /// <summary>
        /// 符号库控件中的风格发生改变时更新按钮文本。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_symbolDialog_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            // Replaces the button's copy with a fresh clone of the event's style and redraws the
            // preview from it.
            if (m_geoStyle != null)
            {
                m_geoStyle.Dispose();
                m_geoStyle = null;
            }
            m_geoStyle = e.GeoStyle3D.Clone();
            // A second, separate clone goes to listeners and is disposed after they return; any
            // error while disposing it is swallowed.
            GeoStyle3D geoStyle = e.GeoStyle3D.Clone();
            this.UpdateButtonGeoStyle();
            if (StyleChanged != null)
            {
                this.StyleChanged(this, new Style3DChangedEventArgs(geoStyle));
            }

            try
            {
                geoStyle.Dispose();
                geoStyle = null;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 更新button显示内容
        /// </summary>
        internal void UpdateButtonGeoStyle()
        {
            try
            {
                // Draws only when a style is held and the type is not TextStyle; every other case
                // falls through to ClearButtonStyle.
                if ((m_geoStyle != null) &&
                    (m_type == StyleType.GeoStyle ||
                                                          m_type == StyleType.LineStyle ||
                                                          m_type == StyleType.RegionStyle))
                {
                    // Empty text leaves only the image on the button.
                    this.Text = string.Empty;

                    GeoStyle geoStyle = null;
                    Geometry geometry = null;
                    Bitmap bitmap = new Bitmap(this.Width, this.Height);
                    Point2Ds points = null;
                    Graphics graphics = Graphics.FromImage(bitmap);
                    // The second argument is true only for GeoStyle, that is, for marker previews.
                    geoStyle = CommonToolkit.GeoStyle3DToGeoStyle(m_geoStyle, this.m_type == StyleType.GeoStyle);

                    geoStyle.FillBackColor = Color.Transparent;
                    if (m_type == StyleType.GeoStyle)
                    {
                        // The marker is a quarter of the height and centred using integer
                        // division. For example, an 80x24 button gets a 6x6 marker at (39,11).
                        geoStyle.MarkerSize = new Size2D(this.Height / 4.0, this.Height / 4.0);
                        GeoPoint geoPoint = new GeoPoint(new Point2D(this.Width / 2 - 1, this.Height / 2 - 1));
                        geoPoint.Style = geoStyle;
                        geometry = geoPoint;
                    }
                    else if (m_type == StyleType.LineStyle)
                    {
                        // The line is drawn at mid-height across the middle half of the button.
                        // For example, at 80x24 it is 0.6 wide and runs from (20,11) to (60,11).
                        geoStyle.LineWidth = this.Height / 40.0;
                        points = new Point2Ds();
                        points.Add(new Point2D(this.Width / 4, this.Height / 2 - 1));
                        points.Add(new Point2D(this.Width * 3 / 4, this.Height / 2 - 1));
                        GeoLine geoLine = new GeoLine(points);
                        geoLine.Style = geoStyle;
                        geometry = geoLine;
                    }
                    else if (m_type == StyleType.RegionStyle)
                    {
                        // Regions use a smaller bitmap, so the full-size bitmap and graphics are
                        // released first. At 80x24 the new bitmap is 60x16, and the rectangle
                        // spans (0,0) to (58.25,15).
                        graphics.Dispose();
                        bitmap.Dispose();

                        //由填充控件作图时多一行和一列使非闭合的线闭合
                        bitmap = new Bitmap((int)(this.Width * 3 / 4.0), (int)(this.Height * 2 / 3.0));
                        graphics = Graphics.FromImage(bitmap);

                        points = new Point2Ds();
                        points.Add(new Point2D(0, 0));
                        points.Add(new Point2D(this.Width * 3 / 4.0 - 1.75, 0));
                        points.Add(new Point2D(this.Width * 3 / 4.0 - 1.75, this.Height * 2 / 3.0 - 1.0));
                        points.Add(new Point2D(0, this.Height * 2 / 3.0 - 1.0));
                        points.Add(new Point2D(0, 0));

                        GeoRegion geoRegion = new GeoRegion(points);
                        geoRegion.Style = geoStyle;
                        geometry = geoRegion;
                    }

                    bool isDraw = false;
                    // Regions are drawn straight onto the bitmap after a light yellow fill.
                    // Markers and lines are drawn through the graphics onto a new, transparent
                    // bitmap.
                    if (geometry is GeoRegion)
                    {
                        graphics.Clear(Color.LightYellow);
                        isDraw = Toolkit.Draw(geometry, Application.ActiveApplication.Workspace.Resources, bitmap);
                    }
                    else
                    {
                        isDraw = Toolkit.Draw(geometry, Application.ActiveApplication.Workspace.Resources, graphics);
                    }

                    // Only a successful draw replaces Image, and the old image is disposed first.
                    // On failure the new bitmap is discarded and the previous preview stays.
                    if (isDraw)
                    {
                        if (this.Image != null)
                        {
                            this.Image.Dispose();
                            this.Image = null;
                        }

                        this.Image = bitmap;
                    }
                    else if (bitmap != null)
                    {
                        bitmap.Dispose();
                        bitmap = null;
                    }

                    // The graphics and geometry were only needed for this render.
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
                    return;
                }

                ClearButtonStyle();
            }
            catch (Exception ex)
            {
                // Exceptions are written as a fatal-error stack trace to the application output
                // and not rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.FatalError);
                return;
            }
        }

        /// <summary>
        /// 更新文本风格button显示内容
        /// </summary>
        private void UpdateButtonTextStyle()
        {
            // Any earlier preview image is dropped. With a null text style, only the label text
            // remains on the button.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }

            this.Text = m_showText;
            if (m_textStyle != null)
            {
                // Italic and Bold are combined as flags; a style with both set yields Italic |
                // Bold.
                FontStyle fontStyle = FontStyle.Regular;
                if (m_textStyle.Italic)
                {
                    fontStyle |= FontStyle.Italic;
                }
                if (m_textStyle.Bold)
                {
                    fontStyle |= FontStyle.Bold;
                }
                this.Font = new Font(Font, fontStyle);
                this.ForeColor = m_textStyle.ForeColor;
                // The label is measured with the control's own graphics so that it can be centred
                // in the bitmap.
                Graphics graphics = this.CreateGraphics();
                SizeF textStringSize = graphics.MeasureString(m_showText, Font);
                Bitmap bitmap = new Bitmap(this.Width, this.Height);
                graphics.Dispose();
                graphics = null;
                graphics = Graphics.FromImage(bitmap);

                if (m_textStyle.BackOpaque)
                {
                    // Centres the text and surrounds it with a rectangle filled with BackColor.
                    // For example, 40x14 text on an 80x24 button gives textPoint (20,4) and a
                    // rectangle from (19,3) to (59,20).
                    PointF textPoint = new PointF((this.Width - textStringSize.Width) / 2, (this.Height - textStringSize.Height) / 2 - 1);
                    Point2Ds points = new Point2Ds();

                    //下面的几个减1目的是为了对称，使区域和文本间有一样多的背景
                    points.Add(new Point2D(textPoint.X - 1, textPoint.Y - 1));
                    points.Add(new Point2D(this.Width - textPoint.X - 1, textPoint.Y - 1));
                    points.Add(new Point2D(this.Width - textPoint.X - 1, this.Height - textPoint.Y));
                    points.Add(new Point2D(textPoint.X - 1, this.Height - textPoint.Y));
                    points.Add(new Point2D(textPoint.X - 1, textPoint.Y - 1));

                    GeoStyle geoStyle = new GeoStyle();
                    geoStyle.FillForeColor = m_textStyle.BackColor;
                    GeoRegion region = new GeoRegion(points);
                    region.Style = geoStyle;
                    Toolkit.Draw(region, Application.ActiveApplication.Workspace.Resources, graphics);
                }

                // The label is drawn centred in the style's ForeColor, which is also applied to
                // the button itself.
                graphics.DrawString(this.Text, Font, new SolidBrush(m_textStyle.ForeColor), new PointF((Size.Width - textStringSize.Width) / 2, (Size.Height - textStringSize.Height) / 2));
                this.Image = bitmap;
                graphics.Dispose();
                graphics = null;
            }
        }

        /// <summary>
        /// 清除button文本样式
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

                // Text is reset only when it is non-empty.
                if (!string.IsNullOrEmpty(this.Text))
                {
                    this.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.FatalError);
                return;
            }

        }

        #endregion

        #endregion 内部方法

        #region override event/method

        /// <summary>
        /// 防止句柄已不存在时，清理一次.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                // Drops the preview image when the handle goes away. Any exception, including one
                // from the base, is swallowed.
                if (this.Image != null)
                {
                    this.Image.Dispose();
                    this.Image = null;
                }
                base.OnHandleDestroyed(e);
            }
            catch { }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // Resizing re-renders the preview at the new size. When both styles are held, the
                // geo path runs, and with Type set to TextStyle that path ends in
                // ClearButtonStyle.
                if (m_geoStyle != null)
                {
                    UpdateButtonGeoStyle();
                }
                else if (m_textStyle != null)
                {
                    UpdateButtonTextStyle();
                }

                base.OnSizeChanged(e);
            }
            catch { }
        }

        #endregion override event/method

        #region event

        /// <summary>
        /// Raised only after a user edit through a dialog, not by the property setters. Its
        /// argument carries a clone that is disposed after the handlers return.
        /// </summary>
        internal event Style3DChangedEventHandler StyleChanged;

        #endregion event
    }
}
