/*
 * Edits the properties of selected KML features in a 3D scene. A list of Feature3D objects is
 * handed in, the controls are filled from the first one, and each control's change handler
 * compares its value with that feature and pushes any difference back through an
 * UpdateFeature3D... method. The m_isFillValue flag is raised while controls are filled from code,
 * so the change events that filling fires are not taken as user edits. IsModified and
 * IsAutoRefresh decide whether an edit is written at once or left pending, and the property
 * setters refresh the Apply button. The change handlers index the first feature without a length
 * check and send any exception's stack trace to the application output instead of letting it
 * escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using ControlsResources = SuperMap.Desktop.UI.Properties.ControlsResources;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using System.IO;
using Control = System.Windows.Forms.Control;

namespace SuperMap.Desktop
{
    public partial class _KmlPropertiesContainer : UIUserControl 
    {
        /// <summary>
        /// The getter returns List.ToArray, a new array on each call, so a caller editing the
        /// returned array leaves the stored list unchanged. The setter replaces the list contents
        /// with value and refills every control from it.
        /// </summary>
        public Feature3D[] CurrentFeature3Ds
        {
            get
            {
                return m_currentFeature3Ds.ToArray();
            }         
            set
            {
                if (m_currentFeature3Ds.ToArray() != value)
                {
                    m_currentFeature3Ds.Clear();
                    // AddRange keeps the caller's order, so value[0] becomes the feature every
                    // handler reads as CurrentFeature3Ds[0].
                    m_currentFeature3Ds.AddRange(value);
                    // Raised before the refresh calls below so that the TextChanged and
                    // SelectedIndexChanged handlers they trigger return without marking IsModified
                    // or writing back to the features. It is lowered only after the node animation
                    // controls are updated.
                    m_isFillValue = true;
                    InitFeature3DItems();
                    UpdateControlsState();
                    UpdateNodeAnimationInstanceList();
                    UpdateNodeAnimationControl(m_nodeAnimationInstances, true);
                    m_isFillValue = false;
                }
            }
        }
        public Layer3DKML CurrentLayer
        {
            get
            {
                return m_currentLayer;
            }
            set
            {
                if(null != m_formScene && null != m_currentLayer)
                {
                    // Runs against the outgoing layer before m_currentLayer is overwritten. It is
                    // skipped on the first assignment and whenever no scene is attached.
                    m_nodeAnimationManager.CompactNodeAnimations(m_formScene, m_currentLayer);
                }
                m_currentLayer = value;
                if (null != m_currentLayer)            
                {
                    // Written to the field rather than through IsEditable, so
                    // SetButtonApplyEnabled is not called here. A null layer leaves the previous
                    // editability in place.
                    m_isEditable = m_currentLayer.IsEditable;
                }

            }
        }
        public IFormScene FormScene
        {
            get
            {
                return m_formScene;
            }
            set
            {
                // RegisterSceneEvents(false) runs while m_formScene still holds the old scene, and
                // RegisterSceneEvents(true) runs once it holds the new one, so the order of these
                // three lines decides which scene each call acts on. Assigning the same scene
                // again just repeats both calls.
                RegisterSceneEvents(false);
                m_formScene = value;
                RegisterSceneEvents(true);
            }

        }
        /// <summary>
        /// IsEditable, IsModified and IsAutoRefresh each call SetButtonApplyEnabled after storing
        /// their value, so the Apply button follows them. The constructor and CurrentLayer write
        /// the fields directly and skip that refresh.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return m_isEditable;
            }
            set
            {
                m_isEditable = value;
                SetButtonApplyEnabled();
            }
        }
        /// <summary>
        /// Change handlers set this to true when a control differs from the first feature. When
        /// IsAutoRefresh is on, they set it back to false right after writing the change; with auto
        /// refresh off it stays true and the handler does not write the edit.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return m_isModified;
            }
            set
            {
                m_isModified = value;
                SetButtonApplyEnabled();
            }

        }
        /// <summary>
        /// Defaults to true in the constructor, so by default each change handler writes an edit
        /// immediately and then clears IsModified.
        /// </summary>
        public bool IsAutoRefresh
        {
            get
            {
                return m_isAutoRefresh;
            }
            set
            {
                m_isAutoRefresh = value;
                SetButtonApplyEnabled();
            }
        }
        public bool IsSelectingLine
        {
            get
            {
                return m_isSelectingLine;
            }
        }
        public bool IsChangingModel
        {
            get
            {
                return m_isChangingModel;
            }
        }
        /// <summary>
        /// Virtual so that a derived control can override it; this version only stores and returns
        /// the flag.
        /// </summary>
        public virtual bool IsMouseDown
        {
            get
            {
                return m_isMouseDown;
            }
            set
            {
                m_isMouseDown = value;
            }
        }
        private double m_equalZeroPrecision = 0.00001;
        /// <summary>
        /// Backing store for CurrentFeature3Ds. It starts empty, so a change handler fired before
        /// features are assigned fails on index 0, and the exception is caught and logged.
        /// </summary>
        private List<Feature3D> m_currentFeature3Ds = new List<Feature3D>();
        public _KmlPropertiesContainer()
        {
            InitializeComponent();
            (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(_KmlPropertiesContainer_MdiChildActivate);
            RegisterKmlPropertiesContainerEvents();
            // Items are added in the order ClampToGround, RelativeToGround, Absolute. Each one
            // stores its AltitudeMode in Data, which
            // m_comboBoxStyleAltitudeMode_SelectedIndexChanged casts back to compare with the
            // geometry's style.
            ComboBoxItem<object> item = new ComboBoxItem<object>(AltitudeMode.ClampToGround, CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
            m_comboBoxStyleAltitudeMode.Items.Add(item);
            item = new ComboBoxItem<object>(AltitudeMode.RelativeToGround, CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));
            m_comboBoxStyleAltitudeMode.Items.Add(item);
            item = new ComboBoxItem<object>(AltitudeMode.Absolute, CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
            m_comboBoxStyleAltitudeMode.Items.Add(item);
            InitializeModelComboBox();
            // Position X and Y are bounded like longitude (-180..180) and latitude (-90..90), with
            // up to 20 decimal digits. Z gets no bounds here.
            m_textBoxPositionX.MaxValue = 180;
            m_textBoxPositionX.MinValue = -180;
            m_textBoxPositionX.DecimalDigits = 20;
            m_textBoxPositionY.MaxValue = 90;
            m_textBoxPositionY.MinValue = -90;
            m_textBoxPositionY.DecimalDigits = 20;
            // Scale gets a lower bound of 0 and no upper bound.
            m_textBoxNumericWithHeaderArrayScale.MinValue = 0d;
            // Camera fields are limited to 15 decimal digits here; their value ranges are set
            // later, in the Load handler.
            m_textBoxAltitude.DecimalDigits = 15;
            m_textBoxTilt.DecimalDigits = 15;
            m_textBoxHeading.DecimalDigits = 15;
            m_textBoxLatitude.DecimalDigits = 15;
            m_textBoxLongitude.DecimalDigits = 15;
            m_textBoxSpeed.MinValue = 0;
            m_textBoxSpeed.RangeType = RangeType.RightRange;
            m_textBoxTotalTime.RangeType = RangeType.RightRange;
            m_textBoxTotalTime.MinValue = 0;
            m_textBoxImageFilePath.FileDialogType = UI.FileDialogType.File;
            m_textBoxImageFilePath.Filter = RealspaceViewResources.String_SceneMarkerIconFileFilter;
            m_TabControlKml.Visible = false;
            // These fields are set directly, so SetButtonApplyEnabled does not run until the Load
            // handler calls it. The defaults it then sees are: unmodified, not editable, auto
            // refresh on.
            m_isModified = false;
            m_isEditable = false;
            m_isAutoRefresh = true;
        }

        /// <summary>
        /// Applies the localized texts and sets the camera box ranges: longitude -180..180,
        /// latitude -90..90, heading 0..360 and tilt 0..90. SetButtonApplyEnabled runs last so the
        /// Apply button reflects the flags set in the constructor.
        /// </summary>
        void _KmlPropertiesContainer_Load(object sender, EventArgs e)
        {
            InitializeResources();
            m_textBoxLongitude.MaxValue = 180;
            m_textBoxLongitude.MinValue = -180;
            m_textBoxLatitude.MaxValue = 90;
            m_textBoxLatitude.MinValue = -90;
            m_textBoxHeading.MaxValue = 360;
            m_textBoxHeading.MinValue = 0;
            m_textBoxTilt.MaxValue = 90;
            m_textBoxTilt.MinValue = 0;
            SetButtonApplyEnabled();
        }

        /// <summary>
        /// Assigns localized texts, images, tooltips and dialog filters to the controls. All
        /// assignments share one try block, so an exception from any resource stops the assignments
        /// after it. Only its stack trace goes to the output, and loading continues.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                m_labelStyleAltitudeMode.Text = ControlsResources.String_PlacemarkSpacialInfo_labelAltitudeMode;
                m_checkBoxRefresh.Text = RealspaceViewResources.String_Theme3DPropertyContainer_checkBoxRefresh;
                m_buttonApply.Text = Resources.String_Button_Apply;
                this.m_groupBoxPosition.Text = CoreResources.String_GeometryPropertyPlacemark_Position;
                m_labelPostionX.Text = Resources.String_Coordinate_X;
                m_labelPostionY.Text = Resources.String_Coordinate_Y;
                m_labelPostionZ.Text = Resources.String_Coordinate_Z;
                m_LabelBottomAltitude.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_BottomAltitude;
                m_uiLabelRotation.Text = ControlsResources.String_Label_Rotation;
                this.m_textBoxNumericWithHeaderArrayRotation.Headers = new string[] { Resources.String_Coordinate_X, Resources.String_Coordinate_Y, Resources.String_Coordinate_Z };
                m_uiLabelScale.Text = ControlsResources.String_Label_Scale;
                this.m_textBoxNumericWithHeaderArrayScale.Headers = new string[] { Resources.String_Coordinate_X, Resources.String_Coordinate_Y, Resources.String_Coordinate_Z };
                this.m_groupBoxCamera.Text = ControlsResources.String_Camera;
                m_labelLongitude.Text = ControlsResources.String_Label_LongitudeValue;
                m_labelLatitude.Text = ControlsResources.String_PlacemarkSpacialInfo_labelLatitude;
                m_labelAltitude.Text = ControlsResources.String_PlacemarkSpacialInfo_labelAltitude;
                m_labelHeading.Text = ControlsResources.String_Label_Azimuth;
                m_labelTilt.Text = ControlsResources.String_Label_ItalicAngle;
                m_buttonSceneCamera.Text = ControlsResources.String_PlacemarkSpacialInfo_buttonSceneCamera;
                m_buttonClearSceneCamera.Text = ControlsResources.String_PlacemarkSpacialInfo_buttonDefaultSceneCamera;
                this.m_GroupBoxDesciption.Text = ControlsResources.String_Feature3Description;
                this.m_groupBoxMarker.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_groupBoxMarker;
                m_labelMarkerIconFile.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelMarkerIconFile;
                m_buttonMarkerIconFile.Text = RealspaceViewResources.String_Button_Setting;
                m_buttonClearMarkerIconFile.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_buttonClearMarkerIconFile;
                m_labelMarkerColor.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelMarkerColor;
                m_labelMarkerColorOpacity.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelMarkerColorOpacity;
                m_labelMarkerIconScale.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelMarkerIconScale;
                m_labelTextStyleForeColor.Text = RealspaceViewResources.String_Label_TextStyleForeColor;
                m_labelTextStyleOpaqueRate.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelTextStyleOpaqueRate;
                m_labelTextStyleFontScale.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelTextStyleFontScale;
                this.m_groupBoxLine.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_groupBoxLine;
                m_labelLineColor.Text = RealspaceViewResources.String_Label_LineColor;
                m_labelLineColorOpacity.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelLineColorOpacity;
                m_labelLineWidth.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelLineWidth;
                this.m_groupBoxFill.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_groupBoxFill;
                m_labelFillColor.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelFillColor;
                m_labelFillColorOpacity.Text = RealspaceViewResources.String_GeometryPropertyStyle3DControl_labelFillColorOpacity;
                this.m_groupBoxPicture3D.Text = RealspaceViewResources.String_KMProperties_groupBoxPicture3D;
                this.m_uiLabelImagePath.Text = RealspaceViewResources.String_KMLProperties_LabelImagePath;
                m_labelWidth.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_labelWidth;
                m_labelHeight.Text = RealspaceViewResources.String_SreenLayer3DPicture3D_labelHeight;
                m_tabPageFeature3D.Text = RealspaceViewResources.String_KMProperties_tabPageFeature3D;
                m_tabPageStyle3D.Text = RealspaceViewResources.String_KMProperties_tabPageStyle3D;
                this.m_LabelFeature3DName.Text = RealspaceViewResources.String_KMProperties_Feature3DName;
                m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Play;
                m_toolStripButtonStop.Image = RealspaceViewResources.Image_Sun_Stop;
                m_toolStripButtonPlay.ToolTipText = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
                m_toolStripButtonStop.ToolTipText = RealspaceViewResources.String_ControlSceneSunManager_ToolStripStop;
                m_toolStripButtonDrawLine.Image = RealspaceViewResources.Image_Route_MousePick_ModifyStop;
                m_toolStripButtonSelectLine.Image = RealspaceViewResources.Image_Route_MousePick_AddStop;
                m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
                m_toolStripButtonVisible.Image = RealspaceViewResources.Image_Visible_24;
                m_toolStripButtonDrawLine.ToolTipText = RealspaceViewResources.String_ToolStrip_DrawLine;
                m_toolStripButtonSelectLine.ToolTipText = RealspaceViewResources.String_ToolStrip_SelectLine;
                m_toolStripButtonDelete.ToolTipText = RealspaceViewResources.String_ToolStrip_Delete;
                m_toolStripButtonVisible.ToolTipText = RealspaceViewResources.String_ToolStrip_Visible;
                m_tabPageNodeAnimation.Text = RealspaceViewResources.String_TabPage_NodeAnimation;
                m_groupBoxTrackInfo.Text = RealspaceViewResources.String_GroupBox_TrackInfo;
                m_labelHasTrack.Text = RealspaceViewResources.String_Label_HasTrack;
                m_groupBoxModel.Text = RealspaceViewResources.String_Groupbox_Model;
                m_labelModel.Text = RealspaceViewResources.String_Label_Model;
                m_checkBoxCustom.Text = RealspaceViewResources.String_Label_CustomModel;
                m_textBoxWithButtomModelPath.Filter = RealspaceViewResources.String_SceneModelFileFilter;
                m_textBoxWithButtomModelPath.Title = RealspaceViewResources.String_OpenSceneModelDialogTitle;
                m_groupBoxPlaySetting.Text = RealspaceViewResources.String_GroupBox_PlaySetting;
                m_labelTotalDistance.Text = RealspaceViewResources.String_Label_TotalDistance;
                m_labelTotalTime.Text = RealspaceViewResources.String_Label_TotalTime;
                m_labelSpeed.Text = RealspaceViewResources.String_Label_Speed;
                m_checkBoxPlayCycle.Text = RealspaceViewResources.String_Checkbox_PLayCycle;
            }
            catch(Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        private void m_comboBoxStyleAltitudeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while values are filled from code, so selecting the feature's own mode
                // during a fill does not count as an edit.
                if(!m_isFillValue)
                {
                    // Only the first feature is compared. For a GeoPlacemark the wrapped inner
                    // geometry is used, because its Style3D is the one compared below.
                    Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                    if(geometry3D is GeoPlacemark)
                    {
                        geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                    }
                    ComboBoxItem<object> item = m_comboBoxStyleAltitudeMode.SelectedItem as ComboBoxItem<object>;
                    // Bottom altitude can be edited for RelativeToGround and Absolute and is
                    // disabled for ClampToGround.
                    if ((AltitudeMode)item.Data != AltitudeMode.ClampToGround)
                    {
                        m_textBoxNumericBottomAltitude.Enabled = true;
                    }
                    else
                    {
                        m_textBoxNumericBottomAltitude.Enabled = false;
                    }
                    // Example: the inner style is Absolute and the user picks ClampToGround. The
                    // modes differ, so IsModified becomes true; with auto refresh on,
                    // UpdateFeature3DAltitudeMode(ClampToGround) writes the mode and IsModified is
                    // cleared. Picking the mode already stored changes nothing.
                    if ((AltitudeMode)item.Data != geometry3D.Style3D.AltitudeMode)
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DAltitudeMode((AltitudeMode)item.Data);
                            IsModified = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
      
        }
        private void m_textBoxNumericWithHeaderArrayRotation_ValueChanged(object sender, TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                object[] values = this.m_textBoxNumericWithHeaderArrayRotation.Values;
                double rotationX = Convert.ToDouble(values[0]);
                double rotationY = Convert.ToDouble(values[1]);
                double rotationZ = Convert.ToDouble(values[2]);
                Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                // This tests Type == GeoPlacemark rather than using the is operator; either way,
                // the inner geometry's rotation is the one compared.
                if (geometry3D.Type == GeometryType.GeoPlacemark)
                {
                    geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                }
                if (!m_isFillValue)
                {
                    // Each axis is compared by passing the difference to Toolkit.IsZero. If any
                    // axis differs, for example RotationZ 30 stored and 45 typed (difference -15),
                    // the edit counts, and UpdateFeature3DRotation is called when IsAutoRefresh is
                    // on.
                    if (!Toolkit.IsZero(geometry3D.RotationX - rotationX) || 
                        !Toolkit.IsZero(geometry3D.RotationY - rotationY) || 
                        !Toolkit.IsZero(geometry3D.RotationZ - rotationZ))
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DRotation();
                            IsModified = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNumericWithHeaderArrayScale_ValueChanged(object sender, TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                object[] values = this.m_textBoxNumericWithHeaderArrayScale.Values;
                double scaleX = Convert.ToDouble(values[0]);
                double scaleY = Convert.ToDouble(values[1]);
                double scaleZ = Convert.ToDouble(values[2]);
                Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                if (geometry3D.Type == GeometryType.GeoPlacemark)
                {
                    geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                }
                if (!m_isFillValue)
                {
                    // Skipped while the array control reports an error, so a rejected scale is
                    // neither marked modified nor written.
                    if(!m_textBoxNumericWithHeaderArrayScale.HasError)
                    {
                        // Uses the same per-axis test as rotation. For example, a stored ScaleX of
                        // 1 and a typed 2 give a difference of -1, which is not zero, so the edit
                        // counts even when Y and Z are unchanged.
                        if (!Toolkit.IsZero(geometry3D.ScaleX - scaleX) || 
                            !Toolkit.IsZero(geometry3D.ScaleY - scaleY) || 
                            !Toolkit.IsZero(geometry3D.ScaleZ - scaleZ))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DScale();
                                IsModified = false;
                            }
                        }
                    }

                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_TextBoxDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    // Exact string comparison with the first feature's Description. Any change,
                    // including whitespace, marks the panel modified; under auto refresh,
                    // UpdateFeature3DDescription writes it on every text change.
                    if (!CurrentFeature3Ds[0].Description.Equals(m_TextBoxDescription.Text))
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DDescription();
                            IsModified = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxPositionX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The value is read before the fill check and compared with the Position of the
                // feature's own geometry. Unlike the rotation and scale handlers, a placemark is
                // not unwrapped here.
                double positionX = m_textBoxPositionX.Value;
                if (!m_isFillValue)
                {
                    // The difference check comes before the error check. A value the box flags
                    // with an error is therefore dropped without touching IsModified, even when it
                    // differs.
                    if (!Toolkit.IsZero(CurrentFeature3Ds[0].Geometry.Position.X - positionX))
                    {
                        if (m_textBoxPositionX.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemsPositionX();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxPositionY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the X handler for Position.Y, within the -90..90 range set in the
                // constructor.
                double positionY = m_textBoxPositionY.Value;
                if (!m_isFillValue)
                {
                    if (!Toolkit.IsZero(CurrentFeature3Ds[0].Geometry.Position.Y - positionY))
                    {
                        if (m_textBoxPositionY.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemsPositionY();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }          
        }

        private void m_textBoxPositionZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the X handler for Position.Z; the constructor sets no value range on
                // this box.
                double positionZ = m_textBoxPositionZ.Value;
                if (!m_isFillValue)
                {
                    if (!Toolkit.IsZero(CurrentFeature3Ds[0].Geometry.Position.Z - positionZ))
                    {
                        if (m_textBoxPositionZ.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DItemsPositionZ();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }              
        }

        private void m_textBoxPositionZ_LostFocus(object sender, EventArgs e)
        {
            // When the user leaves a position box with nothing pending, the controls are refilled
            // from the first feature through InitFeature3DItemValue. The length check keeps an
            // empty selection from throwing, since this handler has no try block.
            if (!IsModified && CurrentFeature3Ds.Length>0)
            {
                this.InitFeature3DItemValue(CurrentFeature3Ds[0]);
            }
        }
        private void m_textBoxPositionY_LostFocus(object sender, EventArgs e)
        {
            // Same refill as the Z box's LostFocus handler, for the Y box.
            if (!IsModified && CurrentFeature3Ds.Length > 0)
            {
                this.InitFeature3DItemValue(CurrentFeature3Ds[0]);
            }
        }
        private void m_textBoxPositionX_LostFocus(object sender, EventArgs e)
        {
            // Same refill as the Z box's LostFocus handler, for the X box.
            if (!IsModified && CurrentFeature3Ds.Length > 0)
            {
                this.InitFeature3DItemValue(CurrentFeature3Ds[0]);
            }
        }

        private void m_textBoxLongitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both conditions guard the whole body, so edits made during a fill or while the
                // box shows an error are ignored.
                if (!m_isFillValue && this.m_textBoxLongitude.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    // An empty camera has nothing to compare with, so any valid edit counts, and
                    // under auto refresh UpdateFeature3DCamera writes a whole camera.
                    if (CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DCamera();
                            IsModified = false;
                        }
                    }
                    // This is a second test rather than an else. If UpdateFeature3DCamera has just
                    // left the camera non-empty, the longitude comparison also runs in this call.
                    // With auto refresh off, the camera stays empty and only IsModified is set.
                    if (!CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        // Example: a stored longitude of 116.39 and a typed 116.40 differ by
                        // -0.01, which Toolkit.IsZero does not treat as zero, so
                        // UpdateFeature3DCameraLongitude is called.
                        if (!Toolkit.IsZero(CurrentFeature3Ds[0].Camera.Longitude - m_textBoxLongitude.Value))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DCameraLongitude();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxLatitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the longitude handler, comparing Camera.Latitude within the -90..90
                // range from Load and writing through UpdateFeature3DCameraLatitude.
                if (!m_isFillValue && m_textBoxLatitude .CurrentErrorType== TextBoxNumeric.ErrorType.NoError)
                {
                    if (CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DCamera();
                            IsModified = false;
                        }
                    }
                    if (!CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        if (!Toolkit.IsZero(CurrentFeature3Ds[0].Camera.Latitude - m_textBoxLatitude.Value))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DCameraLatitude();
                                IsModified = false;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the longitude handler, for Camera.Altitude; this box has only a
                // digit limit, no value range.
                if (!m_isFillValue && m_textBoxAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    if (CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DCamera();
                            IsModified = false;
                        }
                    }
                    if (!CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        if (!Toolkit.IsZero(CurrentFeature3Ds[0].Camera.Altitude - m_textBoxAltitude.Value))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdateFeature3DCameraAltitude();
                                IsModified = false;
                            }
                        }
                    }

                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the longitude handler, for Camera.Heading within 0..360 from Load;
                // the single-field write goes through UpdataFeature3DCameraHeading.
                if (!m_isFillValue && m_textBoxHeading.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    if (CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DCamera();
                            IsModified = false;
                        }
                    }
                    if (!CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        if (!Toolkit.IsZero(CurrentFeature3Ds[0].Camera.Heading - m_textBoxHeading.Value))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdataFeature3DCameraHeading();
                                IsModified = false;
                            }
                        }
                    }
                }
                     
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
           
        }

        private void m_textBoxTilt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the longitude handler, for Camera.Tilt within 0..90 from Load; the
                // single-field write goes through UpdataFeature3DCameraTilt.
                if (!m_isFillValue && m_textBoxTilt.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    if (CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        IsModified = true;
                        if (IsAutoRefresh)
                        {
                            UpdateFeature3DCamera();
                            IsModified = false;
                        }
                    }
                    if (!CurrentFeature3Ds[0].Camera.IsEmpty)
                    {
                        if (!Toolkit.IsZero(CurrentFeature3Ds[0].Camera.Tilt - m_textBoxTilt.Value))
                        {
                            IsModified = true;
                            if (IsAutoRefresh)
                            {
                                UpdataFeature3DCameraTilt();
                                IsModified = false;
                            }
                        }
                    }
                }                   
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
          
        }

        private void m_buttonClearSceneCamera_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the inner geometry of a placemark. If that geometry is not a Geometry3D,
                // the as cast gives null and nothing is reset.
                Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
                if (geometry3D is GeoPlacemark)
                {
                    geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
                }
                if (geometry3D != null)
                {
                    // Raised so that the five box assignments below do not each run their
                    // TextChanged handler and write separately; the camera is written once
                    // afterwards.
                    m_isFillValue = true;
                    // Defaults: the camera sits over the geometry's X and Y as longitude and
                    // latitude, with altitude 1000, heading 0 and tilt 0. For example, a geometry
                    // at (120, 30) gives a camera of 120, 30, 1000, 0, 0.
                    m_textBoxLongitude.Value = geometry3D.Position.X;
                    m_textBoxLatitude.Value = geometry3D.Position.Y;
                    m_textBoxAltitude.Value = 1000;
                    m_textBoxHeading.Value = 0;
                    m_textBoxTilt.Value = 0;
                    // Marked modified unconditionally, even when the camera already held these
                    // values. Without auto refresh, the reset stays pending.
                    IsModified=true;
                    if (IsAutoRefresh)
                    {
                        UpdateFeature3DCamera();
                        IsModified = false;
                    }
                    // Lowered only on the normal path. If an update throws, the catch logs it and
                    // m_isFillValue stays true.
                    m_isFillValue = false;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
