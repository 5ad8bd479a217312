/*
 * Lets the user edit a two-dimensional rectangle through six numeric boxes (left, top, right,
 * bottom, width and height) and keeps the current value in m_rectangle2D. The Load handler fills
 * the boxes first and only then hooks up the ValueChanged handlers. When a box changes, its
 * handler rebuilds the rectangle from the edited value. It then unhooks all handlers with
 * UnRegister, writes the derived boxes so those writes do not cascade, rehooks with Register and
 * raises BoundsChanged. Editing one edge moves the rectangle and keeps its size, while editing
 * width or height scales it around its center with the aspect ratio kept.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 和矩形范围相关控件
    /// </summary>
    internal class _ControlRectangle2DEdit : UIUserControl
    {
        /// <summary>
        /// Current rectangle. Every edit handler replaces it with a new instance built from the
        /// edited box, and BoundsChanged reports this field's value.
        /// </summary>
        private Rectangle2D m_rectangle2D;
        private bool m_isReadOnly;
        /// <summary>
        /// Set by the Load handler once the edit handlers are hooked. Until then the Rectangle2D
        /// setter only writes the boxes, because there is nothing to unhook.
        /// </summary>
        private bool m_initilizated;

        /// <summary>
        /// Designer container released in Dispose. InitializeComponent never assigns it, so it
        /// stays null and the null check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox m_pictureBoxRectangle;
        private TextBoxNumeric m_textBoxNumberLeft;
        private TextBoxNumeric m_textBoxNumberWidth;
        private TextBoxNumeric m_textBoxNumberHeight;
        private System.Windows.Forms.PictureBox m_pictureBoxAxis;
        private UILabel m_labelLeftTop;
        private UILabel m_labelRightBottom;
        private TextBoxNumeric m_textBoxNumberTop;
        private TextBoxNumeric m_textBoxNumberRight;
        private TextBoxNumeric m_textBoxNumberBottom;
        private UIButton m_ButtonCopy;

        public _ControlRectangle2DEdit()
        {
            // Starts as an empty rectangle at the origin, which the Load handler shows if no
            // Rectangle2D is assigned first.
            m_rectangle2D = new Rectangle2D(0, 0, 0, 0);
            m_isReadOnly = false;
            m_initilizated = false;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The width and height boxes have a minimum of zero and start at 1, and
        /// the edge boxes start at 0. No ValueChanged handler is attached here; that is left to
        /// Register in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlRectangle2DEdit));
            this.m_pictureBoxRectangle = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxAxis = new System.Windows.Forms.PictureBox();
            this.m_labelLeftTop = new UILabel();
            this.m_labelRightBottom = new UILabel();
            this.m_ButtonCopy = new UIButton();
            this.m_textBoxNumberHeight = new TextBoxNumeric();
            this.m_textBoxNumberWidth = new TextBoxNumeric();
            this.m_textBoxNumberBottom = new TextBoxNumeric();
            this.m_textBoxNumberRight = new TextBoxNumeric();
            this.m_textBoxNumberTop = new TextBoxNumeric();
            this.m_textBoxNumberLeft = new TextBoxNumeric();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxRectangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureBoxRectangle
            // 
            this.m_pictureBoxRectangle.BackColor = System.Drawing.Color.Transparent;
            this.m_pictureBoxRectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_pictureBoxRectangle.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxRectangle.Image")));
            this.m_pictureBoxRectangle.Location = new System.Drawing.Point(58, 59);
            this.m_pictureBoxRectangle.Name = "m_pictureBoxRectangle";
            this.m_pictureBoxRectangle.Size = new System.Drawing.Size(204, 118);
            this.m_pictureBoxRectangle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxRectangle.TabIndex = 4;
            this.m_pictureBoxRectangle.TabStop = false;
            // 
            // m_pictureBoxAxis
            // 
            this.m_pictureBoxAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pictureBoxAxis.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxAxis.Image")));
            this.m_pictureBoxAxis.Location = new System.Drawing.Point(316, 18);
            this.m_pictureBoxAxis.Name = "m_pictureBoxAxis";
            this.m_pictureBoxAxis.Size = new System.Drawing.Size(100, 76);
            this.m_pictureBoxAxis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxAxis.TabIndex = 8;
            this.m_pictureBoxAxis.TabStop = false;
            // 
            // m_labelLeftTop
            // 
            this.m_labelLeftTop.AutoSize = true;
            this.m_labelLeftTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeftTop.Location = new System.Drawing.Point(75, 18);
            this.m_labelLeftTop.Name = "m_labelLeftTop";
            this.m_labelLeftTop.Size = new System.Drawing.Size(65, 12);
            this.m_labelLeftTop.TabIndex = 0;
            this.m_labelLeftTop.Text = "(left,top)";
            // 
            // m_labelRightBottom
            // 
            this.m_labelRightBottom.AutoSize = true;
            this.m_labelRightBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRightBottom.Location = new System.Drawing.Point(318, 146);
            this.m_labelRightBottom.Name = "m_labelRightBottom";
            this.m_labelRightBottom.Size = new System.Drawing.Size(89, 12);
            this.m_labelRightBottom.TabIndex = 7;
            this.m_labelRightBottom.Text = "(right,bottom)";
            // 
            // m_ButtonCopy
            // 
            this.m_ButtonCopy.Location = new System.Drawing.Point(381, 191);
            this.m_ButtonCopy.Name = "m_ButtonCopy";
            this.m_ButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCopy.TabIndex = 8;
            this.m_ButtonCopy.Text = "Copy";
            this.m_ButtonCopy.UseVisualStyleBackColor = true;
            this.m_ButtonCopy.Click += new System.EventHandler(this.m_ButtonCopy_Click);
            // 
            // m_textBoxNumberHeight
            // 
            this.m_textBoxNumberHeight.BackColor = System.Drawing.Color.White;
            this.m_textBoxNumberHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxNumberHeight.DecimalDigits = 22;
            this.m_textBoxNumberHeight.Location = new System.Drawing.Point(17, 102);
            this.m_textBoxNumberHeight.MinValue = 0D;
            this.m_textBoxNumberHeight.Name = "m_textBoxNumberHeight";
            this.m_textBoxNumberHeight.RangeType = RangeType.MinEqualMaxEqual;
            this.m_textBoxNumberHeight.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxNumberHeight.TabIndex = 3;
            this.m_textBoxNumberHeight.Text = "1";
            this.m_textBoxNumberHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumberHeight.Value = 1D;
            // 
            // m_textBoxNumberWidth
            // 
            this.m_textBoxNumberWidth.BackColor = System.Drawing.Color.White;
            this.m_textBoxNumberWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxNumberWidth.DecimalDigits = 22;
            this.m_textBoxNumberWidth.Location = new System.Drawing.Point(122, 163);
            this.m_textBoxNumberWidth.MinValue = 0D;
            this.m_textBoxNumberWidth.Name = "m_textBoxNumberWidth";
            this.m_textBoxNumberWidth.RangeType = RangeType.MinEqualMaxEqual;
            this.m_textBoxNumberWidth.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxNumberWidth.TabIndex = 4;
            this.m_textBoxNumberWidth.Text = "1";
            this.m_textBoxNumberWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumberWidth.Value = 1D;
            // 
            // m_textBoxNumberBottom
            // 
            this.m_textBoxNumberBottom.BackColor = System.Drawing.Color.White;
            this.m_textBoxNumberBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxNumberBottom.DecimalDigits = 22;
            this.m_textBoxNumberBottom.Location = new System.Drawing.Point(366, 163);
            this.m_textBoxNumberBottom.Name = "m_textBoxNumberBottom";
            this.m_textBoxNumberBottom.Size = new System.Drawing.Size(90, 21);
            this.m_textBoxNumberBottom.TabIndex = 6;
            this.m_textBoxNumberBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumberBottom.Value = 0D;
            // 
            // m_textBoxNumberRight
            // 
            this.m_textBoxNumberRight.BackColor = System.Drawing.Color.White;
            this.m_textBoxNumberRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxNumberRight.DecimalDigits = 22;
            this.m_textBoxNumberRight.Location = new System.Drawing.Point(270, 163);
            this.m_textBoxNumberRight.Name = "m_textBoxNumberRight";
            this.m_textBoxNumberRight.Size = new System.Drawing.Size(90, 21);
            this.m_textBoxNumberRight.TabIndex = 5;
            this.m_textBoxNumberRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumberRight.Value = 0D;
            // 
            // m_textBoxNumberTop
            // 
            this.m_textBoxNumberTop.BackColor = System.Drawing.Color.White;
            this.m_textBoxNumberTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxNumberTop.DecimalDigits = 22;
            this.m_textBoxNumberTop.Location = new System.Drawing.Point(109, 35);
            this.m_textBoxNumberTop.Name = "m_textBoxNumberTop";
            this.m_textBoxNumberTop.Size = new System.Drawing.Size(90, 21);
            this.m_textBoxNumberTop.TabIndex = 2;
            this.m_textBoxNumberTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumberTop.Value = 0D;
            // 
            // m_textBoxNumberLeft
            // 
            this.m_textBoxNumberLeft.BackColor = System.Drawing.Color.White;
            this.m_textBoxNumberLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxNumberLeft.DecimalDigits = 22;
            this.m_textBoxNumberLeft.Location = new System.Drawing.Point(17, 35);
            this.m_textBoxNumberLeft.Name = "m_textBoxNumberLeft";
            this.m_textBoxNumberLeft.Size = new System.Drawing.Size(90, 21);
            this.m_textBoxNumberLeft.TabIndex = 1;
            this.m_textBoxNumberLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumberLeft.Value = 0D;
            // 
            // _ControlRectangle2DEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Controls.Add(this.m_ButtonCopy);
            this.Controls.Add(this.m_labelRightBottom);
            this.Controls.Add(this.m_labelLeftTop);
            this.Controls.Add(this.m_pictureBoxAxis);
            this.Controls.Add(this.m_textBoxNumberHeight);
            this.Controls.Add(this.m_textBoxNumberWidth);
            this.Controls.Add(this.m_textBoxNumberBottom);
            this.Controls.Add(this.m_textBoxNumberRight);
            this.Controls.Add(this.m_textBoxNumberTop);
            this.Controls.Add(this.m_textBoxNumberLeft);
            this.Controls.Add(this.m_pictureBoxRectangle);
            this.Name = "_ControlRectangle2DEdit";
            this.Size = new System.Drawing.Size(468, 217);
            this.Load += new System.EventHandler(this._FormRectangle2DEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxRectangle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxAxis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Gets or sets the edited rectangle. Setting it writes all six boxes, so width and height
        /// always come from the assigned rectangle rather than from earlier typing.
        /// </summary>
        public Rectangle2D Rectangle2D
        {
            get
            {
                return this.m_rectangle2D;
            }

            set
            {
                // After Load the handlers are live, and each box write would otherwise run that
                // box's handler and raise BoundsChanged once per box. Unhooking first means
                // assignment through this setter raises no BoundsChanged.
                if (this.m_initilizated)
                {
                    this.UnRegister();
                }
                this.m_rectangle2D = value;
                this.m_textBoxNumberLeft.Value = this.m_rectangle2D.Left;
                this.m_textBoxNumberRight.Value = this.m_rectangle2D.Right;
                this.m_textBoxNumberTop.Value = this.m_rectangle2D.Top;
                this.m_textBoxNumberBottom.Value = this.m_rectangle2D.Bottom;
                this.m_textBoxNumberWidth.Value = this.m_rectangle2D.Width;
                this.m_textBoxNumberHeight.Value = this.m_rectangle2D.Height;
                if (this.m_initilizated)
                {
                    this.Register();
                }
            }
        }


        /// <summary>
        /// Locks or unlocks all six boxes and greys their text when locked. It leaves the Copy
        /// button alone, so copying still works while read-only.
        /// </summary>
        public bool isReadOnly
        {
            get
            {
                return this.m_isReadOnly;
            }

            set
            {
                this.m_isReadOnly = value;
                
                this.m_textBoxNumberLeft.ReadOnly = this.m_isReadOnly;
                this.m_textBoxNumberTop.ReadOnly = this.m_isReadOnly;
                this.m_textBoxNumberRight.ReadOnly = this.m_isReadOnly;
                this.m_textBoxNumberBottom.ReadOnly = this.m_isReadOnly;
                this.m_textBoxNumberWidth.ReadOnly = this.m_isReadOnly;
                this.m_textBoxNumberHeight.ReadOnly = this.m_isReadOnly;

                this.m_textBoxNumberLeft.ForeColor = this.m_isReadOnly ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;
                this.m_textBoxNumberTop.ForeColor = this.m_isReadOnly ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;
                this.m_textBoxNumberRight.ForeColor = this.m_isReadOnly ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;
                this.m_textBoxNumberBottom.ForeColor = this.m_isReadOnly ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;
                this.m_textBoxNumberWidth.ForeColor = this.m_isReadOnly ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;
                this.m_textBoxNumberHeight.ForeColor = this.m_isReadOnly ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;

                // Every box gets the system control background on each assignment, whichever value
                // is set.
                this.m_textBoxNumberLeft.BackColor = System.Drawing.SystemColors.Control;
                this.m_textBoxNumberTop.BackColor = System.Drawing.SystemColors.Control;
                this.m_textBoxNumberRight.BackColor = System.Drawing.SystemColors.Control;
                this.m_textBoxNumberBottom.BackColor = System.Drawing.SystemColors.Control;
                this.m_textBoxNumberWidth.BackColor = System.Drawing.SystemColors.Control;
                this.m_textBoxNumberHeight.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// 窗体Load事件处理函数
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void _FormRectangle2DEdit_Load(object sender, EventArgs e)
        {
            this.m_labelLeftTop.Text = Properties.MapViewResources.String_Label_LeftTop;
            this.m_labelRightBottom.Text = Properties.MapViewResources.String_Label_RightBottom;
            this.m_ButtonCopy.Text = Properties.MapViewResources.String_Copy;
            // Syncs the boxes with whatever rectangle is held at this point: the initial empty one
            // or one assigned before Load.
            this.m_textBoxNumberLeft.Value = this.m_rectangle2D.Left;
            this.m_textBoxNumberRight.Value = this.m_rectangle2D.Right;
            this.m_textBoxNumberTop.Value = this.m_rectangle2D.Top;
            this.m_textBoxNumberBottom.Value = this.m_rectangle2D.Bottom;
            this.m_textBoxNumberWidth.Value = this.m_rectangle2D.Width;
            this.m_textBoxNumberHeight.Value = this.m_rectangle2D.Height;
            // Handlers are hooked only after the boxes hold their values, so the filling above
            // runs no edit and raises no event. The flag then tells the setter to unhook around
            // later writes.
            Register();
            this.m_initilizated = true;
        }

        /// <summary>
        /// Signature for BoundsChanged, whose arguments carry the rectangle after an edit.
        /// </summary>
        internal delegate void BoundsChangedEventHandle(object sender, BoundsChangedEventArgs e);

        /// <summary>
        /// Raised at the end of each box's edit handler, after the rectangle and its derived boxes
        /// are updated.
        /// </summary>
        internal event BoundsChangedEventHandle BoundsChanged;

        /// <summary>
        /// Holds the rectangle that was current when the event was raised.
        /// </summary>
        internal class BoundsChangedEventArgs : EventArgs
        {
            private Rectangle2D m_bounds;

            public BoundsChangedEventArgs(Rectangle2D bounds)
            {
                this.m_bounds = bounds;
            }

            public Rectangle2D Bounds
            {
                get
                {
                    return this.m_bounds;
                }
                set
                {
                    this.m_bounds = value;
                }
            }
        }

        /// <summary>
        /// Moves the rectangle horizontally and keeps the width, so right becomes the new left plus
        /// the width. For example, left 0 and right 4 with a new left of 10 give right 14. Only the
        /// right box is rewritten.
        /// </summary>
        private void m_textBoxNumberLeft_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double newValue1 = Convert.ToDouble(this.m_textBoxNumberLeft.Value);
                double newValue3 = Convert.ToDouble(this.m_textBoxNumberLeft.Value)+this.m_rectangle2D.Width;
                // Rectangle2D arguments are passed in left, bottom, right, top order here and in
                // each handler below.
                this.m_rectangle2D = new Rectangle2D(newValue1, this.m_rectangle2D.Bottom, newValue3, this.m_rectangle2D.Top);

                // Unhooking stops the right box's handler from deriving left again and raising a
                // second BoundsChanged for the same edit.
                this.UnRegister();
                this.m_textBoxNumberRight.Value = newValue3;                
                this.Register();

                if (this.BoundsChanged != null)
                {
                    this.BoundsChanged(this, new BoundsChangedEventArgs(this.Rectangle2D));
                }
            }
            catch (Exception ex)
            {
                // Failures are written as a stack trace to the application output rather than
                // thrown back to the text box. Each handler here does the same.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Moves the rectangle vertically and keeps the height, so top becomes bottom plus height.
        /// For example, bottom 0 and top 2 with a new bottom of 5 give top 7.
        /// </summary>
        private void m_textBoxNumberBottom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double newValue2 = Convert.ToDouble(this.m_textBoxNumberBottom.Value);
                double newValue4 = Convert.ToDouble(this.m_textBoxNumberBottom.Value) + this.m_rectangle2D.Height;
                this.m_rectangle2D = new Rectangle2D(this.m_rectangle2D.Left, newValue2, this.m_rectangle2D.Right,newValue4);

                this.UnRegister();
                this.m_textBoxNumberTop.Value = newValue4;
                this.Register();
                if (this.BoundsChanged != null)
                {
                    this.BoundsChanged(this, new BoundsChangedEventArgs(this.Rectangle2D));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirror of the left handler: left becomes the new right minus the width. A width of 4 and
        /// a new right of 10 give left 6.
        /// </summary>
        private void m_textBoxNumberRight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double newvalue2 = Convert.ToDouble(this.m_textBoxNumberRight.Value);
                double newValue = Convert.ToDouble(this.m_textBoxNumberRight.Value) - this.m_rectangle2D.Width;
                this.m_rectangle2D = new Rectangle2D(newValue, this.m_rectangle2D.Bottom, newvalue2, this.m_rectangle2D.Top);

                this.UnRegister();
                this.m_textBoxNumberLeft.Value = newValue;
                this.Register();

                if (this.BoundsChanged != null)
                {
                    this.BoundsChanged(this, new BoundsChangedEventArgs(this.Rectangle2D));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Bottom becomes the new top minus the height, so a height of 2 and a new top of 7 give
        /// bottom 5. The width and height boxes are not rewritten because the size is unchanged.
        /// </summary>
        private void m_textBoxNumberTop_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double newvalue2 = Convert.ToDouble(this.m_textBoxNumberTop.Value);
                double newValue = newvalue2 - this.m_rectangle2D.Height;
                this.m_rectangle2D = new Rectangle2D(this.m_rectangle2D.Left,newValue, this.m_rectangle2D.Right,newvalue2 );
                this.UnRegister();
                this.m_textBoxNumberBottom.Value = newValue;
                this.Register();

                if (this.BoundsChanged != null)
                {
                    this.BoundsChanged(this, new BoundsChangedEventArgs(this.Rectangle2D));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rescales around the center and keeps the aspect ratio; a width of zero or less is
        /// ignored. Example: left 0, bottom 0, right 4, top 2 with a new width of 8 gives height
        /// 8*2/4 = 4 and center (2,1). The result is left -2, bottom -1, right 6, top 3.
        /// </summary>
        private void m_textBoxNumberWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxNumberWidth.Value > 0)
                {
                    // When the old width is zero the ratio cannot be formed, so the old height is
                    // kept unchanged.
                    double newHeight = this.m_rectangle2D.Width > 0 ? this.m_textBoxNumberWidth.Value * this.m_rectangle2D.Height / this.m_rectangle2D.Width : this.m_rectangle2D.Height;
                    double dx = this.m_textBoxNumberWidth.Value / 2;
                    double dy = newHeight / 2;
                    // The center is read from the old rectangle, because all four arguments are
                    // evaluated before the field is replaced.
                    this.m_rectangle2D = new Rectangle2D(m_rectangle2D.Center.X - dx,
                        m_rectangle2D.Center.Y - dy,
                        m_rectangle2D.Center.X + dx,
                        m_rectangle2D.Center.Y + dy);
                    // All five other boxes change here, so every handler must be off. Otherwise
                    // each write would shift or rescale the rectangle again.
                    this.UnRegister();
                    this.m_textBoxNumberLeft.Value = this.m_rectangle2D.Left;
                    this.m_textBoxNumberRight.Value = this.m_rectangle2D.Right;
                    this.m_textBoxNumberBottom.Value = this.m_rectangle2D.Bottom;
                    this.m_textBoxNumberTop.Value = this.m_rectangle2D.Top;
                    this.m_textBoxNumberHeight.Value = newHeight;
                    this.Register();

                    if (this.BoundsChanged != null)
                    {
                        this.BoundsChanged(this, new BoundsChangedEventArgs(this.Rectangle2D));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same as the width handler with the axes swapped. A new height of 4 on a rectangle 4 wide
        /// and 2 high gives width 4*4/2 = 8. A height of zero or less is ignored, and an old height
        /// of zero keeps the old width.
        /// </summary>
        private void m_textBoxNumberHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxNumberHeight.Value > 0)
                {
                    double newWidth = m_rectangle2D.Height > 0 ? this.m_textBoxNumberHeight.Value * m_rectangle2D.Width / m_rectangle2D.Height : m_rectangle2D.Width;
                    double dx = newWidth / 2;
                    double dy = this.m_textBoxNumberHeight.Value / 2;

                    // The center stays fixed, so the rectangle grows or shrinks by half the new
                    // size on each side of it.
                    this.m_rectangle2D = new Rectangle2D(m_rectangle2D.Center.X - dx,
                        m_rectangle2D.Center.Y - dy,
                        m_rectangle2D.Center.X + dx,
                        m_rectangle2D.Center.Y + dy
                        );
                    this.UnRegister();
                    this.m_textBoxNumberLeft.Value = this.m_rectangle2D.Left;
                    this.m_textBoxNumberRight.Value = this.m_rectangle2D.Right;
                    this.m_textBoxNumberBottom.Value = this.m_rectangle2D.Bottom;
                    this.m_textBoxNumberTop.Value = this.m_rectangle2D.Top;
                    this.m_textBoxNumberWidth.Value = newWidth;
                    this.Register();

                    if (this.BoundsChanged != null)
                    {
                        this.BoundsChanged(this, new BoundsChangedEventArgs(this.Rectangle2D));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 拷贝按钮事件处理函数
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void m_ButtonCopy_Click(object sender, EventArgs e)
        {
            // Copies the text from ToString, which reads the boxes' displayed text rather than the
            // rectangle field.
            System.Windows.Forms.Clipboard.SetText(ToString());
        }

        /// <summary>
        /// Hooks all six edit handlers. Each call follows an UnRegister or comes from the Load
        /// handler, which keeps one subscription per box.
        /// </summary>
        private void Register()
        {
            try
            {
                this.m_textBoxNumberLeft.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberLeft_ValueChanged);
                this.m_textBoxNumberBottom.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberBottom_ValueChanged);
                this.m_textBoxNumberRight.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberRight_ValueChanged);
                this.m_textBoxNumberTop.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberTop_ValueChanged);
                this.m_textBoxNumberWidth.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberWidth_ValueChanged);
                this.m_textBoxNumberHeight.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberHeight_ValueChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes by matching target and method, so the fresh delegate instances detach the ones
        /// Register added.
        /// </summary>
        private void UnRegister()
        {
            try
            {
                this.m_textBoxNumberLeft.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberLeft_ValueChanged);
                this.m_textBoxNumberBottom.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberBottom_ValueChanged);
                this.m_textBoxNumberRight.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberRight_ValueChanged);
                this.m_textBoxNumberTop.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberTop_ValueChanged);
                this.m_textBoxNumberWidth.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberWidth_ValueChanged);
                this.m_textBoxNumberHeight.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumberHeight_ValueChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Joins each localized label with its box's text, separated by semicolons, in left, top,
        /// right, bottom, width, height order.
        /// </summary>
        public override string ToString()
        {
            string strInformation = Properties.MapViewResources.String_Left + " " + this.m_textBoxNumberLeft.Text;
            strInformation += "; " + Properties.MapViewResources.String_Top + " " + this.m_textBoxNumberTop.Text;
            strInformation += "; " + Properties.MapViewResources.String_Right + " " + this.m_textBoxNumberRight.Text;
            strInformation += "; " + Properties.MapViewResources.String_Bottom + " " + this.m_textBoxNumberBottom.Text;
            strInformation += "; " + Properties.MapViewResources.String_Width + " " + this.m_textBoxNumberWidth.Text;
            strInformation += "; " + Properties.MapViewResources.String_Height + " " + this.m_textBoxNumberHeight.Text;
            return strInformation;
        }
    }
}
