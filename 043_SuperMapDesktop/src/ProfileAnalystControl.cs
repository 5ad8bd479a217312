/*
 * Lets the user edit the start and end points of one 3D profile and shows the resulting profile
 * image in a separate result window. The bound instances are cached as ProfileInstance objects,
 * and every handler works only on the first one. UpdateData copies the profile's points into the
 * numeric boxes. Edits flow back through the LostFocus, KeyDown or ValueChanged handlers, which
 * rebuild a Point3D, assign it to the profile and call UpdateProfileInfo to regenerate the bitmap.
 * The m_isFocus flag is cleared while the control itself writes to its boxes or closes the result
 * window, so those writes are not echoed back into the instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    partial class ProfileAnalystControl : RealspaceSpatialAnalystControl
    {
        #region ************************************变量定义*****************************************
        /// <summary>
        /// Typed copy of the bound instances, rebuilt on every set of AnalystInstances; handlers
        /// index element 0, so at least one element must be present before any edit or checkbox
        /// event runs.
        /// </summary>
        private List<ProfileInstance> m_instances;
        /// <summary>
        /// Guard flag: false while UpdateData loads values and while VisibleChanged closes the
        /// result window, so handlers that check it skip writing to the profile or to
        /// ShowPositionInfo during those programmatic changes; UpdateData's finally block restores
        /// it to true.
        /// </summary>
        private bool m_isFocus = false;
        /// <summary>
        /// The single result window, or null when none is open; FormClosed resets it to null so the
        /// next ShowProfileInfo call creates a fresh window.
        /// </summary>
        private FormShowProfileResult m_formShowProfileResult;
        #endregion

        /// <summary>
        /// 绑定剖面分析的对象
        /// </summary>
        public override List<RealspaceAnalystInstance> AnalystInstances
        {
            get
            {
                return base.AnalystInstances;
            }
            set
            {
                // A new list replaces the old one on each assignment, so the typed cache always
                // matches the value just passed; a null value makes the foreach throw before the
                // base property is updated.
                m_instances = new List<ProfileInstance>();
                foreach (RealspaceAnalystInstance analystInstance in value)
                {
                    // The "as" cast stores null for any element that is not a ProfileInstance, so
                    // the list keeps the same count and order as the value passed in.
                    m_instances.Add(analystInstance as ProfileInstance);
                }
                // The base property is set after the typed cache is filled, so code reached from
                // the base setter already sees the new list.
                base.AnalystInstances = value;
            }
        }

        #region ************************************CTOR*********************************************

        public ProfileAnalystControl()
        {
            // The designer code must run first because InitializeResource writes to controls that
            // InitializeComponent creates.
            InitializeComponent();
            InitializeResource();
        }

        #endregion

        #region ************************************INIT********************************************

        private void InitializeResource()
        {
            try
            {
                // Replaces the placeholder texts set in the designer with localized strings;
                // UpdateData may later swap the coordinate labels to X/Y/Z for non-globe scenes.
                m_groupBoxStartPoint.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Groupbox_StartPoint;
                m_labelLongtitudeStart.Text = Resources.String_Label_Longtitude;
                m_labelLatitudeStart.Text = Resources.String_Label_Latitude;
                m_labelAltitudeStart.Text = Resources.String_Label_Altitude;
                m_groupBoxEndPoint.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Groupbox_EndPoint;
                m_labelLongtitudeEnd.Text = Resources.String_Label_Longtitude;
                m_labelLatitudeEnd.Text = Resources.String_Label_Latitude;
                m_labelAltitudeEnd.Text = Resources.String_Label_Altitude;
                m_checkBoxShowProfileInfo.Text = SpatialAnalystResources.String_ReslspaceSpatialAnalyst_CheckBox_ShowProfileInfo;
            }
            catch (Exception ex)
            {
                // A missing resource or other failure is only logged to the application output
                // with its stack trace; the control keeps the designer texts.
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        #endregion

        #region ************************************FUNCTION*****************************************

        /// <summary>
        /// 显示剖面结果信息。
        /// </summary>
        /// <param name="instance">剖面分析的对象</param>
        private void ShowProfileInfo(ProfileInstance instance)
        {
            try
            {
                // Only one result window exists at a time; if one is already open the call does
                // nothing, so repeated calls from CheckedChanged or UpdateData do not stack
                // windows.
                if (m_formShowProfileResult == null)
                {
                    m_formShowProfileResult = new FormShowProfileResult(instance);
                    m_formShowProfileResult.FormClosing += new FormClosingEventHandler(m_formShowProfileResult_FormClosing);
                    m_formShowProfileResult.FormClosed += new FormClosedEventHandler(m_formShowProfileResult_FormClosed);
                    // Owned by the main form, so the window stays above it and is shown modeless,
                    // letting the user keep editing the points.
                    m_formShowProfileResult.Show(Application.ActiveApplication.MainForm as Form);
                    // Setting Checked raises CheckedChanged, which calls back into this method (a
                    // no-op now that the window exists) and, when m_isFocus is true, records
                    // ShowPositionInfo = true on the instance.
                    m_checkBoxShowProfileInfo.Checked = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 根据剖面分析控件的参数的信息，更新剖面分析的显示
        /// </summary>
        private void UpdateProfileInfo()
        {
            try
            {
                // Regenerates the profile image from the profile's current start and end points;
                // each point edit ends up here.
                m_instances[0].Bitmap = m_instances[0].Profile.OutputProfileToBitMap();
                // Marks the new bitmap as needing its line drawn and clears any old measurement
                // state, since measurements taken on the previous image no longer apply.
                m_instances[0].IsNeedDrawLine = true;
                m_instances[0].HasMeasureInfo = false;
                if (m_formShowProfileResult != null)
                {
                    // Pushes the fresh bitmap into the open window; with no window open, the
                    // bitmap is kept on the instance for the next ShowProfileInfo.
                    m_formShowProfileResult.Bitmap = m_instances[0].Bitmap;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        #endregion

        #region ************************************EVENT********************************************

        private void ProfileAnalystControl_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Hiding the control closes the result window so it does not stay on screen
                // without its panel.
                if (!this.Visible && m_formShowProfileResult != null)
                {
                    // Cleared around Close so the chain FormClosing → Checked = false →
                    // CheckedChanged does not write ShowPositionInfo = false; the instance keeps
                    // its "show" state and UpdateData can reopen the window later.
                    m_isFocus = false;
                    m_formShowProfileResult.Close();
                    // Set back to true rather than to its previous value, so after this branch the
                    // control accepts edits again.
                    m_isFocus = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 对窗口的关闭事件注册方法
        /// </summary>
        private void m_formShowProfileResult_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Detaches both handlers before disposal so the disposed window holds no
                // references back to this control.
                m_formShowProfileResult.FormClosing -= new FormClosingEventHandler(m_formShowProfileResult_FormClosing);
                m_formShowProfileResult.FormClosed -= new FormClosedEventHandler(m_formShowProfileResult_FormClosed);
                m_formShowProfileResult.Dispose();
                // Nulling the field is what lets ShowProfileInfo create a new window the next time
                // the checkbox is ticked.
                m_formShowProfileResult = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 剖面分析结果窗口，正关闭事件
        /// </summary>
        private void m_formShowProfileResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a close that has not been cancelled saves state; a cancelled close leaves
                // the instance and checkbox as they were.
                if (!e.Cancel)
                {
                    // 记录关闭窗口时虚面的情况（防止下次打开窗口时，虚面中的颜色等会改变）
                    m_instances[0].Bitmap = m_formShowProfileResult.SaveBitmap();
                    // The saved bitmap already has its line, so the flag is cleared;
                    // UpdateProfileInfo sets it again when the points change.
                    m_instances[0].IsNeedDrawLine = false;
                    // Keeps the checkbox in step when the user closes the window directly; this
                    // raises CheckedChanged, whose "else" branch runs while the window is still
                    // closing.
                    m_checkBoxShowProfileInfo.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 剖面分析的显示信息值改变时触发的事件
        /// </summary>
        private void m_checkBoxShowProfileInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking opens the window for the first instance; unticking closes the current
                // window, which then runs FormClosing and FormClosed.
                if (m_checkBoxShowProfileInfo.Checked)
                {
                    ShowProfileInfo(m_instances[0]);
                }
                else
                {
                    m_formShowProfileResult.Close();
                }
                // The user's choice is stored on the instance only outside programmatic updates,
                // so UpdateData and the close in VisibleChanged do not overwrite it.
                if (m_isFocus)
                {
                    m_instances[0].ShowPositionInfo = m_checkBoxShowProfileInfo.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 终点的经度值改变时触发的事件
        /// </summary>
        private void m_textBoxLongtitudeEnd_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies the typed value only when the box reports no error and the control is
                // not loading values itself.
                if (m_isFocus && m_textBoxLongtitudeEnd.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing)
                {
                    // Point3D is rebuilt with only one coordinate replaced, keeping the other two
                    // from the profile's current end point.
                    Point3D endPoint = m_instances[0].Profile.EndPoint;
                    m_instances[0].Profile.EndPoint = new Point3D(m_textBoxLongtitudeEnd.Value, endPoint.Y, endPoint.Z);
                    UpdateProfileInfo();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 终点的纬度值改变时触发的事件
        /// </summary>
        private void m_textBoxLatitudeEnd_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxLatitudeEnd.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing)
                {
                    Point3D endPoint = m_instances[0].Profile.EndPoint;
                    m_instances[0].Profile.EndPoint = new Point3D(endPoint.X, m_textBoxLatitudeEnd.Value, endPoint.Z);
                    UpdateProfileInfo();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 终点的高程值改变时触发的事件
        /// </summary>
        private void m_textBoxAltitudeEnd_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxAltitudeEnd.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing)
                {
                    Point3D endPoint = m_instances[0].Profile.EndPoint;
                    m_instances[0].Profile.EndPoint = new Point3D(endPoint.X, endPoint.Y, m_textBoxAltitudeEnd.Value);
                    UpdateProfileInfo();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 起点的高程值改变时触发的事件
        /// </summary>
        private void m_textBoxAltitudeStrart_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxAltitudeStart.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing)
                {
                    // Skips regeneration when the altitude already matches, since rebuilding the
                    // bitmap is the costly step.
                    if (m_instances[0].Profile.StartPoint.Z != m_textBoxAltitudeStart.Value)
                    {
                        Point3D startPoint = m_instances[0].Profile.StartPoint;
                        m_instances[0].Profile.StartPoint = new Point3D(startPoint.X, startPoint.Y, m_textBoxAltitudeStart.Value);
                        UpdateProfileInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 起点的纬度值改变时触发的事件
        /// </summary>
        private void m_textBoxLatitudeStrart_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the other ValueChanged handlers: guard on m_isFocus and a valid
                // entry, then replace one coordinate and regenerate.
                if (m_isFocus && m_textBoxLatitudeStart.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing)
                {
                    Point3D startPoint = m_instances[0].Profile.StartPoint;
                    m_instances[0].Profile.StartPoint = new Point3D(startPoint.X, m_textBoxLatitudeStart.Value, startPoint.Z);
                    UpdateProfileInfo();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 起点的经度值改变时触发的事件
        /// </summary>
        private void m_textBoxLongtitudeStrart_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxLongtitudeStart.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing)
                {
                    Point3D startPoint = m_instances[0].Profile.StartPoint;
                    m_instances[0].Profile.StartPoint = new Point3D(m_textBoxLongtitudeStart.Value, startPoint.Y, startPoint.Z);
                    UpdateProfileInfo();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 起点的高程值失去焦点时触发的事件
        /// </summary>
        private void m_textBoxAltitudeStrart_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Applies the start altitude whenever the entry is valid and the first instance
                // has not been disposed; m_isFocus is not part of this condition.
                if (m_textBoxAltitudeStart.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing
                    && !m_instances[0].IsDisposed)
                {
                    // Example: the profile start Z is 100 and the box holds 100, so nothing is
                    // rebuilt; a box value of 120 rebuilds the start point with Z = 120 and
                    // regenerates the bitmap.
                    if (m_instances[0].Profile.StartPoint.Z != m_textBoxAltitudeStart.Value)
                    {
                        // The wait cursor is shown only when a regeneration will actually happen.
                        this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
                        Point3D startPoint = m_instances[0].Profile.StartPoint;
                        m_instances[0].Profile.StartPoint = new Point3D(startPoint.X,startPoint.Y, m_textBoxAltitudeStart.Value);
                        UpdateProfileInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                // Restored in finally, so the cursor returns to default even after a logged
                // exception.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 终点的经度值失去焦点时触发的事件
        /// </summary>
        private void m_textBoxLongtitudeEnd_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Besides a valid entry, the instance must still be alive because the profile is
                // read and written on it directly.
                if (m_isFocus && m_textBoxLongtitudeEnd.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing
                    && !m_instances[0].IsDisposed)
                {
                    // Comparing with the profile's current X avoids regenerating the bitmap on
                    // every focus loss when nothing changed.
                    if (m_instances[0].Profile.EndPoint.X != m_textBoxLongtitudeEnd.Value)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        Point3D endPoint = m_instances[0].Profile.EndPoint;
                        m_instances[0].Profile.EndPoint = new Point3D(m_textBoxLongtitudeEnd.Value, endPoint.Y, endPoint.Z);
                        UpdateProfileInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 终点的纬度值失去焦点时触发的事件
        /// </summary>
        private void m_textBoxLatitudeEnd_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxLatitudeEnd.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing
                    && !m_instances[0].IsDisposed)
                {
                    if (m_instances[0].Profile.EndPoint.Y != m_textBoxLatitudeEnd.Value)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        Point3D endPoint = m_instances[0].Profile.EndPoint;
                        m_instances[0].Profile.EndPoint = new Point3D(endPoint.X, m_textBoxLatitudeEnd.Value, endPoint.Z);
                        UpdateProfileInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            // Reached after the try/catch in every case, because the catch only logs and does not
            // rethrow.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 终点的高程值失去焦点时触发的事件
        /// </summary>
        private void m_textBoxAltitudeEnd_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxAltitudeEnd.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing
                    && !m_instances[0].IsDisposed)
                {
                    // Same compare-then-rebuild pattern as the other LostFocus handlers, here
                    // replacing only the end point's Z.
                    if (m_instances[0].Profile.EndPoint.Z != m_textBoxAltitudeEnd.Value)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        Point3D endPoint = m_instances[0].Profile.EndPoint;
                        m_instances[0].Profile.EndPoint = new Point3D(endPoint.X, endPoint.Y, m_textBoxAltitudeEnd.Value);
                        UpdateProfileInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 起点的经度值失去焦点时触发的事件
        /// </summary>
        private void m_textBoxLongtitudeStrart_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Here the wait cursor is set before the checks, so it is shown briefly even when
                // no regeneration follows.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (m_isFocus && m_textBoxLongtitudeStart.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing
                    && !m_instances[0].IsDisposed)
                {
                    if (m_instances[0].Profile.StartPoint.X != m_textBoxLongtitudeStart.Value)
                    {
                        Point3D startPoint = m_instances[0].Profile.StartPoint;
                        m_instances[0].Profile.StartPoint = new Point3D(m_textBoxLongtitudeStart.Value, startPoint.Y, startPoint.Z);
                        UpdateProfileInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            // Reached after the try/catch in every case, because the catch only logs and does not
            // rethrow.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// 起点的纬度值失去焦点时触发的事件
        /// </summary>
        private void m_textBoxLatitudeStrart_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (m_isFocus && m_textBoxLatitudeStart.CurrentErrorType == TextBoxNumeric.ErrorType.Nothing
                    && !m_instances[0].IsDisposed)
                {
                    // Regenerates only when the start latitude/Y actually differs from the value
                    // in the box.
                    if (m_instances[0].Profile.StartPoint.Y != m_textBoxLatitudeStart.Value)
                    {
                        Point3D startPoint = m_instances[0].Profile.StartPoint;
                        m_instances[0].Profile.StartPoint = new Point3D(startPoint.X, m_textBoxLatitudeStart.Value, startPoint.Z);
                        UpdateProfileInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 文本框内点击键盘上的按钮时触发的方法 
        /// </summary>
        private void m_textBoxLongtitudeEnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the value without leaving the box, by running the same logic as losing
            // focus.
            if (e.KeyCode == Keys.Return)
            {
                // Null arguments are passed because the LostFocus handlers read only the control's
                // fields, never sender or e.
                this.m_textBoxLongtitudeEnd_LostFocus(null, null);
            }
        }

        /// <summary>
        /// 文本框内点击键盘上的按钮时触发的方法 
        /// </summary>
        private void m_textBoxLatitudeEnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_textBoxLatitudeEnd_LostFocus(null, null);
            }
        }

        /// <summary>
        /// 文本框内点击键盘上的按钮时触发的方法 
        /// </summary>
        private void m_textBoxAltitudeEnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_textBoxAltitudeEnd_LostFocus(null, null);
            }
        }

        /// <summary>
        /// 文本框内点击键盘上的按钮时触发的方法 
        /// </summary>
        private void m_textBoxLongtitudeStart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_textBoxLongtitudeStrart_LostFocus(null, null);
            }
        }

        /// <summary>
        /// 文本框内点击键盘上的按钮时触发的方法 
        /// </summary>
        private void m_textBoxLatitudeStart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_textBoxLatitudeStrart_LostFocus(null, null);
            }
        }

        /// <summary>
        /// 文本框内点击键盘上的按钮时触发的方法 
        /// </summary>
        private void m_textBoxAltitudeStrart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_textBoxAltitudeStrart_LostFocus(null, null);
            }
        }

        #endregion

        #region ************************************重写父类方法***************************************

        /// <summary>
        /// 更新控件的显示数据
        /// </summary>
        public override void UpdateData()
        {
            // Cleared before any box is written, so assigning Value or MinValue/MaxValue below
            // cannot trigger a write back into the profile.
            m_isFocus = false;
            try
            {
                // Editing is allowed only when exactly one instance is bound; zero, several or a
                // null list disable the group boxes and checkbox.
                if (m_instances != null && m_instances.Count == 1)
                {
                    ProfileInstance instance = m_instances[0];
                    m_groupBoxStartPoint.Enabled = true;
                    m_groupBoxEndPoint.Enabled = true;
                    m_checkBoxShowProfileInfo.Enabled = true;
                    if (instance.Profile != null)
                    {
                        // On a globe scene the boxes hold geographic degrees; on other scenes they
                        // hold plain X/Y/Z coordinates with the matching labels.
                        if (instance.SceneControl.Scene.Type == SceneType.Globe)
                        {
                            m_labelLongtitudeStart.Text = Resources.String_Label_Longtitude;
                            m_labelLatitudeStart.Text = Resources.String_Label_Latitude;
                            m_labelAltitudeStart.Text =  Resources.String_Label_Altitude;
                            m_labelLongtitudeEnd.Text = Resources.String_Label_Longtitude;
                            m_labelLatitudeEnd.Text =Resources.String_Label_Latitude;
                            m_labelAltitudeEnd.Text = Resources.String_Label_Altitude;
                            // Example: on a globe, longitude boxes accept -180 to 180 and latitude
                            // boxes -90 to 90, so entering 200 for longitude puts the box into an
                            // error state and the edit handlers skip it; altitude boxes get no
                            // range here.
                            m_textBoxLongtitudeStart.MinValue = -180;
                            m_textBoxLongtitudeStart.MaxValue = 180;
                            m_textBoxLatitudeStart.MinValue = -90;
                            m_textBoxLatitudeStart.MaxValue = 90;
                            m_textBoxLongtitudeEnd.MinValue = -180;
                            m_textBoxLongtitudeEnd.MaxValue = 180;
                            m_textBoxLatitudeEnd.MinValue = -90;
                            m_textBoxLatitudeEnd.MaxValue = 90;
                        }
                        else
                        {
                            m_labelLongtitudeStart.Text = Resources.String_Coordinate_X;
                            m_labelLatitudeStart.Text =Resources.String_Coordinate_Y;
                            m_labelAltitudeStart.Text = Resources.String_Coordinate_Z;
                            m_labelLongtitudeEnd.Text = Resources.String_Coordinate_X;
                            m_labelLatitudeEnd.Text =Resources.String_Coordinate_Y;
                            m_labelAltitudeEnd.Text = Resources.String_Coordinate_Z;
                            // Non-globe scenes use the full double range, so in effect any finite
                            // coordinate is accepted.
                            m_textBoxLongtitudeStart.MinValue = double.MinValue;
                            m_textBoxLongtitudeStart.MaxValue = double.MaxValue;
                            m_textBoxLatitudeStart.MinValue = double.MinValue;
                            m_textBoxLatitudeStart.MaxValue = double.MaxValue;
                            m_textBoxLongtitudeEnd.MinValue = double.MinValue;
                            m_textBoxLongtitudeEnd.MaxValue = double.MaxValue;
                            m_textBoxLatitudeEnd.MinValue = double.MinValue;
                            m_textBoxLatitudeEnd.MaxValue = double.MaxValue;
                        }
                        // Loads the profile's current points into the six boxes; in a globe scene
                        // X is longitude, Y latitude and Z altitude.
                        Point3D startPoint = instance.Profile.StartPoint;
                        Point3D endPoint = instance.Profile.EndPoint; ;
                        m_textBoxLongtitudeStart.Value = startPoint.X;
                        m_textBoxLatitudeStart.Value = startPoint.Y;
                        m_textBoxAltitudeStart.Value = startPoint.Z;
                        m_textBoxLongtitudeEnd.Value = endPoint.X;
                        m_textBoxLatitudeEnd.Value = endPoint.Y;
                        m_textBoxAltitudeEnd.Value = endPoint.Z;
                    }
                    // Reopens the result window only if the user last chose to show it and a
                    // bitmap already exists.
                    if (instance.ShowPositionInfo && instance.Bitmap != null)
                    {
                        ShowProfileInfo(instance);
                    }
                  
                }
                else
                {
                    // Once disabled here, the group boxes and check box are re-enabled when
                    // exactly one instance is bound later.
                    m_groupBoxStartPoint.Enabled = false;
                    // Once disabled here, the group boxes and check box are re-enabled only when
                    // exactly one instance is bound later.
                    m_groupBoxEndPoint.Enabled = false;
                    m_checkBoxShowProfileInfo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                // Restored in finally, so a logged exception during loading still leaves the
                // control responsive to user edits.
                m_isFocus = true;
            }
        }
        #endregion
    }
}
