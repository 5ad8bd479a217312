/*
 * Shows and edits one GeoPicture3D held in a scene's 3D screen layer. The SceneControl setter
 * subscribes to screen-layer and scene events, and the Index setter then loads the picture at that
 * slot into the fields. User edits go back to the picture and raise Geometry3DPropertyChanged.
 * Position and size fields apply on Enter or on focus loss, the up-down controls apply on
 * ValueChanged, and the button applies a new image file. m_propInputFromUser is lowered while code
 * fills the fields, so the ValueChanged handlers do not write those values back. SceneControl must
 * be set before Index, because Index reads through m_sceneControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// GeoPicture3D属性控件
	/// </summary>
	public partial class GeometryPropertySreenLayer3DPicture3DControl : UIUserControl
	{
		/// <summary>
		/// Wires field handlers after the localized texts are loaded. If the property dock bar
		/// exists, it also follows that bar's right-hand control so mouse tracking can be switched
		/// on and off.
		/// </summary>
		public GeometryPropertySreenLayer3DPicture3DControl()
		{
			InitializeComponent();
			this.InitializeResources();
			this.m_textBoxPositionX.LostFocus += new EventHandler(this.m_textBoxPosition_LostFocus);
			this.m_textBoxPositionY.LostFocus += new EventHandler(this.m_textBoxPosition_LostFocus);
			this.m_textBoxPositionX.KeyUp += new KeyEventHandler(this.m_textBoxPosition_KeyUp);
			this.m_textBoxPositionY.KeyUp += new KeyEventHandler(this.m_textBoxPosition_KeyUp);
			this.m_numericTextBoxHeight.LostFocus += new EventHandler(this.m_numericTextBoxHeight_LostFocus);
			this.m_numericTextBoxWidth.LostFocus += new EventHandler(this.m_numericTextBoxWidth_LostFocus);
			this.m_numericTextBoxHeight.KeyUp += new KeyEventHandler(this.m_numericTextBoxHeight_KeyUp);
			this.m_numericTextBoxWidth.KeyUp += new KeyEventHandler(this.m_numericTextBoxWidth_KeyUp);
			this.m_numericUpDownOpacity.ValueChanged += new System.EventHandler(this.m_numericUpDownOpacity_ValueChanged);
			this.m_numericUpDownRotationZ.ValueChanged += new EventHandler(this.m_numericUpDownRotationZ_ValueChanged);

			// Sets MinValue to 0 on the position, width and height text boxes.
			m_textBoxPositionX.MinValue = 0;
			m_textBoxPositionY.MinValue = 0;
			m_numericTextBoxHeight.MinValue = 0;
			m_numericTextBoxWidth.MinValue = 0;

			this.Disposed += new EventHandler(GeometryPropertySreenLayer3DPicture3DControl_Disposed);
			
			// The range -360 to 360 matches what ChangeRotationValue returns, so refreshed
			// rotation values stay within the control's bounds.
			m_numericUpDownRotationZ.Maximum = 360;
			m_numericUpDownRotationZ.Minimum = -360;

			IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
			if (bar != null && bar.Control != null)
			{
				PropertyControl propCtrl = bar.Control as PropertyControl;
				propCtrl.RightControlChanged+=new EventHandler(propertyControl_RightControlChanged);
			}

		}

		/// <summary>
		/// Removing before adding keeps a single MouseMove subscription, even though RegisterEvent
		/// may already have added one. The test checks the type of the right-hand control, not
		/// whether it is this instance. Any exception is swallowed, for example when m_sceneControl
		/// has not been set yet.
		/// </summary>
		private void propertyControl_RightControlChanged(object sender, EventArgs e)
		{
			try
			{
				PropertyControl propContrll = sender as PropertyControl;
				if (propContrll.RightControl is GeometryPropertySreenLayer3DPicture3DControl)
				{
					m_sceneControl.MouseMove -= new MouseEventHandler(SceneControl_MouseMove);
					m_sceneControl.MouseMove += new MouseEventHandler(SceneControl_MouseMove);
				}
				else
				{
					m_sceneControl.MouseMove -= new MouseEventHandler(SceneControl_MouseMove);
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// 控件释放的时候取消事件注册
		/// </summary>
		private void GeometryPropertySreenLayer3DPicture3DControl_Disposed(object sender, EventArgs e)
		{
			// Removes MouseMove and Disposed explicitly, then RegisterEvent(false) removes all
			// seven handlers. Failures are written to the application output as a stack trace.
			try
			{
				m_sceneControl.MouseMove -= new MouseEventHandler(SceneControl_MouseMove);
				m_sceneControl.Disposed -= new EventHandler(SceneControl_Disposed);
				this.RegisterEvent(false);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The setter detaches every handler from the previous SceneControl before switching. With
		/// null, RegisterEvent(true) throws inside its own try and swallows it, so nothing gets
		/// subscribed.
		/// </summary>
		public SceneControl SceneControl
		{
			get
			{
				return m_sceneControl;
			}
			set
			{
				if (m_sceneControl != null)
				{
					// 注销事件
					RegisterEvent(false);
				}

				m_sceneControl = value;

				// 注册事件
				RegisterEvent(true);
			}
		}

		/// <summary>
		/// Adds or removes the same seven handlers: five on the screen layer, plus MouseMove and
		/// Disposed on the scene control. Exceptions are swallowed, so a failure partway leaves the
		/// handlers before it changed and the ones after it untouched.
		/// </summary>
		private void RegisterEvent(bool register)
		{
			try
			{
				if (register)
				{
					this.m_sceneControl.Scene.ScreenLayer.VisibleChanged += new ScreenLayer3DVisibleChangedEventHandler(ScreenLayer_VisibleChanged);
					m_sceneControl.Scene.ScreenLayer.GeometryChanged += new ScreenLayer3DGeometryChangedEventHandler(ScreenLayer_GeometryChanged);
					m_sceneControl.Scene.ScreenLayer.SelectedIndexChanged += new ScreenLayer3DSelectedIndexChangedEventHandler(ScreenLayer_SelectedIndexChanged);
					m_sceneControl.Scene.ScreenLayer.Removed += new ScreenLayer3DRemovedEventHandler(ScreenLayer_Removed);
					m_sceneControl.Scene.ScreenLayer.Cleared += new ScreenLayer3DClearedEventHandler(ScreenLayer_Cleared);
					m_sceneControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SceneControl_MouseMove);
					m_sceneControl.Disposed += new EventHandler(SceneControl_Disposed);
				}
				else
				{
					this.m_sceneControl.Scene.ScreenLayer.VisibleChanged -= new ScreenLayer3DVisibleChangedEventHandler(ScreenLayer_VisibleChanged);
					m_sceneControl.Scene.ScreenLayer.GeometryChanged -= new ScreenLayer3DGeometryChangedEventHandler(ScreenLayer_GeometryChanged);
					m_sceneControl.Scene.ScreenLayer.SelectedIndexChanged -= new ScreenLayer3DSelectedIndexChangedEventHandler(ScreenLayer_SelectedIndexChanged);
					m_sceneControl.Scene.ScreenLayer.Removed -= new ScreenLayer3DRemovedEventHandler(ScreenLayer_Removed);
					m_sceneControl.Scene.ScreenLayer.Cleared -= new ScreenLayer3DClearedEventHandler(ScreenLayer_Cleared);
					m_sceneControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.SceneControl_MouseMove);
					m_sceneControl.Disposed -= new EventHandler(SceneControl_Disposed);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Enables the EditByMouse box only while the screen layer is visible.
		/// </summary>
		private void ScreenLayer_VisibleChanged(object sender, ScreenLayer3DVisibleChangedEventArgs args)
		{
			this.m_checkBoxEditByMouse.Enabled = this.m_sceneControl.Scene.ScreenLayer.IsVisible;
		}

		/// <summary>
		/// After the layer is emptied, clears any selection and detaches this panel from the scene.
		/// It then empties both sides of the property panel. The detach happens only when the dock
		/// bar is found.
		/// </summary>
		private void ScreenLayer_Cleared(object sender, EventArgs e)
		{
			try
			{
				ClearScreenLayer3DSelection();
				IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
				if (bar != null && bar.Control != null)
				{
					PropertyControl propCtrl = bar.Control as PropertyControl;
					this.RegisterEvent(false);
					propCtrl.LeftControl = null;
					propCtrl.RightControl = null;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// If the shown item itself is removed, this tears down like Cleared. If an earlier item is
		/// removed, m_index moves down by one so it still names the same picture. Example: showing
		/// slot 3 and slot 1 is removed, so the picture is now in slot 2 and m_index becomes 2.
		/// Removals after m_index change nothing.
		/// </summary>
		private void ScreenLayer_Removed(object sender, ScreenLayer3DRemovedEventArgs e)
		{
			try
			{
				if (e.Index == this.m_index)
				{
					ClearScreenLayer3DSelection();
					IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
					if (bar != null && bar.Control != null)
					{
						PropertyControl propCtrl = bar.Control as PropertyControl;
						this.RegisterEvent(false);
						propCtrl.LeftControl = null;
						propCtrl.RightControl = null;
					}
				}
				else if (e.Index < this.m_index)
				{
					this.m_index--;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// ScreenLayer上的选中位置pick改变的时候更新控件内容
		/// </summary>
		private void ScreenLayer_SelectedIndexChanged(object sender, ScreenLayer3DSelectedIndexChangedEventArgs e)
		{
			try
			{
				// Only a selection retargets the panel through Index; a deselection leaves the
				// current picture shown.
				if (e.IsSelected)
				{
					this.Index = e.Index;
				}
			}
			catch { }
		}

		/// <summary>
		/// SreenLayer3D中 geometry修改的时候，更新控件
		/// </summary>
		private void ScreenLayer_GeometryChanged(object sender, ScreenLayer3DGeometryChangedEventArgs e)
		{
			try
			{
				this.UpdateControlContent();
			}
			catch
			{
			}
		}

		/// <summary>
		/// While the dock bar is visible and EditByMouse is checked, each mouse move refreshes the
		/// fields, so they follow the picture as the mouse edits it. A missing dock bar throws and
		/// is swallowed.
		/// </summary>
		private void SceneControl_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];

				// 可见才接收地图窗口传过来的值
				if (bar.Visible && m_checkBoxEditByMouse.Checked)
				{
					this.UpdateControlContent();
				}
			}
			catch
			{
			}
		}

		private void SceneControl_Disposed(object sender, EventArgs e)
		{
			try
			{
				// When the scene control is disposed, this panel disposes itself, but only if it
				// is visible.
				if (this.Visible)
				{
					this.Dispose();
				}
			}
			catch
			{
			}
		}

		public GeoPicture3D GeoPicture
		{
			get
			{
				return m_geoPic;
			}
		}

		/// <summary>
		/// Setting the index reloads m_geoPic and refreshes every field, then sets the opacity box.
		/// That box shows 100 minus the fill alpha as a percentage. Example: A=255 gives alpha 100,
		/// so it shows 0; A=128 gives 50.196, which rounds to 50, so it shows 50. The flag is
		/// lowered around that assignment so the ValueChanged handler does not write the value
		/// straight back.
		/// </summary>
		public int Index
		{
			get
			{
				return this.m_index;
			}
			set
			{
				this.m_index = value;
				this.m_geoPic = this.m_sceneControl.Scene.ScreenLayer.Get(m_index) as GeoPicture3D;
				this.UpdateControlContent();
				// 设置不透明度
				int alpha = Convert.ToInt32((Convert.ToDouble(this.m_geoPic.Style3D.FillForeColor.A) / 255) * 100);
				// 确保改变值的时候，不响应OnvalueChanged事件
				m_propInputFromUser = false;
				this.m_numericUpDownOpacity.Value = 100 - alpha;
				m_propInputFromUser = true;
			}
		}

		/// <summary>
		/// 更新控件的内容
		/// </summary>
		internal void UpdateControlContent()
		{
			// Re-reads the picture at m_index from the screen layer before copying position, size,
			// rotation and selection state. If that slot does not hold a GeoPicture3D, the fields
			// keep their old values and m_propInputFromUser stays false. User edits to the up-down
			// controls are then ignored until a later refresh succeeds or the Index setter resets
			// the flag.
			try
			{
				m_propInputFromUser = false;
				this.m_geoPic = this.m_sceneControl.Scene.ScreenLayer.Get(m_index) as GeoPicture3D;
				//过滤m_geoPic为null的情况
				if (m_geoPic!=null)
				{
					this.m_textBoxPositionX.Value = m_geoPic.Position.X;
					this.m_textBoxPositionY.Value = m_geoPic.Position.Y;

					this.m_numericTextBoxHeight.Value = m_geoPic.Height;
					this.m_numericTextBoxWidth.Value = m_geoPic.Width;
					this.m_numericUpDownRotationZ.Value = Convert.ToDecimal(ChangeRotationValue(m_geoPic.RotationZ));

					this.m_checkBoxEditByMouse.Enabled = m_sceneControl.Scene.ScreenLayer.IsVisible;
					// Setting Checked can raise CheckedChanged, which calls SetSelected with the
					// same state it just read.
					this.m_checkBoxEditByMouse.Checked = m_sceneControl.Scene.ScreenLayer.IsSelected(m_index);
					m_propInputFromUser = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		///控件内容更新的时候，如果旋转字段超出-360~360之间，会出现异常
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private double ChangeRotationValue(double value)
		{
			// Shifts the angle by whole turns until it lies between -360 and 360. Example: 725
			// becomes 365, then 5; -400 becomes -40. Exactly 360 or -360 is returned unchanged.
			try
			{
				if (value > 360)
				{
					while (true)
					{
						value = value - 360;
						if (value < 360)
						{
							break;
						}
					}
				}
				else if (value < -360)
				{
					while (true)
					{
						value = value + 360;
						if (value > -360)
						{
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return value;
		}

		/// <summary>
		/// UI上通过更改旋转角度来更改旋转
		/// </summary>
		private void m_numericUpDownRotationZ_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// If the picture rejects the value, the catch resets the control to the picture's
				// current RotationZ.
				if (m_propInputFromUser)
				{
					m_geoPic.RotationZ = (double)m_numericUpDownRotationZ.Value;
					if (Geometry3DPropertyChanged != null)
					{
						Geometry3DPropertyChanged(this, new EventArgs());
					}
				}
			}
			catch
			{
				m_numericUpDownRotationZ.Value = Convert.ToDecimal(m_geoPic.RotationZ);
			}
		}

		/// <summary>
		/// 不透明度数值改变时设置图片的不透明度
		/// </summary>
		private void m_numericUpDownOpacity_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The box value is read as a transparency percent. Example: 30 gives (70/100)*255
				// = 178.5, and Convert.ToInt32 rounds that to even, giving 178. The fill color is
				// replaced with white at that alpha. On failure, the catch rebuilds the box value
				// from the stored alpha and logs the stack trace.
				if (m_propInputFromUser)
				{
					int value = Convert.ToInt32(this.m_numericUpDownOpacity.Value);
					int alpha = Convert.ToInt32(((100 - value) / 100.0) * 255);
					m_geoPic.Style3D.FillForeColor = Color.FromArgb(alpha, 255, 255, 255);
					if (Geometry3DPropertyChanged != null)
					{
						Geometry3DPropertyChanged(this, new EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				this.m_numericUpDownOpacity.Value = 100 - Convert.ToInt32((m_geoPic.Style3D.FillForeColor.A) / 255.0 * 100);
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在宽度文本框中按键盘的时候
		/// </summary>
		private void m_numericTextBoxWidth_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Only Enter applies the width. The same value is applied again when the box loses
				// focus.
				if (e.KeyData == Keys.Return)
				{
					this.SetPicture3Dwidth();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 在高度的文本框中按键盘的时候
		/// </summary>
		private void m_numericTextBoxHeight_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyData == Keys.Return)
				{
					this.SetPicture3Dheight();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 宽度文本框失去焦点
		/// </summary>
		private void m_numericTextBoxWidth_LostFocus(object sender, EventArgs e)
		{
			try
			{
				this.SetPicture3Dwidth();
			}
			catch
			{
			}
		}

		/// <summary>
		///设置GeoPicture的宽度
		/// </summary>
		private void SetPicture3Dwidth()
		{
			try
			{
				GeoPicture3D geoPicture = m_geoPic;
				// The text is parsed on each call. A parse failure is swallowed before the event
				// is raised. The event is raised even when the width did not change.
				if (geoPicture.Width != Convert.ToDouble(this.m_numericTextBoxWidth.Text))
				{
					geoPicture.Width = Convert.ToDouble(this.m_numericTextBoxWidth.Text);
				}
				if (Geometry3DPropertyChanged != null)
				{
					Geometry3DPropertyChanged(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///高度的文本框失去焦点
		/// </summary>
		private void m_numericTextBoxHeight_LostFocus(object sender, EventArgs e)
		{
			try
			{
				this.SetPicture3Dheight();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 设置GeoPicture的高度
		/// </summary>
		private void SetPicture3Dheight()
		{
			try
			{
				GeoPicture3D geoPicture = m_geoPic;
				// Same rules as the width: the text is parsed, the value is assigned only if it
				// differs, and the event is raised either way.
				if (geoPicture.Height != Convert.ToDouble(this.m_numericTextBoxHeight.Text))
				{
					geoPicture.Height = Convert.ToDouble(this.m_numericTextBoxHeight.Text);
				}
				if (Geometry3DPropertyChanged != null)
				{
					Geometry3DPropertyChanged(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		private void m_textBoxPosition_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyData == Keys.Return)
				{
					this.SetFeature3DPostion();
				}
			}
			catch
			{
			}
		}

		private void m_textBoxPosition_LostFocus(object sender, EventArgs e)
		{
			try
			{
				this.SetFeature3DPostion();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 设置当前选中的GeoPicture的位置信息
		/// </summary>
		private void SetFeature3DPostion()
		{
			try
			{
				// The X and Y text boxes are combined into a new position, always with Z set to 0.
				// If either text fails to parse, the picture is left unchanged and no event is
				// raised.
				m_geoPic.Position = new Point3D(Convert.ToDouble(this.m_textBoxPositionX.Text), Convert.ToDouble(this.m_textBoxPositionY.Text), 0);
				if (Geometry3DPropertyChanged != null)
				{
					Geometry3DPropertyChanged(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 控件界面初始化
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				// Replaces the designer's default captions with the localized resource strings.
				this.m_labelX.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_labelX;
				this.m_labelY.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_labelY;
				this.m_labelOpacity.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_Opacity;
				this.m_checkBoxEditByMouse.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_checkBoxEditByMouse;
				this.m_labelWidth.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_labelWidth;
				this.m_labelHeight.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_labelHeight;
				this.m_labelRotationZ.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_labelRotationZ;
				this.m_buttonPicture3D.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_buttonPicture3D;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 打开选择路径
		/// </summary>
		private void m_buttonPicture3D_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog starts on the current image when that file exists. The image is
				// replaced only when the user confirms a different path. Geometry3DPropertyChanged
				// is raised even if the dialog is cancelled.
				GeoPicture3D geoPic = m_geoPic;
				System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
				openFileDialog.Title = SuperMap.Desktop.UI.Properties.ControlsResources.String_SceneImage;
				openFileDialog.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_SceneScreenPictureFileFilter;
				if (System.IO.File.Exists(geoPic.ImageFile))
				{
					openFileDialog.FileName = geoPic.ImageFile;
				}
				if (openFileDialog.ShowDialog() == DialogResult.OK && geoPic.ImageFile != openFileDialog.FileName)
				{
					geoPic.ImageFile = openFileDialog.FileName;
				}
				if (Geometry3DPropertyChanged != null)
				{
					Geometry3DPropertyChanged(this, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 此子控件改变时事件
		/// </summary>
		public event EventHandler Geometry3DPropertyChanged;

		private void m_checkBoxEditByMouse_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Mirrors the check box onto the selected state of the item at m_index in the
				// screen layer.
				if (this.m_checkBoxEditByMouse.Checked)
				{
					this.m_sceneControl.Scene.ScreenLayer.SetSelected(this.m_index, true);
				}
				else
				{
					this.m_sceneControl.Scene.ScreenLayer.SetSelected(this.m_index, false);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 清除SreenLayer3D选中的物体
		/// </summary>
		private void ClearScreenLayer3DSelection()
		{
			try
			{
				// Deselects every item from 0 to Count-1, not just the one this panel shows.
				ScreenLayer3D screenlayer3D = m_sceneControl.Scene.ScreenLayer;
				int count = screenlayer3D.Count;
				for (int i = 0; i < count; i++)
				{
					screenlayer3D.SetSelected(i, false);
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// 记录当前Scene中选中geo的索引
		/// </summary>
		private int m_index;
		/// <summary>
		/// 当前Scene中选中的Geo
		/// </summary>
		private GeoPicture3D m_geoPic;
		/// <summary>
		/// ScenControl控件
		/// </summary>
		private SceneControl m_sceneControl;
		/// <summary>
		/// True while value changes come from the user. Code lowers it during programmatic
		/// refreshes so the ValueChanged handlers skip writing back.
		/// </summary>
		private bool m_propInputFromUser = true;
		/// <summary>
		/// 获取是否是可以编辑
		/// </summary>
		public bool EditByMouse
		{
			get 
			{
				return (this.m_checkBoxEditByMouse.Checked);
			}
		}
	}
}
