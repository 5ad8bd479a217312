/*
 * Drives the node-animation tab of the KML properties panel. It turns the selected 3D features
 * into NodeAnimationInstance objects, fills the tab's controls from them, and manages track lines
 * and scene mouse modes. UpdateNodeAnimationInstanceList rebuilds m_nodeAnimationInstances from
 * m_currentFeature3Ds and reuses instances kept by m_nodeAnimationManager.
 * UpdateNodeAnimationControl then shows or hides tabs, writes values for one or many instances and
 * finishes with CheckToolStripEnabled. Track lines live in the scene's tracking layer, keyed by a
 * tag string, and the two Register methods switch the scene control into line drawing or line
 * picking and back, sharing m_preAction and the tip control. Every method catches its exceptions
 * and writes the stack trace to the application output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Kml 属性窗口。用于查看及设置 Kml 节点动画的相关属性。
    /// </summary>
    public partial class _KmlPropertiesContainer : UIUserControl
    {
        /// <summary>
        /// 根据 NodeAnimationInstance 对象更新界面上相关控件的值。
        /// </summary>
        /// <param name="nodeAnimationInstances"></param>
        /// <param name="isInitialize">是否需要初始化内容</param>
        private void UpdateNodeAnimationControl(List<NodeAnimationInstance> nodeAnimationInstances, bool isInitialize)
        {
            // The flag is reset in the finally block, so it is cleared even when filling fails
            // part way through.
            m_isFillValue = true;// 防止引起值的所有变更事件
            try
            {
                // 根据情况判断是否需要显示“模型选项”子面板
                if (nodeAnimationInstances != null && nodeAnimationInstances.Count == m_currentFeature3Ds.Count)
                {
                    // The style tab is hidden only when every selected feature produced an
                    // instance, that is, when the counts match. A null list, or a mixed selection
                    // such as 3 features of which 2 are model placemarks, keeps it visible.
                    if (m_TabControlKml.TabPages.Contains(m_tabPageStyle3D))
                    {
                        m_TabControlKml.TabPages.Remove(m_tabPageStyle3D);
                    }
                }
                else
                {
                    if (!m_TabControlKml.TabPages.Contains(m_tabPageStyle3D))
                    {
                        m_TabControlKml.TabPages.Add(m_tabPageStyle3D);
                    }
                }

                // An empty list means that no selected feature wraps a model, so the animation tab
                // is removed. CheckToolStripEnabled still runs afterwards.
                if (nodeAnimationInstances == null || nodeAnimationInstances.Count == 0)
                {
                    // 选中的地物如果没有节点动画信息的，不显示“节点动画”子面板，恢复默认状态
                    if (m_TabControlKml.TabPages.Contains(m_tabPageNodeAnimation))
                    {
                        m_TabControlKml.TabPages.Remove(m_tabPageNodeAnimation);
                    }
                }
                else
                {
                    // 添加面板，设置属性
                    if (!m_TabControlKml.TabPages.Contains(m_tabPageNodeAnimation))
                    {
                        m_TabControlKml.TabPages.Add(m_tabPageNodeAnimation);
                    }

                    // 只选中一个地物的情况
                    if (nodeAnimationInstances.Count == 1)
                    {
                        // Enabled here as a default. The playing check below may turn it off
                        // again.
                        m_trackBarPlay.Enabled = true;

                        NodeAnimationInstance instance = nodeAnimationInstances[0];
                        // The visibility button is checked only when a track exists and the
                        // instance is set to show it.
                        m_toolStripButtonVisible.Checked = instance.ShowTrack && instance.HasTrack;
                        m_textBoxHasTrack.Text = instance.HasTrack ? SuperMap.Desktop.Properties.RealspaceViewResources.String_TrackState_Yes : SuperMap.Desktop.Properties.RealspaceViewResources.String_TrackState_No;

                        // 初始化模型类型信息
                        if (isInitialize)
                        {
                            // The model controls are rewritten only on initialization, so
                            // refreshes with isInitialize false leave them as they are. The
                            // instance Name is treated as a model file path and matched against
                            // the built-in models.
                            NodeModelType modelType = GetGeoModelType(instance.Name);
                            if (modelType.Equals(NodeModelType.Custom))
                            {
                                m_checkBoxCustom.Checked = true;
                                m_textBoxWithButtomModelPath.Text = instance.Name;
                            }
                            else
                            {
                                m_checkBoxCustom.Checked = false;
                                m_textBoxWithButtomModelPath.Text = string.Empty;

                                // 根据模型类型选中相应的项
                                foreach (ComboBoxItem comboBoxItem in m_comboBoxModel.Items)
                                {
                                    // ComboBoxItem.Data holds a NodeModelType. If no item matches,
                                    // the previous selection stays.
                                    if (((NodeModelType)comboBoxItem.Data).Equals(modelType))
                                    {
                                        m_comboBoxModel.SelectedItem = comboBoxItem;
                                        break;
                                    }
                                }
                            }

                            // Exactly one of the combo box and the path box is enabled, following
                            // the custom check box.
                            m_comboBoxModel.Enabled = !m_checkBoxCustom.Checked;
                            m_textBoxWithButtomModelPath.Enabled = m_checkBoxCustom.Checked;
                        }

                        // 总距离
                        m_textBoxTotalDistance.Value = instance.Distance;

                        // 播放总时间
                        m_textBoxTotalTime.Value = instance.NodeAnimation.Length;

                        // 速度
                        m_textBoxSpeed.Value = instance.Speed;

                        // 播放进度
                        m_labelPlayInfo.Text = GetDateTimeFromSecond(instance.NodeAnimation.TimePostition) + "/" + GetDateTimeFromSecond(instance.NodeAnimation.Length);

                        // The range is set before Value, so the position is applied against this
                        // animation's Length, which the label treats as seconds.
                        m_trackBarPlay.MinValue = 0;
                        m_trackBarPlay.MaxValue = instance.NodeAnimation.Length;
                        m_trackBarPlay.Value = instance.NodeAnimation.TimePostition;

                        // 循环播放
                        m_checkBoxPlayCycle.Checked = instance.NodeAnimation.PlayMode == PlayMode.Loop;

                        // 有轨迹，且正在播放时
                        if (instance.Track != null && instance.NodeAnimation.IsEnabled
                            && !(instance.NodeAnimation.PlayMode == PlayMode.SINGLE && instance.NodeAnimation.TimePostition == instance.NodeAnimation.Length))
                        {
                            // 播放过程中不支持改变滑块
                            m_trackBarPlay.Enabled = false;

                            // “暂停”按钮可用
                            m_toolStripButtonPlay.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_Sun_Pause;
                            m_toolStripButtonPlay.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlSceneSunManager_ToolStripPause;

                            // 任意时间流逝的处理事件
                            instance.NodeAnimation.TimePositionChanged -= nodeAnimation_TimePositionChanged;
                            instance.NodeAnimation.TimePositionChanged += nodeAnimation_TimePositionChanged;

                        }
                        else // “播放”按钮可用
                        {
                            // Reached when there is no track, the animation is not enabled, or a
                            // SINGLE-mode run has reached its end. For example, Length 60 with
                            // TimePostition 60 counts as finished even if IsEnabled is still true.
                            m_toolStripButtonPlay.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_Sun_Play;
                            m_toolStripButtonPlay.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;

                            m_trackBarPlay.Enabled = true;
                        }

                        // Playback controls need a track that is neither null nor empty.
                        m_groupBoxPlaying.Enabled = instance.Track != null && !instance.Track.IsEmpty;
                        // Total time and speed can be edited only while stopped at the very start.
                        // A paused animation at position 12 keeps both disabled.
                        m_textBoxTotalTime.Enabled = !instance.NodeAnimation.IsEnabled && (instance.NodeAnimation.TimePostition == 0);
                        m_textBoxSpeed.Enabled = !instance.NodeAnimation.IsEnabled && (instance.NodeAnimation.TimePostition == 0);
                        m_groupBoxPlaySetting.Enabled = IsEditable && instance.Track != null && !instance.Track.IsEmpty;
                        // The model group is editable when there is no track, or when there is one
                        // but the animation is not running, and in either case only if IsEditable.
                        m_groupBoxModel.Enabled = IsEditable && (!instance.HasTrack || (instance.HasTrack && !instance.NodeAnimation.IsEnabled));
                        // Stop stays enabled whenever the position is away from 0, including while
                        // paused.
                        m_toolStripButtonStop.Enabled = instance.NodeAnimation.TimePostition != 0;
                    }
                    else
                    {
                        // 多个选择
                        bool bTrackState = true;
                        bool bCustomSameTag = true; // 模型类型是否相同
                        bool bCustomModel = true;
                        bool bShowTrack = true;
                        bool bDistance = true;
                        bool bTotalTime = true;
                        bool bSpeed = true;
                        bool bPlayMode = true;

                        // The first instance is the reference. Each flag records whether every
                        // other instance matches it, and a false flag makes the matching field
                        // blank or indeterminate.
                        NodeAnimationInstance tempInstance = nodeAnimationInstances[0];
                        NodeModelType tempModelType = GetGeoModelType(tempInstance.Name);

                        // The loop never exits early, so every flag is checked against all
                        // instances. Example: speeds 5, 5, 8 turn bSpeed false at i = 2, and the
                        // speed box is cleared below.
                        for (int i = 1; i < nodeAnimationInstances.Count; i++)
                        {
                            if (!tempInstance.HasTrack.Equals(nodeAnimationInstances[i].HasTrack) && bTrackState)
                            {
                                bTrackState = false;
                            }

                            // Types are compared through GetGeoModelType, so two different custom
                            // files still share the Custom type. bCustomModel below tracks whether
                            // the Name strings themselves agree.
                            if (!tempModelType.Equals(GetGeoModelType(nodeAnimationInstances[i].Name)) && bCustomSameTag)
                            {
                                bCustomSameTag = false;
                            }

                            // Names are compared as raw strings here, not through Path.GetFullPath
                            // as GetGeoModelType does.
                            if (!tempInstance.Name.Equals(nodeAnimationInstances[i].Name) && bCustomModel)
                            {
                                bCustomModel = false;
                            }

                            if (!tempInstance.ShowTrack.Equals(nodeAnimationInstances[i].ShowTrack) && bShowTrack)
                            {
                                bShowTrack = false;
                            }

                            // Distances are compared exactly with Equals, so values that differ
                            // only by rounding count as different.
                            if (!tempInstance.Distance.Equals(nodeAnimationInstances[i].Distance) && bDistance)
                            {
                                bDistance = false;
                            }

                            if (!tempInstance.NodeAnimation.Length.Equals(nodeAnimationInstances[i].NodeAnimation.Length) && bTotalTime)
                            {
                                bTotalTime = false;
                            }

                            if (!tempInstance.Speed.Equals(nodeAnimationInstances[i].Speed) && bSpeed)
                            {
                                bSpeed = false;
                            }

                            if (!tempInstance.NodeAnimation.PlayMode.Equals(nodeAnimationInstances[i].NodeAnimation.PlayMode) && bPlayMode)
                            {
                                bPlayMode = false;
                            }
                        }

                        // 显示轨迹
                        if (bShowTrack)
                        {
                            m_toolStripButtonVisible.Checked = tempInstance.ShowTrack;
                        }
                        else
                        {
                            // With mixed visibility the button shows unchecked rather than an
                            // in-between state.
                            m_toolStripButtonVisible.Checked = false;
                        }

                        // 是否有轨迹
                        if (bTrackState)
                        {
                            m_textBoxHasTrack.Text = tempInstance.HasTrack ? SuperMap.Desktop.Properties.RealspaceViewResources.String_TrackState_Yes : SuperMap.Desktop.Properties.RealspaceViewResources.String_TrackState_No;
                        }
                        else
                        {
                            // Mixed track states leave the text box empty.
                            m_textBoxHasTrack.Text = string.Empty;
                        }

                        // 初始化模型类型信息
                        if (isInitialize)
                        {
                            if (bCustomSameTag)
                            {
                                if (tempModelType == NodeModelType.Custom)
                                {
                                    m_comboBoxModel.Enabled = false;
                                    m_checkBoxCustom.Checked = true;

                                    // The path is shown only when every instance names the same
                                    // file. Otherwise the box is blank even though the custom box
                                    // is checked.
                                    if (bCustomModel)
                                    {
                                        m_textBoxWithButtomModelPath.Text = tempInstance.Name;
                                    }
                                    else
                                    {
                                        m_textBoxWithButtomModelPath.Text = string.Empty;
                                    }
                                }
                                else
                                {
                                    m_comboBoxModel.Enabled = true;
                                    m_checkBoxCustom.Checked = false;
                                    m_textBoxWithButtomModelPath.Text = string.Empty;

                                    // 根据模型类型选中相应的项
                                    foreach (ComboBoxItem comboBoxItem in m_comboBoxModel.Items)
                                    {
                                        if (((NodeModelType)comboBoxItem.Data).Equals(tempModelType))
                                        {
                                            m_comboBoxModel.SelectedItem = comboBoxItem;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Differing model types clear the selection: SelectedIndex -1
                                // empties the combo box and the custom box is unchecked.
                                m_comboBoxModel.SelectedIndex = -1;
                                m_checkBoxCustom.Checked = false;
                                m_textBoxWithButtomModelPath.Text = string.Empty;
                            }
                        }

                        if (bDistance)
                        {
                            m_textBoxTotalDistance.Value = tempInstance.Distance;
                        }
                        else
                        {
                            // Text is cleared instead of setting Value, which blanks the field for
                            // a mixed selection. The same pattern follows for total time and
                            // speed.
                            m_textBoxTotalDistance.Text = string.Empty;
                        }

                        if (bTotalTime)
                        {
                            m_textBoxTotalTime.Value = tempInstance.NodeAnimation.Length;
                        }
                        else
                        {
                            m_textBoxTotalTime.Text = string.Empty;
                        }

                        if (bSpeed)
                        {
                            m_textBoxSpeed.Value = tempInstance.Speed;
                        }
                        else
                        {
                            m_textBoxSpeed.Text = string.Empty;
                        }

                        if (bPlayMode)
                        {
                            if (tempInstance.NodeAnimation.PlayMode == PlayMode.Loop)
                            {
                                m_checkBoxPlayCycle.CheckState = CheckState.Checked;
                            }
                            else
                            {
                                m_checkBoxPlayCycle.CheckState = CheckState.Unchecked;
                            }
                        }
                        else
                        {
                            // Indeterminate marks mixed play modes, for example one Loop instance
                            // and one SINGLE instance.
                            m_checkBoxPlayCycle.CheckState = CheckState.Indeterminate;
                        }

                        // 其他动作，都不支持
                        m_trackBarPlay.Enabled = false;
                        // Scrubbing is not offered for several animations, so the bar is disabled
                        // and parked at 0.
                        m_trackBarPlay.Value = 0;

                        bool bTotal = false;
                        bool bEnable = false;
                        bool bPaused = false;

                        // This loop reads the field m_nodeAnimationInstances, not the argument
                        // list. bTotal becomes true if any animation is both stopped and at
                        // position 0, bPaused if any is stopped part way. bEnable becomes true if
                        // any animation is running.
                        for (int i = 0; i < m_nodeAnimationInstances.Count; i++)
                        {
                            if (!m_nodeAnimationInstances[i].NodeAnimation.IsEnabled)
                            {
                                // 没有启动
                                if ((m_nodeAnimationInstances[i].NodeAnimation.TimePostition == 0))
                                {
                                    // 时间进度为开始，还没开始播放
                                    bTotal = true;
                                }
                                else
                                {
                                    bPaused = true;
                                }
                            }
                            else
                            {
                                // 有一个动画正在播放就是正在播放状态
                                bEnable = true;
                            }
                        }

                        // Time and speed follow bTotal. Whenever at least one selected
                        // animation has not started yet, both are enabled for the whole
                        // selection. Stop is enabled while any animation is playing or paused
                        // part way.
                        m_textBoxTotalTime.Enabled = bTotal;
                        m_textBoxSpeed.Enabled = bTotal;
                        m_toolStripButtonStop.Enabled = bEnable || bPaused;

                        // 播放按钮的状态
                        if (!bEnable)
                        {
                            // Pause is offered only when some animation is running. Otherwise the
                            // button shows Play, even when some animations are paused part way.
                            m_toolStripButtonPlay.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_Sun_Play;
                            m_toolStripButtonPlay.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
                        }
                        else
                        {
                            m_toolStripButtonPlay.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_Sun_Pause;
                            m_toolStripButtonPlay.ToolTipText = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlSceneSunManager_ToolStripPause;
                        }
                    }
                }
                // Runs after both the empty and the filled branch, so the toolbar buttons are
                // derived from m_nodeAnimationInstances on each successful refresh.
                CheckToolStripEnabled();
            }
            catch (System.Exception e)
            {
                // Only the stack trace is written. Controls keep whatever values were set before
                // the failure.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFillValue = false;// 取消限制
            }
        }

        /// <summary>
        /// 以指定总时长播放时，需要更新播放进度、进度滑块的最大值和播放速度
        /// </summary>
        private void UpdatePlayGroupBoxByTotalTime()
        {
            try
            {
                // Acts only on a single selection held in the field list. With several instances
                // nothing changes.
                if (m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count == 1)
                {
                    m_labelPlayInfo.Text = GetDateTimeFromSecond(m_nodeAnimationInstances[0].NodeAnimation.TimePostition) + "/" + GetDateTimeFromSecond(m_nodeAnimationInstances[0].NodeAnimation.Length);
                    m_trackBarPlay.MaxValue = m_nodeAnimationInstances[0].NodeAnimation.Length;
                    // After the total time changes, the bar's maximum follows the new Length and
                    // the speed box shows the Speed the instance now reports.
                    m_textBoxSpeed.Value = m_nodeAnimationInstances[0].Speed;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 以指定速度播放时，需要更新播放进度、进度滑块的最大值和播放总时长
        /// </summary>
        private void UpdatePlayGroupBoxBySpeed()
        {
            try
            {
                if (m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count == 1)
                {
                    m_labelPlayInfo.Text = GetDateTimeFromSecond(m_nodeAnimationInstances[0].NodeAnimation.TimePostition) + "/" + GetDateTimeFromSecond(m_nodeAnimationInstances[0].NodeAnimation.Length);
                    m_trackBarPlay.MaxValue = m_nodeAnimationInstances[0].NodeAnimation.Length;
                    // Counterpart of the method above: after a speed change, TotalTime refills the
                    // total time box and Length resets the bar's range.
                    m_textBoxTotalTime.Value = m_nodeAnimationInstances[0].TotalTime;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新播放进度时间和滑块
        /// </summary>
        /// <param name="nodeAnimation"></param>
        /// <param name="timePosition"></param>
        private void RefreshPlayInfo(NodeAnimation nodeAnimation, double timePosition)
        {
            try
            {
                // Uses the supplied timePosition rather than reading the animation's own position,
                // so the label and the bar follow the value passed in.
                m_labelPlayInfo.Text = GetDateTimeFromSecond(timePosition) + "/" + GetDateTimeFromSecond(nodeAnimation.Length);
                m_trackBarPlay.Value = timePosition;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据秒数获取格式为“hh:mm:ss”的时间字符串。
        /// </summary>
        /// <param name="sconds"></param>
        /// <returns></returns>
        private string GetDateTimeFromSecond(double sconds)
        {
            // Zero seconds keeps this default without any formatting.
            string result = "00:00";

            try
            {
                if (sconds != 0)
                {
                    // A default DateTime starts at midnight of its minimum date, so adding seconds
                    // yields a time of day. For example, 125 gives 00:02:05 and prints as 02:05,
                    // while 3725 gives 01:02:05 and prints as 01:02:05.
                    DateTime curTime = new DateTime();
                    // A negative value would move before DateTime.MinValue, which AddSeconds
                    // rejects with an exception. The catch then leaves "00:00".
                    curTime = curTime.AddSeconds(sconds);
                    // Hours are shown only when non-zero. A day or more wraps: 90000 seconds lands
                    // on 01:00:00 of the next day and prints as 01:00:00.
                    if (curTime.Hour == 0)
                    {
                        result = curTime.ToString("mm:ss");
                    }
                    else
                    {
                        result = curTime.ToString("HH:mm:ss");
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 根据节点轨迹线对象和所在图层，为三维场景中指定的地物添加轨迹线。
        /// </summary>
        /// <param name="track"></param>
        /// <param name="tag"></param>
        private void AddTrackToTrackingLayer(GeoLine3D track, string tag)
        {
            try
            {
                // The style is created once and then shared by every track passed in, so each
                // track line gets the same color, width and altitude settings.
                if (m_trackRouteStyle == null)
                {
                    m_trackRouteStyle = new GeoStyle3D();
                    m_trackRouteStyle.LineColor = Color.FromArgb(118, 91, 174);
                    // 处理因为经纬高引起的闪烁
                    m_trackRouteStyle.LineWidth = 3;
                    m_trackRouteStyle.AltitudeMode = AltitudeMode.Absolute;
                    m_trackRouteStyle.BottomAltitude = 0.1;
                }

                // A null track does nothing beyond creating the style.
                if (track != null)
                {
                    track.Style3D = m_trackRouteStyle;

                    // The tag identifies a track in the tracking layer. An entry with the same tag
                    // is replaced in place through Set, otherwise a new one is added, so each tag
                    // keeps one track line through this method.
                    int tempIndex = m_formScene.SceneControl.Scene.TrackingLayer.IndexOf(tag);

                    if (tempIndex != -1)
                    {
                        m_formScene.SceneControl.Scene.TrackingLayer.Set(tempIndex, track);
                    }
                    else
                    {
                        m_formScene.SceneControl.Scene.TrackingLayer.Add(track, tag);
                    }
                    // The scene is refreshed so the change shows at once.
                    m_formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从三维场景中的跟踪图层集合中删除指定的节点动画信息对象的轨迹线
        /// </summary>
        /// <param name="tag"></param>
        private void RemoveTrackToTrackingLayer(string tag)
        {
            try
            {
                int tempIndex = m_formScene.SceneControl.Scene.TrackingLayer.IndexOf(tag);
                // When the tag is not found, nothing is removed and the scene is not refreshed.
                if (tempIndex != -1)
                {
                    m_formScene.SceneControl.Scene.TrackingLayer.Remove(tempIndex);
                    m_formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从当前选中模型对象 m_currentFeature3Ds 里面更新 m_nodeAnimationInstances
        /// </summary>
        private void UpdateNodeAnimationInstanceList()
        {
            try
            {
                // UpdateNodeAnimationControl attaches the handler only for a single selection, so
                // it is detached from that one instance before the list is replaced. Otherwise the
                // old instance would keep firing into this panel.
                if (m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count == 1)
                {
                    m_nodeAnimationInstances[0].NodeAnimation.TimePositionChanged -= nodeAnimation_TimePositionChanged;
                }

                // The manager is created lazily and kept across calls, so instances found in it
                // keep their playback state between selections.
                if (m_nodeAnimationManager == null)
                {
                    m_nodeAnimationManager = new NodeAnimationManager();
                }
                // A new list is built on every call. If a later step throws, the catch leaves the
                // list partly filled.
                m_nodeAnimationInstances = new List<NodeAnimationInstance>();

                if (m_currentFeature3Ds != null && m_currentFeature3Ds.Count > 0)
                {
                    foreach (Feature3D feature3D in m_currentFeature3Ds)
                    {
                        Geometry geometry = feature3D.Geometry;
                        // Only placemarks that wrap a GeoModel are collected, so the list can be
                        // shorter than m_currentFeature3Ds. UpdateNodeAnimationControl compares
                        // the two counts to decide on the style tab.
                        if (geometry is GeoPlacemark && (geometry as GeoPlacemark).Geometry is GeoModel)
                        {
                            GeoModel geoModel = (geometry as GeoPlacemark).Geometry as GeoModel;
                            NodeAnimation nodeAnimation = geoModel.NodeAnimation;

                            // An instance already held for this NodeAnimation is reused. A new one
                            // is registered with the scene form and the current layer.
                            NodeAnimationInstance instance = m_nodeAnimationManager.FindNodeAnimation(nodeAnimation);
                            if (instance == null)
                            {
                                instance = new NodeAnimationInstance(nodeAnimation, geoModel.Name, feature3D.Name, m_formScene.SceneControl.Scene.Type);
                                m_nodeAnimationManager.AddNodeAnimation(m_formScene, m_currentLayer, instance);

                                // 对象首次被获取时，轨迹线可能为空，这时需要强行设置轨迹线可见
                                if (!instance.HasTrack)
                                {
                                    instance.ShowTrack = true;
                                }
                            }

                            // Instances are added in feature order, so index 0 is the first
                            // qualifying feature.
                            m_nodeAnimationInstances.Add(instance);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据指定的对象和属性名获取相应的值
        /// </summary>
        /// <param name="classInstance"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private object GetProperty(object classInstance, string propertyName)
        {
            object result = null;

            try
            {
                // Reflection looks up a public instance or static property by its exact name. A
                // missing property returns null. A null classInstance or an ambiguous name throws,
                // and the exception is logged with null returned.
                Type type = classInstance.GetType();
                PropertyInfo propertyInfo = type.GetProperty(propertyName);

                if (propertyInfo != null)
                {
                    // The null index argument means only non-indexed properties can be read. An
                    // indexer throws and ends in the catch.
                    result = propertyInfo.GetValue(classInstance, null);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 如果有动画状态的地物图层可供选择，返回“选择轨迹” 的按钮状态为“有效”。
        /// 为了确保正确获取图层对象，需要在场景图层打开后才执行此方法。
        /// </summary>
        /// <returns></returns>
        private bool CheckSelectLineButtonEnabled()
        {
            bool valid = false;
            try
            {
                if (m_formScene != null)
                {
                    // The tab check does not depend on the layer, so without the animation tab no
                    // layer qualifies and the result is false.
                    foreach (Layer3D layer3D in m_formScene.SceneControl.Scene.Layers)
                    {
                        if (m_TabControlKml.TabPages.Contains(m_tabPageNodeAnimation))
                        {
                            // Precedence groups this as a dataset layer holding a Line3D or CAD
                            // dataset, or any file layer. The as-casts run only for dataset layers
                            // because of short-circuit evaluation.
                            if (layer3D.Type == Layer3DType.Dataset && ((layer3D as Layer3DDataset).Dataset.Type == DatasetType.Line3D || (layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD) ||
                                layer3D.Type == Layer3DType.File)
                            {
                                // The first qualifying layer is enough.
                                valid = true;
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return valid;
        }

        /// <summary>
        /// 通过路径获取模型类型
        /// </summary>
        /// <param name="modelPath"></param>
        /// <returns></returns>
        private NodeModelType GetGeoModelType(string modelPath)
        {
            // Custom is the fallback. Any unmatched path, and any path that GetFullPath rejects
            // such as null, ends as Custom once the exception is logged.
            NodeModelType type = NodeModelType.Custom;
            try
            {
                // Both sides go through Path.GetFullPath, so the resource paths and the instance
                // Name are resolved against the same current directory before an ordinal,
                // case-sensitive comparison.
                string fullModelPath = Path.GetFullPath(modelPath);

                if (fullModelPath.Equals(Path.GetFullPath(SuperMap.Desktop.Properties.RealspaceViewResources.String_NodeAnimation_Model_Male)))
                {
                    type = NodeModelType.Male;
                }
                else if (fullModelPath.Equals(Path.GetFullPath(SuperMap.Desktop.Properties.RealspaceViewResources.String_NodeAnimation_Model_Female)))
                {
                    type = NodeModelType.Female;
                }
                else if (fullModelPath.Equals(Path.GetFullPath(SuperMap.Desktop.Properties.RealspaceViewResources.String_NodeAnimation_Model_Car)))
                {
                    type = NodeModelType.Car;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return type;
        }

        /// <summary>
        /// 通过模型类型获取模型文件路径
        /// </summary>
        /// <param name="modelType"></param>
        /// <returns></returns>
        private string GetModelPath(NodeModelType modelType)
        {
            string path = string.Empty;

            try
            {
                // Inverse of GetGeoModelType for the three built-in types. Custom, or any other
                // value, returns an empty path.
                switch (modelType)
                {
                    case NodeModelType.Male:
                        path = SuperMap.Desktop.Properties.RealspaceViewResources.String_NodeAnimation_Model_Male;
                        break;
                    case NodeModelType.Female:
                        path = SuperMap.Desktop.Properties.RealspaceViewResources.String_NodeAnimation_Model_Female;
                        break;
                    case NodeModelType.Car:
                        path = SuperMap.Desktop.Properties.RealspaceViewResources.String_NodeAnimation_Model_Car;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return path;
        }

        /// <summary>
        /// 设置绘制线事件
        /// </summary>
        /// <param name="register">true 为注册，false 为反注册</param>
        private void RegisterDrawLineEvents(bool register)
        {
            try
            {
                // When the scene or its control is missing or disposed, nothing happens, including
                // the button and flag updates at the end.
                if (m_formScene != null && m_formScene.SceneControl != null && !m_formScene.SceneControl.IsDisposed)
                {
                    if (register)
                    {
                        // m_preAction is shared with RegisterSelectLineEvents, and the unregister
                        // branch restores it.
                        m_preAction = m_formScene.SceneControl.Action;
                        m_formScene.SceneControl.Action = Action3D.RecordLine3D;

                        m_formScene.SceneControl.IsCursorCustomized = true;
                        m_formScene.SceneControl.Cursor = Cursors.Cross;

                        // Each register call adds one subscription per handler and each unregister
                        // removes one, so calls must be paired to keep handlers from running
                        // twice.
                        m_formScene.SceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                        m_formScene.SceneControl.MouseDown += new MouseEventHandler(SceneControl_MouseDown);
                        m_formScene.SceneControl.Tracking += new Tracking3DEventHandler(SceneControl_Tracking);
                        m_formScene.SceneControl.Tracked += new Tracked3DEventHandler(SceneControl_Tracked);
                        m_formScene.SceneControl.ActionChanged += new Action3DChangedEventHandler(SceneControl_ActionChanged);

                        // A tip control already present is kept as is, so its text is set only
                        // when this call creates it.
                        if (m_userTipsControl == null)
                        {
                            m_userTipsControl = new UserTipsControl(m_formScene.SceneControl);
                            m_userTipsControl.IsHideWhenTipsOut = false;
                            m_userTipsControl.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Message_DrawLine3D;
                            m_userTipsControl.StartToShow();
                        }
                    }
                    else
                    {
                        // Handlers are detached before the action is reset, so an ActionChanged
                        // raised by setting Action below does not reach
                        // SceneControl_ActionChanged.
                        m_formScene.SceneControl.ActionChanged -= new Action3DChangedEventHandler(SceneControl_ActionChanged);
                        m_formScene.SceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                        m_formScene.SceneControl.MouseDown -= new MouseEventHandler(SceneControl_MouseDown);
                        m_formScene.SceneControl.Tracking -= new Tracking3DEventHandler(SceneControl_Tracking);
                        m_formScene.SceneControl.Tracked -= new Tracked3DEventHandler(SceneControl_Tracked);

                        // A saved Default action is replaced by Pan3D, so this path never returns
                        // the control to Default.
                        m_formScene.SceneControl.Action = m_preAction == Action3D.Default ? Action3D.Pan3D : m_preAction;

                        m_formScene.SceneControl.IsCursorCustomized = false;
                        m_formScene.SceneControl.Cursor = Cursors.Default;

                        if (m_userTipsControl != null)
                        {
                            m_userTipsControl.Close();
                            m_userTipsControl.Dispose();
                            m_userTipsControl = null;
                        }
                    }

                    // Button state and m_isRegisteEvent follow the register argument, but only
                    // when the scene control was usable.
                    m_toolStripButtonDrawLine.Checked = register;
                    m_isRegisteEvent = register;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置选中轨迹线事件
        /// </summary>
        /// <param name="register">true 为注册，false 为反注册</param>
        private void RegisterSelectLineEvents(bool register)
        {
            try
            {
                if (m_formScene != null && m_formScene.SceneControl != null && !m_formScene.SceneControl.IsDisposed)
                {
                    if (register)
                    {
                        m_preAction = m_formScene.SceneControl.Action;

                        // 修改二三维一体化控件的鼠标本身模式
                        if (m_formScene.SceneControl.TrackMode != TrackMode3D.Edit)
                        {
                            m_formScene.SceneControl.TrackMode = TrackMode3D.Edit;
                        }

                        m_formScene.SceneControl.Action = Action3D.Pan3D;
                        m_formScene.SceneControl.IsCursorCustomized = true;
                        m_formScene.SceneControl.Cursor = Cursors.Arrow;

                        m_formScene.SceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                        m_formScene.SceneControl.ActionChanged += new Action3DChangedEventHandler(SceneControl_ActionChanged);

                        if (m_userTipsControl == null)
                        {
                            m_userTipsControl = new UserTipsControl(m_formScene.SceneControl);
                            m_userTipsControl.IsHideWhenTipsOut = false;
                            m_userTipsControl.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Message_SelectLine3D;
                            m_userTipsControl.StartToShow();
                        }
                    }
                    else
                    {
                        // As in the drawing variant, ActionChanged is removed first, so restoring
                        // the action does not call back into this panel.
                        m_formScene.SceneControl.ActionChanged -= new Action3DChangedEventHandler(SceneControl_ActionChanged);
                        m_formScene.SceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);

                        m_formScene.SceneControl.Action = m_preAction == Action3D.Default ? Action3D.Pan3D : m_preAction;

                        // 二三维一体化控件的鼠标默认模式
                        if (m_formScene.SceneControl.TrackMode != TrackMode3D.Default)
                        {
                            m_formScene.SceneControl.TrackMode = TrackMode3D.Default;
                        }

                        m_formScene.SceneControl.IsCursorCustomized = false;
                        m_formScene.SceneControl.Cursor = Cursors.Default;

                        if (m_userTipsControl != null)
                        {
                            m_userTipsControl.Close();
                            m_userTipsControl.Dispose();
                            m_userTipsControl = null;
                        }
                    }

                    m_toolStripButtonSelectLine.Checked = register;
                    // Only this method sets m_isSelectingLine, which tells picking apart from
                    // drawing because both share m_isRegisteEvent.
                    m_isSelectingLine = register;
                    m_isRegisteEvent = register;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 限制工具栏的按钮的显示
        /// </summary>
        private void CheckToolStripEnabled()
        {
            try
            {
                // 绘制轨迹只在选中单个对象且未播放时才允许使用
                m_toolStripButtonDrawLine.Enabled = (m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count == 1 && !m_nodeAnimationInstances[0].NodeAnimation.IsEnabled);

                // 选中轨迹，若没有可供选择的地物，为了避免用户混淆，将此按钮设置为不可用
                m_toolStripButtonSelectLine.Enabled = m_toolStripButtonDrawLine.Enabled && CheckSelectLineButtonEnabled();

                // 删除：只有存在轨迹，且不是播放状态时才可用
                bool delete = false;
                // 可见：只有存在轨迹就可用
                bool visible = false;
                // The loop stops at the first instance with a non-empty track, so Delete depends
                // on that instance alone. With A running and B stopped, both tracked, Delete stays
                // disabled.
                if (m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count > 0)
                {
                    foreach (NodeAnimationInstance instance in m_nodeAnimationInstances)
                    {
                        if (instance.Track != null && !instance.Track.IsEmpty)
                        {
                            if (!instance.NodeAnimation.IsEnabled)
                            {
                                delete = true;
                            }
                            visible = true;

                            break;
                        }
                    }
                }
                // Both stay disabled when the list is null, empty, or has no instance with a
                // non-empty track.
                m_toolStripButtonDelete.Enabled = delete;
                m_toolStripButtonVisible.Enabled = visible;

                // 可编辑性很难供内部判断，只能交给外部了
                m_toolStrip.Enabled = IsEditable;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
