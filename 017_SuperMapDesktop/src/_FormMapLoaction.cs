/*
 * Moves the active map window's view to a typed coordinate and marks that spot with a blinking red
 * point in the map's tracking layer. The dialog follows whichever MDI child is active: the
 * CurrentForm setter moves the event hooks to the new map and waits for its first Drawn event
 * before filling the inputs from the view center. Maps whose PrjCoordSys type is
 * EarthLongitudeLatitude get degree-minute-second boxes, and other maps get plain numeric boxes. A
 * Location click puts a marker tagged with m_strTag on the map and starts a timer that hides and
 * shows it, then can replace it with a point-plus-text label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;


namespace SuperMap.Desktop
{
    internal class _FormMapLoaction : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Holds the marker geometry. A Location click sets it to a GeoPoint, and AddLabel replaces
        /// it with a GeoCompound of point and text. AddGeoPoint adds whatever it currently holds.
        /// </summary>
        private Geometry m_geometry;
        /// <summary>
        /// Blink timer. It is only created by a Location click, and UnregistEvent stops, disposes
        /// and nulls it, so a non-null, enabled timer means a blink is in progress.
        /// </summary>
        Timer m_timer;
        /// <summary>
        /// Copied from the checkbox in UpdateContrls and on each Location click. It is read when
        /// blinking ends, or when a map switch cuts the blink short.
        /// </summary>
        private bool m_isAddLabel;
        /// <summary>
        /// Filled by GetLabel at click time, so edits made in the boxes during blinking do not
        /// change the label that AddLabel draws.
        /// </summary>
        private string m_labelInfo;//标注信息

        /// <summary>
        /// The map window the dialog works on. It is null when the active MDI child is not a
        /// FormMap, and UpdateContrls then disables the inputs.
        /// </summary>
        private IFormMap m_currentForm;
        /// <summary>
        /// Remaining blink time in milliseconds. Each Location click resets it to 3000 before the
        /// timer starts, so timer_Tick never counts down from this initial value.
        /// </summary>
        int m_currentSecond = 30000;
        /// <summary>
        /// Timer interval in milliseconds, and also the amount subtracted from m_currentSecond on
        /// each tick.
        /// </summary>
        int m_interval = 150;
        /// <summary>
        /// Tag under which the marker is added to the tracking layer. IndexOf and Remove find the
        /// marker by this tag.
        /// </summary>
        string m_strTag = "MapLocation";


        #region 声明控件
        IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelY;
        private SuperMap.Desktop.UI.UILabel m_labelX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxY;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textBoxDMSY;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxDMSX;
        private SuperMap.Desktop.UI.UIButton m_buttonLocation;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAddLabel;
        #endregion

        /// <summary>
        /// 当前活动窗口
        /// </summary>
        public IFormMap CurrentForm
        {
            private get { return m_currentForm; }
            set
            {
                // Before switching maps, the old map is detached. If it is still blinking, the
                // blink is finished there: the label is added if wanted, the layer is made visible
                // and the timer is disposed. Without this, later ticks would use m_currentForm and
                // toggle the marker on the new map instead.
                if (m_currentForm != null)
                {
                    this.UnregistMapEvent();

                    if (m_timer != null && m_timer.Enabled)
                    {
                        if (m_isAddLabel)
                        {
                            AddLabel();
                        }

                        m_currentForm.MapControl.Map.TrackingLayer.IsVisible = true;
                        UnregistEvent();
                    }

                }

                m_currentForm = value;
                if (m_currentForm != null)
                {
                    // Map_Drawn runs once after the new map draws and then fills the inputs from
                    // its view center. With no map, UpdateContrls runs at once and disables the
                    // inputs.
                    m_currentForm.MapControl.Map.Drawn += Map_Drawn;
                    RegistMapEvent();
                }
                else
                {
                    UpdateContrls();
                }

            }
        }

        void Map_Drawn(object sender, MapDrawnEventArgs e)
        {
            // The handler removes itself before updating, so later pans and zooms do not overwrite
            // coordinates the user has typed.
            m_currentForm.MapControl.Map.Drawn -= Map_Drawn;
            UpdateContrls();
        }

        /// <param name="formMap">当前地图窗口</param>
        public _FormMapLoaction(IFormMap formMap)
        {
            // InitializeResources sets the Text of controls created by InitializeComponent, so it
            // must run second.
            InitializeComponent();
            InitializeResources();

            // Lets the dialog follow the active map window. _FormMapLoaction_FormClosed removes
            // this handler again.
            if (Application.ActiveApplication != null && Application.ActiveApplication.MainForm != null)
            {
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(_FormMapLoaction_MdiChildActivate);
            }

            this.FormClosed += new FormClosedEventHandler(_FormMapLoaction_FormClosed);
            // Assigned through the property so the map events get wired. The next line casts
            // formMap to Form, so formMap must be a non-null Form.
            this.CurrentForm = formMap;
            // Places the dialog at the top-left of the map form's Bounds after converting them to
            // screen coordinates.
            Rectangle rectMap = (m_currentForm as Form).RectangleToScreen((m_currentForm as Form).Bounds);
            this.Location = new Point(rectMap.Left, rectMap.Top);
        }

        /// <summary>
        /// 初始化语言资源
        /// </summary>
        private void InitializeResources()
        {
            // On failure the stack trace goes to the application output, and any texts not yet
            // replaced keep their designer values.
            try
            {
                //初始化控件的语言资源
                this.Text = SuperMap.Desktop.Properties.MapViewResources.String_Title_MapLocation;
                m_labelX.Text = Resources.String_Coordinate_X;
                m_labelY.Text = Resources.String_Coordinate_Y;
                m_checkBoxAddLabel.Text = SuperMap.Desktop.Properties.MapViewResources.String_ToolBar_AddLabel;
                m_buttonLocation.Text = SuperMap.Desktop.Properties.MapViewResources.String_ToolBar_Location;
                m_buttonCancel.Text = Resources.String_Button_Cancel;

            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        #region 自定义函数
        /// <summary>
        /// 根据地图中心点，更新控件
        /// </summary>
        private void UpdateContrls()
        {
            try
            {
                // The button is disabled first. Only the map branch below re-enables it, through
                // CheckButtonLocationEnabled.
                m_buttonLocation.Enabled = false;
                if (m_currentForm != null)
                {
                    m_textBoxX.Enabled = true;
                    m_textBoxY.Enabled = true;
                    m_textboxDMSX.Enabled = true;
                    m_textBoxDMSY.Enabled = true;

                    //投影坐标系为地理坐标
                    if (m_currentForm.MapControl.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        //显示度分秒
                        if (!m_textboxDMSX.Visible)
                        {
                            // The labels and box visibility are swapped only when the DMS boxes
                            // are still hidden, so repeated updates on the same kind of map just
                            // refresh the values.
                            m_labelX.Text = Resources.String_Label_Longtitude;
                            m_labelY.Text = Resources.String_Label_Latitude;
                            m_textboxDMSX.Visible = true;
                            m_textBoxDMSY.Visible = true;
                            m_textBoxX.Visible = false;
                            m_textBoxY.Visible = false;
                        }
                        // A center east of 180 or north of 90 is shown as 0. For example, a view
                        // center at X=200, Y=50 fills longitude 0 and latitude 50.
                        m_textboxDMSX.DoubleValue = m_currentForm.MapControl.Map.ViewBounds.Center.X > 180 ? 0 : m_currentForm.MapControl.Map.ViewBounds.Center.X;
                        m_textBoxDMSY.DoubleValue = m_currentForm.MapControl.Map.ViewBounds.Center.Y > 90 ? 0 : m_currentForm.MapControl.Map.ViewBounds.Center.Y;
                    }
                    else
                    {
                        if (!m_textBoxX.Visible)
                        {
                            m_labelX.Text = Resources.String_Coordinate_X;
                            m_labelY.Text = Resources.String_Coordinate_Y;
                            m_textboxDMSX.Visible = false;
                            m_textBoxDMSY.Visible = false;
                            m_textBoxX.Visible = true;
                            m_textBoxY.Visible = true;
                        }
                        // Projected maps show the raw view center values, with no range check.
                        m_textBoxX.Value = m_currentForm.MapControl.Map.ViewBounds.Center.X;
                        m_textBoxY.Value = m_currentForm.MapControl.Map.ViewBounds.Center.Y;
                    }
                    m_checkBoxAddLabel.Enabled = true;
                    // Refreshes the label choice from the checkbox, so the value in m_isAddLabel
                    // follows the latest map update.
                    m_isAddLabel = m_checkBoxAddLabel.Checked;
                    CheckButtonLocationEnabled();
                }
                else
                {
                    m_textBoxX.Enabled = false;
                    m_textBoxY.Enabled = false;
                    m_textboxDMSX.Enabled = false;
                    m_textBoxDMSY.Enabled = false;
                    m_checkBoxAddLabel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 检测定位按钮是否可用
        /// </summary>
        private void CheckButtonLocationEnabled()
        {
            try
            {
                // In numeric mode the button is disabled only when both X and Y texts are empty;
                // one filled box is enough to enable it. In DMS mode the button is always enabled.
                if (m_textBoxX.Visible)
                {
                    if (string.IsNullOrEmpty(m_textBoxX.Text) && string.IsNullOrEmpty(m_textBoxY.Text))
                    {
                        m_buttonLocation.Enabled = false;
                    }
                    else
                    {
                        m_buttonLocation.Enabled = true;
                    }
                }
                else
                {
                    m_buttonLocation.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Does nothing when no timer exists, so it can be called repeatedly: on a click, on
        /// Escape, on map close and at the end of a blink.
        /// </summary>
        private void UnregistEvent()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Tick -= new EventHandler(timer_Tick);
                m_timer.Dispose();
                m_timer = null;
            }
        }

        /// <summary>
        /// 注册地图相关的事件
        /// </summary>
        private void RegistMapEvent()
        {
            // Pairs with UnregistMapEvent. Escape in the map stops blinking, and closing the map
            // window drops the timer and these hooks.
            this.CurrentForm.MapControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MapControl_KeyUp);
            (this.CurrentForm as Form).FormClosed += new FormClosedEventHandler(CurrentFormMap_FormClosed);
        }

        /// <summary>
        /// 注销地图相关的事件
        /// </summary>
        private void UnregistMapEvent()
        {
            //由窗口地图关闭触发时，则m_currentForm.MapControl为null
            if (m_currentForm.MapControl != null)
            {
                this.CurrentForm.MapControl.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.MapControl_KeyUp);
            }
            (this.CurrentForm as Form).FormClosed -= new FormClosedEventHandler(CurrentFormMap_FormClosed);
        }

        /// <summary>
        /// 把定位图标移出跟踪层
        /// </summary>
        private void RemoveGeoPoint()
        {
            try
            {
                // IndexOf returns -1 when no tagged marker exists; in that case nothing is removed
                // or redrawn.
                int index = m_currentForm.MapControl.Map.TrackingLayer.IndexOf(m_strTag);
                if (index != -1)
                {
                    m_currentForm.MapControl.Map.TrackingLayer.Remove(index);
                    m_currentForm.MapControl.Map.RefreshTrackingLayer();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加点到地图跟踪层
        /// </summary>
        private void AddGeoPoint()
        {
            try
            {
                // Callers remove or check for the tagged entry first (click and AddLabel call
                // RemoveGeoPoint, and timer_Tick checks IndexOf), so one tagged marker is kept at
                // a time.
                m_currentForm.MapControl.Map.TrackingLayer.Add(m_geometry, m_strTag);
                m_currentForm.MapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加标注
        /// </summary>
        private void AddLabel()
        {
            try
            {
                // Removes the blinking marker and recenters the map if the point has left the
                // view. It then adds a red 5x5 point plus the m_labelInfo text, anchored at the
                // same point and aligned top-left, as one compound under the same tag.
                RemoveGeoPoint();
                if (!m_currentForm.MapControl.Map.ViewBounds.Contains(m_geometry.InnerPoint))
                {
                    m_currentForm.MapControl.Map.Center = m_geometry.InnerPoint;
                }

                GeoPoint geopoint = new GeoPoint(m_geometry.InnerPoint);
                GeoStyle pstyle = new GeoStyle()
                {
                    MarkerSize = new Size2D(5, 5),
                    FillBackColor = Color.Red,
                    FillForeColor = Color.Red,
                    LineColor = Color.Red
                };
                geopoint.Style = pstyle;

                TextPart part = new TextPart()
                {
                    Text = m_labelInfo,
                    AnchorPoint = new SuperMap.Data.Point2D(m_geometry.InnerPoint.X, m_geometry.InnerPoint.Y)
                };

                GeoText geotext = new GeoText(part);
                TextStyle textStyle = new TextStyle()
                {
                    FontName = SuperMap.Desktop.Properties.CoreResources.String_Font_Song,
                    FontHeight = 3.5,
                    Alignment = TextAlignment.TopLeft
                };
                geotext.TextStyle = textStyle;

                GeoCompound geoCompound = new GeoCompound();
                geoCompound.AddPart(geopoint);
                geoCompound.AddPart(geotext);
                // From here on m_geometry is the compound. The next Location click replaces it
                // with a fresh GeoPoint.
                m_geometry = geoCompound;
                AddGeoPoint();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置标注内容
        /// </summary>
        /// <returns></returns>
        private string GetLabel()
        {
            string strLabel = string.Empty;
            try
            {
                //度分秒格式
                if (m_textboxDMSX.Visible)
                {
                    // Each DMS box's degree, minute and second go through the same resource format
                    // string. The two lines are joined with "\n", and an exception leaves the
                    // result as the empty string.
                    string strX = string.Format(MapViewResources.String_Message_CurrentDMS, m_textboxDMSX.Degree, m_textboxDMSX.Minute, m_textboxDMSX.Second);
                    string strY = string.Format(MapViewResources.String_Message_CurrentDMS, m_textBoxDMSY.Degree, m_textBoxDMSY.Minute, m_textBoxDMSY.Second);
                    strLabel = Resources.String_Label_Longtitude + strX + "\n" + Resources.String_Label_Latitude + strY;
                }
                else
                {
                    // Numeric mode uses the default ToString of each value, without the box's
                    // DecimalDigits setting.
                    string strX = m_textBoxX.Value.ToString();
                    string strY = m_textBoxY.Value.ToString();
                    strLabel = Resources.String_Coordinate_X + strX + "\n" + Resources.String_Coordinate_Y + strY;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strLabel;
        }
        #endregion

        #region 事件响应函数
        private void _FormMapLoaction_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // Any active form that is not a FormMap, or none at all, sets CurrentForm to null,
                // which detaches from the old map and disables the inputs.
                IFormMap activeMdiChild = null;
                if (Application.ActiveForm != null && Application.ActiveForm is FormMap)
                {
                    activeMdiChild = Application.ActiveForm as FormMap;
                }
                this.CurrentForm = activeMdiChild;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void TextBox_ValueChanged(object sender, EventArgs e)
        {
            //度分秒输入
            if (sender.Equals(m_textboxDMSX))
            {
                // Clamps degree input to a valid range, so longitude stays in ±180 and latitude in
                // ±90; typing 200 for longitude becomes 180. The button state is re-checked after
                // every change.
                if (m_textboxDMSX.DoubleValue > 180)
                {
                    m_textboxDMSX.DoubleValue = 180;
                }
                else if (m_textboxDMSX.DoubleValue < -180)
                {
                    m_textboxDMSX.DoubleValue = -180;
                }
            }
            else if (sender.Equals(m_textBoxDMSY))
            {
                if (m_textBoxDMSY.DoubleValue > 90)
                {
                    m_textBoxDMSY.DoubleValue = 90;
                }
                else if (m_textBoxDMSY.DoubleValue < -90)
                {
                    m_textBoxDMSY.DoubleValue = -90;
                }
            }
            CheckButtonLocationEnabled();
        }

        /// <summary>
        /// 窗口关闭时解除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormMapLoaction_FormClosed(object sender, FormClosedEventArgs e)
        {
            (Application.ActiveApplication.MainForm as Form).MdiChildActivate -= new EventHandler(_FormMapLoaction_MdiChildActivate);
            // Stops listening to MDI activation so a closed dialog is not retargeted, then
            // disposes the form.
            base.Dispose();
        }

        /// <summary>
        /// 当前地图窗口关闭时要解除相关的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentFormMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The map window is going away, so the blink timer is stopped and the key and close
            // hooks are removed. UnregistMapEvent skips the key hook when MapControl is already
            // null.
            UnregistEvent();
            UnregistMapEvent();
        }

        /// <summary>
        /// 添加标注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxAddLabel_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 定位操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonLocation_Click(object sender, EventArgs e)
        {
            try
            {
                // The old marker is removed and any running blink stopped first, so a second click
                // during blinking restarts with one marker and one timer.
                RemoveGeoPoint();
                UnregistEvent();
                double xValue = 0;
                double yValue = 0;
                // Reads whichever box pair is visible. If neither pair is visible, the point stays
                // at (0,0).
                if (m_textBoxX.Visible)
                {
                    xValue = m_textBoxX.Value;
                    yValue = m_textBoxY.Value;
                }
                else if (m_textboxDMSX.Visible)
                {
                    xValue = m_textboxDMSX.DoubleValue;
                    yValue = m_textBoxDMSY.DoubleValue;
                }
                Point2D point = new Point2D(xValue, yValue);
                // Recenters and redraws only when the point is outside the current view, and keeps
                // the current scale.
                if (!m_currentForm.MapControl.Map.ViewBounds.Contains(point))
                {
                    m_currentForm.MapControl.Map.Center = point;
                    m_currentForm.MapControl.Map.Refresh();
                }

                // The first marker is a red point with marker size 5x5, the same style AddLabel
                // uses for its point part.
                m_geometry = new GeoPoint(xValue, yValue);
                GeoStyle pstyle = new GeoStyle()
                {
                    MarkerSize = new Size2D(5, 5),
                    FillBackColor = Color.Red,
                    FillForeColor = Color.Red,
                    LineColor = Color.Red
                };
                m_geometry.Style = pstyle;
                AddGeoPoint();
                //save
                m_isAddLabel = m_checkBoxAddLabel.Checked;
                // Label text is captured now, from the inputs as they were at the click.
                m_labelInfo = GetLabel();
                m_timer = new Timer();
                // With 3000 ms and a 150 ms interval, 20 ticks toggle the marker (10 hide-and-show
                // pairs), and the 21st tick ends the blink with the marker shown.
                m_currentSecond = 3000;
                m_timer.Interval = m_interval;
                m_timer.Tick += new EventHandler(timer_Tick);
                m_timer.Start();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosed, which detaches from the main form and disposes the
                // dialog.
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击Esc,退出当前对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormMapLoaction_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape closes the dialog even while a text box
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                m_buttonCancel_Click(null, null);
            }
        }

        /// <summary>
        /// 点击Esc，停止闪烁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape in the map stops blinking without adding the label and makes the tracking
                // layer visible. The marker stays as the last tick left it, so it may be absent if
                // that tick removed it.
                if (e.KeyCode.Equals(Keys.Escape))
                {
                    //时钟去除
                    UnregistEvent();
                    m_currentForm.MapControl.Map.TrackingLayer.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick subtracts 150 ms and toggles the marker by presence: it is added if
                // missing and removed if found. Example: from 3000 ms, the first tick removes it
                // (2850 left) and the second adds it back (2700 left).
                if (m_currentSecond > 0)
                {
                    m_currentSecond -= m_interval;
                    if (m_currentForm.MapControl.Map.TrackingLayer.IndexOf(m_strTag) == -1)
                    {
                        AddGeoPoint();
                    }
                    else
                    {
                        m_currentForm.MapControl.Map.TrackingLayer.Remove(m_strTag);
                    }
                    m_currentForm.MapControl.Map.RefreshTrackingLayer();
                }
                else
                {
                    // The time is spent: the timer is dropped, the label is added if chosen at
                    // click time, and the tracking layer is made visible again if hidden.
                    UnregistEvent();
                    if (m_isAddLabel)
                    {
                        AddLabel();
                    }

                    if (!m_currentForm.MapControl.Map.TrackingLayer.IsVisible)
                    {
                        m_currentForm.MapControl.Map.TrackingLayer.IsVisible = true;
                        m_currentForm.MapControl.Map.RefreshTrackingLayer();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 自动生成的代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only during explicit disposal, then lets the base form
            // dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the dialog. The DMS boxes start hidden and bounded to ±180 and ±90, only X, DMSX
        /// and DMSY have value-change handlers, and Enter triggers Location through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxDMSY = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textboxDMSX = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_buttonLocation = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxAddLabel = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelY.Location = new System.Drawing.Point(11, 42);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(17, 12);
            this.m_labelY.TabIndex = 3;
            this.m_labelY.Text = "Y:";
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelX.Location = new System.Drawing.Point(11, 15);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(17, 12);
            this.m_labelX.TabIndex = 0;
            this.m_labelX.Text = "X:";
            // 
            // m_textBoxX
            // 
            this.m_textBoxX.DecimalDigits = 22;
            this.m_textBoxX.Location = new System.Drawing.Point(66, 12);
            this.m_textBoxX.Name = "m_textBoxX";
            this.m_textBoxX.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxX.TabIndex = 1;
            this.m_textBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxX.Value = 0;
            this.m_textBoxX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.TextBox_ValueChanged);
            // 
            // m_textBoxY
            // 
            this.m_textBoxY.DecimalDigits = 22;
            this.m_textBoxY.Location = new System.Drawing.Point(66, 39);
            this.m_textBoxY.Name = "m_textBoxY";
            this.m_textBoxY.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxY.TabIndex = 4;
            this.m_textBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxY.Value = 0;
            // 
            // m_textBoxDMSY
            // 
            this.m_textBoxDMSY.DoubleValue = 1;
            this.m_textBoxDMSY.Location = new System.Drawing.Point(66, 39);
            this.m_textBoxDMSY.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textBoxDMSY.MaxValue = 90;
            this.m_textBoxDMSY.MinValue = -90;
            this.m_textBoxDMSY.Name = "m_textBoxDMSY";
            this.m_textBoxDMSY.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxDMSY.TabIndex = 5;
            this.m_textBoxDMSY.Visible = false;
            this.m_textBoxDMSY.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.TextBox_ValueChanged);
            // 
            // m_textboxDMSX
            // 
            this.m_textboxDMSX.DoubleValue = 1;
            this.m_textboxDMSX.Location = new System.Drawing.Point(66, 12);
            this.m_textboxDMSX.MaxValue = 180;
            this.m_textboxDMSX.MinValue = -180;
            this.m_textboxDMSX.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textboxDMSX.Name = "m_textboxDMSX";
            this.m_textboxDMSX.Size = new System.Drawing.Size(165, 21);
            this.m_textboxDMSX.TabIndex = 2;
            this.m_textboxDMSX.Visible = false;
            this.m_textboxDMSX.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.TextBox_ValueChanged);
            // 
            // m_buttonLocation
            // 
            this.m_buttonLocation.Location = new System.Drawing.Point(65, 86);
            this.m_buttonLocation.Name = "m_buttonLocation";
            this.m_buttonLocation.Size = new System.Drawing.Size(80, 23);
            this.m_buttonLocation.TabIndex = 7;
            this.m_buttonLocation.Text = "Location";
            this.m_buttonLocation.UseVisualStyleBackColor = true;
            this.m_buttonLocation.Click += new System.EventHandler(this.m_buttonLocation_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(151, 86);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxAddLabel
            // 
            this.m_checkBoxAddLabel.AutoSize = true;
            this.m_checkBoxAddLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAddLabel.Checked = true;
            this.m_checkBoxAddLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAddLabel.Location = new System.Drawing.Point(13, 66);
            this.m_checkBoxAddLabel.Name = "m_checkBoxAddLabel";
            this.m_checkBoxAddLabel.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxAddLabel.TabIndex = 6;
            this.m_checkBoxAddLabel.Text = "AddLabel";
            this.m_checkBoxAddLabel.UseVisualStyleBackColor = true;
            this.m_checkBoxAddLabel.CheckedChanged += new System.EventHandler(this.m_checkBoxAddLabel_CheckedChanged);
            // 
            // _FormMapLoaction
            // 
            this.AcceptButton = this.m_buttonLocation;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(239, 114);
            this.Controls.Add(this.m_checkBoxAddLabel);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonLocation);
            this.Controls.Add(this.m_labelY);
            this.Controls.Add(this.m_labelX);
            this.Controls.Add(this.m_textBoxX);
            this.Controls.Add(this.m_textBoxY);
            this.Controls.Add(this.m_textBoxDMSY);
            this.Controls.Add(this.m_textboxDMSX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapLoaction";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_FormMapLoaction";
            this.ResumeLayout(false);
            this.PerformLayout();
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this._FormMapLoaction_KeyUp);
        }

        #endregion
        #endregion
    }
}
