/*
 * Edits the four page margins and the orientation of a layout paper, and shows a scaled preview of
 * that paper rendered by an off-screen MapLayout. Margins are entered in spinners with two
 * decimals, and the margin object stores each value times 100. Every read of the PaperMargin
 * getter checks that left plus right fits the paper width and top plus bottom fits its height. The
 * spinner handlers, the preset combo box and the two orientation pictures all write through that
 * getter and then redraw the preview. Two flags, m_isSetValue and m_bUserControlInited, silence
 * the spinner handlers while the code writes spinner values itself, and no handler acts until
 * InitControls has finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The control is built from a paper size, an orientation, a margin and custom paper
    /// dimensions. Callers read the edited state back through PaperMargin, PaperOrientation,
    /// SizeValue and PaperMarginEnable.
    /// </summary>
    public class _PaperMargin : UIUserControl
    {
        #region 成员变量
        /// <summary>
        /// Off-screen layout that is never shown. Its Paper supplies the width and height for
        /// margin checks, and it renders the preview bitmap. It stays null until InitControls
        /// assigns it.
        /// </summary>
        private MapLayout m_mapLayoutPreview;
        /// <summary>
        /// Paper size the margins are validated against. PaperSize.UserDefined makes GetPaperSize
        /// use m_sizeValue instead of the layout's own dimensions.
        /// </summary>
        private PaperSize m_currentPaperSize;
        private PaperOrientation m_paperOrientation;
        /// <summary>
        /// Last margin that passed the bounds check in the PaperMargin getter. The spinner handlers
        /// restore a rejected spinner from it.
        /// </summary>
        private PaperMargin m_paperMargin;
        /// <summary>
        /// Set true at the end of InitControls, and while it is false the spinner handlers ignore
        /// value changes. The PaperMargin setter and the orientation clicks clear it around their
        /// own spinner writes.
        /// </summary>
        private bool m_bUserControlInited;
        /// <summary>
        /// Result of the most recent bounds check. The PaperMargin and PaperMarginEnable getters
        /// write it, and the spinner handlers read it right after calling the getter.
        /// </summary>
        private bool m_bPaperMarginEnable;
        /// <summary>
        /// Width and height used when the paper size is UserDefined. The orientation clicks
        /// overwrite it with the preview paper's dimensions after rotating.
        /// </summary>
        private Size m_sizeValue;
        /// <summary>
        /// True while the code writes spinner values itself, as when a preset is applied or a
        /// rejected value is reverted, so the ValueChanged handlers do not validate or re-enter.
        /// </summary>
        private bool m_isSetValue;
        #endregion
        #region 属性
        /// <summary>
        /// Setting a different size re-runs the PaperMargin getter. That call assigns the new size
        /// to the preview paper inside GetPaperSize and revalidates the spinners against it, but
        /// the preview image is not redrawn here.
        /// </summary>
        internal PaperSize PaperSize
        {
            get
            {
                return m_currentPaperSize;
            }
            set
            {
                if (m_currentPaperSize != value)
                {
                    m_currentPaperSize = value;
                    m_paperMargin = this.PaperMargin;
                }
            }
        }

        /// <summary>
        /// Only updates the preview paper and gives the chosen orientation picture a Fixed3D
        /// border. It does not swap the margins; the picture click handlers do that after setting
        /// this property.
        /// </summary>
        public PaperOrientation PaperOrientation
        {
            get
            {
                return m_paperOrientation;
            }
            set
            {
                if (m_paperOrientation != value)
                {
                    m_paperOrientation = value;
                    m_mapLayoutPreview.Paper.Orientation = m_paperOrientation;
                    if (m_paperOrientation == PaperOrientation.Portrait)
                    {
                        m_pictureBoxVertical.BorderStyle = BorderStyle.Fixed3D;
                        m_pictureBoxHorizontal.BorderStyle = BorderStyle.FixedSingle;
                    }
                    else
                    {
                        m_pictureBoxVertical.BorderStyle = BorderStyle.FixedSingle;
                        m_pictureBoxHorizontal.BorderStyle = BorderStyle.Fixed3D;
                    }
                }
            }
        }

        /// <summary>
        /// The getter compares the left-plus-right and top-plus-bottom spinner sums, each times
        /// 100, with the current paper size; for example 3.18 and 3.18 sum to 636, which must not
        /// exceed the width. On success all four spinners are copied into m_paperMargin. On failure
        /// the field keeps its last accepted value, so the returned margin can differ from what the
        /// spinners show.
        /// </summary>
        public PaperMargin PaperMargin
        {
            get
            {
                Size sizeCurrentPaper = this.GetPaperSize(m_currentPaperSize);

                if (((this.m_numericUpDownLeft.Value + this.m_numericUpDownRight.Value) * 100 > sizeCurrentPaper.Width) 
                    || ((this.m_numericUpDownTop.Value + this.m_numericUpDownBottom.Value) * 100 > sizeCurrentPaper.Height))
                {
                    this.m_bPaperMarginEnable = false;
                }
                else
                {
                    // Multiplying by 100 turns a two-decimal spinner value into a whole number,
                    // for example 2.54 becomes 254, so Convert.ToInt32 drops no fraction.
                    this.m_paperMargin.Left = Convert.ToInt32((this.m_numericUpDownLeft.Value) * 100);
                    this.m_paperMargin.Right = Convert.ToInt32(this.m_numericUpDownRight.Value * 100);
                    this.m_paperMargin.Top = Convert.ToInt32(this.m_numericUpDownTop.Value * 100);
                    this.m_paperMargin.Bottom = Convert.ToInt32(this.m_numericUpDownBottom.Value * 100);
                    this.m_bPaperMarginEnable = true;
                }
                return m_paperMargin;
            }
            set
            {
                m_paperMargin = value;
                // With the flag false, the four spinner writes below do not trigger validation or
                // a redraw. The flag ends up true afterwards even if it was false before this
                // setter ran.
                m_bUserControlInited = false;
                // Each side is divided by 100, so 318 becomes 3.18. Because the spinners accept
                // only 0 to 1000, a side above 100000 or below zero makes the Value assignment
                // throw.
                this.m_numericUpDownLeft.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Left) / 100);
                this.m_numericUpDownRight.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Right) / 100);
                this.m_numericUpDownTop.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Top) / 100);
                this.m_numericUpDownBottom.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Bottom) / 100);
                m_bUserControlInited = true; 
            }
        }

        /// <summary>
        /// Tells callers whether InitControls has completed and no programmatic margin write is in
        /// progress.
        /// </summary>
        internal bool UserControlInited
        {
            get
            {
                return m_bUserControlInited;
            }            
        }

        /// <summary>
        /// Runs the same bounds check as the PaperMargin getter but never copies the spinners into
        /// m_paperMargin, so it can be queried without changing the stored margin.
        /// </summary>
        internal bool PaperMarginEnable
        {
            get
            {
                // GetPaperSize also assigns the size to the preview paper, so even this read-only
                // query has that side effect.
                Size sizeCurrentPaper = this.GetPaperSize(m_currentPaperSize);

                if (((this.m_numericUpDownLeft.Value + this.m_numericUpDownRight.Value) * 100 > sizeCurrentPaper.Width)
                    || ((this.m_numericUpDownTop.Value + this.m_numericUpDownBottom.Value) * 100 > sizeCurrentPaper.Height))
                {
                    this.m_bPaperMarginEnable = false;
                }
                else
                {
                    this.m_bPaperMarginEnable = true;
                }
                return m_bPaperMarginEnable;
            }
        }
        #region 自定义纸张
        /// <summary>
        /// The new dimensions are pushed into the preview paper and the spinners revalidated only
        /// when the paper is UserDefined. For standard sizes the value is just stored for
        /// GetPaperSize, and in no case is the image redrawn here.
        /// </summary>
        internal Size SizeValue
        {
            get
            {
                return m_sizeValue;
            }
            set
            {
                if(m_sizeValue != value)
                {
                    m_sizeValue = value;
                    try
                    {
                        if (m_currentPaperSize == PaperSize.UserDefined)
                        {
                            m_mapLayoutPreview.Paper.Height = m_sizeValue.Height;
                            m_mapLayoutPreview.Paper.Width = m_sizeValue.Width;
                            m_paperMargin = this.PaperMargin;
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                }
            }
        }
        #endregion
        #endregion
        #region 构造函数
        /// <summary>
        /// The labels get their resource text before InitControls runs. They are AutoSize, and
        /// InitControls places each separator line after its label's Right edge, so the order
        /// matters.
        /// </summary>
        public _PaperMargin(PaperSize paperSize, PaperOrientation paperOrientation,PaperMargin paperMargin,double dWidth,double dHeight)
        {
            //初始化设计器生成的控件
            InitializeComponent();
            //赋值
            m_currentPaperSize = paperSize;
            m_paperOrientation = paperOrientation;
            m_paperMargin = paperMargin;
            // Convert.ToInt32 rounds halves to even, so a width of 2.5 becomes 2 and 3.5 becomes
            // 4.
            m_sizeValue.Width = Convert.ToInt32(dWidth);
            m_sizeValue.Height = Convert.ToInt32(dHeight);
            m_isSetValue = false;
            //初始化控件上的字符串
            ProcessUIString();
            //初始化控件
            InitControls();
        }
        #endregion
        #region 内部函数

        //加载
        private void _PaperMargin_Load(object sender, EventArgs e)
        {
        
        }

        //初始化控件上的字符串
        private void ProcessUIString()
        {
            // If any assignment throws, the exception is only logged, and labels not yet reached
            // keep their designer text.
            try
            {
                this.m_labelPaperLandscape.Text = LayoutViewResources.String_LabelPaperLandscape;
                this.m_labelPaperMargin.Text = LayoutViewResources.String_TabPageMargin;
                this.m_labelPaperMarginBottom.Text = LayoutViewResources.String_Label_BottomMargin;
                this.m_labelPaperMarginLeft.Text = LayoutViewResources.String_Label_LeftMargin;
                this.m_labelPaperMarginRight.Text = LayoutViewResources.String_Label_RightMargin;
                this.m_labelPaperMarginTop.Text = LayoutViewResources.String_Label_TopMargin;
                this.m_labelPaperMarginType.Text = LayoutViewResources.String_PaperMargin_LabelPaperMarginType;
                this.m_labelPaperOrientation.Text = LayoutViewResources.String_Label_PaperOrientation;
                this.m_labelPaperPortrait.Text = LayoutViewResources.String_Label_PaperPortrait;
                this.m_labelPreview.Text = LayoutViewResources.String_Label_Preview;
                this.m_labelUnitPaperMarginBottom.Text = LayoutViewResources.String_Label_UnitPaperMargin;
                this.m_labelUnitPaperMarginLeft.Text = LayoutViewResources.String_Label_UnitPaperMargin;
                this.m_labelUnitPaperMarginRight.Text = LayoutViewResources.String_Label_UnitPaperMargin;
                this.m_labelUnitPaperMarginTop.Text = LayoutViewResources.String_Label_UnitPaperMargin;
            }
            catch (Exception ex)
            {               
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //初始化控件
        private void InitControls()
        {
            try
            {
                //Layer 2
                this.pictureBox1.Left = m_labelPaperMargin.Right + 5;
                // Each separator runs from 5 pixels right of its label to 5 pixels short of the
                // control's right edge. For example, a label ending at 76 in a 324-wide control
                // gives Left 81 and Width 238.
                this.pictureBox1.Width = this.Width - this.pictureBox1.Left - 5;

                //Layer 3
                this.pictureBox2.Left = m_labelPaperOrientation.Right + 5;
                this.pictureBox2.Width = this.Width - this.pictureBox2.Left - 5;

                //Layer 5
                this.pictureBox3.Left = this.m_labelPreview.Right + 5;
                this.pictureBox3.Width = this.Width - this.pictureBox3.Left - 5;

                //初始化MapLayout类
                m_mapLayoutPreview = new MapLayout();
                // The preview layout gets a newly created Workspace of its own.
                m_mapLayoutPreview.Workspace = new SuperMap.Data.Workspace();
                m_mapLayoutPreview.Paper.Orientation = m_paperOrientation;
                m_mapLayoutPreview.Paper.Size = this.m_currentPaperSize;
                m_mapLayoutPreview.Paper.Margin = this.m_paperMargin;
                m_mapLayoutPreview.Paper.Grid.HorizontalSpacing = 24;
                m_mapLayoutPreview.Paper.Grid.VerticalSpacing = 24;

                //Layer 1
                this.m_comboBoxPaperMarginType.Items.Add(LayoutViewResources.String_PaperMargin_ComboBoxSelectPaperMarginType);
                this.m_comboBoxPaperMarginType.Items.Add(LayoutViewResources.String_PaperMargin_ComboBoxNomal);
                this.m_comboBoxPaperMarginType.Items.Add(LayoutViewResources.String_PaperMargin_ComboBoxNarrow);
                this.m_comboBoxPaperMarginType.Items.Add(LayoutViewResources.String_PaperMargin_ComboBoxModerate);
                this.m_comboBoxPaperMarginType.Items.Add(LayoutViewResources.String_PaperMargin_ComboBoxWide);

                // Index 0 is the prompt entry. Selecting it fires SelectedValueChanged, whose
                // default branch changes nothing. The preview layout already exists at this point,
                // so the GetPaperSize call in that handler has a paper to read.
                this.m_comboBoxPaperMarginType.SelectedIndex = 0;

                m_isSetValue = true; //同步标记设置为true->表示正在同步

                // The stored integer over 100.0 gives the two-decimal spinner value, so 254
                // becomes 2.54. m_bUserControlInited is still false here as well, which alone
                // would keep the handlers quiet.
                this.m_numericUpDownLeft.Value = Convert.ToDecimal(m_paperMargin.Left / 100.0);
                this.m_numericUpDownRight.Value = Convert.ToDecimal(m_paperMargin.Right / 100.0);
                this.m_numericUpDownTop.Value = Convert.ToDecimal(m_paperMargin.Top / 100.0);
                this.m_numericUpDownBottom.Value = Convert.ToDecimal(m_paperMargin.Bottom / 100.0);

                m_isSetValue = false; //同步标记设置为false->表示不在同步(但并不代表初始化完成)

                //Layer 4
                //取出默认的页面方向
                if (this.m_paperOrientation == PaperOrientation.Portrait)
                {
                    // A Fixed3D border marks the selected orientation and FixedSingle the other,
                    // the same scheme the PaperOrientation setter uses.
                    this.m_pictureBoxVertical.BorderStyle = BorderStyle.Fixed3D;
                    this.m_pictureBoxHorizontal.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    this.m_pictureBoxVertical.BorderStyle = BorderStyle.FixedSingle;
                    this.m_pictureBoxHorizontal.BorderStyle = BorderStyle.Fixed3D;
                }

                //自定义纸张的高宽取值
                if (m_currentPaperSize == PaperSize.UserDefined)
                {
                    // Standard sizes take their dimensions from the Paper.Size set above. Only
                    // UserDefined needs the explicit height and width passed to the constructor.
                    m_mapLayoutPreview.Paper.Height = m_sizeValue.Height;
                    m_mapLayoutPreview.Paper.Width = m_sizeValue.Width;                    
                }

                //图片刷新
                UpdatePriviewImage();

                // Reached only if nothing above threw. After an exception, the empty catch leaves
                // this flag false and the spinner handlers never act.
                m_bUserControlInited = true;
            }
            catch
            {
                        
            }

        }

        //纸张选项改变
        private void m_comboBoxPaperMarginType_SelectedValueChanged(object sender, EventArgs e)
        {
            // A preset is applied only if its sums times 100 fit the paper. Normal needs width 636
            // and height 508, Narrow 254 and 254, Moderate 382 and 508, and Wide 1016 and 508.
            // Otherwise a message box appears and the spinners are left untouched.
            try
            {
                Size sizeCurrentPaper = this.GetPaperSize(m_currentPaperSize);

                m_isSetValue = true; //同步标记设置为true->表示正在同步

                switch (this.m_comboBoxPaperMarginType.SelectedIndex)
                {
                    case 1: //LayoutViewResources.String_PaperMargin_ComboBoxNomal:
                        if((636 <= sizeCurrentPaper.Width) && (508 <= sizeCurrentPaper.Height))
                        {
                            // m_isSetValue stays true across all four writes, so the handlers do
                            // not validate and redraw after each one. The commit and the redraw
                            // happen once, just below.
                            this.m_numericUpDownLeft.Value = Convert.ToDecimal(3.18);
                            this.m_numericUpDownRight.Value = Convert.ToDecimal(3.18);
                            this.m_numericUpDownTop.Value = Convert.ToDecimal(2.54);
                            this.m_numericUpDownBottom.Value = Convert.ToDecimal(2.54);
                            //标尺刷新
                            this.m_paperMargin = this.PaperMargin; 
                            //图片刷新
                            UpdatePriviewImage();
                        }
                        else
                        {
                             MessageBox.Show(LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, UI.CommonToolkit.GetMessageBoxTitle(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }                       
                        break;

                    case 2: //LayoutViewResources.String_PaperMargin_ComboBoxNarrow:
                        if((254 <= sizeCurrentPaper.Width) && (254 <= sizeCurrentPaper.Height))
                        {
                            this.m_numericUpDownLeft.Value = Convert.ToDecimal(1.27);
                            this.m_numericUpDownRight.Value = Convert.ToDecimal(1.27);
                            this.m_numericUpDownTop.Value = Convert.ToDecimal(1.27);
                            this.m_numericUpDownBottom.Value = Convert.ToDecimal(1.27);
                            //标尺刷新
                            this.m_paperMargin = this.PaperMargin; 
                            //图片刷新
                            UpdatePriviewImage();
                        }
                        else
                        {
                            MessageBox.Show(LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, UI.CommonToolkit.GetMessageBoxTitle(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    case 3: //LayoutViewResources.String_PaperMargin_ComboBoxModerate:
                        if((382 <= sizeCurrentPaper.Width) && (508 <= sizeCurrentPaper.Height))
                        {
                            this.m_numericUpDownLeft.Value = Convert.ToDecimal(1.91);
                            this.m_numericUpDownRight.Value = Convert.ToDecimal(1.91);
                            this.m_numericUpDownTop.Value = Convert.ToDecimal(2.54);
                            this.m_numericUpDownBottom.Value = Convert.ToDecimal(2.54);
                            //标尺刷新
                            this.m_paperMargin = this.PaperMargin; 
                            //图片刷新
                            UpdatePriviewImage();
                        }
                        else
                        {
                            MessageBox.Show(LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, UI.CommonToolkit.GetMessageBoxTitle(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    case 4: //LayoutViewResources.String_PaperMargin_ComboBoxWide:
                        if((1016 <= sizeCurrentPaper.Width) && (508 <= sizeCurrentPaper.Height))
                        {
                            this.m_numericUpDownLeft.Value = Convert.ToDecimal(5.08);
                            this.m_numericUpDownRight.Value = Convert.ToDecimal(5.08);
                            this.m_numericUpDownTop.Value = Convert.ToDecimal(2.54);
                            this.m_numericUpDownBottom.Value = Convert.ToDecimal(2.54);
                            //标尺刷新
                            this.m_paperMargin = this.PaperMargin; 
                            //图片刷新
                            UpdatePriviewImage();
                        }
                        else
                        {
                            MessageBox.Show(LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, UI.CommonToolkit.GetMessageBoxTitle(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;                   
                    // Index 0 and a cleared selection (-1) both leave the margins unchanged.
                    default:
                        break; //LayoutViewResources.String_PaperMargin_ComboBoxSelectPaperMarginType:
                }

                m_isSetValue = false; //同步标记设置为false->表示不在同步(但并不代表初始化完成)
            }
            catch
            {
                  
            }
        }

        //纸张方向(纵向)
        private void m_pictureBoxVertical_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.PaperOrientation != PaperOrientation.Portrait)
                {
                    // The property is set first, so the preview paper is already rotated when the
                    // next PaperMargin read checks the not-yet-rotated spinners against it.
                    this.PaperOrientation = PaperOrientation.Portrait;
                    m_paperMargin = this.PaperMargin;  //方向设置后，左右上下按钮互换

                    // With the flag cleared, none of the four spinner writes triggers validation
                    // or a redraw in between.
                    m_bUserControlInited = false;

                    // Rotates the margins so that Left takes Bottom, Right takes Top, Top takes
                    // Left and Bottom takes Right; for example L1 R2 T3 B4 becomes L4 R3 T1 B2.
                    // The landscape click applies the inverse mapping, so switching there and back
                    // restores the original values.
                    this.m_numericUpDownLeft.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Bottom) / 100);
                    this.m_numericUpDownRight.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Top) / 100);
                    this.m_numericUpDownTop.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Left) / 100);
                    this.m_numericUpDownBottom.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Right) / 100);

                    m_bUserControlInited = true;

                    // Copies the preview paper's height and width, read after the orientation
                    // change, into m_sizeValue, which GetPaperSize uses for UserDefined paper.
                    m_sizeValue.Height = Convert.ToInt32(m_mapLayoutPreview.Paper.Height);
                    m_sizeValue.Width = Convert.ToInt32(m_mapLayoutPreview.Paper.Width);

                    // The second read commits and checks the rotated spinner values before the
                    // redraw.
                    m_paperMargin = this.PaperMargin;
                    UpdatePriviewImage();
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //纸张方向(横向)
        private void m_pictureBoxHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.PaperOrientation != PaperOrientation.Landscape)
                {
                    this.PaperOrientation = PaperOrientation.Landscape;
                    m_paperMargin = this.PaperMargin;  //方向设置后，左右上下按钮互换

                    m_bUserControlInited = false;

                    // This is the inverse of the portrait rotation: Left takes Top, Right takes
                    // Bottom, Bottom takes Left and Top takes Right. For example, L4 R3 T1 B2
                    // becomes L1 R2 T3 B4.
                    this.m_numericUpDownLeft.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Top) / 100);
                    this.m_numericUpDownRight.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Bottom) / 100);
                    this.m_numericUpDownBottom.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Left) / 100);
                    this.m_numericUpDownTop.Value = Convert.ToDecimal(Convert.ToDouble(m_paperMargin.Right) / 100);

                    m_bUserControlInited = true; 

                    m_sizeValue.Height = Convert.ToInt32(m_mapLayoutPreview.Paper.Height);
                    m_sizeValue.Width = Convert.ToInt32(m_mapLayoutPreview.Paper.Width);

                    m_paperMargin = this.PaperMargin;
                    UpdatePriviewImage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //重置页边类型
        internal void ResetMarginType()
        {
            // Returns the combo box to the prompt entry. The handler call this triggers takes the
            // default branch, so the spinner values stay as they are.
            this.m_comboBoxPaperMarginType.SelectedIndex = 0;
        }

        //图片刷新
        internal void UpdatePriviewImage()
        {
            //图片大小
            try
            {
                //取paper的值
                Size currentPaper = new Size();

                // The preview paper's current width and height set the aspect ratio. If both are
                // zero the ratio is NaN, so Convert.ToInt32 throws, and the catch only logs it.
                currentPaper.Width = Convert.ToInt32(m_mapLayoutPreview.Paper.Width);
                currentPaper.Height = Convert.ToInt32(m_mapLayoutPreview.Paper.Height);

                //同比例后
                Size bitmapSize = new Size();

                // The longer side gets 7/8 of the border box and the other side follows the ratio.
                // A 120 by 120 box with paper 2970 wide and 2100 high gives width 120 / 8 * 7 =
                // 105 and height about 105 * 0.707 = 74. The integer division runs first, so a
                // 124-wide box also yields 105.
                if (currentPaper.Width >= currentPaper.Height)
                {
                    double dHeightPercent = Convert.ToDouble(currentPaper.Height) / Convert.ToDouble(currentPaper.Width);

                    bitmapSize.Width = m_pictureBoxBorder.Size.Width / 8 * 7;
                    bitmapSize.Height = Convert.ToInt32(bitmapSize.Width * dHeightPercent);
                    // Centres the image in the border box. With the numbers above and the box at
                    // (31, 225), the preview goes to (31 + 7, 225 + 23) = (38, 248).
                    Point pointImageLocation = new Point(m_pictureBoxBorder.Location.X + (m_pictureBoxBorder.Width - bitmapSize.Width) / 2, m_pictureBoxBorder.Location.Y + (m_pictureBoxBorder.Height - bitmapSize.Height) / 2);
                    this.m_pictureBoxPreview.Location = pointImageLocation;
                }
                else
                {
                    double dWidthPercent = Convert.ToDouble(currentPaper.Width) / Convert.ToDouble(currentPaper.Height);

                    bitmapSize.Height = m_pictureBoxBorder.Size.Height / 8 * 7;
                    bitmapSize.Width = Convert.ToInt32(bitmapSize.Height * dWidthPercent);
                    Point pointImageLocation = new Point(m_pictureBoxBorder.Location.X + (m_pictureBoxBorder.Width - bitmapSize.Width) / 2, m_pictureBoxBorder.Location.Y + (m_pictureBoxBorder.Height - bitmapSize.Height) / 2);
                    this.m_pictureBoxPreview.Location = pointImageLocation;
                }

                //调整图片控件的大小
                this.m_pictureBoxPreview.Size = new Size(bitmapSize.Width + 5, bitmapSize.Height + 5);
                //调整PictureBox控件的背景色
                this.m_pictureBoxPreview.BackColor = this.m_mapLayoutPreview.Paper.BackgroundColor;
                //调整图片大小
                this.m_mapLayoutPreview.ImageSize = bitmapSize;

                //取边框值
                m_mapLayoutPreview.Paper.Margin = this.m_paperMargin;
                // 加载图片时一定要去掉标尺（即图片包含的内容与图片显示的内容应该是一致的）
                bool bRulerVisible = this.m_mapLayoutPreview.RulerLines.IsVisible;
                this.m_mapLayoutPreview.RulerSetting.IsRulerVisible = false;
                // The zoom is applied after ImageSize and Margin are set, so it works on the new
                // image size and margin.
                m_mapLayoutPreview.ZoomToPaperWidth();
                // 更新完成后，再还原标尺的设置
                this.m_mapLayoutPreview.RulerSetting.IsRulerVisible = bRulerVisible;

                //转化为bitmap
                m_mapLayoutPreview.Refresh();
                // Rendered after Refresh, so the bitmap reflects the size, orientation and margin
                // just assigned.
                m_pictureBoxPreview.Image = (Image)m_mapLayoutPreview.OutputLayoutToBitmap();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 按钮的Value改变
        //左边页边按钮
        private void m_numericUpDownLeft_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only on user edits after initialisation. Reading PaperMargin commits all
                // four spinners if they fit. If they do not, m_paperMargin still holds the last
                // accepted values and this spinner is set back to them. For example, on paper 2100
                // wide with right at 11.50, raising left to 10.00 gives 2150 > 2100, so left
                // returns to its previous value.
                if ((!m_isSetValue) && (m_bUserControlInited))
                {
                    //标尺刷新
                    this.m_paperMargin = this.PaperMargin;

                    if (m_bPaperMarginEnable)
                    {
                        //图片刷新
                        UpdatePriviewImage();
                    }
                    else //设置的边距过大，同步上一个值
                    {
                        // m_isSetValue guards the revert so that the write does not run this
                        // handler again.
                        m_isSetValue = true;
                        this.m_numericUpDownLeft.Value = Convert.ToDecimal(m_paperMargin.Left / 100.0);
                        m_isSetValue = false;
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //右边页边按钮
        private void m_numericUpDownRight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the left handler, reverting only the right spinner when the sum no
                // longer fits the width.
                if ((!m_isSetValue) && (m_bUserControlInited))
                {
                    //标尺刷新
                    this.m_paperMargin = this.PaperMargin;

                    if (m_bPaperMarginEnable)
                    {
                        //图片刷新
                        UpdatePriviewImage();
                    }
                    else //设置的边距过大，同步上一个值
                    {
                        m_isSetValue = true;
                        this.m_numericUpDownRight.Value = Convert.ToDecimal(m_paperMargin.Right / 100.0);
                        m_isSetValue = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //上部页边按钮
        private void m_numericUpDownTop_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the left handler, checked against the height and reverting only the
                // top spinner.
                if ((!m_isSetValue) && (m_bUserControlInited))
                {
                    //标尺刷新
                    this.m_paperMargin = this.PaperMargin;

                    if (m_bPaperMarginEnable)
                    {
                        //图片刷新
                        UpdatePriviewImage();
                    }
                    else //设置的边距过大，同步上一个值
                    {
                        m_isSetValue = true;
                        this.m_numericUpDownTop.Value = Convert.ToDecimal(m_paperMargin.Top / 100.0);
                        m_isSetValue = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }       
        }

        //下部页边按钮
        private void m_numericUpDownBottom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the top handler, reverting only the bottom spinner when top plus
                // bottom exceeds the height.
                if ((!m_isSetValue) && (m_bUserControlInited))
                {
                    //标尺刷新
                    this.m_paperMargin = this.PaperMargin;

                    if (m_bPaperMarginEnable)
                    {
                        //图片刷新
                        UpdatePriviewImage();
                    }
                    else //设置的边距过大，同步上一个值
                    {
                        m_isSetValue = true;
                        this.m_numericUpDownBottom.Value = Convert.ToDecimal(m_paperMargin.Bottom / 100.0);
                        m_isSetValue = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }       
        }

        #endregion

        //根据纸张大小获取对应Size
        private Size GetPaperSize(PaperSize paperSize)
        {
            Size sizeTemp = new Size();

            try
            {
                // Every caller shares this side effect: the preview paper is switched to the
                // requested size before its dimensions are read.
                m_mapLayoutPreview.Paper.Size = paperSize;

                // Tests the field m_currentPaperSize rather than the parameter; each call in this
                // class passes that same field.
                if(m_currentPaperSize != PaperSize.UserDefined)
                {
                    sizeTemp.Width = Convert.ToInt32(m_mapLayoutPreview.Paper.Width);
                    sizeTemp.Height = Convert.ToInt32(m_mapLayoutPreview.Paper.Height);
                }
                else
                {
                    Size sizePaper = this.SizeValue;
                    sizeTemp.Width = sizePaper.Width;
                    sizeTemp.Height = this.SizeValue.Height;
                }
            }
            catch
            {
                        
            }

            // If the layout is null or a read throws, the empty catch leaves width and height at
            // zero, and the bounds checks then reject any margin whose sum is above zero.
            return sizeTemp;
        }
        #endregion

        #region 自动生成函数
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_PaperMargin));
            this.m_comboBoxPaperMarginType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelPaperLandscape = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperPortrait = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperMarginTop = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperMarginType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPreview = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperOrientation = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperMargin = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperMarginBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperMarginLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperMarginRight = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownTop = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownBottom = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownLeft = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownRight = new System.Windows.Forms.NumericUpDown();
            this.m_labelUnitPaperMarginTop = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUnitPaperMarginBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUnitPaperMarginLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUnitPaperMarginRight = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxHorizontal = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxVertical = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxBorder = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxPaperMarginType
            // 
            this.m_comboBoxPaperMarginType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxPaperMarginType.FormattingEnabled = true;
            this.m_comboBoxPaperMarginType.Location = new System.Drawing.Point(68, 33);
            this.m_comboBoxPaperMarginType.Name = "m_comboBoxPaperMarginType";
            this.m_comboBoxPaperMarginType.Size = new System.Drawing.Size(159, 20);
            this.m_comboBoxPaperMarginType.TabIndex = 2;
            this.m_comboBoxPaperMarginType.SelectedValueChanged += new System.EventHandler(this.m_comboBoxPaperMarginType_SelectedValueChanged);
            // 
            // m_labelPaperLandscape
            // 
            this.m_labelPaperLandscape.AutoSize = true;
            this.m_labelPaperLandscape.Location = new System.Drawing.Point(133, 186);
            this.m_labelPaperLandscape.Name = "m_labelPaperLandscape";
            this.m_labelPaperLandscape.Size = new System.Drawing.Size(59, 12);
            this.m_labelPaperLandscape.TabIndex = 17;
            this.m_labelPaperLandscape.Text = "Landscape";
            // 
            // m_labelPaperPortrait
            // 
            this.m_labelPaperPortrait.AutoSize = true;
            this.m_labelPaperPortrait.Location = new System.Drawing.Point(47, 186);
            this.m_labelPaperPortrait.Name = "m_labelPaperPortrait";
            this.m_labelPaperPortrait.Size = new System.Drawing.Size(53, 12);
            this.m_labelPaperPortrait.TabIndex = 16;
            this.m_labelPaperPortrait.Text = "Portrait";
            // 
            // m_labelPaperMarginTop
            // 
            this.m_labelPaperMarginTop.AutoSize = true;
            this.m_labelPaperMarginTop.Location = new System.Drawing.Point(182, 65);
            this.m_labelPaperMarginTop.Name = "m_labelPaperMarginTop";
            this.m_labelPaperMarginTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelPaperMarginTop.TabIndex = 6;
            this.m_labelPaperMarginTop.Text = "top:";
            // 
            // m_labelPaperMarginType
            // 
            this.m_labelPaperMarginType.AutoSize = true;
            this.m_labelPaperMarginType.Location = new System.Drawing.Point(15, 36);
            this.m_labelPaperMarginType.Name = "m_labelPaperMarginType";
            this.m_labelPaperMarginType.Size = new System.Drawing.Size(35, 12);
            this.m_labelPaperMarginType.TabIndex = 1;
            this.m_labelPaperMarginType.Text = "Type:";
            // 
            // m_labelPreview
            // 
            this.m_labelPreview.AutoSize = true;
            this.m_labelPreview.Location = new System.Drawing.Point(5, 208);
            this.m_labelPreview.Name = "m_labelPreview";
            this.m_labelPreview.Size = new System.Drawing.Size(47, 12);
            this.m_labelPreview.TabIndex = 18;
            this.m_labelPreview.Text = "preview";
            // 
            // m_labelPaperOrientation
            // 
            this.m_labelPaperOrientation.AutoSize = true;
            this.m_labelPaperOrientation.Location = new System.Drawing.Point(5, 115);
            this.m_labelPaperOrientation.Name = "m_labelPaperOrientation";
            this.m_labelPaperOrientation.Size = new System.Drawing.Size(101, 12);
            this.m_labelPaperOrientation.TabIndex = 15;
            this.m_labelPaperOrientation.Text = "PaperOrientation";
            // 
            // m_labelPaperMargin
            // 
            this.m_labelPaperMargin.AutoSize = true;
            this.m_labelPaperMargin.Location = new System.Drawing.Point(5, 10);
            this.m_labelPaperMargin.Name = "m_labelPaperMargin";
            this.m_labelPaperMargin.Size = new System.Drawing.Size(71, 12);
            this.m_labelPaperMargin.TabIndex = 0;
            this.m_labelPaperMargin.Text = "PaperMargin";
            // 
            // m_labelPaperMarginBottom
            // 
            this.m_labelPaperMarginBottom.AutoSize = true;
            this.m_labelPaperMarginBottom.Location = new System.Drawing.Point(182, 90);
            this.m_labelPaperMarginBottom.Name = "m_labelPaperMarginBottom";
            this.m_labelPaperMarginBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelPaperMarginBottom.TabIndex = 12;
            this.m_labelPaperMarginBottom.Text = "bottom:";
            // 
            // m_labelPaperMarginLeft
            // 
            this.m_labelPaperMarginLeft.AutoSize = true;
            this.m_labelPaperMarginLeft.Location = new System.Drawing.Point(15, 63);
            this.m_labelPaperMarginLeft.Name = "m_labelPaperMarginLeft";
            this.m_labelPaperMarginLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelPaperMarginLeft.TabIndex = 3;
            this.m_labelPaperMarginLeft.Text = "left:";
            // 
            // m_labelPaperMarginRight
            // 
            this.m_labelPaperMarginRight.AutoSize = true;
            this.m_labelPaperMarginRight.Location = new System.Drawing.Point(15, 88);
            this.m_labelPaperMarginRight.Name = "m_labelPaperMarginRight";
            this.m_labelPaperMarginRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelPaperMarginRight.TabIndex = 9;
            this.m_labelPaperMarginRight.Text = "right:";
            // 
            // m_numericUpDownTop
            // 
            this.m_numericUpDownTop.DecimalPlaces = 2;
            this.m_numericUpDownTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_numericUpDownTop.Location = new System.Drawing.Point(232, 61);
            this.m_numericUpDownTop.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numericUpDownTop.Name = "m_numericUpDownTop";
            this.m_numericUpDownTop.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownTop.TabIndex = 7;
            this.m_numericUpDownTop.ValueChanged += new System.EventHandler(this.m_numericUpDownTop_ValueChanged);
            // 
            // m_numericUpDownBottom
            // 
            this.m_numericUpDownBottom.DecimalPlaces = 2;
            this.m_numericUpDownBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_numericUpDownBottom.Location = new System.Drawing.Point(232, 86);
            this.m_numericUpDownBottom.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numericUpDownBottom.Name = "m_numericUpDownBottom";
            this.m_numericUpDownBottom.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownBottom.TabIndex = 13;
            this.m_numericUpDownBottom.ValueChanged += new System.EventHandler(this.m_numericUpDownBottom_ValueChanged);
            // 
            // m_numericUpDownLeft
            // 
            this.m_numericUpDownLeft.DecimalPlaces = 2;
            this.m_numericUpDownLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_numericUpDownLeft.Location = new System.Drawing.Point(68, 61);
            this.m_numericUpDownLeft.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numericUpDownLeft.Name = "m_numericUpDownLeft";
            this.m_numericUpDownLeft.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownLeft.TabIndex = 4;
            this.m_numericUpDownLeft.ValueChanged += new System.EventHandler(this.m_numericUpDownLeft_ValueChanged);
            // 
            // m_numericUpDownRight
            // 
            this.m_numericUpDownRight.DecimalPlaces = 2;
            this.m_numericUpDownRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_numericUpDownRight.Location = new System.Drawing.Point(68, 86);
            this.m_numericUpDownRight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numericUpDownRight.Name = "m_numericUpDownRight";
            this.m_numericUpDownRight.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownRight.TabIndex = 10;
            this.m_numericUpDownRight.ValueChanged += new System.EventHandler(this.m_numericUpDownRight_ValueChanged);
            // 
            // m_labelUnitPaperMarginTop
            // 
            this.m_labelUnitPaperMarginTop.AutoSize = true;
            this.m_labelUnitPaperMarginTop.Location = new System.Drawing.Point(304, 65);
            this.m_labelUnitPaperMarginTop.Name = "m_labelUnitPaperMarginTop";
            this.m_labelUnitPaperMarginTop.Size = new System.Drawing.Size(17, 12);
            this.m_labelUnitPaperMarginTop.TabIndex = 8;
            this.m_labelUnitPaperMarginTop.Text = "cm";
            // 
            // m_labelUnitPaperMarginBottom
            // 
            this.m_labelUnitPaperMarginBottom.AutoSize = true;
            this.m_labelUnitPaperMarginBottom.Location = new System.Drawing.Point(304, 90);
            this.m_labelUnitPaperMarginBottom.Name = "m_labelUnitPaperMarginBottom";
            this.m_labelUnitPaperMarginBottom.Size = new System.Drawing.Size(17, 12);
            this.m_labelUnitPaperMarginBottom.TabIndex = 14;
            this.m_labelUnitPaperMarginBottom.Text = "cm";
            // 
            // m_labelUnitPaperMarginLeft
            // 
            this.m_labelUnitPaperMarginLeft.AutoSize = true;
            this.m_labelUnitPaperMarginLeft.Location = new System.Drawing.Point(139, 65);
            this.m_labelUnitPaperMarginLeft.Name = "m_labelUnitPaperMarginLeft";
            this.m_labelUnitPaperMarginLeft.Size = new System.Drawing.Size(17, 12);
            this.m_labelUnitPaperMarginLeft.TabIndex = 5;
            this.m_labelUnitPaperMarginLeft.Text = "cm";
            // 
            // m_labelUnitPaperMarginRight
            // 
            this.m_labelUnitPaperMarginRight.AutoSize = true;
            this.m_labelUnitPaperMarginRight.Location = new System.Drawing.Point(139, 90);
            this.m_labelUnitPaperMarginRight.Name = "m_labelUnitPaperMarginRight";
            this.m_labelUnitPaperMarginRight.Size = new System.Drawing.Size(17, 12);
            this.m_labelUnitPaperMarginRight.TabIndex = 11;
            this.m_labelUnitPaperMarginRight.Text = "cm";
            // 
            // m_pictureBoxHorizontal
            // 
            this.m_pictureBoxHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxHorizontal.Image")));
            this.m_pictureBoxHorizontal.InitialImage = null;
            this.m_pictureBoxHorizontal.Location = new System.Drawing.Point(117, 136);
            this.m_pictureBoxHorizontal.Name = "m_pictureBoxHorizontal";
            this.m_pictureBoxHorizontal.Size = new System.Drawing.Size(63, 42);
            this.m_pictureBoxHorizontal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxHorizontal.TabIndex = 26;
            this.m_pictureBoxHorizontal.TabStop = false;
            this.m_pictureBoxHorizontal.Click += new System.EventHandler(this.m_pictureBoxHorizontal_Click);
            // 
            // m_pictureBoxPreview
            // 
            this.m_pictureBoxPreview.Location = new System.Drawing.Point(31, 225);
            this.m_pictureBoxPreview.Name = "m_pictureBoxPreview";
            this.m_pictureBoxPreview.Size = new System.Drawing.Size(120, 120);
            this.m_pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxPreview.TabIndex = 24;
            this.m_pictureBoxPreview.TabStop = false;
            // 
            // m_pictureBoxVertical
            // 
            this.m_pictureBoxVertical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxVertical.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxVertical.Image")));
            this.m_pictureBoxVertical.Location = new System.Drawing.Point(31, 136);
            this.m_pictureBoxVertical.Name = "m_pictureBoxVertical";
            this.m_pictureBoxVertical.Size = new System.Drawing.Size(63, 42);
            this.m_pictureBoxVertical.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxVertical.TabIndex = 27;
            this.m_pictureBoxVertical.TabStop = false;
            this.m_pictureBoxVertical.Click += new System.EventHandler(this.m_pictureBoxVertical_Click);
            // 
            // m_pictureBoxBorder
            // 
            this.m_pictureBoxBorder.Location = new System.Drawing.Point(31, 225);
            this.m_pictureBoxBorder.Name = "m_pictureBoxBorder";
            this.m_pictureBoxBorder.Size = new System.Drawing.Size(120, 120);
            this.m_pictureBoxBorder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxBorder.TabIndex = 31;
            this.m_pictureBoxBorder.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox3.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox3.Location = new System.Drawing.Point(86, 215);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(235, 1);
            this.pictureBox3.TabIndex = 16;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox2.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox2.Location = new System.Drawing.Point(84, 122);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(235, 1);
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(67, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(252, 1);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // _PaperMargin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pictureBoxVertical);
            this.Controls.Add(this.m_pictureBoxHorizontal);
            this.Controls.Add(this.m_numericUpDownRight);
            this.Controls.Add(this.m_numericUpDownLeft);
            this.Controls.Add(this.m_numericUpDownBottom);
            this.Controls.Add(this.m_numericUpDownTop);
            this.Controls.Add(this.m_pictureBoxPreview);
            this.Controls.Add(this.m_comboBoxPaperMarginType);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_labelPaperLandscape);
            this.Controls.Add(this.m_labelPaperPortrait);
            this.Controls.Add(this.m_labelPaperMarginRight);
            this.Controls.Add(this.m_labelPaperMarginBottom);
            this.Controls.Add(this.m_labelPaperMarginLeft);
            this.Controls.Add(this.m_labelUnitPaperMarginRight);
            this.Controls.Add(this.m_labelUnitPaperMarginLeft);
            this.Controls.Add(this.m_labelUnitPaperMarginBottom);
            this.Controls.Add(this.m_labelUnitPaperMarginTop);
            this.Controls.Add(this.m_labelPaperMarginTop);
            this.Controls.Add(this.m_labelPaperMarginType);
            this.Controls.Add(this.m_labelPreview);
            this.Controls.Add(this.m_labelPaperOrientation);
            this.Controls.Add(this.m_labelPaperMargin);
            this.Controls.Add(this.m_pictureBoxBorder);
            this.Name = "_PaperMargin";
            this.Size = new System.Drawing.Size(324, 359);
            this.Load += new System.EventHandler(this._PaperMargin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Preset list filled in InitControls: index 0 is the prompt, and 1 to 4 are Normal,
        /// Narrow, Moderate and Wide.
        /// </summary>
        private UIComboBox m_comboBoxPaperMarginType;
        private UILabel m_labelPaperLandscape;
        private UILabel m_labelPaperPortrait;
        private UILabel m_labelPaperMarginTop;
        private UILabel m_labelPaperMarginType;
        private UILabel m_labelPreview;
        private UILabel m_labelPaperOrientation;
        private UILabel m_labelPaperMargin;
        private UILabel m_labelPaperMarginBottom;
        private UILabel m_labelPaperMarginLeft;
        private UILabel m_labelPaperMarginRight;
        /// <summary>
        /// The four margin spinners accept 0 to 1000 with two decimals in steps of 0.01. Their
        /// ValueChanged handlers validate the value and redraw the preview.
        /// </summary>
        private NumericUpDown m_numericUpDownTop;
        private NumericUpDown m_numericUpDownBottom;
        private NumericUpDown m_numericUpDownLeft;
        private NumericUpDown m_numericUpDownRight;
        private UILabel m_labelUnitPaperMarginTop;
        private UILabel m_labelUnitPaperMarginBottom;
        private UILabel m_labelUnitPaperMarginLeft;
        private UILabel m_labelUnitPaperMarginRight;
        /// <summary>
        /// Clickable orientation pictures; the selected one shows a Fixed3D border.
        /// </summary>
        private PictureBox m_pictureBoxHorizontal;
        private PictureBox m_pictureBoxVertical;
        /// <summary>
        /// The preview is resized and re-centred on every redraw, using m_pictureBoxBorder's
        /// location and size as the area it is fitted into.
        /// </summary>
        private PictureBox m_pictureBoxPreview;
        private PictureBox m_pictureBoxBorder;
        /// <summary>
        /// One-pixel-high separator lines, anchored left and right and re-stretched in
        /// InitControls.
        /// </summary>
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        #endregion
    }
}
