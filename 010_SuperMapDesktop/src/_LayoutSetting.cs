/*
 * Lets the user pick a new center and page counts for the active layout window, and shows a scaled
 * preview. On Load it sets label text from resources. InitControlValue then copies the live
 * layout's paper setup into a private preview MapLayout, fills the inputs and draws the preview.
 * Only after that are the center and offset ValueChanged handlers attached. The center and offset
 * boxes mirror each other through the live layout's center (offset = center − live center), and
 * the two radio buttons decide which pair is editable. Page-count changes are applied only to the
 * preview and redraw it; callers read the results through GetCenterPoint and the page-count
 * getters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Layout;
using SuperMap.UI;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局视图控制类
    /// </summary>
    public partial class _LayoutSetting : UIUserControl
    {
        /// <summary>
        /// True only once InitControlValue has run to its end without throwing. Any exception there
        /// leaves it false, so callers can tell whether the inputs hold values read from the live
        /// layout.
        /// </summary>
        internal bool UserControlInited
        {
            get
            {
                return m_bUserControlInited;
            }
        }

        public _LayoutSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions from label setup or handler wiring are swallowed silently here, while
        /// InitControlValue logs its own exceptions and still returns, so the handlers below are
        /// attached either way.
        /// </summary>
        private void _LayoutSetting_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.ProcessUIString();
                this.InitControlValue();
                // The handlers are attached here rather than in the designer, so the initial
                // center values written by InitControlValue do not start the center/offset
                // mirroring.
                this.m_numericUpDownCenterX.ValueChanged += new System.EventHandler(this.CenterX_ValueChanged);
                this.m_numericUpDownCenterY.ValueChanged += new System.EventHandler(this.CenterY_ValueChanged);
                this.m_numericUpDownHorizontalPageCount.TextChanged += new System.EventHandler(this.m_numericUpDownHorizontalPageCount_TextChanged);
                this.m_numericUpDownVerticalPageCount.TextChanged += new System.EventHandler(this.m_numericUpDownVerticalPageCount_TextChanged);
                this.m_numericUpDownOffsetHorizontal.ValueChanged += new System.EventHandler(this.OffsetHorizontal_ValueChanged);
                this.m_numericUpDownOffsetVertical.ValueChanged += new System.EventHandler(this.OffsetVertical_ValueChanged);
            }
            catch
            {
            }
        }
        #region 事件响应函数

        #region 界面事件响应函数
        /// <summary>
        /// 界面字符串处理
        /// </summary>
        private void ProcessUIString()
        {
            this.m_labelCenterPointX.Text = LayoutViewResources.String_LayoutSetting_LabelCenterPointX;
            this.m_labelCenterPointY.Text = LayoutViewResources.String_LayoutSetting_LabelCenterPointY;
            this.m_labelDPIUnitCenterPointX.Text = LayoutViewResources.String_LayoutSetting_LabelDPIUnit;
            this.m_labelDPIUnitCenterPointY.Text = LayoutViewResources.String_LayoutSetting_LabelDPIUnit;
            this.m_labelDPIUnitOffsetHorizontal.Text = LayoutViewResources.String_LayoutSetting_LabelDPIUnit;
            this.m_labelDPIUnitOffsetVertical.Text = LayoutViewResources.String_LayoutSetting_LabelDPIUnit;
            this.m_labelHorizontalPageCount.Text = LayoutViewResources.String_LayoutSetting_LabelHorizontalPageCount;
            this.m_labelOffsetHorizontal.Text = LayoutViewResources.String_LayoutSetting_LabelOffsetHorizontal;
            this.m_labelOffsetSetting.Text = LayoutViewResources.String_LayoutSetting_LabelOffsetSetting;
            this.m_labelOffsetVertical.Text = LayoutViewResources.String_LayoutSetting_LabelOffsetVertical;
            this.m_labelPageCount.Text = LayoutViewResources.String_LayoutSetting_LabelPageCount;
            this.m_labelPageUnitHorizontalPageCount.Text = LayoutViewResources.String_LayoutSetting_LabelPageUnit;
            this.m_labelPageUnitVerticalPageCount.Text = LayoutViewResources.String_LayoutSetting_LabelPageUnit;
            this.m_labelVerticalPageCount.Text = LayoutViewResources.String_LayoutSetting_LabelVerticalPageCount;
            this.m_radioButtonCenterPoint.Text = LayoutViewResources.String_LayoutSetting_RadioCenterPoint;
            this.m_radioButtonOffsetDistance.Text = LayoutViewResources.String_LayoutSetting_RadioOffsetDistance;
        }
        /// <summary>
        /// 初始化控件的值，并刷新预览图片
        /// </summary>
        private void InitControlValue()
        {
            try
            {
                // The live layout is read from the current layout window; if there is none, the
                // resulting exception is logged and UserControlInited stays false.
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;

                // The preview is a separate MapLayout on its own new Workspace, so page-count
                // changes made in this control are applied to the preview and never to the live
                // layout.
                this.m_mapLayoutPreview = new MapLayout();
                this.m_mapLayoutPreview.Workspace = new Workspace();

                this.m_mapLayoutPreview.Paper.Orientation = mapLayout.Paper.Orientation;
                this.m_mapLayoutPreview.Paper.Size = mapLayout.Paper.Size;
                // Explicit width and height are copied only for a user-defined paper size; for
                // other sizes only the size value itself is copied.
                if (mapLayout.Paper.Size == PaperSize.UserDefined)
                {
                    this.m_mapLayoutPreview.Paper.Width = mapLayout.Paper.Width;
                    this.m_mapLayoutPreview.Paper.Height = mapLayout.Paper.Height;
                }

                this.m_mapLayoutPreview.HorizontalPaperCount = mapLayout.HorizontalPaperCount;
                this.m_mapLayoutPreview.VerticalPaperCount = mapLayout.VerticalPaperCount;
                this.m_mapLayoutPreview.Paper.Margin = mapLayout.Paper.Margin;
                this.m_mapLayoutPreview.Paper.Grid.HorizontalSpacing = 24;
                this.m_mapLayoutPreview.Paper.Grid.VerticalSpacing = 24;
                // Center-point mode is the default. Checking it runs
                // m_radioButtonCenterPoint_CheckedChanged, which enables the center boxes and
                // unchecks the offset radio, and the offset boxes are also disabled explicitly.
                this.m_radioButtonCenterPoint.Checked = true;
                this.m_radioButtonOffsetDistance.Checked = false;
                this.m_numericUpDownOffsetHorizontal.Enabled = false;
                this.m_numericUpDownOffsetVertical.Enabled = false;

                Rectangle2D bounds = mapLayout.Bounds;
                Point2D center = mapLayout.Center;

                // The center boxes accept -10000 to 10000, and a live center outside that range
                // makes the Value setter throw, skipping the rest of initialization. The offsets
                // stay at zero because the mirroring handlers are not attached yet.
                this.m_numericUpDownCenterX.Value = Convert.ToDecimal(mapLayout.Center.X);
                this.m_numericUpDownCenterY.Value = Convert.ToDecimal(mapLayout.Center.Y);

                // The page-count ValueChanged handlers are wired in the designer, so these
                // assignments can already redraw the preview, which is why m_mapLayoutPreview is
                // created first. A live count outside 1..100 throws and aborts initialization.
                this.m_numericUpDownHorizontalPageCount.Minimum = 1;
                this.m_numericUpDownHorizontalPageCount.Maximum = 100;
                this.m_numericUpDownHorizontalPageCount.Value = mapLayout.HorizontalPaperCount;
                this.m_numericUpDownVerticalPageCount.Minimum = 1;
                this.m_numericUpDownVerticalPageCount.Maximum = 100;
                this.m_numericUpDownVerticalPageCount.Value = mapLayout.VerticalPaperCount;

                // The preview is drawn once explicitly, because counts equal to the initial value
                // 1 raise no ValueChanged event.
                this.UpdatePriviewImage();

                this.m_bUserControlInited = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxCenterPoint_CheckedChanged(object sender, System.EventArgs e)
        {
            
        }

        private void m_checkBoxOffsetDistance_CheckedChanged(object sender, System.EventArgs e)
        {
           
        }

        #endregion

        #region 控件事件处理函数

        /// <summary>
        /// 中心点X坐标值变化
        /// </summary>
        private void CenterX_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The horizontal offset is the typed center X minus the live center X; for
                // example, live 100 and typed 130 give 30. Writing it raises
                // OffsetHorizontal_ValueChanged, which sets center X to 100 + 30 = 130. That
                // equals the current value, so no further event fires and the exchange ends. The
                // guard tests the radio button's Enabled state, not Checked.
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (null != formLayout && this.m_radioButtonCenterPoint.Enabled)
                {
                    MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;
                    // An offset beyond ±10000 makes this setter throw; the exception is logged and
                    // the preview is not redrawn.
                    this.m_numericUpDownOffsetHorizontal.Value = m_numericUpDownCenterX.Value - Convert.ToDecimal(mapLayout.Center.X);
                    
                    this.UpdatePriviewImage();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 中心点Y坐标值变化
        /// </summary>
        private void CenterY_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Vertical counterpart of CenterX_ValueChanged, using the live center Y and the
                // vertical offset box.
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (null != formLayout && this.m_radioButtonCenterPoint.Enabled)
                {
                    MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;
                    this.m_numericUpDownOffsetVertical.Value =  m_numericUpDownCenterY.Value - Convert.ToDecimal(mapLayout.Center.Y);
                    this.UpdatePriviewImage();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 水平偏距值变化
        /// </summary>
        private void OffsetHorizontal_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Inverse of CenterX_ValueChanged: center X = live center X + offset, for example
                // 100 + (-20) = 80. The center handler then recomputes the same offset, so the
                // exchange stops after one round.
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (null != formLayout && this.m_radioButtonOffsetDistance.Enabled)
                {
                    MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;
                    this.m_numericUpDownCenterX.Value = Convert.ToDecimal(mapLayout.Center.X) + m_numericUpDownOffsetHorizontal.Value;
                    
                    this.UpdatePriviewImage();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 垂直偏距值变化
        /// </summary>
        private void OffsetVertical_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Vertical counterpart of OffsetHorizontal_ValueChanged.
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (null != formLayout&&this.m_radioButtonOffsetDistance.Enabled)
                {
                    MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;
                    this.m_numericUpDownCenterY.Value = Convert.ToDecimal(mapLayout.Center.Y) + m_numericUpDownOffsetVertical.Value;
                    this.UpdatePriviewImage();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 功能函数
        
        /// <summary>
        /// 得到新坐标中心点
        /// </summary>
        public void GetCenterPoint(ref Point2D point2DCenter)
        {
            try
            {
                // The boxes' values are written into the caller's point. A failure is swallowed,
                // possibly after X is already set, and the point keeps whatever it held for the
                // rest.
                point2DCenter.X = Convert.ToDouble(this.m_numericUpDownCenterX.Value);
                point2DCenter.Y = Convert.ToDouble(this.m_numericUpDownCenterY.Value);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 得到水平页数
        /// </summary>
        /// <returns></returns>
        public int GetHorizontalPageCount()
        {
            // Falls back to 1, the control's minimum, if reading or converting the value fails.
            int nHorizontalPageCount = 1;
            try
            {
                nHorizontalPageCount = Convert.ToInt32(this.m_numericUpDownHorizontalPageCount.Value);
            }
            catch
            {
            }
            return nHorizontalPageCount;
        }
        /// <summary>
        /// 得到垂直页数
        /// </summary>
        /// <returns></returns>
        public int GetVerticalPageCount()
        {
            // Falls back to 1, the control's minimum, if reading or converting the value fails.
            int nVerticalPageCount = 1;
            try
            {
                nVerticalPageCount = Convert.ToInt32(this.m_numericUpDownVerticalPageCount.Value);
            }
            catch
            {
            }
            return nVerticalPageCount;
        }
        /// <summary>
        /// 更新预览图片
        /// </summary>
        private void UpdatePriviewImage()
        {
            try
            {

                Size sizeMapLayout = new Size();
                // The combined extent counts each page in full and subtracts the left plus right
                // margins once per seam between pages. For example, width 210, margins 10 and 10
                // and three pages across give 210*3 − 2*20 = 590. The height follows the same rule
                // with the top and bottom margins.
                sizeMapLayout.Width = Convert.ToInt32(this.m_mapLayoutPreview.Paper.Width * this.m_mapLayoutPreview.HorizontalPaperCount - (this.m_mapLayoutPreview.HorizontalPaperCount-1)*(this.m_mapLayoutPreview.Paper.Margin.Right+ this.m_mapLayoutPreview.Paper.Margin.Left));
                sizeMapLayout.Height = Convert.ToInt32(this.m_mapLayoutPreview.Paper.Height * this.m_mapLayoutPreview.VerticalPaperCount - (this.m_mapLayoutPreview.VerticalPaperCount - 1) * (this.m_mapLayoutPreview.Paper.Margin.Bottom + this.m_mapLayoutPreview.Paper.Margin.Top));

                Size sizePreview = new Size();
                // The longer side is fitted to seven eighths of the border box width, using
                // integer division: 161 / 8 * 7 = 140. For 590 × 297 the width is 140 and the
                // height is Convert.ToInt32(140 * 297 / 590) = 70.
                if (sizeMapLayout.Width >= sizeMapLayout.Height)
                {
                    double db = (double)sizeMapLayout.Height / (double)sizeMapLayout.Width;
                    sizePreview.Width = this.m_pictureBoxBorder.Size.Width / 8 * 7;
                    sizePreview.Height = Convert.ToInt32(sizePreview.Width * db);
                    // The preview is centered inside the border box. For the sizes above this
                    // gives (29 + (161 − 140) / 2, 203 + (148 − 70) / 2) = (39, 242).
                    Point pt = new Point((this.m_pictureBoxBorder.Location.X + (this.m_pictureBoxBorder.Width - sizePreview.Width) / 2), (this.m_pictureBoxBorder.Location.Y + (this.m_pictureBoxBorder.Height - sizePreview.Height) / 2));
                    this.m_pictureBoxPreview.Location = pt;
                }
                else
                {
                    double db = (double)sizeMapLayout.Width / (double)sizeMapLayout.Height;

                    // In the taller-than-wide case the height is also taken from the border box
                    // width, and the width is scaled by width over height.
                    sizePreview.Height = this.m_pictureBoxBorder.Size.Width / 8 * 7;
                    sizePreview.Width = Convert.ToInt32(sizePreview.Height * db);
                    double fDB = (double)sizePreview.Width / (double)sizePreview.Height;
                    Point pt = new Point((this.m_pictureBoxBorder.Location.X + (this.m_pictureBoxBorder.Width - sizePreview.Width) / 2), (this.m_pictureBoxBorder.Location.Y + (this.m_pictureBoxBorder.Height - sizePreview.Height) / 2));
                    this.m_pictureBoxPreview.Location = pt;
                }

                // The picture box is 5 pixels larger than the rendered image in each direction,
                // while the image size given to the layout is the unpadded size.
                this.m_pictureBoxPreview.Size = new Size(sizePreview.Width + 5, sizePreview.Height + 5);
                this.m_pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.m_pictureBoxPreview.BackColor = m_mapLayoutPreview.Paper.BackgroundColor;
                this.m_mapLayoutPreview.ImageSize = new Size(sizePreview.Width, sizePreview.Height);
                // Ruler display is turned off while ZoomToPaper fits the whole paper into the
                // image. It is then set to the ruler-lines visibility read beforehand, and the
                // refreshed layout is rendered to the bitmap shown in the preview.
                bool bRuleLinesVisible = this.m_mapLayoutPreview.RulerLines.IsVisible;
                this.m_mapLayoutPreview.RulerSetting.IsRulerVisible = false;
                this.m_mapLayoutPreview.ZoomToPaper();
                this.m_mapLayoutPreview.RulerSetting.IsRulerVisible = bRuleLinesVisible;
                this.m_mapLayoutPreview.Refresh();
                this.m_pictureBoxPreview.Image = this.m_mapLayoutPreview.OutputLayoutToBitmap();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 私有成员变量
        /// <summary>
        /// An off-screen copy of the live layout's paper setup, created in InitControlValue. The
        /// page-count handlers and UpdatePriviewImage dereference it.
        /// </summary>
        private MapLayout m_mapLayoutPreview;
        private bool m_bUserControlInited;
        #endregion

        #endregion

        /// <summary>
        /// Checking one mode enables its pair of boxes and unchecks the other radio button, whose
        /// own handler then disables the other pair, so the two pairs switch together.
        /// </summary>
        private void m_radioButtonCenterPoint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(this.m_radioButtonCenterPoint.Checked)
                {
                    this.m_numericUpDownCenterX.Enabled = true;
                    this.m_numericUpDownCenterY.Enabled = true;
                    this.m_radioButtonOffsetDistance.Checked = false;
                }
                else
                {
                    this.m_numericUpDownCenterX.Enabled = false;
                    this.m_numericUpDownCenterY.Enabled = false;
                }
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_radioButtonOffsetDistance_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonOffsetDistance.Checked)
                {
                    this.m_numericUpDownOffsetHorizontal.Enabled = true;
                    this.m_numericUpDownOffsetVertical.Enabled = true;
                    this.m_radioButtonCenterPoint.Checked = false;
                }
                else
                {
                    this.m_numericUpDownOffsetHorizontal.Enabled = false;
                    this.m_numericUpDownOffsetVertical.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownVerticalPageCount_TextChanged(object sender, EventArgs e)
        {
        }

        private void m_numericUpDownHorizontalPageCount_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The new count goes only to the preview before it is redrawn. Unlike the other handlers,
        /// this one has no try/catch and relies on InitControlValue having created
        /// m_mapLayoutPreview.
        /// </summary>
        private void m_numericUpDownHorizontalPageCount_ValueChanged(object sender, EventArgs e)
        {
            this.m_mapLayoutPreview.HorizontalPaperCount = Convert.ToInt32(m_numericUpDownHorizontalPageCount.Value);
            this.UpdatePriviewImage();
        }

        /// <summary>
        /// Vertical counterpart: it copies the count to the preview only and redraws it, with the
        /// same reliance on m_mapLayoutPreview already existing.
        /// </summary>
        private void m_numericUpDownVerticalPageCount_ValueChanged(object sender, EventArgs e)
        {
            this.m_mapLayoutPreview.VerticalPaperCount = Convert.ToInt32(m_numericUpDownVerticalPageCount.Value);
            this.UpdatePriviewImage();
        }
    }
}
