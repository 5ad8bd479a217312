using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Xml.Serialization;
using System.IO;
using System.Drawing.Design;
using System.Resources;
using System.ComponentModel.Design.Serialization;
using SuperMap.UI;
using SuperMap.Data;
using System.ComponentModel.Design;
using System.Xml.Schema;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    public partial class _KmlPropertiesContainer : UIUserControl
    {

        #region 事件

        /// <summary>
        /// 相机按钮点击事件
        /// </summary>
        private void m_buttonSceneCamera_Click(object sender, EventArgs e)
        {
            try
            {
                Camera camera = m_formScene.SceneControl.Scene.Camera;
                m_isFillValue = true;
                m_textBoxLongitude.Value = camera.Longitude;
                m_textBoxLatitude.Value = camera.Latitude;
                m_textBoxAltitude.Value = camera.Altitude;
                m_textBoxHeading.Value = camera.Heading;
                m_textBoxTilt.Value = camera.Tilt;
                IsModified = true;
                if (IsAutoRefresh)
                {
                    UpdateFeature3DCamera();
                    IsModified = false;
                }
                m_isFillValue = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 面填充颜色不透明度文本框事件
        /// </summary>
        private void m_textBoxFillColorOpacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null)
                    {
                        double opaqueRate = 100 - Convert.ToDouble(m_TrackBarTextBoxFillColorOpacity.Value);
                        if (!Toolkit.IsZero((geometry3D.Style3D.FillForeColor.A) * 100 / (double)255 - opaqueRate))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemsPlacemarkRegionFillColor(opaqueRate);
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 线颜色不透明度文本框事件
        /// </summary>
        private void m_textBoxLineColorOpacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null)
                    {
                        double opaqueRate = 100 - Convert.ToDouble(m_TrackBarTextBoxLineColorOpacity.Value);
                        if (!Toolkit.IsZero((geometry3D.Style3D.LineColor.A) * 100 / (double)255 - opaqueRate))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkLineColorStyle(opaqueRate);
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视点颜色不透明度文本框事件
        /// </summary>
        private void m_textBoxMarkerColorOpacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null)
                    {
                        double opaqueRate = 100 - Convert.ToDouble(m_TrackBarTextBoxMarkerColorOpacity.Value);
                        if (!Toolkit.IsZero((geometry3D.Style3D.MarkerColor.A) * 100 / (double)255 - opaqueRate))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkMarkColorStyle(opaqueRate);
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文字透明度文本框事件
        /// </summary>
        private void m_textBoxTextStyleOpaqueRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    GeoPlacemark placemark = CurrentFeature3Ds[0].Geometry as GeoPlacemark;
                    if (placemark != null)
                    {
                        TextStyle textStyle = placemark.NameStyle;
                        if (textStyle.OpaqueRate != 100 - m_TrackBarTextBoxTextStyleOpaqueRate.Value)
                        {
                            textStyle.OpaqueRate = 100 - m_TrackBarTextBoxTextStyleOpaqueRate.Value;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkTextOpaqueRateStyle();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 标图高度文本框事件
        /// </summary>
        private void m_numericTextBoxHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && m_numericTextBoxHeight.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    IsModified = true;
                    if (IsAutoRefresh)
                    {
                        UpdateFeature3DItemsPlacemarkPictureHeight();
                        IsModified = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 宽度文本框事件
        /// </summary>
        private void m_numericTextBoxWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && m_numericTextBoxWidth.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    IsModified = true;
                    if (IsAutoRefresh)
                    {
                        UpdateFeature3DItemsPlacemarkPictureWidth();
                        IsModified = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 标图图片文件文本框文字改变事件
        /// </summary>
        private void m_textBoxImageFilePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && File.Exists(m_textBoxImageFilePath.Text))
                {
                    IsModified = true;
                    if (IsAutoRefresh)
                    {
                        UpdateFeature3DItemsPlacemarkPictureImageFile();
                        IsModified = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 面填充颜色颜色改变事件
        /// </summary>
        private void m_colorButtonFillColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null)
                    {
                        Color color = Color.FromArgb(geometry3D.Style3D.FillForeColor.A, m_colorButtonFillColor.Color);
                        if (geometry3D.Style3D.FillForeColor != color)
                        {
                            geometry3D.Style3D.FillForeColor = color;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemsPlacemarkRegionFillColor(color);
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 线颜色颜色改变事件
        /// </summary>
        private void m_colorButtonLineColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null)
                    {
                        Color color = Color.FromArgb(geometry3D.Style3D.LineColor.A, m_colorButtonLineColor.Color);
                        if (geometry3D.Style3D.LineColor != color)
                        {
                            geometry3D.Style3D.LineColor = color;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkLineColorStyle();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文字颜色颜色改变事件
        /// </summary>
        private void m_colorButtonTextStyleForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    GeoPlacemark placemark = CurrentFeature3Ds[0].Geometry as GeoPlacemark;
                    if (placemark != null)
                    {
                        TextStyle textStyle = placemark.NameStyle;
                        if (textStyle.ForeColor != m_colorButtonTextStyleForeColor.Color)
                        {
                            textStyle.ForeColor = m_colorButtonTextStyleForeColor.Color;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkTextColorStyle();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视点颜色颜色改变事件
        /// </summary>
        private void m_colorButtonMarkerColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null)
                    {
                        Color color = Color.FromArgb(geometry3D.Style3D.MarkerColor.A, m_colorButtonMarkerColor.Color);
                        if (geometry3D.Style3D.MarkerColor != color)
                        {
                            geometry3D.Style3D.MarkerColor = color;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkMarkColorStyle();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 线宽度文本框事件
        /// </summary>
        private void m_textBoxLineWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null && m_textBoxLineWidth.Text != string.Empty && m_textBoxLineWidth.Text != "-" && m_textBoxLineWidth.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                    {
                        double value = Convert.ToDouble(m_textBoxLineWidth.Text);
                        if (!Toolkit.IsZero(geometry3D.Style3D.LineWidth - value))
                        {
                            geometry3D.Style3D.LineWidth = value;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkLineWidthStyle();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文字比例文本框事件
        /// </summary>
        private void m_textBoxTextStyleFontScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    GeoPlacemark placemark = CurrentFeature3Ds[0].Geometry as GeoPlacemark;
                    if (placemark != null && m_textBoxTextStyleFontScale.Text != string.Empty && m_textBoxTextStyleFontScale.Text != "-" && m_textBoxTextStyleFontScale.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                    {
                        TextStyle textStyle = placemark.NameStyle;
                        double value = Convert.ToDouble(m_textBoxTextStyleFontScale.Text);
                        if (textStyle.FontScale != value)
                        {
                            textStyle.FontScale = value;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkTextFontScaleStyle();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视点比例文本框事件
        /// </summary>
        private void m_textBoxMarkerIconScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if (geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    if (geometry3D != null && m_textBoxMarkerIconScale.Text != string.Empty && m_textBoxMarkerIconScale.Text != "0" && m_textBoxMarkerIconScale.Text != "-" && m_textBoxMarkerIconScale.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                    {
                        double value = Convert.ToDouble(m_textBoxMarkerIconScale.Text);
                        if (!Toolkit.IsZero(geometry3D.Style3D.MarkerScale - value) && m_textBoxMarkerIconScale.Text != string.Empty && m_textBoxMarkerIconScale.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                        {
                            geometry3D.Style3D.MarkerScale = value;
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemPlacemarkMarkerScaleStyle();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清空视点文件按钮点击事件
        /// </summary>
        private void m_buttonClearMarkerIconFile_Click(object sender, EventArgs e)
        {
            try
            {
                Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                if (geometry3D is GeoPlacemark)
                {
                    geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                }
                if (geometry3D != null)
                {
                    geometry3D.Style3D.MarkerFile = "";
                    IsModified = true;
                    if (IsAutoRefresh)
                    {
                        UpdateFeature3DItemsPlacemarkIconFile();
                        IsModified = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视点文件按钮点击事件
        /// </summary>
        private void m_buttonMarkerIconFile_Click(object sender, EventArgs e)
        {
            try
            {
                Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                if (geometry3D is GeoPlacemark)
                {
                    geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                }
                if (geometry3D != null)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = UI.Properties.ControlsResources.String_SceneMarkerIconFileFilter;
                    openFileDialog.Title = UI.Properties.ControlsResources.String_OpenSceneMarkerIconFileTitle;
                    if (System.IO.File.Exists(geometry3D.Style3D.MarkerFile))
                    {
                        openFileDialog.FileName = geometry3D.Style3D.MarkerFile;
                    }
                    if (openFileDialog.ShowDialog() == DialogResult.OK && geometry3D.Style3D.MarkerFile != openFileDialog.FileName)
                    {
                        geometry3D.Style3D.MarkerFile = openFileDialog.FileName;
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DItemsPlacemarkIconFile();
                            IsModified = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选项卡改变事件
        /// </summary>
        private void m_TabControlKml_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TabControlKml.SelectedTab == m_tabPageNodeAnimation)
                {
                    m_checkBoxRefresh.Visible = false;
                    m_buttonApply.Visible = false;
                }
                else
                {
                    m_checkBoxRefresh.Visible = true;
                    m_buttonApply.Visible = true;
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 模型控件--选项改变事件
        /// </summary>
        private void m_comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    m_isModelControlFocus = true;
                    ComboBoxItem comboBoxItem = m_comboBoxModel.SelectedItem as ComboBoxItem;
                    NodeModelType nodeModelType = (NodeModelType)comboBoxItem.Data;
                    string path = GetModelPath(nodeModelType);
                    UpdateModel(nodeModelType, path);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isModelControlFocus = false;
            }
        }

        /// <summary>
        /// 模型控件--文本改变事件
        /// </summary>
        private void m_textBoxWithButtomModelPath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && !string.IsNullOrEmpty(m_textBoxWithButtomModelPath.Text) && File.Exists(m_textBoxWithButtomModelPath.Text))
                {
                    m_isModelControlFocus = true;

                    NodeModelType nodeModelType = NodeModelType.Custom;
                    string path = m_textBoxWithButtomModelPath.Text;
                    UpdateModel(nodeModelType, path);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isModelControlFocus = false;
            }
        }

        /// <summary>
        /// 模型控件--复选框选中状态改变事件
        /// </summary>
        private void m_checkBoxCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxModel.Enabled = !m_checkBoxCustom.Checked;
                m_textBoxWithButtomModelPath.Enabled = m_checkBoxCustom.Checked;

                if (!m_isFillValue)
                {
                    m_isModelControlFocus = true;

                    if (m_checkBoxCustom.Checked)
                    {
                        if (!string.IsNullOrEmpty(m_textBoxWithButtomModelPath.Text) && File.Exists(m_textBoxWithButtomModelPath.Text))
                        {
                            NodeModelType nodeModelType = NodeModelType.Custom;
                            string path = m_textBoxWithButtomModelPath.Text;
                            UpdateModel(nodeModelType, path);
                        }
                    }
                    else
                    {
                        if (m_comboBoxModel.SelectedIndex != -1)
                        {
                            ComboBoxItem comboBoxItem = m_comboBoxModel.SelectedItem as ComboBoxItem;
                            NodeModelType nodeModelType = (NodeModelType)comboBoxItem.Data;
                            string path = GetModelPath(nodeModelType);
                            UpdateModel(nodeModelType, path);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isModelControlFocus = false;
            }
        }
        private Feature3Ds GetFeature3Ds(Feature3Ds preFeature3Ds, Feature3D feature)
        {
            Feature3Ds feature3Ds = null;
            try
            {
                for (int i = 0; i < preFeature3Ds.Count; i++)
                {
                    if (preFeature3Ds[i] is Feature3D && (preFeature3Ds[i] as Feature3D).Equals(feature))
                    {
                        feature3Ds = preFeature3Ds;
                        break;
                    }
                    else
                    {
                        if (preFeature3Ds[i] is Feature3Ds)
                        {
                            feature3Ds = this.GetFeature3Ds(preFeature3Ds[i] as Feature3Ds, feature);
                            if (feature3Ds != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return feature3Ds;
        }
        /// <summary>
        /// 绘制线--选项按钮改变事件
        /// </summary>
        private void m_radioButtonDrawLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSelectLineButtonEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制线--选择已有线按钮点击事件
        /// </summary>
        private void m_buttonSelectLine_Click(object sender, EventArgs e)
        {
            try
            {
                RegisterSelectLineEvents(true);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制线--选择新绘制线按钮点击事件
        /// </summary>
        private void m_buttonDrawLine_Click(object sender, EventArgs e)
        {
            try
            {
                RegisterDrawLineEvents(true);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画面板--停止按钮事件
        /// </summary>
        private void m_toolStripButtonStop_Click(object sender, EventArgs e)
        {
            try
            {
                Stop();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画面板--播放/暂停按钮事件
        /// </summary>
        private void m_toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_toolStripButtonPlay.ToolTipText == RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay)
                {
                    Play();
                }
                else if (m_toolStripButtonPlay.ToolTipText == RealspaceViewResources.String_ControlSceneSunManager_ToolStripPause)
                {
                    Pause();
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制线--删除路径按钮点击事件
        /// </summary>
        private void m_toolStripItemDelete_Click(object sender, EventArgs e)
        {
            m_toolStripButtonDelete_Click(null, null);
        }

        /// <summary>
        /// 绘制线--选择路径按钮点击事件
        /// </summary>
        private void m_toolStripItemSelectLine_Click(object sender, EventArgs e)
        {
            m_toolStripButtonSelectLine_Click(null, null);
        }

        /// <summary>
        /// 绘制线--绘制路径按钮点击事件
        /// </summary>
        private void m_toolStripItemDrawLine_Click(object sender, EventArgs e)
        {
            m_toolStripButtonDrawLine_Click(null, null);
        }

        /// <summary>
        /// 动画--循环复选框事件
        /// </summary>
        private void m_checkBoxPlayCycle_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count > 0)
                {
                    foreach (NodeAnimationInstance nodeAnimationInstance in m_nodeAnimationInstances)
                    {
                        if (m_checkBoxPlayCycle.CheckState == CheckState.Checked)
                        {
                            nodeAnimationInstance.NodeAnimation.PlayMode = PlayMode.Cycle;
                        }
                        else if (m_checkBoxPlayCycle.CheckState == CheckState.Indeterminate)
                        {
                            nodeAnimationInstance.NodeAnimation.PlayMode = PlayMode.Constant;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 动画--循环复选框事件
        /// </summary>
        private void m_checkBoxPlayCycle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count > 0)
                {
                    foreach (NodeAnimationInstance nodeAnimationInstance in m_nodeAnimationInstances)
                    {
                        if (m_checkBoxPlayCycle.Checked)
                        {
                            nodeAnimationInstance.NodeAnimation.PlayMode = PlayMode.Cycle;
                        }
                        else
                        {
                            nodeAnimationInstance.NodeAnimation.PlayMode = PlayMode.Constant;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 动画--总时长文本框事件
        /// </summary>
        private void m_textBoxTotalTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && m_textBoxTotalTime.CurrentErrorType == TextBoxNumeric.ErrorType.None && m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count > 0)
                {
                    foreach (NodeAnimationInstance nodeAnimationInstance in m_nodeAnimationInstances)
                    {
                        nodeAnimationInstance.TotalTime = m_textBoxTotalTime.Value;
                    }
                    if (m_nodeAnimationInstances.Count == 1)
                    {
                        UpdatePlayGroupBoxByTotalTime();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画--速度文本框事件
        /// </summary>
        private void m_textBoxSpeed_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && m_textBoxSpeed.CurrentErrorType == TextBoxNumeric.ErrorType.None && m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count > 0)
                {
                    foreach (NodeAnimationInstance nodeAnimationInstance in m_nodeAnimationInstances)
                    {
                        nodeAnimationInstance.Speed = m_textBoxSpeed.Value;
                    }
                    if (m_nodeAnimationInstances.Count == 1)
                    {
                        UpdatePlayGroupBoxBySpeed();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画--播放滑动条事件
        /// </summary>
        private void m_trackBarPlay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue && m_nodeAnimationInstances != null && m_nodeAnimationInstances.Count > 0)
                {

                    foreach (NodeAnimationInstance nodeAnimationInstance in m_nodeAnimationInstances)
                    {
                        nodeAnimationInstance.NodeAnimation.TimePostition = m_trackBarPlay.Value;
                        RefreshPlayInfo(nodeAnimationInstance.NodeAnimation, m_trackBarPlay.Value);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画面板--显示/隐藏路径按钮事件
        /// </summary>
        private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
        {
            try
            {
                m_toolStripButtonVisible.Checked = !m_toolStripButtonVisible.Checked;
                if (m_toolStripButtonVisible.Checked)
                {
                    for (int i = 0; i < m_nodeAnimationInstances.Count; i++)
                    {
                        m_nodeAnimationInstances[i].ShowTrack = true;
                        AddTrackToTrackingLayer(m_nodeAnimationInstances[i].Track, m_nodeAnimationInstances[i].Key);
                    }
                }
                else
                {
                    for (int i = 0; i < m_nodeAnimationInstances.Count; i++)
                    {
                        m_nodeAnimationInstances[i].ShowTrack = false;
                        RemoveTrackToTrackingLayer(m_nodeAnimationInstances[i].Key);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画面板--删除路径按钮事件
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool isChange = false;
                foreach (NodeAnimationInstance nodeAnimationInstance in m_nodeAnimationInstances)
                {
                    if (nodeAnimationInstance.Track != null && !nodeAnimationInstance.NodeAnimation.IsEnabled)
                    {
                        nodeAnimationInstance.Track = new GeoLine3D();
                        foreach (Feature3D feature3D in m_currentFeature3Ds)
                        {
                            feature3D.UpdateData();
                        }
                        RemoveTrackToTrackingLayer(nodeAnimationInstance.Key);
                        isChange = true;
                    }
                }
                if (isChange)
                {
                    UpdateNodeAnimationControl(m_nodeAnimationInstances, false);
                    CheckToolStripEnabled();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画面板--选择路径按钮事件
        /// </summary>
        private void m_toolStripButtonSelectLine_Click(object sender, EventArgs e)
        {
            try
            {
                RegisterSelectLineEvents(false);
                RegisterDrawLineEvents(false);
                RegisterSelectLineEvents(true);
                m_toolStripButtonSelectLine.Checked = true;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画面板--绘制路径按钮事件
        /// </summary>
        private void m_toolStripButtonDrawLine_Click(object sender, EventArgs e)
        {
            try
            {
                RegisterSelectLineEvents(false);
                RegisterDrawLineEvents(false);
                RegisterDrawLineEvents(true);
                m_toolStripButtonDrawLine.Checked = true;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变大小事件
        /// </summary>
        private void _KmlPropertiesContainer_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                m_toolStripPlay.Location = new Point(m_groupBoxPlaying.Width / 2 - 23, m_toolStripPlay.Location.Y);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// MDI 子窗口激活事件
        /// </summary>
        private void _KmlPropertiesContainer_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    if (formScene != m_formScene)
                    {
                        if (m_formScene != null && m_formScene.SceneControl != null)
                        {
                            RegisterSceneEvents(false);
                        }
                        m_formScene = formScene;
                        RegisterSceneEvents(true);
                    }
                    UpdateSelectedFeature3DItems();

                    InitFeature3DItems();
                    UpdateNodeAnimationInstanceList();
                    UpdateNodeAnimationControl(m_nodeAnimationInstances, true);
                }
                else
                {
                    m_currentFeature3Ds.Clear();
                    UpdateControlsState();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion


    }
}
