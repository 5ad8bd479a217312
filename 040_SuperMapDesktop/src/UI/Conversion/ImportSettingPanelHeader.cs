/*
 * A caption label docked to the top of an import settings panel that paints its own background
 * from the current theme instead of the label's normal background. OnPaintBackground routes to
 * ImportSettingPanelHeader_Paint. When a theme style is set and its inner area style is not None,
 * it paints two mirrored horizontal gradients, white to the theme color and back to white;
 * otherwise it paints a gray ramp one pixel column at a time. With no theme style, nothing is
 * painted behind the text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 导入设置面板的上部作为表头的控件。注意：设计时，该控件应挂于导入设置面板的最上部。
    /// </summary>
    public class ImportSettingPanelHeader : UILabel
    {
        /// <summary>
        /// 控件的默认大小
        /// </summary>
        private Size m_defaultSize;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Control's constructor reads DefaultSize before this class's constructor body runs, so at
        /// that point m_defaultSize is still an empty Size; the value 600x39 only applies to later
        /// reads.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return m_defaultSize;
            }
        }

        /// <summary>
        /// AutoSize 无用做截断做用的设置
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        /// <summary>
        /// 构造一个 ImportSettingPanelHeader 控件的新实例
        /// </summary>
        public ImportSettingPanelHeader()
        {
            this.InitializeComponent();

            this.Text = "ImportSettingPanelHeader";
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Font = System.Drawing.SystemFonts.CaptionFont;
            this.Dock = System.Windows.Forms.DockStyle.Top;
            // Turning AutoSize off keeps the height fixed as the text changes, while Dock Top
            // stretches the width to the parent.
            this.AutoSize = false;
            this.m_defaultSize = new Size(600, 39);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The base background is never painted; this method paints the whole background.
            ImportSettingPanelHeader_Paint(this, pevent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void ImportSettingPanelHeader_Paint(object sender, PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                // In the designer, a text box frame is drawn so the header stays visible.
                TextBoxRenderer.DrawTextBox(e.Graphics, this.ClientRectangle, System.Windows.Forms.VisualStyles.TextBoxState.Assist);
            }

            Rectangle bounds = this.ClientRectangle;

            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                // Splits the width in half; for a width of 547, 273.5 rounds to even, giving 274,
                // so the left part is 274 pixels wide and the right part is 273.
                int width = Convert.ToInt32(bounds.Width * 0.5);
                Rectangle leftRect = new Rectangle(bounds.Left, bounds.Top, width, bounds.Height);
                Rectangle rightRect = new Rectangle(leftRect.Right, bounds.Top, bounds.Width - leftRect.Right, bounds.Height);

                // 重绘背景
                if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
                {
                    //内部TabPage非空时，背景色不能再使用容器背景色
                    Color backColor = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer.RenderColor;

                    LinearGradientBrush lgbTemp;

                    lgbTemp = new LinearGradientBrush(leftRect, Color.White, backColor, LinearGradientMode.Horizontal);
                    // TileFlipX mirrors the gradient instead of repeating it if the fill reaches
                    // past the brush rectangle.
                    lgbTemp.WrapMode = WrapMode.TileFlipX;
                    e.Graphics.FillRectangle(lgbTemp, leftRect);
                    // Each GDI+ brush is disposed right after its fill.
                    lgbTemp.Dispose();

                    lgbTemp = new LinearGradientBrush(rightRect, backColor, Color.White, LinearGradientMode.Horizontal);
                    lgbTemp.WrapMode = WrapMode.TileFlipX;
                    e.Graphics.FillRectangle(lgbTemp, rightRect);
                    lgbTemp.Dispose();
                }
                else
                {
                    // The gray rises from 166 at the left edge toward 233; for a width of 547 the
                    // last column, 546, gets 166 + (int)(546 * 67 / 547) = 166 + 66 = 232. A zero
                    // width runs no iterations.
                    double percent = 67d / bounds.Width;

                    for (long i = 0; i < bounds.Width; i++)
                    {
                        SolidBrush solidBrush = new SolidBrush(Color.FromArgb(166 + (int)(i * percent), 166 + (int)(i * percent), 166 + (int)(i * percent)));
                        e.Graphics.FillRectangle(solidBrush, bounds.Left + i, bounds.Top, 1f, bounds.Height);
                        solidBrush.Dispose();
                    }
                }
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
