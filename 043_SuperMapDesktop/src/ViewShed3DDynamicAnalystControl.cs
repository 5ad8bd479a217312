/*
 * A panel that edits and plays dynamic 3D viewshed analyses held in m_instances. Distance,
 * field-of-view and model choices are pushed to every instance, while route timing, play mode and
 * the play/stop/slider controls act on the first instance only. The AnalystInstance and
 * AnalystInstances setters fill m_instances. UpdateData copies instance values back into the
 * controls, and the public UpdatePlayInfo, UpdateRouteInfo and UpdateStyleInfo refresh the slider,
 * time label and style controls. Code that writes values into controls usually sets m_isFocus to
 * false first, so the matching ValueChanged handler does not push the value straight back. A
 * selection change in the 3D layers tree reruns UpdateData, and the subscription follows the
 * control's visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Drawing;
using SuperMap.Desktop.Properties;
using System.IO;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    internal partial class ViewShed3DDynamicAnalystControl : RealspaceSpatialAnalystControl
    {
        /// <summary>
        /// Container handed to the play tool strip; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components = null;
        private UIGroupBox m_groupBoxPlaySetting;
        private UILabel m_labelPlayStyle;
        private UILabel m_labelSpeed;
        private UICheckBox m_checkboxFirstPersonPlay;
        private UICheckBox m_checkBoxCyclePlay;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSpeed;
        private UILabel m_labelTotalTime;
        private TextBoxNumeric m_textBoxTotalTime;
        private TextBoxNumeric m_textBoxTotalDistance;
        private UILabel m_labelTotalDistance;
        private TrackBarSliderBase m_trackBarPlay;
        private TextBoxNumeric m_textBoxDistance;
        private UILabel m_labelDistance;
        private UIGroupBox m_groupBoxParamSetting;
        private TextBoxNumeric m_textBoxVerticalFov;
        private UILabel m_labelVerticalFov;
        private TextBoxNumeric m_textBoxHorizontalFov;
        private UILabel m_labelHorizontalFov;
        private UIToolStrip m_toolStripPlay;
        private ToolStripButton m_toolStripButtonPlay;
        private ToolStripButton m_toolStripButtonStop;
        private ToolStripButton m_toolStripButtonReduce;
        private ToolStripButton m_toolStripButtonPlus;

        /// <summary>
        /// Instances being edited, rebuilt by both instance setters. Viewshed and model edits loop
        /// over every entry, while playback, timing, cycle and play-type settings read and write
        /// index 0 only, so those paths need at least one entry.
        /// </summary>
        private List<ViewShed3DDynamicInstance> m_instances;
        /// <summary>
        /// Formatted total and current time. Each setter reformats one of them and rebuilds the
        /// play label from both, so the other keeps its last text, which is null and shows as empty
        /// until it is first set.
        /// </summary>
        private string m_totalTime;
        private string m_currentTime;

        private UIComboBox m_comboBoxPlayStyle;
        /// <summary>
        /// Set to true while the play-style list or the file-path handler is applying a model, and
        /// cleared again in their finally blocks.
        /// </summary>
        private bool m_isComboBoxPlayStyleFocus;

        private UIGroupBox m_groupBoxBorder;
        private UILabel m_labelPlayInfo;

        private UICheckBox m_checkBoxPlayWithScene;
        private UIButton m_buttonSetting;
        private UILabel m_labelAdvanceSetting;
        private UITextBoxWithButton m_textBoxFilePath;
        private UICheckBox m_checkBoxCustomStyle;

        /// <summary>
        /// Guard read by most value handlers: while it is false they ignore changes, which lets
        /// code fill controls from the instances without writing back. It starts true, and most
        /// methods that clear it restore it in a finally block.
        /// </summary>
        private bool m_isFocus = true;

        /// <summary>
        /// Created on the first call of ShowAdvanceSettingControl and reused afterwards, with its
        /// event handlers attached once.
        /// </summary>
        private _CustomizeToolStripDropDown m_dropdown;
        /// <summary>
        /// Also created once and reused; its Instances are reassigned every time the drop-down
        /// opens.
        /// </summary>
        private ParamSettingControl m_paramSettingControl;

        /// <summary>
        /// Order matters: InitializeComponent creates the controls that InitializeResources and
        /// InitializePlayStyle configure. m_instances is still null at this point.
        /// </summary>
        public ViewShed3DDynamicAnalystControl()
        {
            InitializeComponent();
            InitializeResources();
            InitializePlayStyle();
            // Subscribes to layer-tree selection changes; VisibleChanged later adds or removes the
            // same handler as the visibility changes.
            this.RegistLayersTreeEvent(true);
        }

        public override List<RealspaceAnalystInstance> AnalystInstances
        {
            get
            {
                return base.AnalystInstances;
            }
            set
            {
                // Each item is cast with as, so an item of another type becomes a null entry
                // rather than being skipped. m_instances is rebuilt before the base setter
                // receives the value.
                m_instances = new List<ViewShed3DDynamicInstance>();
                foreach (var item in value)
                {
                    m_instances.Add(item as ViewShed3DDynamicInstance);
                }
                base.AnalystInstances = value;
            }
        }

        public override RealspaceAnalystInstance AnalystInstance
        {
            get
            {
                return base.AnalystInstance;
            }
            set
            {
                m_instances = new List<ViewShed3DDynamicInstance>();
                // A single instance becomes a one-entry list, so the loops and the index-0
                // accesses elsewhere behave as they do for a selection.
                m_instances.Add(value as ViewShed3DDynamicInstance);
                base.AnalystInstance = value;
            }
        }

        public double TotalTime
        {
            set
            {
                // Rebuilds the label from the newly formatted total and the stored current time;
                // the resource format string decides how the two are arranged.
                m_totalTime = GetDateTimeFromSecond(value);
                m_labelPlayInfo.Text = string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PlayInfo, m_currentTime, m_totalTime);
            }
        }

        public double CurrentTime
        {
            set
            {
                // Reached on every slider refresh through UpdatePlayInfo and UpdateRouteInfo, so
                // the label follows the play position.
                m_currentTime = GetDateTimeFromSecond(value);                
                m_labelPlayInfo.Text = string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PlayInfo, m_currentTime, m_totalTime);
            }
        }

        public double PlayRate
        {
            set
            {
            }
        }

        /// <summary>
        /// Applies localized texts and images, then the limits of the numeric boxes. An exception
        /// is written to the application output and the settings after the failing line are
        /// skipped.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                //显示视域分析
                m_toolStripButtonPlay.Image = SpatialAnalystResources.Image_Play_16;
                m_toolStripButtonStop.Image = SpatialAnalystResources.Image_Stop_16;
                m_toolStripButtonPlay.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;
                m_toolStripButtonStop.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Stop;

                //参数设置
                this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
                
                this.m_labelDistance.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Distance;
                this.m_labelVerticalFov.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_VerticalFov;
                this.m_labelHorizontalFov.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_HorizontalFov;

                this.m_checkBoxCustomStyle.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Checkbox_CustomStyle;
                this.m_textBoxFilePath.Filter = SpatialAnalystResources.String_SceneModelFileFilter;
                this.m_textBoxFilePath.Title = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Title_SelectModel;

                this.m_labelAdvanceSetting.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_AdvanceSetting;
                this.m_buttonSetting.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Button_AdvanceSetting;


                //播放设置
                this.m_groupBoxPlaySetting.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_GroupBox_PlaySetting;
                this.m_labelTotalDistance.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_TotalDistance;
                this.m_labelTotalTime.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_TotalTime;
                this.m_labelSpeed.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_Speed;
                this.m_labelPlayStyle.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PlayStyle;
                this.m_checkBoxCyclePlay.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_CheckBox_PlayLoop;
                this.m_checkboxFirstPersonPlay.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Checkbox_FirstPersonPlay;
                this.m_checkBoxPlayWithScene.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Checkbox_PlayWithScene;

                // Distance accepts 0 or more. Horizontal field of view uses the BETWEEN range with
                // 1 and 120. Vertical field of view uses the NOLESSTHAN range type with 0 and 90
                // set as its limits.
                m_textBoxDistance.MinValue = 0;
                m_textBoxDistance.MaxValue = double.MaxValue;
                m_textBoxDistance.RangeType = RangeType.NOLESSTHAN;
                m_textBoxHorizontalFov.MinValue = 1;
                m_textBoxHorizontalFov.MaxValue = 120;
                m_textBoxHorizontalFov.RangeType = RangeType.BETWEEN;
                m_textBoxVerticalFov.MinValue = 0;
                m_textBoxVerticalFov.MaxValue = 90;
                m_textBoxVerticalFov.RangeType = RangeType.NOLESSTHAN;

                m_textBoxTotalTime.MinValue = 0;
                // The upper limit for total time is the number of seconds from 1970-01-01 to
                // DateTime.MaxValue.
                m_textBoxTotalTime.MaxValue = (DateTime.MaxValue.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
                m_textBoxTotalTime.RangeType = RangeType.NOLESSTHAN;

                m_textBoxSpeed.MinValue = 0;
                m_textBoxSpeed.MaxValue = double.MaxValue;
                m_textBoxSpeed.RangeType = RangeType.NOLESSTHAN;
            }
            catch (System.Exception exception)
            {
                // Only the stack trace is logged, and the panel keeps whatever was set before the
                // failure.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Formats a count of seconds as a clock string. The seconds are added to DateTime's
        /// default value (midnight of its first day), and hours are shown only when the hour part
        /// is not zero. For example, 75 gives 01:15 and 3725 gives 01:02:05. The day part is
        /// dropped, so 90000 seconds gives 01:00:00 and exactly 86400 gives 00:00. A negative count
        /// cannot be added to the default DateTime, so the exception is logged and 00:00 is
        /// returned.
        /// </summary>
        private string GetDateTimeFromSecond(double sconds)
        {
            // The value returned when formatting fails.
            string strTime = "00:00";

            try
            {
                DateTime dateTime = new DateTime();
                dateTime = dateTime.AddSeconds(sconds);
                if (dateTime.Hour == 0)
                {
                    strTime = dateTime.ToString("mm:ss");
                }
                else
                {
                    strTime = dateTime.ToString("HH:mm:ss");
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return strTime;            
        }

        /// <summary>
        /// Fills the play-style list in the order Car, Plane, Male, Female, each item carrying its
        /// ModelType as Data, and preselects index 1, which is Plane.
        /// </summary>
        private void InitializePlayStyle()
        {
            try
            {
                // With the guard off, the SelectedIndex change below does not reach the instances,
                // which are not assigned yet when the constructor runs this.
                m_isFocus = false;

                // Clearing first keeps a repeated call from duplicating the items.
                this.m_comboBoxPlayStyle.Items.Clear();
                this.m_comboBoxPlayStyle.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem()
                {
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_PlayStyle_Car,
                    Data = ModelType.Car
                });
                this.m_comboBoxPlayStyle.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem()
                {
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_PlayStyle_Plane,
                    Data = ModelType.Plane
                });
                this.m_comboBoxPlayStyle.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem()
                {
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_PlayStyle_Male,
                    Data = ModelType.Male
                });
                this.m_comboBoxPlayStyle.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem()
                {
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_PlayStyle_Female,
                    Data = ModelType.Female
                });
                this.m_comboBoxPlayStyle.SelectedIndex = 1;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }
        
        /// <summary>
        /// Does nothing unless at least one instance is loaded. The drop-down and the settings
        /// control are created on the first call only. Each call clears the drop-down, hosts the
        /// control in a new ToolStripControlHost and shows it below the settings button.
        /// </summary>
        private void ShowAdvanceSettingControl()
        {
            try
            {
                if (m_instances != null && m_instances.Count > 0)
                {
                    if (null == m_dropdown)
                    {
                        m_dropdown = new _CustomizeToolStripDropDown();
                        // These handlers are attached only when the drop-down is created, so later
                        // calls do not add them twice.
                        m_dropdown.Closing += new ToolStripDropDownClosingEventHandler(m_dropdown_Closing);
                        m_dropdown.LostFocus += new EventHandler(m_dropdown_LostFocus);
                        m_dropdown.Opened += new EventHandler(m_dropdown_Opened);
                        m_dropdown.VisibleChanged += new EventHandler(m_dropdown_VisibleChanged);
                    }

                    if (null == m_paramSettingControl)
                    {
                        m_paramSettingControl = new ParamSettingControl();
                        m_paramSettingControl.IsInHost = true;
                    }

                    // Removes the host from the previous opening, so the drop-down holds only one
                    // host.
                    m_dropdown.Items.Clear();

                    m_paramSettingControl.DropDown = m_dropdown;
                    // The current instance list is handed over on every opening, so edits in the
                    // panel target the present selection.
                    m_paramSettingControl.Instances = m_instances;
                    ToolStripControlHost host = new ToolStripControlHost(m_paramSettingControl);
                    host.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
                    host.Dock = DockStyle.Fill;
                    m_dropdown.Items.Add(host);

                    // The button's bounds are in the coordinates of its parent group box, so that
                    // box converts the button's bottom-left corner to screen coordinates for Show.
                    // For example, the button at left 105 with a bottom edge at 179 is placed at
                    // the group box's screen origin plus (105, 179).
                    Point screenPointMax = m_groupBoxParamSetting.PointToScreen(new Point(m_buttonSetting.Bounds.Left, m_buttonSetting.Bounds.Bottom));
                    m_dropdown.Show(screenPointMax);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps a built-in model type to its model path stored in resources. For any other value,
        /// such as Custom, no case matches and the empty string is returned.
        /// </summary>
        private string GetModelPath(ModelType modelType)
        {
            string modelPath = string.Empty;

            try
            {
                switch (modelType)
                {
                    case ModelType.Male:
                        modelPath = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Male;
                        break;
                    case ModelType.Female:
                        modelPath = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Female;
                        break;
                    case ModelType.Car:
                        modelPath = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Car;
                        break;
                    case ModelType.Plane:
                        modelPath = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Model_Plane;
                        break;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return modelPath;
        }

        /// <summary>
        /// Adds or removes the selection handler on the 3D layers tree, and does nothing when the
        /// tree cannot be obtained. Removal uses a new delegate for the same method and target,
        /// which C# delegate equality matches against the one that was added.
        /// </summary>
        private void RegistLayersTreeEvent(bool isRegist)
        {
            SuperMap.UI.Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            if (layer3DsTree != null)
            {
                if (isRegist)
                {
                    layer3DsTree.SelectionChanged += new SuperMap.UI.SelectionChangedEventHandler(layer3DsTree_SelectionChanged);
                }
                else
                {
                    layer3DsTree.SelectionChanged -= new SuperMap.UI.SelectionChangedEventHandler(layer3DsTree_SelectionChanged);
                }
            }
        }

        /// <summary>
        /// Keeps the play tool strip near the horizontal centre of the border box. The offset of 23
        /// is about half of the strip's width of 49.
        /// </summary>
        // A change of the selected layers is read again into the panel (no file held this handler).
        private void layer3DsTree_SelectionChanged(object sender, SuperMap.UI.SelectionChangedEventArgs e)
        {
            // UpdateData works from m_instances, which this handler does not change, so the panel
            // shows whatever instances were last set through AnalystInstance or AnalystInstances.
            this.UpdateData();
        }

        private void ViewShed3DDynamicAnalystControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, a border box 320 pixels wide places the strip at x = 160 - 23 =
                // 137, keeping its current y.
                m_toolStripPlay.Location = new Point((m_groupBoxBorder.Width / 2) - 23, m_toolStripPlay.Location.Y);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void ViewShed3DDynamicAnalystControl_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Subscribes while visible and unsubscribes when hidden, so a hidden panel does
                // not reload on selection changes.
                RegistLayersTreeEvent(this.Visible);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void toolStripButtonPlus_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonReduce_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops the first instance and returns the panel to its editable idle state. The play
        /// icon, speed, total time and slider are enabled, Stop is disabled, and the style controls
        /// are enabled according to the model type.
        /// </summary>
        private void m_toolStripButtonStop_Click(object sender, EventArgs e)
        {
            try
            {
                m_instances[0].Stop();
                // Runs after Stop so the slider and time label show the position the instance
                // reports after stopping. The guard is off inside it, so the slider change does
                // not seek.
                UpdatePlayInfo();

                //播放工具栏设置为停止
                m_toolStripButtonPlay.Image = SpatialAnalystResources.Image_Play_16;
                m_toolStripButtonPlay.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;

                //将速度文本框和总时间文本框取消只读设置
                m_textBoxSpeed.Enabled = true;
                m_textBoxTotalTime.Enabled = true;

                //将滑块设置为可用
                m_trackBarPlay.Enabled = true;
                m_toolStripButtonStop.Enabled = false;

                UpdateStyleInfo(false);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The tooltip text of the button serves as the play state: the Play text means idle or
        /// paused, and the Pause text means playing. Both branches leave speed and total time
        /// disabled and Stop enabled. Those boxes open again only through Stop or when
        /// UpdatePlayInfo sees position 0.
        /// </summary>
        private void m_toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_toolStripButtonPlay.ToolTipText == SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play)
                {
                    // Play and Pause act on the first instance only.
                    m_instances[0].Play();

                    //播放工具栏设置为暂停
                    m_toolStripButtonPlay.Image = SpatialAnalystResources.Image_Pause_16;
                    m_toolStripButtonPlay.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Pause;

                    //将滑块设置为不可用
                    m_trackBarPlay.Enabled = false;
                }
                else if (m_toolStripButtonPlay.ToolTipText == SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Pause)
                {
                    m_instances[0].Pause();

                    //播放工具栏设置为播放
                    m_toolStripButtonPlay.Image = SpatialAnalystResources.Image_Play_16;
                    m_toolStripButtonPlay.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;

                    //将滑块设置为可用
                    m_trackBarPlay.Enabled = true;
                }

                //将速度文本框和总时间文本框设置为只读
                m_textBoxSpeed.Enabled = false;
                m_textBoxTotalTime.Enabled = false;

                m_toolStripButtonStop.Enabled = true;

                // Locks the style controls for both the playing and the paused state.
                UpdateStyleInfo(true);               
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the new vertical field of view to every instance and rebuilds each one. The
        /// handler is skipped while the guard is off or while the box reports an input error, so
        /// text the box flags as an error is not applied.
        /// </summary>
        private void m_textBoxVerticalFov_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxVerticalFov.CurrentErrorType == TextBoxNumeric.ErrorType.NoERR)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].Viewshed3D.VerticalFov = m_textBoxVerticalFov.Value;
                        m_instances[i].Viewshed3D.Build();      //重新构建
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same pattern as the field-of-view handlers: every instance gets the new distance and is
        /// rebuilt.
        /// </summary>
        private void m_textBoxDistance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxDistance.CurrentErrorType == TextBoxNumeric.ErrorType.NoERR)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].Viewshed3D.Distance = m_textBoxDistance.Value;
                        m_instances[i].Viewshed3D.Build();      //重新构建
                    }                    
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTotalDistance_ValueChanged(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// Sets the route duration on the first instance and rewinds it to position 0. It then
        /// shows the speed the instance now reports and refreshes the slider range and labels.
        /// </summary>
        private void m_textBoxTotalTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxTotalTime.CurrentErrorType == TextBoxNumeric.ErrorType.NoERR)
                {
                    // The guard is off so that writing the speed box does not run the speed
                    // handler, which would write total time back in turn.
                    m_isFocus = false;
                    m_instances[0].TotalTime = m_textBoxTotalTime.Value;
                    // Rewinding keeps the slider value inside the new range 0..TotalTime that
                    // UpdateRouteInfo sets.
                    m_instances[0].TimePosition = 0; 
                    m_textBoxSpeed.Value = m_instances[0].Speed;

                    UpdateRouteInfo();                    //播放滑块需要调整 
                    m_isFocus = true;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirror of the total-time handler: speed goes into the first instance, then the total
        /// time the instance reports is shown and the slider range is rebuilt. Unlike the
        /// total-time path, the position is not reset.
        /// </summary>
        private void m_textBoxSpeed_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxSpeed.CurrentErrorType == TextBoxNumeric.ErrorType.NoERR)
                {
                    // Written before the guard is cleared, so the instance already has the new
                    // speed when TotalTime is read back.
                    m_instances[0].Speed = m_textBoxSpeed.Value;

                    m_isFocus = false;
                    m_textBoxTotalTime.Value = m_instances[0].TotalTime;
                    UpdateRouteInfo();                    //播放滑块需要调整             
                    m_isFocus = true;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Switches between a built-in model from the list and a custom model file, enabling one
        /// and disabling the other. It then applies the source now active by calling that source's
        /// handler directly. A checked box with an empty path, or an unchecked box with no list
        /// selection, leaves the instances' model unchanged. This handler does not read m_isFocus,
        /// so setting Checked from UpdateData also runs it.
        /// </summary>
        private void m_checkBoxCustomStyle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxPlayStyle.Enabled = !m_checkBoxCustomStyle.Checked;
                m_textBoxFilePath.Enabled = m_checkBoxCustomStyle.Checked;
                if (m_checkBoxCustomStyle.Checked)
                {
                    if (!string.IsNullOrEmpty(m_textBoxFilePath.Text))
                    {
                        // Null arguments are enough because the handler reads only the path box,
                        // not sender or e.
                        m_textBoxFilePath_TextChanged(null, null);
                    }
                }
                else if (m_comboBoxPlayStyle.SelectedIndex != -1)
                {
                    m_comboBoxPlayStyle_SelectedIndexChanged(null, null);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxCyclePlay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // The loop setting goes to the first instance only; UpdatePlayInfo reads it
                    // back to decide whether position 0 means stopped.
                    m_instances[0].IsCyslePlay = m_checkBoxCyclePlay.Checked;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// First-person play implies moving the scene, so PlayWithScene is forced on and locked.
        /// Unchecking sets MoveSceneWithPlay and unlocks the box, which stays checked.
        /// </summary>
        private void m_checkboxFirstPersonPlay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    m_isFocus = false;

                    if (m_checkboxFirstPersonPlay.Checked)
                    {
                        // Checking this box runs its handler, which ignores the guard and sets
                        // MoveSceneWithPlay. The assignment below must come after it so that
                        // FirstPersonPlay is the type that remains.
                        m_checkBoxPlayWithScene.Checked = true;
                        m_checkBoxPlayWithScene.Enabled = false;   //不可用
                        m_instances[0].PlayType = PlayType.FirstPersonPlay;
                    }
                    else
                    {
                        //移动漫游
                        m_instances[0].PlayType = PlayType.MoveSceneWithPlay;

                        m_checkBoxPlayWithScene.Enabled = true;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }

        /// <summary>
        /// Maps the check state straight to the first instance's play type. It does not read
        /// m_isFocus, so it also runs when code sets Checked, for example from UpdateData or the
        /// first-person handler.
        /// </summary>
        private void m_checkBoxPlayWithScene_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxPlayWithScene.Checked)
                {
                    m_instances[0].PlayType = PlayType.MoveSceneWithPlay;
                }
                else
                {
                    m_instances[0].PlayType = PlayType.None;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Horizontal counterpart of the vertical handler; the box limits this value to 1..120
        /// through its range settings.
        /// </summary>
        private void m_textBoxHorizontalFov_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_textBoxHorizontalFov.CurrentErrorType == TextBoxNumeric.ErrorType.NoERR)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].Viewshed3D.HorizontalFov = m_textBoxHorizontalFov.Value;
                        m_instances[i].Viewshed3D.Build();      //重新构建
                    }                    
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the selected built-in model path and type to every instance. Afterwards the
        /// custom box is checked exactly when nothing is selected, and through the custom handler
        /// that switches the panel to file mode.
        /// </summary>
        private void m_comboBoxPlayStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    m_isComboBoxPlayStyleFocus = true;
                    if (m_comboBoxPlayStyle.SelectedIndex != -1)
                    {
                        // Data holds the ModelType stored by InitializePlayStyle.
                        ModelType modelType = (ModelType)(m_comboBoxPlayStyle.SelectedItem as ComboBoxItem).Data;
                        for (int i = 0; i < m_instances.Count; i++)
                        {
                            m_instances[i].ModelPath = GetModelPath(modelType);
                            m_instances[i].ModelType = modelType;
                        }
                    }
                    m_checkBoxCustomStyle.Checked = m_comboBoxPlayStyle.SelectedIndex == -1;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isComboBoxPlayStyleFocus = false;
            }
        }

        /// <summary>
        /// Seeks the first instance to the slider value, then reads the position back into the
        /// slider and the label. The guard keeps the write-back inside UpdatePlayInfo from seeking
        /// a second time.
        /// </summary>
        private void m_trackBarPlay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    m_instances[0].TimePosition = m_trackBarPlay.Value;
                    UpdatePlayInfo();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Uses the typed or browsed path as a custom model for every instance, but only when a
        /// file exists at that path; any other text change leaves the instances as they were. The
        /// guard is off while applying, so nested handlers skip.
        /// </summary>
        private void m_textBoxFilePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    m_isFocus = false;
                    m_isComboBoxPlayStyleFocus = true;

                    if (File.Exists(m_textBoxFilePath.Text))
                    {
                        for (int i = 0; i < m_instances.Count; i++)
                        {
                            m_instances[i].ModelPath = m_textBoxFilePath.Text;
                            m_instances[i].ModelType = ModelType.Custom;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
                m_isComboBoxPlayStyleFocus = false;
            }
        }

        private void m_buttonSetting_Click(object sender, EventArgs e)
        {
            try
            {
                ShowAdvanceSettingControl();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_dropdown_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancels a Close() call while the mouse is over the drop-down. A focus change inside the
        /// hosted panel raises LostFocus, which calls Close, and this keeps that from closing it.
        /// Clicks outside and other close reasons pass through. The drop-down is a top-level
        /// window, so its Bounds are compared with the screen position of the cursor.
        /// </summary>
        private void m_dropdown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.CloseCalled)
            {
                if (m_dropdown.Bounds.Contains(Cursor.Position))
                {
                    e.Cancel = true;
                }
            }
        }

        private void m_dropdown_Opened(object sender, EventArgs e)
        {
            // Focusing on open lets the LostFocus handler close the drop-down once focus moves
            // elsewhere.
            m_dropdown.Focus();
        }

        private void m_dropdown_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_dropdown.Close();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// Copies the first instance's time position into the slider and the current-time label. A
        /// position of 0 with looping off counts as a stopped or finished run. In that case the
        /// Play icon and tooltip are restored, Play, total time and speed are enabled again, and
        /// the style controls are unlocked.
        /// </summary>
        public void UpdatePlayInfo()
        {
            m_isFocus = false;
            try
            {
                // Written with the guard off, so the slider's ValueChanged does not seek the
                // instance back to this same value.
                m_trackBarPlay.Value = m_instances[0].TimePosition;                
                CurrentTime = m_trackBarPlay.Value;
                if (m_trackBarPlay.Value == 0 && !m_instances[0].IsCyslePlay)  //如果处于停止状态
                {
                    m_toolStripButtonPlay.Image = SpatialAnalystResources.Image_Play_16;
                    m_toolStripButtonPlay.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;

                    m_toolStripButtonPlay.Enabled = true;
                    m_textBoxTotalTime.Enabled = true;
                    m_textBoxSpeed.Enabled = true;

                    UpdateStyleInfo(false);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }

        /// <summary>
        /// Sizes the slider to the first instance's route, from 0 to TotalTime, moves it to the
        /// current position, and refreshes the time label and the total distance. The speed box is
        /// written only when its value differs.
        /// </summary>
        public void UpdateRouteInfo()
        {
            m_isFocus = false;
            try
            {
                m_trackBarPlay.MinValue = 0;
                // For example, a 90-second route gives a slider range of 0..90 and a total of
                // 01:30 in the label.
                m_trackBarPlay.MaxValue = m_instances[0].TotalTime;
                m_trackBarPlay.Value = m_instances[0].TimePosition;

                TotalTime = m_instances[0].TotalTime;
                CurrentTime = m_instances[0].TimePosition;

                m_textBoxTotalDistance.Value = m_instances[0].TotalDistance;

                if (m_textBoxSpeed.Value != m_instances[0].Speed)
                {
                    m_textBoxSpeed.Value = m_instances[0].Speed;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }

        /// <summary>
        /// Enables the style controls for the current state. All three are locked while playing.
        /// When idle with a custom model, the path box and the custom box are usable and the list
        /// is locked. Otherwise the list and the custom box are usable and the path box is locked.
        /// </summary>
        public void UpdateStyleInfo(bool isPlaying)
        {
            m_isFocus = false;
            try
            {
                if (isPlaying)
                {
                    m_comboBoxPlayStyle.Enabled = false;
                    m_checkBoxCustomStyle.Enabled = false;
                    m_textBoxFilePath.Enabled = false;
                }
                else if (m_instances[0].ModelType == ModelType.Custom)
                {
                    m_comboBoxPlayStyle.Enabled = false;
                    m_checkBoxCustomStyle.Enabled = true;
                    m_textBoxFilePath.Enabled = true;
                }
                else
                {
                    m_comboBoxPlayStyle.Enabled = true;
                    m_checkBoxCustomStyle.Enabled = true;
                    m_textBoxFilePath.Enabled = false;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }

        /// <summary>
        /// Loads the controls from m_instances with the guard off and always resets the play button
        /// to its Play state. Without instances, only the button is reset. One instance fills every
        /// field, while several fill only the values they share.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                m_isFocus = false;


                m_toolStripButtonPlay.ToolTipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;
                m_toolStripButtonPlay.Image = SpatialAnalystResources.Image_Play_16;

                if (m_instances != null && m_instances.Count > 0)
                {
                    ViewShed3DDynamicInstance instance = m_instances[0];

                    // With a single instance, all parameters, play settings and the model choice
                    // are shown and can be edited.
                    if (m_instances.Count == 1)  //多选无效
                    {
                        m_textBoxDistance.Value = instance.Viewshed3D.Distance;
                        m_textBoxHorizontalFov.Value = instance.Viewshed3D.HorizontalFov;
                        m_textBoxVerticalFov.Value = instance.Viewshed3D.VerticalFov;

                        m_groupBoxPlaySetting.Enabled = true;
                        m_trackBarPlay.Enabled = true;
                        m_toolStripPlay.Enabled = true;

                        m_textBoxTotalDistance.Value = instance.TotalDistance;
                        m_textBoxTotalTime.Value = instance.TotalTime;
                        m_textBoxSpeed.Value = instance.Speed;

                        m_checkBoxCyclePlay.Checked = instance.IsCyslePlay;

                        // PlayWithScene is checked for both FirstPersonPlay and MoveSceneWithPlay,
                        // matching the rule kept by the first-person handler.
                        if (instance.PlayType == PlayType.FirstPersonPlay)
                        {
                            m_checkBoxPlayWithScene.Checked = true;
                            m_checkboxFirstPersonPlay.Checked = true;
                        }
                        else if (instance.PlayType == PlayType.MoveSceneWithPlay)
                        {
                            m_checkBoxPlayWithScene.Checked = true;
                            m_checkboxFirstPersonPlay.Checked = false;
                        }
                        else
                        {
                            m_checkBoxPlayWithScene.Checked = false;
                            m_checkboxFirstPersonPlay.Checked = false;
                        }

                        if (instance.ModelType == ModelType.Custom)
                        {
                            m_comboBoxPlayStyle.Enabled = false;
                            m_checkBoxCustomStyle.Checked = true;
                            // For a custom model, the path box shows the name of the instance's
                            // play model.
                            m_textBoxFilePath.Text = instance.PlayModel.Name;
                        }
                        else
                        {
                            m_comboBoxPlayStyle.Enabled = true;
                            m_checkBoxCustomStyle.Checked = false;
                            // Looks up the list item whose ModelType matches the instance; with no
                            // match, the selection is left as it was.
                            foreach (ComboBoxItem item in m_comboBoxPlayStyle.Items)
                            {
                                if (((ModelType)item.Data).Equals(instance.ModelType))
                                {
                                    m_comboBoxPlayStyle.SelectedItem = item;
                                    break;
                                }
                            }
                        }

                        // Fills the slider range, time label and distance while the guard is
                        // already off.
                        UpdateRouteInfo();

                        m_textBoxFilePath.Enabled = m_checkBoxCustomStyle.Checked;

                        // The timing fields stay editable only when the slider is at position 0.
                        m_textBoxTotalTime.Enabled = m_trackBarPlay.Value == 0;
                        m_textBoxSpeed.Enabled = m_trackBarPlay.Value == 0;
                        m_toolStripButtonStop.Enabled = m_trackBarPlay.Value == 0;
                    }
                    else
                    {
                        // Each flag starts true and turns false as soon as any other instance
                        // differs from the first; a false flag leaves the matching box blank. For
                        // example, distances of 100, 100 and 150 clear isDistance at the third
                        // instance, so the distance box is emptied.
                        bool isDistance = true, isHorizontalFov = true, isVerticalFov = true, isPlayModel = true;

                        // Starts at 1 because the first instance is the reference for every
                        // comparison.
                        for (int i = 1; i < m_instances.Count; i++)
                        {
                            if (!instance.Viewshed3D.Distance.Equals(GetProperty(m_instances[i].Viewshed3D, "Distance")))
                            {
                                if (isDistance)
                                {
                                    isDistance = false;
                                }
                            }

                            if (!instance.Viewshed3D.HorizontalFov.Equals(GetProperty(m_instances[i].Viewshed3D, "HorizontalFov")))
                            {
                                if (isHorizontalFov)
                                {
                                    isHorizontalFov = false;

                                }
                            }

                            if (!instance.Viewshed3D.VerticalFov.Equals(GetProperty(m_instances[i].Viewshed3D, "VerticalFov")))
                            {
                                if (isVerticalFov)
                                {
                                    isVerticalFov = false;
                                }
                            }

                            // The model comparison uses PlayModel's own Equals.
                            if (!instance.PlayModel.Equals(GetProperty(m_instances[i], "PlayModel")))
                            {
                                if (isPlayModel)
                                {
                                    isPlayModel = false;
                                }
                            }
                        }

                        if (isDistance)
                        {
                            m_textBoxDistance.Value = instance.Viewshed3D.Distance;
                        }
                        else
                        {
                            m_textBoxDistance.Text = string.Empty;
                        }

                        if (isHorizontalFov)
                        {
                            m_textBoxHorizontalFov.Value = instance.Viewshed3D.HorizontalFov;
                        }
                        else
                        {
                            m_textBoxHorizontalFov.Text = string.Empty;
                        }

                        if (isVerticalFov)
                        {
                            m_textBoxVerticalFov.Value = instance.Viewshed3D.VerticalFov;
                        }
                        else
                        {
                            m_textBoxVerticalFov.Text = string.Empty;
                        }

                        // When all instances share a model, it is shown the same way as in the
                        // single-instance case.
                        if (isPlayModel)
                        {
                            if (instance.ModelType == ModelType.Custom)
                            {
                                m_comboBoxPlayStyle.Enabled = false;
                                m_checkBoxCustomStyle.Checked = true;
                                m_textBoxFilePath.Text = instance.PlayModel.Name;
                            }
                            else
                            {
                                m_comboBoxPlayStyle.Enabled = true;
                                m_checkBoxCustomStyle.Checked = false;
                                foreach (ComboBoxItem item in m_comboBoxPlayStyle.Items)
                                {
                                    if (((ModelType)item.Data).Equals(instance.ModelType))
                                    {
                                        m_comboBoxPlayStyle.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_comboBoxPlayStyle.SelectedIndex = -1;
                            m_checkBoxCustomStyle.Checked = false;
                            m_textBoxFilePath.Text = string.Empty;
                        }

                        m_textBoxFilePath.Enabled = m_checkBoxCustomStyle.Checked;

                        // Play settings apply per instance, so the whole group is disabled for a
                        // selection and its boxes are blanked.
                        m_groupBoxPlaySetting.Enabled = false;
                        m_trackBarPlay.Enabled = true;
                        m_toolStripPlay.Enabled = true;

                        m_textBoxTotalDistance.Text = string.Empty;
                        m_textBoxTotalTime.Text = string.Empty;
                        m_textBoxSpeed.Text = string.Empty;

                        //多选不显示
                        m_checkBoxCyclePlay.Checked = false;
                        // Reset with the guard off, so these changes are not written into any
                        // instance.
                        m_checkboxFirstPersonPlay.Checked = false;                        
                        m_comboBoxPlayStyle.SelectedIndex = -1;
                    }

                }

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }

        #region 窗体渲染
        /// <summary>
        /// Builds the layout. The parameter group at the top holds distance, both fields of view,
        /// play style, the custom model file and the advanced settings button. The play settings
        /// group below it holds total distance (read-only), total time, speed and the three play
        /// check boxes. A bottom box holds the slider, the Play/Stop strip and the time label.
        /// Event handlers are wired here, so they exist before the constructor's later steps change
        /// control values.
        /// </summary>
        private void InitializeComponent()
        {
            m_groupBoxPlaySetting = new UIGroupBox();
            m_labelSpeed = new UILabel();
            m_checkBoxCyclePlay = new UICheckBox();
            m_textBoxSpeed = new TextBoxNumeric();
            m_labelTotalTime = new UILabel();
            m_textBoxTotalTime = new TextBoxNumeric();
            m_textBoxTotalDistance = new TextBoxNumeric();
            m_labelTotalDistance = new UILabel();
            m_checkboxFirstPersonPlay = new UICheckBox();
            m_checkBoxPlayWithScene = new UICheckBox();
            m_comboBoxPlayStyle = new UIComboBox();
            m_labelPlayStyle = new UILabel();
            m_trackBarPlay = new TrackBarSliderBase();
            m_textBoxDistance = new TextBoxNumeric();
            m_labelDistance = new UILabel();
            m_groupBoxParamSetting = new UIGroupBox();
            m_checkBoxCustomStyle = new UICheckBox();
            m_labelAdvanceSetting = new UILabel();
            m_textBoxFilePath = new UITextBoxWithButton();
            m_buttonSetting = new UIButton();
            m_textBoxVerticalFov = new TextBoxNumeric();
            m_labelVerticalFov = new UILabel();
            m_textBoxHorizontalFov = new TextBoxNumeric();
            m_labelHorizontalFov = new UILabel();
            m_toolStripPlay = new UIToolStrip(components);
            m_toolStripButtonPlay = new ToolStripButton();
            m_toolStripButtonStop = new ToolStripButton();
            m_toolStripButtonReduce = new ToolStripButton();
            m_toolStripButtonPlus = new ToolStripButton();
            m_groupBoxBorder = new UIGroupBox();
            m_labelPlayInfo = new UILabel();
            m_groupBoxPlaySetting.SuspendLayout();
            m_groupBoxParamSetting.SuspendLayout();
            m_toolStripPlay.SuspendLayout();
            m_groupBoxBorder.SuspendLayout();
            SuspendLayout();
            // 
            // m_groupBoxPlaySetting
            // 
            m_groupBoxPlaySetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_groupBoxPlaySetting.BackColor = System.Drawing.Color.Transparent;
            m_groupBoxPlaySetting.Controls.Add(m_labelSpeed);
            m_groupBoxPlaySetting.Controls.Add(m_checkBoxCyclePlay);
            m_groupBoxPlaySetting.Controls.Add(m_textBoxSpeed);
            m_groupBoxPlaySetting.Controls.Add(m_labelTotalTime);
            m_groupBoxPlaySetting.Controls.Add(m_textBoxTotalTime);
            m_groupBoxPlaySetting.Controls.Add(m_textBoxTotalDistance);
            m_groupBoxPlaySetting.Controls.Add(m_labelTotalDistance);
            m_groupBoxPlaySetting.Controls.Add(m_checkboxFirstPersonPlay);
            m_groupBoxPlaySetting.Controls.Add(m_checkBoxPlayWithScene);
            m_groupBoxPlaySetting.Location = new System.Drawing.Point(3, 194);
            m_groupBoxPlaySetting.Name = "m_groupBoxPlaySetting";
            m_groupBoxPlaySetting.Size = new System.Drawing.Size(320, 168);
            m_groupBoxPlaySetting.TabIndex = 1;
            m_groupBoxPlaySetting.TabStop = false;
            m_groupBoxPlaySetting.Text = "PlaySetting";
            // 
            // m_labelSpeed
            // 
            m_labelSpeed.AutoSize = true;
            m_labelSpeed.BackColor = System.Drawing.Color.Transparent;
            m_labelSpeed.Location = new System.Drawing.Point(10, 77);
            m_labelSpeed.Name = "m_labelSpeed";
            m_labelSpeed.Size = new System.Drawing.Size(41, 12);
            m_labelSpeed.TabIndex = 4;
            m_labelSpeed.Text = "Speed:";
            // 
            // m_checkBoxCyclePlay
            // 
            m_checkBoxCyclePlay.AutoSize = true;
            m_checkBoxCyclePlay.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxCyclePlay.Location = new System.Drawing.Point(12, 145);
            m_checkBoxCyclePlay.Name = "m_checkBoxCyclePlay";
            m_checkBoxCyclePlay.Size = new System.Drawing.Size(78, 16);
            m_checkBoxCyclePlay.TabIndex = 8;
            m_checkBoxCyclePlay.Text = "CyclePlay";
            m_checkBoxCyclePlay.UseVisualStyleBackColor = true;
            m_checkBoxCyclePlay.CheckedChanged += new System.EventHandler(m_checkBoxCyclePlay_CheckedChanged);
            // 
            // m_textBoxSpeed
            // 
            m_textBoxSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_textBoxSpeed.DecimalDigits = 22;
            m_textBoxSpeed.Location = new System.Drawing.Point(105, 74);
            m_textBoxSpeed.Name = "m_textBoxSpeed";
            m_textBoxSpeed.Size = new System.Drawing.Size(205, 21);
            m_textBoxSpeed.TabIndex = 5;
            m_textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxSpeed.Value = 0D;
            m_textBoxSpeed.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxSpeed_ValueChanged);
            // 
            // m_labelTotalTime
            // 
            m_labelTotalTime.AutoSize = true;
            m_labelTotalTime.BackColor = System.Drawing.Color.Transparent;
            m_labelTotalTime.Location = new System.Drawing.Point(10, 50);
            m_labelTotalTime.Name = "m_labelTotalTime";
            m_labelTotalTime.Size = new System.Drawing.Size(65, 12);
            m_labelTotalTime.TabIndex = 2;
            m_labelTotalTime.Text = "TotalTime:";
            // 
            // m_textBoxTotalTime
            // 
            m_textBoxTotalTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_textBoxTotalTime.DecimalDigits = 22;
            m_textBoxTotalTime.Location = new System.Drawing.Point(105, 47);
            m_textBoxTotalTime.Name = "m_textBoxTotalTime";
            m_textBoxTotalTime.Size = new System.Drawing.Size(205, 21);
            m_textBoxTotalTime.TabIndex = 3;
            m_textBoxTotalTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxTotalTime.Value = 0D;
            m_textBoxTotalTime.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxTotalTime_ValueChanged);
            // 
            // m_textBoxTotalDistance
            // 
            m_textBoxTotalDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_textBoxTotalDistance.BackColor = System.Drawing.SystemColors.Control;
            m_textBoxTotalDistance.DecimalDigits = 22;
            m_textBoxTotalDistance.Location = new System.Drawing.Point(105, 20);
            m_textBoxTotalDistance.Name = "m_textBoxTotalDistance";
            m_textBoxTotalDistance.ReadOnly = true;
            m_textBoxTotalDistance.Size = new System.Drawing.Size(205, 21);
            m_textBoxTotalDistance.TabIndex = 1;
            m_textBoxTotalDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxTotalDistance.Value = 0D;
            m_textBoxTotalDistance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxTotalDistance_ValueChanged);
            // 
            // m_labelTotalDistance
            // 
            m_labelTotalDistance.AutoSize = true;
            m_labelTotalDistance.BackColor = System.Drawing.Color.Transparent;
            m_labelTotalDistance.Location = new System.Drawing.Point(10, 23);
            m_labelTotalDistance.Name = "m_labelTotalDistance";
            m_labelTotalDistance.Size = new System.Drawing.Size(89, 12);
            m_labelTotalDistance.TabIndex = 0;
            m_labelTotalDistance.Text = "TotalDistance:";
            // 
            // m_checkboxFirstPersonPlay
            // 
            m_checkboxFirstPersonPlay.AutoSize = true;
            m_checkboxFirstPersonPlay.BackColor = System.Drawing.Color.Transparent;
            m_checkboxFirstPersonPlay.Location = new System.Drawing.Point(12, 124);
            m_checkboxFirstPersonPlay.Name = "m_checkboxFirstPersonPlay";
            m_checkboxFirstPersonPlay.Size = new System.Drawing.Size(114, 16);
            m_checkboxFirstPersonPlay.TabIndex = 7;
            m_checkboxFirstPersonPlay.Text = "FirstPersonPlay";
            m_checkboxFirstPersonPlay.UseVisualStyleBackColor = true;
            m_checkboxFirstPersonPlay.CheckedChanged += new System.EventHandler(m_checkboxFirstPersonPlay_CheckedChanged);
            // 
            // m_checkBoxPlayWithScene
            // 
            m_checkBoxPlayWithScene.AutoSize = true;
            m_checkBoxPlayWithScene.BackColor = System.Drawing.Color.Transparent;
            m_checkBoxPlayWithScene.Location = new System.Drawing.Point(12, 101);
            m_checkBoxPlayWithScene.Name = "m_checkBoxPlayWithScene";
            m_checkBoxPlayWithScene.Size = new System.Drawing.Size(102, 16);
            m_checkBoxPlayWithScene.TabIndex = 6;
            m_checkBoxPlayWithScene.Text = "PlayWithScene";
            m_checkBoxPlayWithScene.UseVisualStyleBackColor = true;
            m_checkBoxPlayWithScene.CheckedChanged += new System.EventHandler(m_checkBoxPlayWithScene_CheckedChanged);
            // 
            // m_comboBoxPlayStyle
            // 
            m_comboBoxPlayStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_comboBoxPlayStyle.BackColor = System.Drawing.SystemColors.Window;
            m_comboBoxPlayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_comboBoxPlayStyle.FormattingEnabled = true;
            m_comboBoxPlayStyle.Location = new System.Drawing.Point(105, 102);
            m_comboBoxPlayStyle.Name = "m_comboBoxPlayStyle";
            m_comboBoxPlayStyle.Size = new System.Drawing.Size(205, 20);
            m_comboBoxPlayStyle.TabIndex = 7;
            m_comboBoxPlayStyle.SelectedIndexChanged += new System.EventHandler(m_comboBoxPlayStyle_SelectedIndexChanged);
            // 
            // m_labelPlayStyle
            // 
            m_labelPlayStyle.AutoSize = true;
            m_labelPlayStyle.BackColor = System.Drawing.Color.Transparent;
            m_labelPlayStyle.Location = new System.Drawing.Point(10, 105);
            m_labelPlayStyle.Name = "m_labelPlayStyle";
            m_labelPlayStyle.Size = new System.Drawing.Size(65, 12);
            m_labelPlayStyle.TabIndex = 6;
            m_labelPlayStyle.Text = "PlayStyle:";
            // 
            // m_trackBarPlay
            // 
            m_trackBarPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_trackBarPlay.Location = new System.Drawing.Point(6, 8);
            m_trackBarPlay.MaxValue = 100;
            m_trackBarPlay.MinValue = 0;
            m_trackBarPlay.Name = "m_trackBarPlay";
            m_trackBarPlay.Size = new System.Drawing.Size(304, 45);
            m_trackBarPlay.TabIndex = 0;
            m_trackBarPlay.Value = 0;
            m_trackBarPlay.ValueChanged += new System.EventHandler(m_trackBarPlay_ValueChanged);
            // 
            // m_textBoxDistance
            // 
            m_textBoxDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_textBoxDistance.DecimalDigits = 22;
            m_textBoxDistance.Location = new System.Drawing.Point(105, 20);
            m_textBoxDistance.Name = "m_textBoxDistance";
            m_textBoxDistance.Size = new System.Drawing.Size(205, 21);
            m_textBoxDistance.TabIndex = 1;
            m_textBoxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxDistance.Value = 0D;
            m_textBoxDistance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxDistance_ValueChanged);
            // 
            // m_labelDistance
            // 
            m_labelDistance.AutoSize = true;
            m_labelDistance.BackColor = System.Drawing.Color.Transparent;
            m_labelDistance.Location = new System.Drawing.Point(10, 23);
            m_labelDistance.Name = "m_labelDistance";
            m_labelDistance.Size = new System.Drawing.Size(59, 12);
            m_labelDistance.TabIndex = 0;
            m_labelDistance.Text = "Distance:";
            // 
            // m_groupBoxParamSetting
            // 
            m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            m_groupBoxParamSetting.Controls.Add(m_checkBoxCustomStyle);
            m_groupBoxParamSetting.Controls.Add(m_labelAdvanceSetting);
            m_groupBoxParamSetting.Controls.Add(m_textBoxFilePath);
            m_groupBoxParamSetting.Controls.Add(m_buttonSetting);
            m_groupBoxParamSetting.Controls.Add(m_textBoxDistance);
            m_groupBoxParamSetting.Controls.Add(m_labelDistance);
            m_groupBoxParamSetting.Controls.Add(m_textBoxVerticalFov);
            m_groupBoxParamSetting.Controls.Add(m_labelVerticalFov);
            m_groupBoxParamSetting.Controls.Add(m_textBoxHorizontalFov);
            m_groupBoxParamSetting.Controls.Add(m_comboBoxPlayStyle);
            m_groupBoxParamSetting.Controls.Add(m_labelPlayStyle);
            m_groupBoxParamSetting.Controls.Add(m_labelHorizontalFov);
            m_groupBoxParamSetting.Location = new System.Drawing.Point(3, 3);
            m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            m_groupBoxParamSetting.Size = new System.Drawing.Size(320, 185);
            m_groupBoxParamSetting.TabIndex = 0;
            m_groupBoxParamSetting.TabStop = false;
            m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_checkBoxCustomStyle
            // 
            m_checkBoxCustomStyle.AutoSize = true;
            m_checkBoxCustomStyle.Location = new System.Drawing.Point(12, 131);
            m_checkBoxCustomStyle.Name = "m_checkBoxCustomStyle";
            m_checkBoxCustomStyle.Size = new System.Drawing.Size(66, 16);
            m_checkBoxCustomStyle.TabIndex = 8;
            m_checkBoxCustomStyle.Text = "CustomStyle:";
            m_checkBoxCustomStyle.UseVisualStyleBackColor = true;
            m_checkBoxCustomStyle.CheckedChanged += new System.EventHandler(m_checkBoxCustomStyle_CheckedChanged);
            // 
            // m_labelAdvanceSetting
            // 
            m_labelAdvanceSetting.AutoSize = true;
            m_labelAdvanceSetting.Location = new System.Drawing.Point(10, 161);
            m_labelAdvanceSetting.Name = "m_labelAdvanceSetting";
            m_labelAdvanceSetting.Size = new System.Drawing.Size(59, 12);
            m_labelAdvanceSetting.TabIndex = 10;
            m_labelAdvanceSetting.Text = "AdvanceSetting:";
            // 
            // m_textBoxFilePath
            // 
            m_textBoxFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_textBoxFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            m_textBoxFilePath.Description = "";
            m_textBoxFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFile;
            m_textBoxFilePath.Filter = "";
            m_textBoxFilePath.InitialDirectory = null;
            m_textBoxFilePath.Location = new System.Drawing.Point(105, 129);
            m_textBoxFilePath.MultiSelect = false;
            m_textBoxFilePath.Name = "m_textBoxFilePath";
            m_textBoxFilePath.Size = new System.Drawing.Size(205, 21);
            m_textBoxFilePath.TabIndex = 9;
            m_textBoxFilePath.Title = "Open";
            m_textBoxFilePath.TextChanged += new System.EventHandler(m_textBoxFilePath_TextChanged);
            // 
            // m_buttonSetting
            // 
            m_buttonSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_buttonSetting.Location = new System.Drawing.Point(105, 156);
            m_buttonSetting.Name = "m_buttonSetting";
            m_buttonSetting.Size = new System.Drawing.Size(205, 23);
            m_buttonSetting.TabIndex = 11;
            m_buttonSetting.Text = "Setting...";
            m_buttonSetting.UseVisualStyleBackColor = true;
            m_buttonSetting.Click += new System.EventHandler(m_buttonSetting_Click);
            // 
            // m_textBoxVerticalFov
            // 
            m_textBoxVerticalFov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_textBoxVerticalFov.DecimalDigits = 22;
            m_textBoxVerticalFov.Location = new System.Drawing.Point(105, 75);
            m_textBoxVerticalFov.Name = "m_textBoxVerticalFov";
            m_textBoxVerticalFov.Size = new System.Drawing.Size(205, 21);
            m_textBoxVerticalFov.TabIndex = 5;
            m_textBoxVerticalFov.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxVerticalFov.Value = 0D;
            m_textBoxVerticalFov.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxVerticalFov_ValueChanged);
            // 
            // m_labelVerticalFov
            // 
            m_labelVerticalFov.AutoSize = true;
            m_labelVerticalFov.BackColor = System.Drawing.Color.Transparent;
            m_labelVerticalFov.Location = new System.Drawing.Point(10, 78);
            m_labelVerticalFov.Name = "m_labelVerticalFov";
            m_labelVerticalFov.Size = new System.Drawing.Size(77, 12);
            m_labelVerticalFov.TabIndex = 4;
            m_labelVerticalFov.Text = "VerticalFov:";
            // 
            // m_textBoxHorizontalFov
            // 
            m_textBoxHorizontalFov.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_textBoxHorizontalFov.DecimalDigits = 22;
            m_textBoxHorizontalFov.Location = new System.Drawing.Point(105, 48);
            m_textBoxHorizontalFov.Name = "m_textBoxHorizontalFov";
            m_textBoxHorizontalFov.Size = new System.Drawing.Size(205, 21);
            m_textBoxHorizontalFov.TabIndex = 3;
            m_textBoxHorizontalFov.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxHorizontalFov.Value = 0D;
            m_textBoxHorizontalFov.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxHorizontalFov_ValueChanged);
            // 
            // m_labelHorizontalFov
            // 
            m_labelHorizontalFov.AutoSize = true;
            m_labelHorizontalFov.BackColor = System.Drawing.Color.Transparent;
            m_labelHorizontalFov.Location = new System.Drawing.Point(10, 51);
            m_labelHorizontalFov.Name = "m_labelHorizontalFov";
            m_labelHorizontalFov.Size = new System.Drawing.Size(89, 12);
            m_labelHorizontalFov.TabIndex = 2;
            m_labelHorizontalFov.Text = "HorizontalFov:";
            // 
            // m_toolStripPlay
            // 
            m_toolStripPlay.Dock = System.Windows.Forms.DockStyle.None;
            m_toolStripPlay.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            m_toolStripPlay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            m_toolStripButtonPlay,
            m_toolStripButtonStop});
            m_toolStripPlay.Location = new System.Drawing.Point(111, 39);
            m_toolStripPlay.Name = "m_toolStripPlay";
            m_toolStripPlay.Size = new System.Drawing.Size(49, 25);
            m_toolStripPlay.TabIndex = 1;
            m_toolStripPlay.Text = "toolStrip1";
            // 
            // m_toolStripButtonPlay
            // 
            m_toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            m_toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_toolStripButtonPlay.Name = "m_toolStripButtonPlay";
            m_toolStripButtonPlay.Size = new System.Drawing.Size(23, 22);
            m_toolStripButtonPlay.Text = "toolStripButton2";
            m_toolStripButtonPlay.Click += new System.EventHandler(m_toolStripButtonPlay_Click);
            // 
            // m_toolStripButtonStop
            // 
            m_toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            m_toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_toolStripButtonStop.Name = "m_toolStripButtonStop";
            m_toolStripButtonStop.Size = new System.Drawing.Size(23, 22);
            m_toolStripButtonStop.Text = "toolStripButton3";
            m_toolStripButtonStop.Click += new System.EventHandler(m_toolStripButtonStop_Click);
            // 
            // m_toolStripButtonReduce
            // 
            m_toolStripButtonReduce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            m_toolStripButtonReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_toolStripButtonReduce.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            m_toolStripButtonReduce.Name = "m_toolStripButtonReduce";
            m_toolStripButtonReduce.Size = new System.Drawing.Size(23, 22);
            m_toolStripButtonReduce.Text = "toolStripButton1";
            m_toolStripButtonReduce.Click += new System.EventHandler(toolStripButtonReduce_Click);
            // 
            // m_toolStripButtonPlus
            // 
            m_toolStripButtonPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            m_toolStripButtonPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            m_toolStripButtonPlus.Name = "m_toolStripButtonPlus";
            m_toolStripButtonPlus.Size = new System.Drawing.Size(23, 22);
            m_toolStripButtonPlus.Text = "toolStripButton4";
            m_toolStripButtonPlus.Click += new System.EventHandler(toolStripButtonPlus_Click);
            // 
            // m_groupBoxBorder
            // 
            m_groupBoxBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            m_groupBoxBorder.BackColor = System.Drawing.Color.Transparent;
            m_groupBoxBorder.Controls.Add(m_labelPlayInfo);
            m_groupBoxBorder.Controls.Add(m_toolStripPlay);
            m_groupBoxBorder.Controls.Add(m_trackBarPlay);
            m_groupBoxBorder.Location = new System.Drawing.Point(3, 368);
            m_groupBoxBorder.Name = "m_groupBoxBorder";
            m_groupBoxBorder.Size = new System.Drawing.Size(320, 69);
            m_groupBoxBorder.TabIndex = 2;
            m_groupBoxBorder.TabStop = false;
            // 
            // m_labelPlayInfo
            // 
            m_labelPlayInfo.AutoSize = true;
            m_labelPlayInfo.BackColor = System.Drawing.Color.Transparent;
            m_labelPlayInfo.Location = new System.Drawing.Point(10, 48);
            m_labelPlayInfo.Name = "m_labelPlayInfo";
            m_labelPlayInfo.Size = new System.Drawing.Size(71, 12);
            m_labelPlayInfo.TabIndex = 1;
            m_labelPlayInfo.Text = "00:00/00:00";
            // 
            // ViewShed3DDynamicAnalystControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(m_groupBoxBorder);
            Controls.Add(m_groupBoxParamSetting);
            Controls.Add(m_groupBoxPlaySetting);
            Name = "ViewShed3DDynamicAnalystControl";
            Size = new System.Drawing.Size(329, 734);
            SizeChanged += new System.EventHandler(ViewShed3DDynamicAnalystControl_SizeChanged);
            VisibleChanged += new System.EventHandler(ViewShed3DDynamicAnalystControl_VisibleChanged);
            m_groupBoxPlaySetting.ResumeLayout(false);
            m_groupBoxPlaySetting.PerformLayout();
            m_groupBoxParamSetting.ResumeLayout(false);
            m_groupBoxParamSetting.PerformLayout();
            m_toolStripPlay.ResumeLayout(false);
            m_toolStripPlay.PerformLayout();
            m_groupBoxBorder.ResumeLayout(false);
            m_groupBoxBorder.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Releases the components container when disposing and a container exists, then calls the
        /// base implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
