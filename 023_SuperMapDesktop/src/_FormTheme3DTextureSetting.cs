/*
 * Dialog that edits a chosen subset of a 3D style's settings: altitude mode and underground flag,
 * fill mode, bottom altitude, extended height, and side and top textures with their tiling and
 * repeat mode. Each setting has a check box, and a setting takes part in comparing and copying
 * only while its box is both ticked and enabled; EnableCheckBoxs decides which boxes are enabled
 * from the use-layer choice, the altitude mode and SymbolType. Initialize loads a style into the
 * controls and snapshots the form into m_geoStyle3D. Every later control change runs
 * SetApplyButtonEnabled, which compares the form with that snapshot to switch Apply and OK on or
 * off, unless m_isInitialControls marks a programmatic fill. Apply raises ApplyButtonClicked,
 * whose subscribers can pull the edited values through SetGeoStyle and the SetTheme methods, and
 * then re-snapshots. OK raises the event only if nothing was applied since the last change, then
 * closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Drawing;
using AltitudeModeWrap = SuperMap.Desktop.CommonToolkit.AltitudeModeWrap;
using FillMode3DWrap = SuperMap.Desktop.CommonToolkit.FillMode3DWrap;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维纹理设置面板
    /// </summary>
    internal class _FormTheme3DTextureSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 三维纹理设置面板
        /// </summary>
        public _FormTheme3DTextureSetting()
        {
            // Builds and labels the controls only; the error provider and the altitude holder read
            // by the change handlers are created later by LoadControlState.
            InitializeComponent();
            InitializeResources();
        }

        public _FormTheme3DTextureSetting(bool enable)
        {
            // Failures are written to the application output as a stack trace instead of
            // propagating, so the caller still gets a form object back; this pattern repeats
            // throughout the class.
            try
            {
                InitializeComponent();
                InitializeResources();
                LoadControlState(enable);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Resets the dialog for a new session: every check box takes the given tick state, the
        /// layer choice becomes "own property", and an empty default style is loaded as the
        /// starting point. The value also becomes m_enabled, which selects one of the two rules
        /// SetApplyButtonEnabled uses for Apply and OK.
        /// </summary>
        public void LoadControlState(bool enable)
        {
            try
            {
                // The error provider is kept across repeated calls, so icons already attached to
                // the texture boxes stay with the same provider.
                if (this.m_errorProvider == null)
                {
                    this.m_errorProvider = new ErrorProvider();
                }
                // Must exist before the check boxes change below, because each Checked change runs
                // m_checkBox_CheckedChanged, and through it EnableCheckBoxs, which reads
                // DesktopAltitudeMode from this object.
                m_desktopAltitude = new DesktopAltitude();
                m_enabled = enable;
                // Drops any numeric input error left over from an earlier session so it cannot
                // disable Apply in the new one.
                m_IsInputError = false;
                // The shared CheckedChanged handler fires only for boxes whose value actually
                // changes. Apply stays untouched while m_isInitialControls is still true.
                this.m_checkBoxUnderMode.Checked = enable;
                this.m_checkBoxUseLayerProperty.Checked = enable;
                this.m_checkBoxAltituteMode.Checked = enable;
                this.m_checkBoxFillMode.Checked = enable;
                this.m_checkBoxBottomAltitude.Checked = enable;
                this.m_checkBoxExtendedHeight.Checked = enable;
                this.m_checkBoxSideTextureFiles.Checked = enable;
                this.m_checkBoxSideTilingU.Checked = enable;
                this.m_checkBoxSideTilingV.Checked = enable;
                this.m_checkBoxTopTextureFile.Checked = enable;
                this.m_checkBoxTopTilingU.Checked = enable;
                this.m_checkBoxTopTilingV.Checked = enable;
                this.m_checkBoxTopRepeatMode.Checked = enable;
                this.m_checkBoxSideRepeatMode.Checked = enable;

                // Selects the "use own property" entry (index 1) and records it as the original
                // choice, so this alone does not count as a change.
                this.UseLayerProperty = false;
                // Loads a freshly constructed GeoStyle3D, so the controls start from the library's
                // default values.
                this.Initialize(new GeoStyle3D());
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #region 统一资源
        /// <summary>
        /// 资源化控件文本
        /// </summary>
        private void InitializeResources()
        {
            // Fills the labels and the combo lists. The order in which items are added fixes the
            // indices that the rest of the class tests.
            try
            {
                this.m_groupBoxTop.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_FormTextureSetting_Top;
                this.m_groupBoxSide.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_FormTextureSetting_Side;
                this.m_checkBoxUseLayerProperty.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme_AdditionalPropertySetting;

                this.m_checkBoxAltituteMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_labelAltitudeMode;
                this.m_checkBoxUnderMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_IsUnder;
                this.m_checkBoxFillMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlStyle3DPicker_labelFillMode;
                this.m_checkBoxTopRepeatMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_TextureRepeatMode;
                this.m_checkBoxSideRepeatMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_TextureRepeatMode;
                this.m_checkBoxBottomAltitude.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_BottomAltitude;
                this.m_checkBoxExtendedHeight.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_ExtendedHeight;
                this.m_checkBoxSideTextureFiles.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_TextureFile;
                this.m_checkBoxSideTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingU;
                this.m_checkBoxSideTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;
                this.m_checkBoxTopTextureFile.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_TextureFile;
                this.m_checkBoxTopTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingU;
                this.m_checkBoxTopTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;

                // Index 0 means "use layer property" and index 1 means "use own property";
                // SetComboBoxUseLayerProperty and the SelectedIndexChanged handler both depend on
                // this order.
                this.m_comboBoxUseLayerProperty.Items.Clear();
                this.m_comboBoxUseLayerProperty.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme_ItemUseLayerProperty);
                this.m_comboBoxUseLayerProperty.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme_ItemUseItselfProperty);

                // Indices 0, 1 and 2 stand for ClampToGround, Absolute and RelativeToGround.
                // SetComboBoxAltitute and GetSelectedDesktopAltitudeMode use this order, and
                // EnablePropertyControls treats index 0 as clamped.
                this.m_comboBoxAltituteMode.Items.Clear();
                this.m_comboBoxAltituteMode.Items.Add(AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
                this.m_comboBoxAltituteMode.Items.Add(AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
                this.m_comboBoxAltituteMode.Items.Add(AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));

                // Each item carries a bool tag (false for upper, true for under). SetComboBoxUnder
                // and the DataFrom handler look items up by this tag, not by their position.
                this.m_comboBoxDataFrom.Items.Clear();
                ComboBoxItem comboBoxItemFrom = new ComboBoxItem(false, Properties.RealspaceViewResources.String_Theme3DTexture_Upper);
                this.m_comboBoxDataFrom.Items.Add(comboBoxItemFrom);
                comboBoxItemFrom = new ComboBoxItem(true, Properties.RealspaceViewResources.String_Theme3DTexture_Under);
                this.m_comboBoxDataFrom.Items.Add(comboBoxItemFrom);

                // The typed items carry their FillMode3D value, so SetComboBoxFillMode3D and the
                // change handler match by enum value, not by index.
                this.m_comboBoxFillMode.Items.Clear();
                ComboBoxItem<FillMode3D> fillMode3DPoint = new ComboBoxItem<FillMode3D>(FillMode3D.POINT, FillMode3DWrap.GetFillMode3DName(FillMode3D.POINT));
                this.m_comboBoxFillMode.Items.Add(fillMode3DPoint);
                ComboBoxItem<FillMode3D> fillMode3DLine = new ComboBoxItem<FillMode3D>(FillMode3D.LINE, FillMode3DWrap.GetFillMode3DName(FillMode3D.LINE));
                this.m_comboBoxFillMode.Items.Add(fillMode3DLine);
                ComboBoxItem<FillMode3D> fillMode3DFill = new ComboBoxItem<FillMode3D>(FillMode3D.FILL, FillMode3DWrap.GetFillMode3DName(FillMode3D.FILL));
                this.m_comboBoxFillMode.Items.Add(fillMode3DFill);
                // In both repeat-mode lists index 0 is RepeatTimes and index 1 is RealSize.
                // SetGeoStyle, StyleEqual, Initialize and the two change handlers all map indices
                // this way.
                this.m_comboBoxTopRepeatMode.Items.Clear();
                this.m_comboBoxSideRepeatMode.Items.Clear();
                this.m_comboBoxTopRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RepeatTimes);
                this.m_comboBoxTopRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RealSize);
                this.m_comboBoxSideRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RepeatTimes);
                this.m_comboBoxSideRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RealSize);
                this.m_textBoxWithButtonSideTextureFiles.Filter = RealspaceViewResources.String_SceneScreenPictureFileFilter;
                // Only the side box accepts several files; its text is split on ',' and ';' into
                // m_sideTexturePaths when it changes.
                this.m_textBoxWithButtonSideTextureFiles.MultiSelect = true;
                this.m_textBoxWithButtonTopTextureFile.Filter = RealspaceViewResources.String_SceneScreenPictureFileFilter;
                m_buttonOK.Text = Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
                m_buttonApply.Text = Properties.Resources.String_Button_Apply;

                this.Text = Properties.RealspaceViewResources.String_FormTheme3DTextureSetting;

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 外部接口
        /// <summary>
        /// Raised by Apply, and by OK when the current edits were not applied yet. Both button
        /// handlers do nothing at all when this event has no subscribers.
        /// </summary>
        public event EventHandler ApplyButtonClicked;
        /// <summary>
        /// Starts true, so SetApplyButtonEnabled does nothing until the UseLayerProperty setter or
        /// Initialize clears it. It is set again while controls are filled in code, so those
        /// programmatic changes cannot switch the buttons.
        /// </summary>
        private bool m_isInitialControls = true;

        /// <summary>
        /// Chooses which groups of settings apply: LayerType allows only altitude and heights,
        /// PointType adds fill mode and side textures, and FaceType adds top textures as well.
        /// </summary>
        public _SymbolType SymbolType
        {
            get
            {
                return m_symbolType;
            }
            set
            {
                m_symbolType = value;
                // EnableCheckBoxs must run before EnablePropertyControls, because the second reads
                // the Enabled states that the first sets.
                EnableCheckBoxs();
                EnablePropertyControls();
                SetApplyButtonEnabled();
            }
        }

        /// <summary>
        /// 是否是从取消按钮关闭的窗口
        /// </summary>
        public bool IsCancel
        {
            // True only after Cancel was clicked; Apply and OK reset it to false.
            get
            {
                return m_isCancel;
            }
        }

        /// <summary>
        /// 是否使用图层属性
        /// </summary>
        public bool UseLayerProperty
        {
            // Selecting the combo fires its SelectedIndexChanged handler, which would re-evaluate
            // Apply; m_isInitialControls suppresses that. The value is then stored as the original
            // choice, so a later comparison sees no change. The finally block clears the flag even
            // if the selection throws.
            set
            {
                try
                {
                    m_isInitialControls = true;
                    this.m_isUseLayerProperty = value;
                    SetComboBoxUseLayerProperty();
                    m_originalIsUserLayerProperty = this.m_isUseLayerProperty;
                }
                catch (System.Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                finally
                {
                    m_isInitialControls = false;
                }
            }

            get
            {
                return this.m_isUseLayerProperty;
            }
        }

        /// <summary>
        /// 根据模型材质设置界面修改当前地图属性面板GeoStyle
        /// </summary>
        /// <param name="geoStyle"></param>
        public void SetGeoStyle(GeoStyle3D geoStyle)
        {
            // Copies into the caller's style only the settings whose boxes are ticked and enabled,
            // choosing the set by SymbolType. When no box is active, StyleEqual returns true and
            // the style is left untouched.
            try
            {
                // Skips all writing when the style already matches every active setting on the
                // form.
                if (!StyleEqual(geoStyle))
                {
                    // A SymbolType outside the three listed cases copies nothing.
                    switch (m_symbolType)
                    {
                        case _SymbolType.LayerType:
                            // The altitude is rewritten when either the mode box or the
                            // underground box is active. GetCombinedAltitudeMode keeps the part
                            // that is not active from the style's own mode; for example, with only
                            // the underground box ticked, the style's mode part survives.
                            if ((m_checkBoxAltituteMode.Enabled && m_checkBoxAltituteMode.Checked) || (m_checkBoxUnderMode.Enabled && m_checkBoxUnderMode.Checked))
                            {
                                geoStyle.AltitudeMode = GetCombinedAltitudeMode(geoStyle.AltitudeMode);
                            }
                            if (m_checkBoxBottomAltitude.Enabled && m_checkBoxBottomAltitude.Checked)
                            {
                                geoStyle.BottomAltitude = m_bottomAltitude;
                            }
                            // SetCustomCheckBoxEnabled switches both height boxes together, so the
                            // two share one Enabled state.
                            if (m_checkBoxBottomAltitude.Enabled && m_checkBoxExtendedHeight.Checked)
                            {
                                geoStyle.ExtendedHeight = m_extendedHeight;
                            }
                            break;
                        case _SymbolType.PointType:
                            if ((m_checkBoxAltituteMode.Enabled && m_checkBoxAltituteMode.Checked) || (m_checkBoxUnderMode.Enabled && m_checkBoxUnderMode.Checked))
                            {
                                geoStyle.AltitudeMode = GetCombinedAltitudeMode(geoStyle.AltitudeMode);
                            }
                            if (m_checkBoxFillMode.Enabled && m_checkBoxFillMode.Checked)
                            {
                                geoStyle.FillMode = m_fillMode;
                            }
                            if (m_checkBoxBottomAltitude.Enabled && m_checkBoxBottomAltitude.Checked)
                            {
                                geoStyle.BottomAltitude = m_bottomAltitude;
                            }
                            if (m_checkBoxExtendedHeight.Enabled && m_checkBoxExtendedHeight.Checked)
                            {
                                geoStyle.ExtendedHeight = m_extendedHeight;
                            }
                            if (m_checkBoxSideTextureFiles.Enabled && m_checkBoxSideTextureFiles.Checked)
                            {
                                // The array comes straight from the split of the side text box; an
                                // empty box splits into a single empty entry.
                                geoStyle.SideTextureFiles = m_sideTexturePaths;
                            }
                            if (m_checkBoxSideTilingU.Enabled && m_checkBoxSideTilingU.Checked)
                            {
                                geoStyle.TilingU = m_sideTilingU;
                            }
                            if (m_checkBoxSideTilingV.Enabled && m_checkBoxSideTilingV.Checked)
                            {
                                geoStyle.TilingV = m_sideTilingV;
                            }
                            // If neither index 0 nor 1 is selected (for example -1, with no
                            // selection), the style's repeat mode is left as it is.
                            if (m_checkBoxSideRepeatMode.Enabled && m_checkBoxSideRepeatMode.Checked)
                            {
                                if (m_comboBoxSideRepeatMode.SelectedIndex == 0)
                                {
                                    geoStyle.TextureRepeatMode = TextureRepeatMode.RepeatTimes;
                                }
                                else if (m_comboBoxSideRepeatMode.SelectedIndex == 1)
                                {
                                    geoStyle.TextureRepeatMode = TextureRepeatMode.RealSize;
                                }
                            }
                            break;
                        case _SymbolType.FaceType:
                            if ((m_checkBoxAltituteMode.Enabled && m_checkBoxAltituteMode.Checked) || (m_checkBoxUnderMode.Enabled && m_checkBoxUnderMode.Checked))
                            {
                                geoStyle.AltitudeMode = GetCombinedAltitudeMode(geoStyle.AltitudeMode);
                            }
                            if (m_checkBoxFillMode.Enabled && m_checkBoxFillMode.Checked)
                            {
                                geoStyle.FillMode = m_fillMode;
                            }
                            if (m_checkBoxBottomAltitude.Enabled && m_checkBoxBottomAltitude.Checked)
                            {
                                geoStyle.BottomAltitude = m_bottomAltitude;
                            }
                            if (m_checkBoxExtendedHeight.Enabled && m_checkBoxExtendedHeight.Checked)
                            {
                                geoStyle.ExtendedHeight = m_extendedHeight;
                            }
                            if (m_checkBoxSideTextureFiles.Enabled && m_checkBoxSideTextureFiles.Checked)
                            {
                                geoStyle.SideTextureFiles = m_sideTexturePaths;
                            }
                            if (m_checkBoxSideTilingU.Enabled && m_checkBoxSideTilingU.Checked)
                            {
                                geoStyle.TilingU = m_sideTilingU;
                            }
                            if (m_checkBoxSideTilingV.Enabled && m_checkBoxSideTilingV.Checked)
                            {
                                geoStyle.TilingV = m_sideTilingV;
                            }
                            if (m_checkBoxTopTextureFile.Enabled && m_checkBoxTopTextureFile.Checked)
                            {
                                // The top file is read directly from its text box, since there is
                                // no separate field for it.
                                geoStyle.TopTextureFile = m_textBoxWithButtonTopTextureFile.Text;
                            }
                            if (m_checkBoxTopTilingU.Enabled && m_checkBoxTopTilingU.Checked)
                            {
                                geoStyle.TopTilingU = m_topTilingU;
                            }
                            if (m_checkBoxTopTilingV.Enabled && m_checkBoxTopTilingV.Checked)
                            {
                                geoStyle.TopTilingV = m_topTilingV;
                            }
                            if (m_checkBoxSideRepeatMode.Enabled && m_checkBoxSideRepeatMode.Checked)
                            {
                                if (m_comboBoxSideRepeatMode.SelectedIndex == 0)
                                {
                                    geoStyle.TextureRepeatMode = TextureRepeatMode.RepeatTimes;
                                }
                                else if (m_comboBoxSideRepeatMode.SelectedIndex == 1)
                                {
                                    geoStyle.TextureRepeatMode = TextureRepeatMode.RealSize;
                                }
                            }
                            // The top repeat mode is written to TopTextureRepeatMode, separately
                            // from the side mode in TextureRepeatMode.
                            if (m_checkBoxTopRepeatMode.Enabled && m_checkBoxTopRepeatMode.Checked)
                            {
                                if (m_comboBoxTopRepeatMode.SelectedIndex == 0)
                                {
                                    geoStyle.TopTextureRepeatMode = TextureRepeatMode.RepeatTimes;
                                }
                                else if (m_comboBoxTopRepeatMode.SelectedIndex == 1)
                                {
                                    geoStyle.TopTextureRepeatMode = TextureRepeatMode.RealSize;
                                }
                            }
                            break;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 分别设置专题图
        /// </summary>
        /// <param name="theme3DUnique"></param>
        public void SetThemeDefaultProperty(Theme3DUnique theme3DUnique)
        {
            try
            {
                // Acts only while the use-layer box is active. Choosing "use layer property"
                // (index 0) turns the default modelling style off, and "use own property" turns it
                // on.
                if (m_checkBoxUseLayerProperty.Checked && m_checkBoxUseLayerProperty.Enabled)
                {
                    theme3DUnique.IsDefaultModellingStyleEnabled = !m_isUseLayerProperty;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same rule as SetThemeDefaultProperty, applied to one item. Only unique and range items
        /// are handled; an object of any other type is left unchanged.
        /// </summary>
        public void SetThemeItemProperty(object themeItem)
        {
            try
            {
                if (m_checkBoxUseLayerProperty.Checked && m_checkBoxUseLayerProperty.Enabled)
                {
                    if (themeItem is Theme3DUniqueItem)
                    {
                        Theme3DUniqueItem theme3DUniqueItem = themeItem as Theme3DUniqueItem;
                        theme3DUniqueItem.IsModellingStyleEnabled = !m_isUseLayerProperty;
                    }
                    else if (themeItem is Theme3DRangeItem)
                    {
                        Theme3DRangeItem theme3DRangeItem = themeItem as Theme3DRangeItem;
                        theme3DRangeItem.IsModellingStyleEnabled = !m_isUseLayerProperty;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 设置界面的更改
        /// <summary>
        /// 通过当前的输入文件名判断文件是否存在
        /// </summary>
        private void IsTexturePathExisted()
        {
            // Clears first, so a path that has become valid loses its old icon before the checks
            // run again.
            m_errorProvider.Clear();
            try
            {
                // Checks the array split from the side box, so the side TextChanged handler splits
                // the text before it calls this method. An empty entry, as in "a.png;", fails
                // File.Exists and raises the icon.
                if (m_textBoxWithButtonSideTextureFiles.Text != string.Empty)
                {
                    foreach (string texturePath in m_sideTexturePaths)
                    {
                        if (!File.Exists(texturePath))
                        {
                            this.m_errorProvider.SetIconAlignment(this.m_textBoxWithButtonSideTextureFiles, ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider.SetError(this.m_textBoxWithButtonSideTextureFiles, SuperMap.Desktop.Properties.RealspaceViewResources.String_Path_NotExisted);
                            // Stops at the first missing side file, since the side box can carry
                            // only one error icon.
                            break;
                        }
                    }
                }
                if (m_textBoxWithButtonTopTextureFile.Text != string.Empty)
                {
                    if (!File.Exists(m_textBoxWithButtonTopTextureFile.Text))
                    {
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxWithButtonTopTextureFile, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxWithButtonTopTextureFile, SuperMap.Desktop.Properties.RealspaceViewResources.String_Path_NotExisted);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查确定按钮是否能够使用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // Runs File.Exists on the split side entries and on the top path. A passing result
                // re-evaluates Apply and OK through SetApplyButtonEnabled; a failing one leaves
                // both buttons as they were.
                bool enabled = false;
                // With both texture boxes empty there is nothing to check, and the buttons are
                // re-evaluated directly.
                if (m_textBoxWithButtonSideTextureFiles.Text != string.Empty || m_textBoxWithButtonTopTextureFile.Text != string.Empty)
                {
                    foreach (string texturePath in m_textBoxWithButtonSideTextureFiles.Text.Split(',', ';'))
                    {
                        // With an empty side box the split yields one empty entry and this test
                        // passes, so the top path alone decides. For example, side "" with a
                        // missing top file gives false.
                        if (m_textBoxWithButtonSideTextureFiles.Text == string.Empty || File.Exists(texturePath))
                        {
                            enabled = true;
                        }
                        else
                        {
                            enabled = false;
                        }
                    }
                    if (enabled && m_textBoxWithButtonTopTextureFile.Text != string.Empty)
                    {
                        if (!File.Exists(m_textBoxWithButtonTopTextureFile.Text))
                        {
                            enabled = false;
                        }
                    }
                }
                else
                {
                    enabled = true;
                }
                if (enabled)
                {
                    SetApplyButtonEnabled();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置Apply可用性
        /// </summary>
        private void SetApplyButtonEnabled()
        {
            // Does nothing while controls are being filled in code (m_isInitialControls is true).
            if (this.m_isInitialControls == false)
            {
                // m_enabled chooses the rule. When true, Apply and OK are on only if an active
                // setting differs from the m_geoStyle3D snapshot or the layer choice differs from
                // its recorded original.
                if (m_enabled)
                {
                    if (!StyleEqual(m_geoStyle3D) || m_isUseLayerProperty != m_originalIsUserLayerProperty)
                    {
                        m_buttonApply.Enabled = true;
                        m_buttonOK.Enabled = true;
                        // Clearing m_isApplied makes the next OK raise ApplyButtonClicked again
                        // for these new edits.
                        m_isApplied = false;
                    }
                    else
                    {
                        m_buttonApply.Enabled = false;
                        m_buttonOK.Enabled = false;
                    }
                }
                else
                {
                    // With no box ticked there is nothing to apply, so both buttons go off
                    // regardless of any values.
                    if (!m_checkBoxUseLayerProperty.Checked && !m_checkBoxAltituteMode.Checked && !m_checkBoxUnderMode.Checked && !m_checkBoxFillMode.Checked && !m_checkBoxBottomAltitude.Checked && !m_checkBoxExtendedHeight.Checked && !m_checkBoxSideRepeatMode.Checked && !m_checkBoxSideTextureFiles.Checked && !m_checkBoxSideTilingU.Checked && !m_checkBoxSideTilingV.Checked && !m_checkBoxTopRepeatMode.Checked && !m_checkBoxTopTextureFile.Checked && !m_checkBoxTopTilingU.Checked && !m_checkBoxTopTilingV.Checked)
                    {
                        m_buttonApply.Enabled = false;
                        m_buttonOK.Enabled = false;
                    }
                    else if (StyleEqual(new GeoStyle3D()) && m_isUseLayerProperty == m_originalIsUserLayerProperty)
                    {
                        m_buttonApply.Enabled = true;
                        m_buttonOK.Enabled = true;
                        m_isApplied = false;
                    }
                    else if (!StyleEqual(m_geoStyle3D) || m_isUseLayerProperty != m_originalIsUserLayerProperty)
                    {
                        m_buttonApply.Enabled = true;
                        m_buttonOK.Enabled = true;
                        m_isApplied = false;
                    }
                    else
                    {
                        m_buttonApply.Enabled = false;
                        m_buttonOK.Enabled = false;
                    }
                }
                // A numeric input error reported through ErrorInputed overrides the result above.
                // The flag is consumed here, so the next call decides normally again.
                if (m_IsInputError)
                {
                    m_buttonApply.Enabled = false;
                    m_buttonOK.Enabled = false;
                    m_IsInputError = false;
                }
            }

        }

        /// <summary>
        /// Controls the bottom-altitude and extended-height boxes as one pair; EnableCheckBoxs
        /// turns them on for all three symbol types once an altitude other than Clamp is ticked.
        /// </summary>
        private void SetCustomCheckBoxEnabled(bool enabled)
        {
            try
            {
                m_checkBoxBottomAltitude.Enabled = enabled;
                m_checkBoxExtendedHeight.Enabled = enabled;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Side texture group: file list, tiling U and V, and repeat mode. EnableCheckBoxs enables
        /// it only for PointType and FaceType.
        /// </summary>
        private void SetAllSideCheckBoxEnabled(bool enabled)
        {
            try
            {
                m_checkBoxSideTextureFiles.Enabled = enabled;
                m_checkBoxSideTilingU.Enabled = enabled;
                m_checkBoxSideTilingV.Enabled = enabled;
                m_checkBoxSideRepeatMode.Enabled = enabled;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Top texture group: EnableCheckBoxs enables it only for FaceType.
        /// </summary>
        private void SetAllTopCheckBoxEnabled(bool enabled)
        {
            try
            {
                m_checkBoxTopTextureFile.Enabled = enabled;
                m_checkBoxTopTilingU.Enabled = enabled;
                m_checkBoxTopTilingV.Enabled = enabled;
                m_checkBoxTopRepeatMode.Enabled = enabled;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置CheckBox可用性
        /// </summary>
        private void EnableCheckBoxs()
        {
            try
            {
                // All other boxes are disabled while the use-layer box is disabled or unticked, or
                // while it is ticked with "use layer property" chosen. Only "use own property"
                // opens them up.
                if (!m_checkBoxUseLayerProperty.Enabled || !m_checkBoxUseLayerProperty.Checked || (m_checkBoxUseLayerProperty.Checked && m_isUseLayerProperty))
                {
                    m_checkBoxAltituteMode.Enabled = false;
                    m_checkBoxUnderMode.Enabled = false;
                    m_checkBoxFillMode.Enabled = false;
                    SetCustomCheckBoxEnabled(false);
                    SetAllSideCheckBoxEnabled(false);
                    SetAllTopCheckBoxEnabled(false);
                }
                else
                {
                    m_checkBoxAltituteMode.Enabled = true;
                    m_checkBoxUnderMode.Enabled = true;
                    // With the altitude box unticked only FaceType gets the fill-mode box. With it
                    // ticked, PointType gets it too, unless the chosen mode is Clamp.
                    if (!m_checkBoxAltituteMode.Enabled || !m_checkBoxAltituteMode.Checked)
                    {
                        m_checkBoxFillMode.Enabled = m_symbolType == _SymbolType.FaceType ? true : false;
                    }
                    else
                    {
                        m_checkBoxFillMode.Enabled = m_symbolType == _SymbolType.FaceType || (m_symbolType == _SymbolType.PointType && m_desktopAltitude.DesktopAltitudeMode != DesktopAltitudeMode.Clamp);
                    }
                    // Height and texture boxes need a ticked altitude box with a mode other than
                    // Clamp. For example, PointType with Relative ticked enables the heights and
                    // the side group, but not the top group.
                    if (!m_checkBoxAltituteMode.Enabled || !m_checkBoxAltituteMode.Checked || (m_checkBoxAltituteMode.Checked && m_desktopAltitude.DesktopAltitudeMode == DesktopAltitudeMode.Clamp))
                    {
                        SetCustomCheckBoxEnabled(false);
                        SetAllSideCheckBoxEnabled(false);
                        SetAllTopCheckBoxEnabled(false);
                    }
                    else
                    {
                        if (m_symbolType == _SymbolType.LayerType)
                        {
                            SetCustomCheckBoxEnabled(true);
                            SetAllSideCheckBoxEnabled(false);
                            SetAllTopCheckBoxEnabled(false);
                        }
                        else if (m_symbolType == _SymbolType.PointType)
                        {
                            SetCustomCheckBoxEnabled(true);
                            SetAllSideCheckBoxEnabled(true);
                            SetAllTopCheckBoxEnabled(false);
                        }
                        else
                        {
                            SetCustomCheckBoxEnabled(true);
                            SetAllSideCheckBoxEnabled(true);
                            SetAllTopCheckBoxEnabled(true);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置属性控件可用性
        /// </summary>
        private void EnablePropertyControls()
        {
            try
            {
                // Each input control is enabled only while its own check box is both ticked and
                // enabled, so disabling a box in EnableCheckBoxs also locks its input.
                if (m_checkBoxUseLayerProperty.Checked && m_checkBoxUseLayerProperty.Enabled)
                {
                    m_comboBoxUseLayerProperty.Enabled = true;
                }
                else
                {
                    m_comboBoxUseLayerProperty.Enabled = false;
                }
                if (m_checkBoxAltituteMode.Checked && m_checkBoxAltituteMode.Enabled)
                {
                    m_comboBoxAltituteMode.Enabled = true;
                }
                else
                {
                    m_comboBoxAltituteMode.Enabled = false;
                }
                // The upper/under choice also requires the altitude combo to be off index 0
                // (ClampToGround). This combo index is read even when the altitude box itself is
                // unticked.
                if (m_checkBoxUnderMode.Checked && m_checkBoxUnderMode.Enabled && m_comboBoxAltituteMode.SelectedIndex != 0)
                {
                    m_comboBoxDataFrom.Enabled = true;
                }
                else
                {
                    m_comboBoxDataFrom.Enabled = false;
                }
                if (m_checkBoxFillMode.Checked && m_checkBoxFillMode.Enabled)
                {
                    m_comboBoxFillMode.Enabled = true;
                }
                else
                {
                    m_comboBoxFillMode.Enabled = false;
                }
                if (m_checkBoxBottomAltitude.Checked && m_checkBoxBottomAltitude.Enabled)
                {
                    m_textBoxBottomAltitude.Enabled = true;
                }
                else
                {
                    m_textBoxBottomAltitude.Enabled = false;
                }
                if (m_checkBoxExtendedHeight.Checked && m_checkBoxExtendedHeight.Enabled)
                {
                    m_textBoxExtendedHeight.Enabled = true;
                }
                else
                {
                    m_textBoxExtendedHeight.Enabled = false;
                }
                if (m_checkBoxSideRepeatMode.Checked && m_checkBoxSideRepeatMode.Enabled)
                {
                    m_comboBoxSideRepeatMode.Enabled = true;
                }
                else
                {
                    m_comboBoxSideRepeatMode.Enabled = false;
                }
                if (m_checkBoxTopRepeatMode.Checked && m_checkBoxTopRepeatMode.Enabled)
                {
                    m_comboBoxTopRepeatMode.Enabled = true;
                }
                else
                {
                    m_comboBoxTopRepeatMode.Enabled = false;
                }
                if (m_checkBoxSideTextureFiles.Checked && m_checkBoxSideTextureFiles.Enabled)
                {
                    m_textBoxWithButtonSideTextureFiles.Enabled = true;
                }
                else
                {
                    m_textBoxWithButtonSideTextureFiles.Enabled = false;
                }
                if (m_checkBoxSideTilingU.Checked && m_checkBoxSideTilingU.Enabled)
                {
                    m_textBoxSideTilingU.Enabled = true;
                }
                else
                {
                    m_textBoxSideTilingU.Enabled = false;
                }
                if (m_checkBoxSideTilingV.Checked && m_checkBoxSideTilingV.Enabled)
                {
                    m_textBoxSideTilingV.Enabled = true;
                }
                else
                {
                    m_textBoxSideTilingV.Enabled = false;
                }
                if (m_checkBoxTopTextureFile.Checked && m_checkBoxTopTextureFile.Enabled)
                {
                    m_textBoxWithButtonTopTextureFile.Enabled = true;
                }
                else
                {
                    m_textBoxWithButtonTopTextureFile.Enabled = false;
                }
                if (m_checkBoxTopTilingU.Checked && m_checkBoxTopTilingU.Enabled)
                {
                    m_textBoxTopTilingU.Enabled = true;
                }
                else
                {
                    m_textBoxTopTilingU.Enabled = false;
                }
                if (m_checkBoxTopTilingV.Checked && m_checkBoxTopTilingV.Enabled)
                {
                    m_textBoxTopTilingV.Enabled = true;
                }
                else
                {
                    m_textBoxTopTilingV.Enabled = false;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 内部属性
        /// <summary>
        /// Starts from true, and any active setting whose form value differs from the style makes
        /// the result false. With no active box the result is true, which SetGeoStyle and
        /// SetApplyButtonEnabled both rely on.
        /// </summary>
        private bool StyleEqual(GeoStyle3D style)
        {
            bool equal = true;
            // Splits the style's single AltitudeMode into a desktop mode and an underground flag,
            // so the two parts can be compared separately, each under its own check box.
            DesktopAltitude dA = new DesktopAltitude();
            dA.Fill(style.AltitudeMode);
            if (m_checkBoxAltituteMode.Enabled && m_checkBoxAltituteMode.Checked && m_desktopAltitude.DesktopAltitudeMode != dA.DesktopAltitudeMode)
            {
                equal = false;
            }
            if (m_checkBoxUnderMode.Enabled && m_checkBoxUnderMode.Checked && m_desktopAltitude.IsUseUnderMode != dA.IsUseUnderMode)
            {
                equal = false;
            }
            if (m_checkBoxFillMode.Enabled && m_checkBoxFillMode.Checked && m_fillMode != style.FillMode)
            {
                equal = false;
            }
            // Heights and tilings are compared as exact doubles, so any difference in the stored
            // value counts as a change.
            if (m_checkBoxBottomAltitude.Enabled && m_checkBoxBottomAltitude.Checked && m_bottomAltitude != style.BottomAltitude)
            {
                equal = false;
            }
            if (m_checkBoxExtendedHeight.Enabled && m_checkBoxExtendedHeight.Checked && m_extendedHeight != style.ExtendedHeight)
            {
                equal = false;
            }
            // Compares the whole side list in order; see IsTheSameArray.
            if (m_checkBoxSideTextureFiles.Enabled && m_checkBoxSideTextureFiles.Checked && !IsTheSameArray(style.SideTextureFiles, m_sideTexturePaths))
            {
                equal = false;
            }
            // Compares the top text box with the style's TopTextureFile by string Equals.
            if (m_checkBoxTopTextureFile.Enabled && m_checkBoxTopTextureFile.Checked && !m_textBoxWithButtonTopTextureFile.Text.Equals(style.TopTextureFile))
            {
                equal = false;
            }
            if (m_checkBoxSideTilingU.Enabled && m_checkBoxSideTilingU.Checked && m_sideTilingU != style.TilingU)
            {
                equal = false;
            }
            if (m_checkBoxSideTilingV.Enabled && m_checkBoxSideTilingV.Checked && m_sideTilingV != style.TilingV)
            {
                equal = false;
            }
            if (m_checkBoxTopTilingU.Enabled && m_checkBoxTopTilingU.Checked && m_topTilingU != style.TopTilingU)
            {
                equal = false;
            }
            if (m_checkBoxTopTilingV.Enabled && m_checkBoxTopTilingV.Checked && m_topTilingV != style.TopTilingV)
            {
                equal = false;
            }
            // Repeat modes are compared through the selected combo index, not through the stored
            // m_sideRepeatMode or m_topRepeatMode fields.
            if (m_checkBoxSideRepeatMode.Enabled && m_checkBoxSideRepeatMode.Checked && !TextureRepeatModeEqual(style.TextureRepeatMode, m_comboBoxSideRepeatMode.SelectedIndex))
            {
                equal = false;
            }
            if (m_checkBoxTopRepeatMode.Enabled && m_checkBoxTopRepeatMode.Checked && !TextureRepeatModeEqual(style.TopTextureRepeatMode, m_comboBoxTopRepeatMode.SelectedIndex))
            {
                equal = false;
            }
            return equal;
        }

        /// <summary>
        /// Maps index 0 to RepeatTimes and index 1 to RealSize. Any other index, such as -1 with
        /// nothing selected, counts as equal.
        /// </summary>
        private bool TextureRepeatModeEqual(TextureRepeatMode mode, int selectedIndex)
        {
            bool equal = true;
            if (selectedIndex == 0)
            {
                if (mode != TextureRepeatMode.RepeatTimes)
                {
                    equal = false;
                }
            }
            else if (selectedIndex == 1)
            {
                if (mode != TextureRepeatMode.RealSize)
                {
                    equal = false;
                }
            }
            return equal;
        }

        /// <summary>
        /// 判断当前界面中数组与初始模型数组是否相同
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="desString"></param>
        /// <returns></returns>
        private bool IsTheSameArray(string[] srcString, string[] desString)
        {
            // Compares element by element in order with ordinal string equality: ["a","b"] against
            // ["b","a"] gives false, and different lengths give false at once. A null argument
            // throws inside the try, is logged, and yields false.
            bool isSame = false;
            try
            {
                if (srcString.Length == desString.Length)
                {
                    isSame = true;
                    for (int i = 0; i < srcString.Length; i++)
                    {
                        if (srcString[i] != desString[i])
                        {
                            isSame = false;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return isSame;
        }
        #endregion
        #region 设置界面的生成
        /// <summary>
        /// 根据填充模式选中下拉框中的项
        /// </summary>
        /// <param name="fillMode"></param>
        private void SetComboBoxFillMode3D(FillMode3D fillMode)
        {
            // Selects the first item whose stored enum equals the argument and records it in
            // m_fillMode. If no item matches, both the selection and m_fillMode stay unchanged.
            for (int i = 0; i < m_comboBoxFillMode.Items.Count; i++)
            {
                ComboBoxItem<FillMode3D> item = m_comboBoxFillMode.Items[i] as ComboBoxItem<FillMode3D>;
                if (fillMode == item.Data)
                {
                    m_fillMode = fillMode;
                    // Setting the index also fires m_comboBoxFillMode_SelectedIndexChanged, which
                    // writes the same value to m_fillMode and re-evaluates the buttons.
                    m_comboBoxFillMode.SelectedIndex = i;
                    return;
                }
            }
        }

        private void SetComboBoxAltitute(DesktopAltitudeMode mode)
        {
            try
            {
                // The indices mirror the item order set in InitializeResources. Selecting an item
                // fires the altitude handler, which writes the mode back into m_desktopAltitude.
                if (mode == DesktopAltitudeMode.Clamp)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 0;
                }
                else if (mode == DesktopAltitudeMode.Absolute)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 1;
                }
                else if (mode == DesktopAltitudeMode.Relative)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 2;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SetComboBoxUnder(bool isFromUnder)
        {
            try
            {
                // Searches by the bool tag rather than by position. If no tag matches, the
                // selection stays as it was.
                for (int i = 0; i < m_comboBoxDataFrom.Items.Count; i++)
                {
                    bool itemIsFromUnder = (bool)(m_comboBoxDataFrom.Items[i] as ComboBoxItem).Data;
                    if (itemIsFromUnder == isFromUnder)
                    {
                        m_comboBoxDataFrom.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据图层的模型材质设置初始化当前界面
        /// </summary>
        /// <param name="geoStyle"></param>
        internal void Initialize(GeoStyle3D geoStyle)
        {
            // Pushes a style into the controls and its backing fields, then snapshots the
            // resulting form state into m_geoStyle3D as the baseline for Apply and OK.
            try
            {
                // Suppresses button updates while the controls below fire their change handlers.
                m_isInitialControls = true;
                // A fresh baseline object; SetGeoStyle at the end writes the form's active
                // settings into it.
                m_geoStyle3D = new GeoStyle3D();
                m_desktopAltitude.Fill(geoStyle.AltitudeMode);
                SetComboBoxAltitute(m_desktopAltitude.DesktopAltitudeMode);
                SetComboBoxUnder(m_desktopAltitude.IsUseUnderMode);
                SetComboBoxFillMode3D(geoStyle.FillMode);
                this.m_textBoxBottomAltitude.Value = geoStyle.BottomAltitude;
                this.m_textBoxExtendedHeight.Value = geoStyle.ExtendedHeight;
                this.m_textBoxSideTilingU.Value = geoStyle.TilingU;
                this.m_textBoxSideTilingV.Value = geoStyle.TilingV;
                this.m_textBoxTopTilingU.Value = geoStyle.TopTilingU;
                this.m_textBoxTopTilingV.Value = geoStyle.TopTilingV;
                // The shared handler only raises m_IsInputError, which the next
                // SetApplyButtonEnabled turns into disabled buttons.
                this.m_textBoxBottomAltitude.ErrorInputed += ErrorInputed;
                this.m_textBoxExtendedHeight.ErrorInputed += ErrorInputed;
                this.m_textBoxSideTilingU.ErrorInputed += ErrorInputed;
                this.m_textBoxSideTilingV.ErrorInputed += ErrorInputed;
                this.m_textBoxTopTilingU.ErrorInputed += ErrorInputed;
                this.m_textBoxTopTilingV.ErrorInputed += ErrorInputed;
                // A repeat mode other than the two listed leaves the combo's selection as it was.
                if (geoStyle.TextureRepeatMode == TextureRepeatMode.RepeatTimes)
                {
                    m_comboBoxSideRepeatMode.SelectedIndex = 0;
                }
                else if (geoStyle.TextureRepeatMode == TextureRepeatMode.RealSize)
                {
                    m_comboBoxSideRepeatMode.SelectedIndex = 1;
                }
                if (geoStyle.TopTextureRepeatMode == TextureRepeatMode.RepeatTimes)
                {
                    m_comboBoxTopRepeatMode.SelectedIndex = 0;
                }
                else if (geoStyle.TopTextureRepeatMode == TextureRepeatMode.RealSize)
                {
                    m_comboBoxTopRepeatMode.SelectedIndex = 1;
                }
                // Joins the list with ';' and then drops the leading separator: ["a.png","b.png"]
                // becomes ";a.png;b.png" and then "a.png;b.png". Every assignment fires
                // TextChanged and re-splits, so m_sideTexturePaths ends up matching the final
                // text.
                m_textBoxWithButtonSideTextureFiles.Text = string.Empty;
                foreach (string path in geoStyle.SideTextureFiles)
                {
                    m_textBoxWithButtonSideTextureFiles.Text += ";" + path;
                }
                if (m_textBoxWithButtonSideTextureFiles.Text.Length > 0)
                {
                    m_textBoxWithButtonSideTextureFiles.Text = m_textBoxWithButtonSideTextureFiles.Text.Remove(0, 1);
                }
                m_textBoxWithButtonTopTextureFile.Text = geoStyle.TopTextureFile;
                // Loads the style's mode again, because the combo selection handlers above have
                // written their own values into m_desktopAltitude.
                m_desktopAltitude.Fill(geoStyle.AltitudeMode);
                // The fields are set directly from the style, not left to the ValueChanged
                // handlers of the numeric boxes.
                m_bottomAltitude = geoStyle.BottomAltitude;
                m_extendedHeight = geoStyle.ExtendedHeight;
                m_sideTilingU = geoStyle.TilingU;
                m_sideTilingV = geoStyle.TilingV;
                m_sideRepeatMode = geoStyle.TextureRepeatMode;
                m_topTilingU = geoStyle.TopTilingU;
                m_topTilingV = geoStyle.TopTilingV;
                m_topRepeatMode = geoStyle.TopTextureRepeatMode;
                // Writes the form's active settings into the new snapshot, which
                // SetApplyButtonEnabled later compares against.
                SetGeoStyle(m_geoStyle3D);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even after a failure: it refreshes the enabled states, forces Apply and OK
                // off for the freshly loaded state, and allows button updates again.
                EnableCheckBoxs();
                EnablePropertyControls();
                m_buttonApply.Enabled = false;
                m_buttonOK.Enabled = false;
                m_isInitialControls = false;
            }
        }

        /// <summary>
        /// 根据是否使用图层属性设置下拉框选中项
        /// </summary>
        private void SetComboBoxUseLayerProperty()
        {
            try
            {
                // true selects index 0 ("use layer property"), false selects index 1. The change
                // handler then sets m_isUseLayerProperty to the same value.
                if (m_isUseLayerProperty)
                {
                    m_comboBoxUseLayerProperty.SelectedIndex = 0;
                }
                else
                {
                    m_comboBoxUseLayerProperty.SelectedIndex = 1;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SetComboBoxAltituteMode(AltitudeMode mode)
        {
            try
            {
                if (mode == AltitudeMode.Absolute)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 0;
                }
                else if (mode == AltitudeMode.ClampToGround)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 1;
                }
                else if (mode == AltitudeMode.RelativeToGround)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 2;
                }
                else if (mode == AltitudeMode.RelativeToUnderground)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 3;
                }
                else if (mode == AltitudeMode.AbsoluteUnderGround)
                {
                    m_comboBoxAltituteMode.SelectedIndex = 4;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The inverse of SetComboBoxAltitute. Any index other than 1 or 2, including -1 with
        /// nothing selected, yields Clamp.
        /// </summary>
        private DesktopAltitudeMode GetSelectedDesktopAltitudeMode()
        {
            DesktopAltitudeMode altitudeMode = DesktopAltitudeMode.Clamp;
            try
            {
                if (m_comboBoxAltituteMode.SelectedIndex == 0)
                {
                    altitudeMode = DesktopAltitudeMode.Clamp;
                }
                else if (m_comboBoxAltituteMode.SelectedIndex == 1)
                {
                    altitudeMode = DesktopAltitudeMode.Absolute;
                }
                else if (m_comboBoxAltituteMode.SelectedIndex == 2)
                {
                    altitudeMode = DesktopAltitudeMode.Relative;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return altitudeMode;
        }

        /// <summary>
        /// Starts from the given mode and takes from the form only the parts whose boxes are
        /// enabled and ticked.
        /// </summary>
        private AltitudeMode GetCombinedAltitudeMode(AltitudeMode current)
        {
            DesktopAltitude altitude = new DesktopAltitude();
            altitude.Fill(current);
            if (m_checkBoxAltituteMode.Enabled && m_checkBoxAltituteMode.Checked)
            {
                altitude.Fill(m_desktopAltitude.DesktopAltitudeMode);
            }
            if (m_checkBoxUnderMode.Enabled && m_checkBoxUnderMode.Checked)
            {
                altitude.Fill(m_desktopAltitude.IsUseUnderMode);
            }
            // Returned as one AltitudeMode so callers can assign it straight to
            // GeoStyle3D.AltitudeMode.
            return altitude.AltitudeMode;
        }

        /// <summary>
        /// Only sets the flag; it is consumed and cleared by the next SetApplyButtonEnabled call.
        /// </summary>
        private void ErrorInputed(object sender, TextBoxNumeric.ErrorEventArgs e)
        {
            m_IsInputError = true;
        }
        #endregion
        #region 控件值变化事件
        /// <summary>
        /// 纹理设置中顶层文件改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxWithButtonTopTextureFile_TextChanged(object sender, EventArgs e)
        {
            // The top box holds a single path, so it is checked directly without splitting.
            try
            {
                IsTexturePathExisted();
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 纹理设置中侧边文件改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxWithButtonSideTextureFiles_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both ',' and ';' separate entries: "a.png,b.png;c.png" gives three paths. This
                // must happen before IsTexturePathExisted, which walks this array.
                m_sideTexturePaths = m_textBoxWithButtonSideTextureFiles.Text.Split(',', ';');
                IsTexturePathExisted();
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置面板可用性改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all fourteen check boxes. Apply is re-evaluated first, and the box and
            // input enabled states follow.
            try
            {
                SetApplyButtonEnabled();
                EnableCheckBoxs();
                EnablePropertyControls();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxUseLayerProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means "use layer property". That choice disables every other box through
            // EnableCheckBoxs.
            if (m_comboBoxUseLayerProperty.SelectedIndex == 0)
            {
                m_isUseLayerProperty = true;
            }
            else
            {
                m_isUseLayerProperty = false;
            }
            EnableCheckBoxs();
            EnablePropertyControls();
            SetApplyButtonEnabled();
        }

        private void m_comboBoxAltituteMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen mode in m_desktopAltitude. The rules then run again, because Clamp
            // turns off the height and texture boxes and, for points, the fill-mode box.
            m_desktopAltitude.Fill(GetSelectedDesktopAltitudeMode());
            EnableCheckBoxs();
            EnablePropertyControls();
            SetApplyButtonEnabled();
        }

        private void m_comboBoxDataFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the bool tag of the selected item: true for under, false for upper.
            bool isFromUnder = (bool)((ComboBoxItem)m_comboBoxDataFrom.SelectedItem).Data;
            m_desktopAltitude.Fill(isFromUnder);
            EnableCheckBoxs();
            EnablePropertyControls();
            SetApplyButtonEnabled();
        }

        private void m_comboBoxFillMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the enum carried by the selected typed item into m_fillMode.
            ComboBoxItem<FillMode3D> item = m_comboBoxFillMode.SelectedItem as ComboBoxItem<FillMode3D>;
            m_fillMode = item.Data;
            SetApplyButtonEnabled();
        }

        private void m_comboBoxTopRepeatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Besides storing the mode, it swaps the tiling labels between repeat-count and
            // real-size wording. The side handler below does the same for the side group.
            if (m_comboBoxTopRepeatMode.SelectedIndex == 0)
            {
                m_topRepeatMode = TextureRepeatMode.RepeatTimes;
                this.m_checkBoxTopTilingU.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingU;
                this.m_checkBoxTopTilingV.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;
            }
            else if (m_comboBoxTopRepeatMode.SelectedIndex == 1)
            {
                m_topRepeatMode = TextureRepeatMode.RealSize;
                this.m_checkBoxTopTilingU.Text = RealspaceViewResources.String_Theme3DTexture_RealSizeTilingU;
                this.m_checkBoxTopTilingV.Text = RealspaceViewResources.String_Theme3DTexture_RealSizeTilingV;
            }
            SetApplyButtonEnabled();
        }

        private void m_comboBoxSideRepeatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxSideRepeatMode.SelectedIndex == 0)
            {
                m_sideRepeatMode = TextureRepeatMode.RepeatTimes;
                this.m_checkBoxSideTilingU.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingU;
                this.m_checkBoxSideTilingV.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;
            }
            else if (m_comboBoxSideRepeatMode.SelectedIndex == 1)
            {
                m_sideRepeatMode = TextureRepeatMode.RealSize;
                this.m_checkBoxSideTilingU.Text = RealspaceViewResources.String_Theme3DTexture_RealSizeTilingU;
                this.m_checkBoxSideTilingV.Text = RealspaceViewResources.String_Theme3DTexture_RealSizeTilingV;
            }
            SetApplyButtonEnabled();
        }

        private void m_textBoxBottomAltitude_ValueChanged(object sender, EventArgs e)
        {
            // Each numeric box copies its value into its backing field, which SetGeoStyle and
            // StyleEqual read, and then re-evaluates the buttons.
            m_bottomAltitude = m_textBoxBottomAltitude.Value;
            SetApplyButtonEnabled();
        }

        private void m_textBoxExtendedHeight_ValueChanged(object sender, EventArgs e)
        {
            m_extendedHeight = m_textBoxExtendedHeight.Value;
            SetApplyButtonEnabled();
        }

        private void m_textBoxSideTilingU_ValueChanged(object sender, EventArgs e)
        {
            m_sideTilingU = m_textBoxSideTilingU.Value;
            SetApplyButtonEnabled();
        }

        private void m_textBoxSideTilingV_ValueChanged(object sender, EventArgs e)
        {
            m_sideTilingV = m_textBoxSideTilingV.Value;
            SetApplyButtonEnabled();
        }

        private void m_textBoxTopTilingU_ValueChanged(object sender, EventArgs e)
        {
            m_topTilingU = m_textBoxTopTilingU.Value;
            SetApplyButtonEnabled();
        }

        private void m_textBoxTopTilingV_ValueChanged(object sender, EventArgs e)
        {
            m_topTilingV = m_textBoxTopTilingV.Value;
            SetApplyButtonEnabled();
        }
        #endregion

        #region 按钮
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Subscribers run first and see the form before the snapshot is refreshed.
                // SetGeoStyle(m_geoStyle3D) then makes the current form the new baseline, so Apply
                // stays off until the next change.
                if (ApplyButtonClicked != null)
                {
                    ApplyButtonClicked(this, new EventArgs());
                    m_isCancel = false;
                    SetGeoStyle(m_geoStyle3D);
                    // The recorded layer choice moves forward only while the use-layer box is
                    // active.
                    if (m_checkBoxUseLayerProperty.Checked && m_checkBoxUseLayerProperty.Enabled)
                    {
                        m_originalIsUserLayerProperty = m_isUseLayerProperty;
                    }
                    m_buttonApply.Enabled = false;
                    // Tells OK that the current edits were already sent to subscribers.
                    m_isApplied = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ApplyButtonClicked != null)
                {
                    // Avoids raising the event a second time for edits that Apply has already
                    // sent.
                    if (!m_isApplied)
                    {
                        ApplyButtonClicked(this, new EventArgs());
                    }
                    m_isCancel = false;
                    m_isApplied = false;
                    this.Close();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without raising ApplyButtonClicked, so nothing edited since the last
                // Apply reaches the subscribers. IsCancel reports true afterwards.
                this.Close();
                m_isCancel = true;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 界面变量
        /// <summary>
        /// Entries split from the side texture box. An empty box gives one empty string, not an
        /// empty array.
        /// </summary>
        private String[] m_sideTexturePaths;
        private double m_bottomAltitude;
        private double m_extendedHeight;
        private double m_sideTilingU;
        private double m_sideTilingV;
        private double m_topTilingU;
        private double m_topTilingV;
        private SuperMap.Data.TextureRepeatMode m_topRepeatMode;
        private SuperMap.Data.TextureRepeatMode m_sideRepeatMode;
        private SuperMap.Data.FillMode3D m_fillMode;
        /// <summary>
        /// The layer choice that counts as unchanged. The UseLayerProperty setter records it, and
        /// Apply advances it.
        /// </summary>
        private bool m_originalIsUserLayerProperty;
        private bool m_isUseLayerProperty;
        /// <summary>
        /// The altitude being edited, kept as a mode plus an underground flag. It is filled from
        /// the loaded style and from the two altitude combos.
        /// </summary>
        private DesktopAltitude m_desktopAltitude;
        /// <summary>
        /// Copied from LoadControlState. True compares the form with the snapshot only; false also
        /// turns the buttons off when no box is ticked.
        /// </summary>
        private bool m_enabled;
        private bool m_IsInputError;
        private SuperMap.Desktop.UI._SymbolType m_symbolType;
        /// <summary>
        /// Snapshot of the form's active settings, taken in Initialize and after each Apply;
        /// SetApplyButtonEnabled compares against it.
        /// </summary>
        private GeoStyle3D m_geoStyle3D;
        /// <summary>
        /// True between an Apply and the next detected change, so OK knows whether it still has to
        /// raise the event.
        /// </summary>
        private bool m_isApplied;
        private ErrorProvider m_errorProvider;
        private bool m_isCancel;
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when there is one, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and wiring. All fourteen check boxes share m_checkBox_CheckedChanged, OK
        /// is the AcceptButton, and Cancel is the CancelButton with DialogResult.Cancel. The
        /// extended-height and tiling boxes set MinValue to 0; the bottom-altitude box sets no
        /// minimum.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxBottomAltitude = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTopTilingV = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTopTilingU = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTopTextureFile = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxExtendedHeight = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxSideTilingU = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxSideTextureFiles = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxBottomAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxExtendedHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxTopTilingU = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxWithButtonTopTextureFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_textBoxWithButtonSideTextureFiles = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_textBoxTopTilingV = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxSideTilingV = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSideTilingU = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSideTilingV = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxSideRepeatMode = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxSideRepeatMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxTopRepeatMode = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxTopRepeatMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxTop = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxSide = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxAltituteMode = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxAltituteMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxUseLayerProperty = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxUseLayerProperty = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxUnderMode = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxDataFrom = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFillMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxFillMode = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxTop.SuspendLayout();
            this.m_groupBoxSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxBottomAltitude
            // 
            this.m_checkBoxBottomAltitude.AutoSize = true;
            this.m_checkBoxBottomAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBottomAltitude.Location = new System.Drawing.Point(12, 118);
            this.m_checkBoxBottomAltitude.Name = "m_checkBoxBottomAltitude";
            this.m_checkBoxBottomAltitude.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxBottomAltitude.TabIndex = 8;
            this.m_checkBoxBottomAltitude.Text = "BottomAltitude:";
            this.m_checkBoxBottomAltitude.UseVisualStyleBackColor = true;
            this.m_checkBoxBottomAltitude.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxTopTilingV
            // 
            this.m_checkBoxTopTilingV.AutoSize = true;
            this.m_checkBoxTopTilingV.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTopTilingV.Location = new System.Drawing.Point(6, 102);
            this.m_checkBoxTopTilingV.Name = "m_checkBoxTopTilingV";
            this.m_checkBoxTopTilingV.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxTopTilingV.TabIndex = 7;
            this.m_checkBoxTopTilingV.Text = "TopTilingV:";
            this.m_checkBoxTopTilingV.UseVisualStyleBackColor = true;
            this.m_checkBoxTopTilingV.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxTopTilingU
            // 
            this.m_checkBoxTopTilingU.AutoSize = true;
            this.m_checkBoxTopTilingU.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTopTilingU.Location = new System.Drawing.Point(6, 75);
            this.m_checkBoxTopTilingU.Name = "m_checkBoxTopTilingU";
            this.m_checkBoxTopTilingU.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxTopTilingU.TabIndex = 5;
            this.m_checkBoxTopTilingU.Text = "TopTilingU:";
            this.m_checkBoxTopTilingU.UseVisualStyleBackColor = true;
            this.m_checkBoxTopTilingU.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxTopTextureFile
            // 
            this.m_checkBoxTopTextureFile.AutoSize = true;
            this.m_checkBoxTopTextureFile.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTopTextureFile.Location = new System.Drawing.Point(6, 25);
            this.m_checkBoxTopTextureFile.Name = "m_checkBoxTopTextureFile";
            this.m_checkBoxTopTextureFile.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxTopTextureFile.TabIndex = 1;
            this.m_checkBoxTopTextureFile.Text = "TextureFile:";
            this.m_checkBoxTopTextureFile.UseVisualStyleBackColor = true;
            this.m_checkBoxTopTextureFile.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxExtendedHeight
            // 
            this.m_checkBoxExtendedHeight.AutoSize = true;
            this.m_checkBoxExtendedHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxExtendedHeight.Location = new System.Drawing.Point(12, 145);
            this.m_checkBoxExtendedHeight.Name = "m_checkBoxExtendedHeight";
            this.m_checkBoxExtendedHeight.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxExtendedHeight.TabIndex = 10;
            this.m_checkBoxExtendedHeight.Text = "ExtendedHeight:";
            this.m_checkBoxExtendedHeight.UseVisualStyleBackColor = true;
            this.m_checkBoxExtendedHeight.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxSideTilingU
            // 
            this.m_checkBoxSideTilingU.AutoSize = true;
            this.m_checkBoxSideTilingU.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSideTilingU.Location = new System.Drawing.Point(6, 73);
            this.m_checkBoxSideTilingU.Name = "m_checkBoxSideTilingU";
            this.m_checkBoxSideTilingU.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxSideTilingU.TabIndex = 5;
            this.m_checkBoxSideTilingU.Text = "SideTilingU:";
            this.m_checkBoxSideTilingU.UseVisualStyleBackColor = true;
            this.m_checkBoxSideTilingU.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxSideTextureFiles
            // 
            this.m_checkBoxSideTextureFiles.AutoSize = true;
            this.m_checkBoxSideTextureFiles.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSideTextureFiles.Location = new System.Drawing.Point(6, 25);
            this.m_checkBoxSideTextureFiles.Name = "m_checkBoxSideTextureFiles";
            this.m_checkBoxSideTextureFiles.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxSideTextureFiles.TabIndex = 1;
            this.m_checkBoxSideTextureFiles.Text = "TextureFiles:";
            this.m_checkBoxSideTextureFiles.UseVisualStyleBackColor = true;
            this.m_checkBoxSideTextureFiles.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(233, 447);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 15;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(314, 447);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 16;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxBottomAltitude
            // 
            this.m_textBoxBottomAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBottomAltitude.DecimalDigits = 22;
            this.m_textBoxBottomAltitude.Location = new System.Drawing.Point(138, 116);
            this.m_textBoxBottomAltitude.Name = "m_textBoxBottomAltitude";
            this.m_textBoxBottomAltitude.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxBottomAltitude.TabIndex = 9;
            this.m_textBoxBottomAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottomAltitude.Value = 0D;
            this.m_textBoxBottomAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxBottomAltitude_ValueChanged);
            // 
            // m_textBoxExtendedHeight
            // 
            this.m_textBoxExtendedHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxExtendedHeight.DecimalDigits = 22;
            this.m_textBoxExtendedHeight.Location = new System.Drawing.Point(138, 143);
            this.m_textBoxExtendedHeight.MinValue = 0D;
            this.m_textBoxExtendedHeight.Name = "m_textBoxExtendedHeight";
            this.m_textBoxExtendedHeight.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxExtendedHeight.TabIndex = 11;
            this.m_textBoxExtendedHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxExtendedHeight.Value = 0D;
            this.m_textBoxExtendedHeight.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxExtendedHeight_ValueChanged);
            // 
            // m_textBoxTopTilingU
            // 
            this.m_textBoxTopTilingU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTopTilingU.DecimalDigits = 22;
            this.m_textBoxTopTilingU.Location = new System.Drawing.Point(132, 73);
            this.m_textBoxTopTilingU.MinValue = 0D;
            this.m_textBoxTopTilingU.Name = "m_textBoxTopTilingU";
            this.m_textBoxTopTilingU.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxTopTilingU.TabIndex = 6;
            this.m_textBoxTopTilingU.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTopTilingU.Value = 0D;
            this.m_textBoxTopTilingU.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxTopTilingU_ValueChanged);
            // 
            // m_textBoxWithButtonTopTextureFile
            // 
            this.m_textBoxWithButtonTopTextureFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWithButtonTopTextureFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonTopTextureFile.Description = "";
            this.m_textBoxWithButtonTopTextureFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFile;
            this.m_textBoxWithButtonTopTextureFile.Filter = "";
            this.m_textBoxWithButtonTopTextureFile.InitialDirectory = null;
            this.m_textBoxWithButtonTopTextureFile.Location = new System.Drawing.Point(132, 20);
            this.m_textBoxWithButtonTopTextureFile.MultiSelect = false;
            this.m_textBoxWithButtonTopTextureFile.Name = "m_textBoxWithButtonTopTextureFile";
            this.m_textBoxWithButtonTopTextureFile.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxWithButtonTopTextureFile.TabIndex = 2;
            this.m_textBoxWithButtonTopTextureFile.Title = "";
            this.m_textBoxWithButtonTopTextureFile.TextChanged += new System.EventHandler(this.m_textBoxWithButtonTopTextureFile_TextChanged);
            // 
            // m_textBoxWithButtonSideTextureFiles
            // 
            this.m_textBoxWithButtonSideTextureFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWithButtonSideTextureFiles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonSideTextureFiles.Description = "";
            this.m_textBoxWithButtonSideTextureFiles.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFile;
            this.m_textBoxWithButtonSideTextureFiles.Filter = "";
            this.m_textBoxWithButtonSideTextureFiles.InitialDirectory = null;
            this.m_textBoxWithButtonSideTextureFiles.Location = new System.Drawing.Point(132, 18);
            this.m_textBoxWithButtonSideTextureFiles.MultiSelect = false;
            this.m_textBoxWithButtonSideTextureFiles.Name = "m_textBoxWithButtonSideTextureFiles";
            this.m_textBoxWithButtonSideTextureFiles.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxWithButtonSideTextureFiles.TabIndex = 2;
            this.m_textBoxWithButtonSideTextureFiles.Title = "";
            this.m_textBoxWithButtonSideTextureFiles.TextChanged += new System.EventHandler(this.m_textBoxWithButtonSideTextureFiles_TextChanged);
            // 
            // m_textBoxTopTilingV
            // 
            this.m_textBoxTopTilingV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTopTilingV.DecimalDigits = 22;
            this.m_textBoxTopTilingV.Location = new System.Drawing.Point(132, 100);
            this.m_textBoxTopTilingV.MinValue = 0D;
            this.m_textBoxTopTilingV.Name = "m_textBoxTopTilingV";
            this.m_textBoxTopTilingV.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxTopTilingV.TabIndex = 8;
            this.m_textBoxTopTilingV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTopTilingV.Value = 0D;
            this.m_textBoxTopTilingV.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxTopTilingV_ValueChanged);
            // 
            // m_checkBoxSideTilingV
            // 
            this.m_checkBoxSideTilingV.AutoSize = true;
            this.m_checkBoxSideTilingV.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSideTilingV.Location = new System.Drawing.Point(6, 100);
            this.m_checkBoxSideTilingV.Name = "m_checkBoxSideTilingV";
            this.m_checkBoxSideTilingV.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxSideTilingV.TabIndex = 7;
            this.m_checkBoxSideTilingV.Text = "SideTilingV:";
            this.m_checkBoxSideTilingV.UseVisualStyleBackColor = true;
            this.m_checkBoxSideTilingV.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_textBoxSideTilingU
            // 
            this.m_textBoxSideTilingU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSideTilingU.DecimalDigits = 22;
            this.m_textBoxSideTilingU.Location = new System.Drawing.Point(132, 71);
            this.m_textBoxSideTilingU.MinValue = 0D;
            this.m_textBoxSideTilingU.Name = "m_textBoxSideTilingU";
            this.m_textBoxSideTilingU.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxSideTilingU.TabIndex = 6;
            this.m_textBoxSideTilingU.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSideTilingU.Value = 0D;
            this.m_textBoxSideTilingU.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSideTilingU_ValueChanged);
            // 
            // m_textBoxSideTilingV
            // 
            this.m_textBoxSideTilingV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSideTilingV.DecimalDigits = 22;
            this.m_textBoxSideTilingV.Location = new System.Drawing.Point(132, 98);
            this.m_textBoxSideTilingV.MinValue = 0D;
            this.m_textBoxSideTilingV.Name = "m_textBoxSideTilingV";
            this.m_textBoxSideTilingV.Size = new System.Drawing.Size(251, 21);
            this.m_textBoxSideTilingV.TabIndex = 8;
            this.m_textBoxSideTilingV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSideTilingV.Value = 0D;
            this.m_textBoxSideTilingV.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSideTilingV_ValueChanged);
            // 
            // m_checkBoxSideRepeatMode
            // 
            this.m_checkBoxSideRepeatMode.AutoSize = true;
            this.m_checkBoxSideRepeatMode.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSideRepeatMode.Location = new System.Drawing.Point(6, 47);
            this.m_checkBoxSideRepeatMode.Name = "m_checkBoxSideRepeatMode";
            this.m_checkBoxSideRepeatMode.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxSideRepeatMode.TabIndex = 3;
            this.m_checkBoxSideRepeatMode.Text = "RepeatMode:";
            this.m_checkBoxSideRepeatMode.UseVisualStyleBackColor = true;
            this.m_checkBoxSideRepeatMode.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_comboBoxSideRepeatMode
            // 
            this.m_comboBoxSideRepeatMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSideRepeatMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSideRepeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSideRepeatMode.FormattingEnabled = true;
            this.m_comboBoxSideRepeatMode.Location = new System.Drawing.Point(132, 45);
            this.m_comboBoxSideRepeatMode.Name = "m_comboBoxSideRepeatMode";
            this.m_comboBoxSideRepeatMode.Size = new System.Drawing.Size(251, 20);
            this.m_comboBoxSideRepeatMode.TabIndex = 4;
            this.m_comboBoxSideRepeatMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSideRepeatMode_SelectedIndexChanged);
            // 
            // m_checkBoxTopRepeatMode
            // 
            this.m_checkBoxTopRepeatMode.AutoSize = true;
            this.m_checkBoxTopRepeatMode.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTopRepeatMode.Location = new System.Drawing.Point(6, 49);
            this.m_checkBoxTopRepeatMode.Name = "m_checkBoxTopRepeatMode";
            this.m_checkBoxTopRepeatMode.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxTopRepeatMode.TabIndex = 3;
            this.m_checkBoxTopRepeatMode.Text = "RepeatMode:";
            this.m_checkBoxTopRepeatMode.UseVisualStyleBackColor = true;
            this.m_checkBoxTopRepeatMode.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_comboBoxTopRepeatMode
            // 
            this.m_comboBoxTopRepeatMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTopRepeatMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTopRepeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTopRepeatMode.FormattingEnabled = true;
            this.m_comboBoxTopRepeatMode.Location = new System.Drawing.Point(132, 47);
            this.m_comboBoxTopRepeatMode.Name = "m_comboBoxTopRepeatMode";
            this.m_comboBoxTopRepeatMode.Size = new System.Drawing.Size(251, 20);
            this.m_comboBoxTopRepeatMode.TabIndex = 4;
            this.m_comboBoxTopRepeatMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTopRepeatMode_SelectedIndexChanged);
            // 
            // m_groupBoxTop
            // 
            this.m_groupBoxTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTop.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTop.Controls.Add(this.m_comboBoxTopRepeatMode);
            this.m_groupBoxTop.Controls.Add(this.m_checkBoxTopRepeatMode);
            this.m_groupBoxTop.Controls.Add(this.m_checkBoxTopTextureFile);
            this.m_groupBoxTop.Controls.Add(this.m_textBoxWithButtonTopTextureFile);
            this.m_groupBoxTop.Controls.Add(this.m_textBoxTopTilingU);
            this.m_groupBoxTop.Controls.Add(this.m_checkBoxTopTilingU);
            this.m_groupBoxTop.Controls.Add(this.m_textBoxTopTilingV);
            this.m_groupBoxTop.Controls.Add(this.m_checkBoxTopTilingV);
            this.m_groupBoxTop.Location = new System.Drawing.Point(6, 309);
            this.m_groupBoxTop.Name = "m_groupBoxTop";
            this.m_groupBoxTop.Size = new System.Drawing.Size(393, 132);
            this.m_groupBoxTop.TabIndex = 13;
            this.m_groupBoxTop.TabStop = false;
            this.m_groupBoxTop.Text = "topTexture";
            // 
            // m_groupBoxSide
            // 
            this.m_groupBoxSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSide.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSide.Controls.Add(this.m_checkBoxSideRepeatMode);
            this.m_groupBoxSide.Controls.Add(this.m_comboBoxSideRepeatMode);
            this.m_groupBoxSide.Controls.Add(this.m_textBoxWithButtonSideTextureFiles);
            this.m_groupBoxSide.Controls.Add(this.m_checkBoxSideTextureFiles);
            this.m_groupBoxSide.Controls.Add(this.m_checkBoxSideTilingV);
            this.m_groupBoxSide.Controls.Add(this.m_textBoxSideTilingV);
            this.m_groupBoxSide.Controls.Add(this.m_textBoxSideTilingU);
            this.m_groupBoxSide.Controls.Add(this.m_checkBoxSideTilingU);
            this.m_groupBoxSide.Location = new System.Drawing.Point(6, 170);
            this.m_groupBoxSide.Name = "m_groupBoxSide";
            this.m_groupBoxSide.Size = new System.Drawing.Size(393, 133);
            this.m_groupBoxSide.TabIndex = 12;
            this.m_groupBoxSide.TabStop = false;
            this.m_groupBoxSide.Text = "sideTexture";
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Location = new System.Drawing.Point(152, 447);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 14;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_checkBoxAltituteMode
            // 
            this.m_checkBoxAltituteMode.AutoSize = true;
            this.m_checkBoxAltituteMode.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAltituteMode.Location = new System.Drawing.Point(12, 40);
            this.m_checkBoxAltituteMode.Name = "m_checkBoxAltituteMode";
            this.m_checkBoxAltituteMode.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxAltituteMode.TabIndex = 2;
            this.m_checkBoxAltituteMode.Text = "AltituteMode";
            this.m_checkBoxAltituteMode.UseVisualStyleBackColor = false;
            this.m_checkBoxAltituteMode.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_comboBoxAltituteMode
            // 
            this.m_comboBoxAltituteMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAltituteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAltituteMode.FormattingEnabled = true;
            this.m_comboBoxAltituteMode.Location = new System.Drawing.Point(138, 38);
            this.m_comboBoxAltituteMode.Name = "m_comboBoxAltituteMode";
            this.m_comboBoxAltituteMode.Size = new System.Drawing.Size(251, 20);
            this.m_comboBoxAltituteMode.TabIndex = 3;
            this.m_comboBoxAltituteMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAltituteMode_SelectedIndexChanged);
            // 
            // m_checkBoxUseLayerProperty
            // 
            this.m_checkBoxUseLayerProperty.AutoSize = true;
            this.m_checkBoxUseLayerProperty.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUseLayerProperty.Location = new System.Drawing.Point(12, 14);
            this.m_checkBoxUseLayerProperty.Name = "m_checkBoxUseLayerProperty";
            this.m_checkBoxUseLayerProperty.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxUseLayerProperty.TabIndex = 0;
            this.m_checkBoxUseLayerProperty.Text = "UseLayerProperty:";
            this.m_checkBoxUseLayerProperty.UseVisualStyleBackColor = false;
            this.m_checkBoxUseLayerProperty.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_comboBoxUseLayerProperty
            // 
            this.m_comboBoxUseLayerProperty.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxUseLayerProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUseLayerProperty.FormattingEnabled = true;
            this.m_comboBoxUseLayerProperty.Location = new System.Drawing.Point(138, 12);
            this.m_comboBoxUseLayerProperty.Name = "m_comboBoxUseLayerProperty";
            this.m_comboBoxUseLayerProperty.Size = new System.Drawing.Size(251, 20);
            this.m_comboBoxUseLayerProperty.TabIndex = 1;
            this.m_comboBoxUseLayerProperty.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxUseLayerProperty_SelectedIndexChanged);
            // 
            // m_checkBoxUnderMode
            // 
            this.m_checkBoxUnderMode.AutoSize = true;
            this.m_checkBoxUnderMode.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUnderMode.Location = new System.Drawing.Point(12, 66);
            this.m_checkBoxUnderMode.Name = "m_checkBoxUnderMode";
            this.m_checkBoxUnderMode.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxUnderMode.TabIndex = 4;
            this.m_checkBoxUnderMode.Text = "UnderGroundMode:";
            this.m_checkBoxUnderMode.UseVisualStyleBackColor = false;
            this.m_checkBoxUnderMode.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_comboBoxDataFrom
            // 
            this.m_comboBoxDataFrom.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDataFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataFrom.FormattingEnabled = true;
            this.m_comboBoxDataFrom.Location = new System.Drawing.Point(138, 64);
            this.m_comboBoxDataFrom.Name = "m_comboBoxDataFrom";
            this.m_comboBoxDataFrom.Size = new System.Drawing.Size(251, 20);
            this.m_comboBoxDataFrom.TabIndex = 5;
            this.m_comboBoxDataFrom.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataFrom_SelectedIndexChanged);
            // 
            // m_comboBoxFillMode
            // 
            this.m_comboBoxFillMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFillMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFillMode.FormattingEnabled = true;
            this.m_comboBoxFillMode.Location = new System.Drawing.Point(138, 90);
            this.m_comboBoxFillMode.Name = "m_comboBoxFillMode";
            this.m_comboBoxFillMode.Size = new System.Drawing.Size(251, 20);
            this.m_comboBoxFillMode.TabIndex = 7;
            this.m_comboBoxFillMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillMode_SelectedIndexChanged);
            // 
            // m_checkBoxFillMode
            // 
            this.m_checkBoxFillMode.AutoSize = true;
            this.m_checkBoxFillMode.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFillMode.Location = new System.Drawing.Point(12, 92);
            this.m_checkBoxFillMode.Name = "m_checkBoxFillMode";
            this.m_checkBoxFillMode.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxFillMode.TabIndex = 6;
            this.m_checkBoxFillMode.Text = "FillMode3D:";
            this.m_checkBoxFillMode.UseVisualStyleBackColor = false;
            this.m_checkBoxFillMode.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // _FormTheme3DTextureSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(401, 485);
            this.Controls.Add(this.m_checkBoxFillMode);
            this.Controls.Add(this.m_comboBoxFillMode);
            this.Controls.Add(this.m_comboBoxDataFrom);
            this.Controls.Add(this.m_checkBoxUnderMode);
            this.Controls.Add(this.m_comboBoxUseLayerProperty);
            this.Controls.Add(this.m_checkBoxUseLayerProperty);
            this.Controls.Add(this.m_comboBoxAltituteMode);
            this.Controls.Add(this.m_checkBoxAltituteMode);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_groupBoxSide);
            this.Controls.Add(this.m_groupBoxTop);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxExtendedHeight);
            this.Controls.Add(this.m_textBoxBottomAltitude);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_checkBoxExtendedHeight);
            this.Controls.Add(this.m_checkBoxBottomAltitude);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTheme3DTextureSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Theme3DTextureSetting";
            this.m_groupBoxTop.ResumeLayout(false);
            this.m_groupBoxTop.PerformLayout();
            this.m_groupBoxSide.ResumeLayout(false);
            this.m_groupBoxSide.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created in InitializeComponent. Each setting pairs a check box, which decides
        /// whether the setting takes part, with the input that holds its value.
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxBottomAltitude;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTopTilingV;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTopTilingU;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTopTextureFile;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxExtendedHeight;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSideTilingU;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSideTextureFiles;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottomAltitude;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxExtendedHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTopTilingU;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonTopTextureFile;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonSideTextureFiles;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTopTilingV;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSideTilingV;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSideTilingU;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSideTilingV;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSideRepeatMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSideRepeatMode;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTopRepeatMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTopRepeatMode;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTop;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSide;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAltituteMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAltituteMode;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxUseLayerProperty;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUseLayerProperty;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxUnderMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDataFrom;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFillMode;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFillMode;
        #endregion
    }
}
