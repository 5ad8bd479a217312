/*
 * Holds a fill GeoStyle for a style-picking button and shows it as a preview image. Setting Style
 * keeps a private clone and raises StyleChanged with the previous style and a second clone of the
 * new one. It disposes both once the handlers return, then calls UpdateButton. DrawStyle paints
 * the held style into a rectangle region on a white bitmap, which becomes the button image.
 * Handlers are attached and detached through a lock-free compare-and-swap loop.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 选择/设置面填充风格的按钮。
	/// </summary>
	[ToolboxBitmap(typeof(ButtonFillStyle), "Resources.Toolbox.ButtonFillStyle.png"), ToolboxItem(true)]	
    public class ButtonFillStyle : ButtonStyleBase
    {
        /// <summary>
        /// The button's own copy of the style. Incoming values are cloned, so later changes to the
        /// caller's object do not reach the button.
        /// </summary>
        private GeoStyle m_style = null;
        #region 选择风格改变事件

        private ButtonGeoStyleChangedEventHandler m_styleChanged;
        #endregion

        #region 组件设计器变量

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region 属性
        /// <summary>
        /// 返回或设置风格。
        /// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object Style
        {
            get
            {
                return m_style;
            }
            set
            {
                // This is a reference comparison. Assigning the same object again does nothing,
                // but a different object with equal values still clones, raises the event and
                // redraws.
                if ((object)m_style != value)
                {
                    GeoStyle geoStyle = m_style;
                    GeoStyle tempStyle = null;
                    // Any value that is not a GeoStyle, including null, clears the style. After
                    // that, DrawStyle draws nothing.
                    GeoStyle newStyle = value as GeoStyle;
                    if (newStyle != null)
                    {
                        m_style = newStyle.Clone();
                        tempStyle = newStyle.Clone();
                    }
                    else
                    {
                        m_style = null;
                        tempStyle = null;
                    }

                    // Both styles in the event args are disposed right after this call, so a
                    // handler that needs either one later must clone it.
                    OnButtonStyleChanged(new ButtonGeoStyleChangedEventArgs(geoStyle,tempStyle));
                    if (geoStyle != null)
                    {
                        geoStyle.Dispose();
                    }
                    if (tempStyle != null)
                    {
                        tempStyle.Dispose();
                    }
                    this.UpdateButton();
                }
            }
        }

        /// <summary>
        /// 按钮风格类型。
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override StyleType Type
        {
            get
            {
                return StyleType.Fill;
            }
        }

		/// <summary>
		/// 获取或者设置控件的文本。
		/// </summary>
		public override string Text
		{
			get
			{
				// Always empty, and the setter discards its input, so the button shows only the
				// style image.
				return string.Empty;
			}
			set
			{
			}
		}
        #endregion

        #region 构造方法
        /// <summary>
        /// 缺省构造函数。
        /// </summary>
        public ButtonFillStyle()
        {
            // Starts with a default style, so Style is non-null until something assigns null.
            m_style = new GeoStyle();
        }
        #endregion

        #region 私有成员方法
        /// <summary>
        /// 引发按钮选择风格改变事件。
        /// </summary>
        protected override void OnButtonStyleChanged(object e)
        {
            // Arguments of any other type are ignored, as is a call with no subscribers.
            ButtonGeoStyleChangedEventArgs ev = e as ButtonGeoStyleChangedEventArgs;
            if (ev != null && m_styleChanged != null)
            {
                m_styleChanged(this, ev);
            }
        }

        /// <summary>
        /// 绘制风格。
        /// </summary>

        internal override void DrawStyle()
        {
            this.ClearButtonStyle();
            if (m_style != null)
            {
                GeoStyle style = m_style.Clone();
                // The swatch is three quarters of the button's width and two thirds of its height,
                // truncated. An 80 by 30 button gives a 60 by 20 bitmap.
                Bitmap bitmap = new Bitmap((int)(this.Width * 3.0 / 4), (int)(this.Height * 2.0 / 3));
                Graphics g = Graphics.FromImage(bitmap);
                // Five points, with the first repeated at the end, close the polygon along the
                // bitmap's edge from (0,0) to (Width-1,Height-1), so the fill covers the whole
                // swatch.
                Point2Ds p = new Point2Ds();
                p.Add(new Point2D(0, 0));
                p.Add(new Point2D(bitmap.Width - 1, 0));
                p.Add(new Point2D(bitmap.Width - 1, bitmap.Height - 1));
                p.Add(new Point2D(0, bitmap.Height - 1));
                p.Add(new Point2D(0, 0));
                GeoRegion region = new GeoRegion(p);
                region.Style = style;
                // The background is whitened before drawing. The Graphics object is used only for
                // this clear.
                g.Clear(Color.White);
                // The active application's workspace resources are passed along with the region,
                // so drawing depends on that workspace being available.
                bool bDraw = Toolkit.Draw(region, (SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources), bitmap);

                // On success the bitmap becomes the button image and is not disposed here. On
                // failure it is disposed and Image is not assigned.
                if (bDraw)
                {
                    this.Image = bitmap;
                }
                else
                {
                    bitmap.Dispose();
                    bitmap = null;
                }
                if (g != null)
                {
                    g.Dispose();
                    g = null;
                }
                if (region != null)
                {
                    region.Dispose();
                    region = null;
                }
            }
        }

        #endregion

        #region 公共事件

        /// <summary>
        /// 选择风格改变事件。
        /// </summary>
        [Category("Style")]
		[Description("风格改变事件")]
        public event ButtonGeoStyleChangedEventHandler StyleChanged
        {
            add
            {
                // Reads the current delegate, builds the combined one, and swaps it in only if the
                // field still holds what was read. If another thread changed it in the meantime,
                // the loop retries with the newer value, so no subscription is lost.
                ButtonGeoStyleChangedEventHandler ftemp = m_styleChanged;
                ButtonGeoStyleChangedEventHandler comparand;
                do
                {
                    comparand = ftemp;
                    ButtonGeoStyleChangedEventHandler value2 = (ButtonGeoStyleChangedEventHandler)Delegate.Combine(comparand, value);
                    ftemp = System.Threading.Interlocked.CompareExchange<ButtonGeoStyleChangedEventHandler>(ref m_styleChanged, value2, comparand);
                }
                while ((object)ftemp != (object)comparand);
            }
            remove
            {
                ButtonGeoStyleChangedEventHandler ftemp = m_styleChanged;
                ButtonGeoStyleChangedEventHandler comparand;
                do
                {
                    comparand = ftemp;
                    // Uses the same retry loop as add. Removing a handler that was never attached
                    // leaves the list unchanged.
                    ButtonGeoStyleChangedEventHandler value2 = (ButtonGeoStyleChangedEventHandler)Delegate.Remove(comparand, value);
                    ftemp = System.Threading.Interlocked.CompareExchange<ButtonGeoStyleChangedEventHandler>(ref m_styleChanged, value2, comparand);
                }
                while ((object)ftemp != (object)comparand);
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
