/*
 * A properties dialog edits one GeoPicture3D's position, height, size, rotation and opacity
 * through numeric boxes, and the picture comes either from the scene's screen layer by index or
 * from a 3D layer. On Load it fills the boxes from the picture and subscribes, through weak
 * wrappers, to the scene control's MouseMove, MouseUp and Disposed events. Mouse moves copy the
 * picture back into the boxes, and mouse-ups close the dialog once the scene selection no longer
 * points at that picture. Each box's ValueChanged writes into the picture and raises
 * GeoPicture3DChanged. Closing clears the selection and hides the form, so the same instance can
 * be shown again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;
namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// <para>GeoPicture3D信息改变事件托。</para>
	/// </summary>
	/// <param name="sender">事件触发者。</param>
	/// <param name="e">事件的参数。</param>
	// GeoPicture3DChangedEventHandler stands once, in _Theme3DEvent.cs.

    internal class _FormScreenPictureProperty : UIForm
    {
        #region 控件

        /// <summary>
        /// Owned by the designer pattern; disposed in Dispose only when a container was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelX;
        private UILabel m_labelY;
        private UILabel m_labelWidth;
        private UILabel m_labelHeight;
        private System.Windows.Forms.NumericUpDown m_numericUpDownX;
        private System.Windows.Forms.NumericUpDown m_numericUpDownY;
        private System.Windows.Forms.NumericUpDown m_numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownHeight;
        private UILabel m_labelRotationZ;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRotationZ;
        private UIGroupBox groupBox1;
        private UILabel m_labelOpacity;
        private System.Windows.Forms.NumericUpDown m_numericUpDownOpacity;
        private UILabel m_labelZ;
        private System.Windows.Forms.NumericUpDown m_numericUpDownZ;

        #endregion

        /// <summary>
        /// Backing delegate for the GeoPicture3DChanged event, combined and split by the custom add
        /// and remove accessors; every value handler checks it for null before invoking it.
        /// </summary>
        private GeoPicture3DChangedEventHandler bg;

        #region 角色变量

        /// <summary>
        /// Chooses between screen-layer mode (true, the default) and 3D-layer mode; it decides
        /// where UpdateControlContent reads the picture, which selection FormClosing clears and
        /// whether SceneControl_MouseUp may close the form.
        /// </summary>
        private bool m_isScreenPic = true;
        private GeoPicture3D m_geoPic;
        private Layer3D m_Layer3D;
        /// <summary>
        /// Position of the picture in the scene's screen layer, used only while m_isScreenPic is
        /// true.
        /// </summary>
        private int m_index;
        private SceneControl m_sceneControl;
        /// <summary>
        /// These fields hold the delegates handed to the weak wrappers, so the delegates stay
        /// referenced for as long as the form exists.
        /// </summary>
        private MouseEventHandler WeakMouseDelegate;
        private EventHandler WeakEventDelegate;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer gives the X, Y, Z, Width and Height boxes a Maximum of 0; the constructor
        /// widens those ranges after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelX = new UILabel();
            this.m_labelY = new UILabel();
            this.m_labelWidth = new UILabel();
            this.m_labelHeight = new UILabel();
            this.m_numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.m_labelRotationZ = new UILabel();
            this.m_numericUpDownRotationZ = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new UIGroupBox();
            this.m_labelOpacity = new UILabel();
            this.m_numericUpDownOpacity = new System.Windows.Forms.NumericUpDown();
            this.m_labelZ = new UILabel();
            this.m_numericUpDownZ = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotationZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownZ)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.Location = new System.Drawing.Point(12, 9);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(59, 12);
            this.m_labelX.TabIndex = 0;
            this.m_labelX.Text = "水平位置:";
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.Location = new System.Drawing.Point(12, 36);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(59, 12);
            this.m_labelY.TabIndex = 2;
            this.m_labelY.Text = "垂直位置:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(12, 93);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelWidth.TabIndex = 6;
            this.m_labelWidth.Text = "图片宽度:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(12, 120);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(59, 12);
            this.m_labelHeight.TabIndex = 8;
            this.m_labelHeight.Text = "图片高度:";
            // 
            // m_numericUpDownX
            // 
            this.m_numericUpDownX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownX.Location = new System.Drawing.Point(77, 7);
            this.m_numericUpDownX.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_numericUpDownX.Name = "m_numericUpDownX";
            this.m_numericUpDownX.Size = new System.Drawing.Size(132, 21);
            this.m_numericUpDownX.TabIndex = 1;
            this.m_numericUpDownX.ValueChanged += new System.EventHandler(this.m_numericUpDownX_ValueChanged);
            // 
            // m_numericUpDownY
            // 
            this.m_numericUpDownY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownY.Location = new System.Drawing.Point(77, 34);
            this.m_numericUpDownY.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_numericUpDownY.Name = "m_numericUpDownY";
            this.m_numericUpDownY.Size = new System.Drawing.Size(132, 21);
            this.m_numericUpDownY.TabIndex = 3;
            this.m_numericUpDownY.ValueChanged += new System.EventHandler(this.m_numericUpDownY_ValueChanged);
            // 
            // m_numericUpDownWidth
            // 
            this.m_numericUpDownWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownWidth.Location = new System.Drawing.Point(77, 91);
            this.m_numericUpDownWidth.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_numericUpDownWidth.Name = "m_numericUpDownWidth";
            this.m_numericUpDownWidth.Size = new System.Drawing.Size(132, 21);
            this.m_numericUpDownWidth.TabIndex = 7;
            this.m_numericUpDownWidth.ValueChanged += new System.EventHandler(this.m_numericUpDownWidth_ValueChanged);
            // 
            // m_numericUpDownHeight
            // 
            this.m_numericUpDownHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownHeight.Location = new System.Drawing.Point(77, 118);
            this.m_numericUpDownHeight.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_numericUpDownHeight.Name = "m_numericUpDownHeight";
            this.m_numericUpDownHeight.Size = new System.Drawing.Size(132, 21);
            this.m_numericUpDownHeight.TabIndex = 9;
            this.m_numericUpDownHeight.ValueChanged += new System.EventHandler(this.m_numericUpDownHeight_ValueChanged);
            // 
            // m_labelRotationZ
            // 
            this.m_labelRotationZ.AutoSize = true;
            this.m_labelRotationZ.Location = new System.Drawing.Point(12, 191);
            this.m_labelRotationZ.Name = "m_labelRotationZ";
            this.m_labelRotationZ.Size = new System.Drawing.Size(107, 12);
            this.m_labelRotationZ.TabIndex = 13;
            this.m_labelRotationZ.Text = "旋转角度(逆时针):";
            // 
            // m_numericUpDownRotationZ
            // 
            this.m_numericUpDownRotationZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRotationZ.Location = new System.Drawing.Point(125, 189);
            this.m_numericUpDownRotationZ.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotationZ.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.m_numericUpDownRotationZ.Name = "m_numericUpDownRotationZ";
            this.m_numericUpDownRotationZ.Size = new System.Drawing.Size(84, 21);
            this.m_numericUpDownRotationZ.TabIndex = 14;
            this.m_numericUpDownRotationZ.ValueChanged += new System.EventHandler(this.m_numericUpDownRotationZ_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(14, 177);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 2);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // m_labelOpacity
            // 
            this.m_labelOpacity.AutoSize = true;
            this.m_labelOpacity.Location = new System.Drawing.Point(12, 147);
            this.m_labelOpacity.Name = "m_labelOpacity";
            this.m_labelOpacity.Size = new System.Drawing.Size(59, 12);
            this.m_labelOpacity.TabIndex = 10;
            this.m_labelOpacity.Text = "透明度:";
            // 
            // m_numericUpDownOpacity
            // 
            this.m_numericUpDownOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownOpacity.Location = new System.Drawing.Point(77, 145);
            this.m_numericUpDownOpacity.Name = "m_numericUpDownOpacity";
            this.m_numericUpDownOpacity.Size = new System.Drawing.Size(132, 21);
            this.m_numericUpDownOpacity.TabIndex = 11;
            this.m_numericUpDownOpacity.ValueChanged += new System.EventHandler(this.m_numericUpDownOpacity_ValueChanged);
            // 
            // m_labelZ
            // 
            this.m_labelZ.AutoSize = true;
            this.m_labelZ.Location = new System.Drawing.Point(12, 63);
            this.m_labelZ.Name = "m_labelZ";
            this.m_labelZ.Size = new System.Drawing.Size(35, 12);
            this.m_labelZ.TabIndex = 4;
            this.m_labelZ.Text = "高度:";
            // 
            // m_numericUpDownZ
            // 
            this.m_numericUpDownZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownZ.Location = new System.Drawing.Point(77, 61);
            this.m_numericUpDownZ.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_numericUpDownZ.Name = "m_numericUpDownZ";
            this.m_numericUpDownZ.Size = new System.Drawing.Size(132, 21);
            this.m_numericUpDownZ.TabIndex = 5;
            this.m_numericUpDownZ.ValueChanged += new System.EventHandler(this.m_numericUpDownZ_ValueChanged);
            // 
            // _FormScreenPictureProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 226);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_numericUpDownRotationZ);
            this.Controls.Add(this.m_numericUpDownOpacity);
            this.Controls.Add(this.m_numericUpDownHeight);
            this.Controls.Add(this.m_numericUpDownWidth);
            this.Controls.Add(this.m_numericUpDownZ);
            this.Controls.Add(this.m_numericUpDownY);
            this.Controls.Add(this.m_numericUpDownX);
            this.Controls.Add(this.m_labelOpacity);
            this.Controls.Add(this.m_labelRotationZ);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_labelZ);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_labelY);
            this.Controls.Add(this.m_labelX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormScreenPictureProperty";
            this.ShowInTaskbar = false;
            this.Text = "属性";
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotationZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownZ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 构造函数

        /// <summary>
        /// The ranges are widened after InitializeComponent, because the designer's zero Maximum
        /// would reject any positive coordinate. Width, Height and Z keep a Minimum of 0.
        /// Subscribing to the scene is left to Load, when the caller has already set the picture
        /// and mode.
        /// </summary>
        public _FormScreenPictureProperty(SceneControl sceneControl)
        {
            try
            {
                InitializeComponent();

                this.m_numericUpDownX.Maximum = Decimal.MaxValue;
                this.m_numericUpDownY.Maximum = Decimal.MaxValue;
                this.m_numericUpDownZ.Maximum = Decimal.MaxValue;
                this.m_numericUpDownWidth.Maximum = Decimal.MaxValue;
                this.m_numericUpDownHeight.Maximum = Decimal.MaxValue;

                this.m_numericUpDownX.Minimum = Decimal.MinValue;
                this.m_numericUpDownY.Minimum = Decimal.MinValue;
                this.m_numericUpDownZ.Minimum = 0;
                this.m_sceneControl = sceneControl;

                this.Load += new EventHandler(_FormScreenPictureProperty_Load);
            }
            catch
            { }
        }

        #endregion

        #region 事件

        /// <summary>
        /// <para>GeoPicture3D属性改变事件。</para>
        /// </summary>
        public event GeoPicture3DChangedEventHandler GeoPicture3DChanged
        {
            // Handlers are kept in bg instead of a field-like event, so each value handler can
            // invoke the combined delegate directly.
            add
            {
                bg = (GeoPicture3DChangedEventHandler)System.Delegate.Combine(bg, value);
            }
            remove
            {
                bg = (GeoPicture3DChangedEventHandler)System.Delegate.Remove(bg, value);
            }
        }

        #endregion

        /// <summary>
        /// The controls are filled before the scene handlers are attached, so the first mouse move
        /// compares against values that are already current.
        /// </summary>
        private void _FormScreenPictureProperty_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateControlContent();

                WeakMouseDelegate = new System.Windows.Forms.MouseEventHandler(this.SceneControl_MouseMove);
                WeakMouseEventHandler weakEventHandler = new WeakMouseEventHandler(WeakMouseDelegate);
                // The wrapper gets a callback that detaches it from MouseMove itself, using the
                // weak event it is given.
                weakEventHandler.RemoveDelegateCode = delegate(System.Windows.Forms.MouseEventHandler weakEvent)
                {
                    this.m_sceneControl.MouseMove -= weakEvent;
                };
                m_sceneControl.MouseMove += (System.Windows.Forms.MouseEventHandler)weakEventHandler;

                // The field still holds the MouseMove handler, so the combined delegate wrapped
                // here makes each MouseUp refresh the boxes first and then run the selection
                // check.
                WeakMouseDelegate += new System.Windows.Forms.MouseEventHandler(this.SceneControl_MouseUp);
                weakEventHandler = new WeakMouseEventHandler(WeakMouseDelegate);
                weakEventHandler.RemoveDelegateCode = delegate(System.Windows.Forms.MouseEventHandler weakEvent)
                {
                    this.m_sceneControl.MouseUp -= weakEvent;
                };
                m_sceneControl.MouseUp += (System.Windows.Forms.MouseEventHandler)weakEventHandler;

                WeakEventDelegate = new System.EventHandler(this.SceneControl_Disposed);
                WeakEventHandler weakDisposedHandler = new WeakEventHandler(WeakEventDelegate);
                weakDisposedHandler.RemoveDelegateCode = delegate(System.EventHandler weakEvent)
                {
                    this.m_sceneControl.Disposed -= weakEvent;
                };
                m_sceneControl.Disposed += (System.EventHandler)weakDisposedHandler;
                // FormClosing is hooked here and not in the constructor, so hiding replaces
                // closing only once the form has loaded.
                this.FormClosing += new FormClosingEventHandler(_FormScreenPictureProperty_FormClosing);
            }
            catch
            { }
        }

        /// <summary>
        /// Close goes through _FormScreenPictureProperty_FormClosing, so a disposed scene control
        /// hides the dialog and clears the selection without destroying the form.
        /// </summary>
        private void SceneControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    this.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The close is cancelled and the form hidden, so the dialog instance is reused. The
        /// picture's selection is cleared first: in screen mode every screen-layer entry is
        /// deselected, otherwise the 3D layer's selection is emptied and UpdateData is called. If
        /// e.Cancel is already true, nothing is changed.
        /// </summary>
        private void _FormScreenPictureProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!e.Cancel)
                {
                    if (m_isScreenPic)
                    {
                        this.ClearScreenLayer3DSelection(m_sceneControl.Scene.ScreenLayer);
                    }
                    else
                    {
                        this.m_Layer3D.Selection.Clear();
                        this.m_Layer3D.Selection.UpdateData();
                    }
                    e.Cancel = true;
                    this.Hide();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 清除当前的ScreenLayer3D选择集
        /// </summary>
        /// <param name="screenLayer3D"></param>
        private void ClearScreenLayer3DSelection(ScreenLayer3D screenLayer3D)
        {
            try
            {
                // The count is read once, so this loop walks the indices that existed when
                // clearing began.
                int count = screenLayer3D.Count;
                for (int index = 0; index < count; index++)
                {
                    screenLayer3D.SetSelected(index, false);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Only the 3D-layer mode reacts here. A right click or an empty selection closes the
        /// dialog. For a KML layer the first selected feature's geometry is unwrapped through
        /// nested GeoPlacemark objects and compared by reference with the edited picture.
        /// Selections on layers of any other type leave the dialog open.
        /// </summary>
        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    Selection3D[] selections = m_sceneControl.Scene.FindSelection(true);
                    if (!m_isScreenPic && e.Button == MouseButtons.Right)
                    {
                        this.Close();
                    }
                    else if (!m_isScreenPic && selections.Length == 0)
                    {
                        this.Close();
                    }
                    else if (!m_isScreenPic && selections.Length > 0 && selections[0].Layer.Type == Layer3DType.KML)
                    {
                        Layer3DKML layer3DKML = selections[0].Layer as Layer3DKML;
                        Feature3D feature3D = layer3DKML.Features.FindFeature(selections[0][0], Feature3DSearchOption.AllFeatures);
                        Geometry geometry = feature3D.Geometry;
                        // A placemark can wrap another placemark, so the loop continues until the
                        // innermost geometry is reached.
                        while (geometry is GeoPlacemark)
                        {
                            geometry = (geometry as GeoPlacemark).Geometry;
                        }

                        if (!ReferenceEquals(geometry, m_geoPic))
                        {
                            this.Close();
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// This is also reached on each MouseUp through the combined delegate, so edits made by
        /// dragging in the scene show up in the boxes.
        /// </summary>
        private void SceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    this.UpdateControlContent();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 实时更新属性框中的内容
        /// </summary>
        internal void UpdateControlContent()
        {
            try
            {
                if (m_isScreenPic)
                {
                    // In screen mode the picture is fetched again on every refresh, so Index must
                    // be set before the form loads or GeoPicture is assigned. An entry that isn't
                    // a GeoPicture3D leaves m_geoPic null, and the first property read below
                    // throws into the catch.
                    m_geoPic = m_sceneControl.Scene.ScreenLayer.Get(m_index) as GeoPicture3D;
                }

                // A box is written only when Toolkit.IsZero reports a difference, because setting
                // Value fires that box's ValueChanged, which writes back into the picture and
                // raises GeoPicture3DChanged. A value outside a box's range makes the setter
                // throw; the catch then ends the refresh and the later boxes keep their old
                // values.
                if (!Toolkit.IsZero(Convert.ToDouble(m_numericUpDownX.Value) - m_geoPic.Position.X))
                {
                    m_numericUpDownX.Value = Convert.ToDecimal(m_geoPic.Position.X);
                }

                if (!Toolkit.IsZero(Convert.ToDouble(m_numericUpDownY.Value) - m_geoPic.Position.Y))
                {
                    m_numericUpDownY.Value = Convert.ToDecimal(m_geoPic.Position.Y);
                }

                if (!Toolkit.IsZero(Convert.ToDouble(m_numericUpDownZ.Value) - m_geoPic.Position.Z))
                {
                    m_numericUpDownZ.Value = Convert.ToDecimal(m_geoPic.Position.Z);
                }

                if (!Toolkit.IsZero(Convert.ToDouble(m_numericUpDownWidth.Value) - m_geoPic.Width))
                {
                    m_numericUpDownWidth.Value = Convert.ToDecimal(m_geoPic.Width);
                }

                if (!Toolkit.IsZero(Convert.ToDouble(m_numericUpDownHeight.Value) - m_geoPic.Height))
                {
                    m_numericUpDownHeight.Value = Convert.ToDecimal(m_geoPic.Height);
                }

                if (!Toolkit.IsZero(Convert.ToDouble(m_numericUpDownRotationZ.Value) - m_geoPic.RotationZ))
                {
                    m_numericUpDownRotationZ.Value = Convert.ToDecimal(m_geoPic.RotationZ);
                }
            }
            catch
            { }
        }

        private void m_numericUpDownX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Position is read into a local, changed and assigned back whole, so the picture
                // receives the new point through its setter.
                Point3D point = m_geoPic.Position;
                point.X = Convert.ToDouble(m_numericUpDownX.Value);
                m_geoPic.Position = point;
                if (bg != null)
                {
                    bg(this, new EventArgs());
                }
            }
            catch
            { }
        }

        private void m_numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_geoPic.Width = Convert.ToDouble(m_numericUpDownWidth.Value);
                if (bg != null)
                {
                    bg(this, new EventArgs());
                }
            }
            catch
            { }
        }

        private void m_numericUpDownY_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Point3D point = m_geoPic.Position;
                point.Y = Convert.ToDouble(m_numericUpDownY.Value);
                m_geoPic.Position = point;

                if (bg != null)
                {
                    bg(this, new EventArgs());
                }
            }
            catch
            { }
        }

        private void m_numericUpDownZ_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Point3D point = m_geoPic.Position;
                point.Z = Convert.ToDouble(m_numericUpDownZ.Value);
                m_geoPic.Position = point;

                // A height of 0 switches the picture to ClampToGround, and any other height to
                // RelativeToGround. For example, typing 0 clamps the picture and typing 15 raises
                // it 15 units relative to the ground.
                if (Toolkit.IsZero(point.Z))
                {
                    m_geoPic.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                }
                else
                {
                    m_geoPic.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                }
                
                if (bg != null)
                {
                    bg(this, new EventArgs());
                }
            }
            catch
            { }
        }

        private void m_numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_geoPic.Height = Convert.ToDouble(m_numericUpDownHeight.Value);
                if (bg != null)
                {
                    bg(this, new EventArgs());
                }
            }
            catch
            { }
        }

        private void m_numericUpDownRotationZ_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_geoPic.RotationZ = Convert.ToDouble(m_numericUpDownRotationZ.Value);
                if (bg != null)
                {
                    bg(this, new EventArgs());
                }
            }
            catch
            { }
        }

        private void m_numericUpDownOpacity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //0代表完全透明
                int opacity = Convert.ToInt32((100 - (int)m_numericUpDownOpacity.Value) / 100.0 * 255);
                // The box's percentage becomes the alpha of a white fill. The box keeps
                // NumericUpDown's default 0 to 100 range. For example, 30 gives (100 - 30) / 100.0
                // * 255 = 178.5, which Convert.ToInt32 rounds to even, giving 178. A value of 100
                // gives alpha 0.
                m_geoPic.Style3D.FillForeColor = System.Drawing.Color.FromArgb(opacity, 255, 255, 255);
                if (bg != null)
                {
                    bg(this, new EventArgs());
                }
            }
            catch
            { }
        }

        #region 属性

        /// <summary>
        /// Assigning the picture refreshes the boxes at once, and each box whose value changes
        /// writes back through its handler.
        /// </summary>
        public GeoPicture3D GeoPicture
        {
            get
            {
                return m_geoPic;
            }
            set
            {
                m_geoPic = value;
                this.UpdateControlContent();
            }
        }

        public bool IsScreenPic
        {
            get
            {
                return m_isScreenPic;
            }
            // Screen mode disables the height box and edits X, Y, width and height in whole steps
            // of 1. The 3D-layer mode enables height in steps of 1 and shows seven decimals for X,
            // Y, width and height, stepping by 0.0001. Set this before GeoPicture, because the
            // displayed precision affects the values the boxes write back.
            set
            {
                m_isScreenPic = value;

                if (m_isScreenPic)
                {
                    this.m_numericUpDownZ.Enabled = false;
                    this.m_numericUpDownX.DecimalPlaces = 0;
                    this.m_numericUpDownY.DecimalPlaces = 0;
                    this.m_numericUpDownWidth.DecimalPlaces = 0;
                    this.m_numericUpDownHeight.DecimalPlaces = 0;

                    this.m_numericUpDownX.Increment = 1;
                    this.m_numericUpDownY.Increment = 1;
                    this.m_numericUpDownWidth.Increment = 1;
                    this.m_numericUpDownHeight.Increment = 1;
                }
                else
                {
                    this.m_numericUpDownZ.Enabled = true;
                    this.m_numericUpDownX.DecimalPlaces = 7;
                    this.m_numericUpDownY.DecimalPlaces = 7;
                    this.m_numericUpDownZ.DecimalPlaces = 0;
                    this.m_numericUpDownWidth.DecimalPlaces = 7;
                    this.m_numericUpDownHeight.DecimalPlaces = 7;

                    this.m_numericUpDownX.Increment = (decimal)0.0001;
                    this.m_numericUpDownY.Increment = (decimal)0.0001;
                    this.m_numericUpDownZ.Increment = 1;
                    this.m_numericUpDownWidth.Increment = (decimal)0.0001;
                    this.m_numericUpDownHeight.Increment = (decimal)0.0001;
                }
            }
        }
        /// <summary>
        /// This layer's selection is cleared when the dialog hides in 3D-layer mode, so it must be
        /// set before the form is closed in that mode.
        /// </summary>
        public Layer3D Layer3D
        {
            get
            {
                return m_Layer3D;
            }
            set
            {
                m_Layer3D = value;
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
        #endregion

        /// <summary>
        /// 关闭按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            // Close is turned into a hide by _FormScreenPictureProperty_FormClosing.
            this.Close();
        }
    }
}
