/*
 * Edits one 3D feature's position, rotation, scale, altitude mode, description and viewpoint
 * camera in a property panel, with Apply and Reset buttons. Assigning Feature3D unwraps any nested
 * placemarks down to the inner geometry, takes a cloned working copy of it along with the
 * feature's camera, and fills the boxes from that copy. The edit handlers write into the copy and
 * raise the modified flag, while m_isFillValue keeps refills from counting as edits. Apply goes
 * through UpDate, which copies the working values back onto the real geometry and feature, saves
 * it and raises Feature3DChanged; Reset reloads the copy. Two static toolkit events let the
 * control ask about unsaved edits before another property control takes over or the property bar
 * closes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
    internal class GeometryPropertyFeature3DInfoControl : UIUserControl
    {
        // 存储当前对象的Feature3D
        private Feature3D m_feature3D = null;

        // 存储当前对象的Geometry3D
        private Geometry3D m_geometry3D = null;
        /// <summary>
        /// Backing field for IsEditable; read by FillValue when it decides which boxes and groups
        /// the user may change.
        /// </summary>
        private bool m_isEditalbe;
        /// <summary>
        /// Backing field for IsSCM; its setter only stores a value for GeoModel and GeoPoint3D
        /// geometries.
        /// </summary>
        private bool m_isSCM;
        // 是否修改过
        private bool m_isModified;
        // 相机
        private Camera m_cloneCamera;
        // 对象
        private Geometry3D m_cloneGeometry3D;
        // 是否正在加载
        private bool m_isFillValue = false;

        /// <summary>
        /// Designer container; it is disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxPosition;
        private UIGroupBox m_groupBoxCamera;
        private TextBoxNumeric m_textBoxAltitude;
        private TextBoxNumeric m_textBoxTilt;
        private TextBoxNumeric m_textBoxHeading;
        private TextBoxNumeric m_textBoxLatitude;
        private TextBoxNumeric m_textBoxLongitude;
        private UIButton m_buttonSceneCamera;
        private UILabel m_labelTilt;
        private UILabel m_labelHeading;
        private UILabel m_labelAltitude;
        private UILabel m_labelLatitude;
        private UILabel m_labelLongitude;
        private UILabel m_labelPostionZ;
        private UILabel m_labelPostionY;
        private UILabel m_labelPostionX;
        private TextBoxNumeric m_textBoxPositionZ;
        private TextBoxNumeric m_textBoxPositionY;
        private TextBoxNumeric m_textBoxPositionX;
        private TextBoxNumeric numericTextBox2;
        private TextBoxNumeric numericTextBox1;
        private UIButton m_buttonClearSceneCamera;
        private UILabel m_labelStyleAltitudeMode;
        private UIComboBox m_comboBoxStyleAltitudeMode;
        private UIButton m_ButtonApply;
        private UIButton m_ButtonReset;
        private UILabel m_uiLabelRotation;
        private UILabel m_uiLabelScale;
        private TextBoxNumericWithHeaderArray m_textBoxNumericWithHeaderArrayRotation;
        private TextBoxNumericWithHeaderArray m_textBoxNumericWithHeaderArrayScale;
        private UIGroupBox m_GroupBoxDesciption;
        private UITextBox m_TextBoxDescription;

        //三维对象的描述修改后，通知KMLTreeControl修改
        public event KMLFeature3DChangedEventHandler Feature3DChanged;

        /// <summary>
        ///构造函数
        /// </summary>
        public GeometryPropertyFeature3DInfoControl()
        {
            // The designer controls must exist before the range, precision and event setup below
            // touches them.
            this.InitializeComponent();

            // Localized texts and the camera range limits are applied in the Load handler, not
            // here.
            this.Load += new EventHandler(this.GeometryPropertyPlacemarkSpacialInfoControl_Load);

            // Position X is kept to -180..180 and Y to -90..90, and both take 20 decimals,
            // overriding the designer's 22.
            this.m_textBoxPositionX.MaxValue = 180.0;
            this.m_textBoxPositionX.MinValue = -180.0;
            this.m_textBoxPositionX.DecimalDigits = 20;
            this.m_textBoxPositionY.MaxValue = 90.0;
            this.m_textBoxPositionY.MinValue = -90.0;
            this.m_textBoxPositionY.DecimalDigits = 20;

            // Scale is limited to zero or more here, replacing the designer minimum of
            // double.MinValue; rotation keeps its unbounded range.
            this.m_textBoxNumericWithHeaderArrayScale.MinValue = 0.0;
            this.m_textBoxLongitude.TextChanged += new EventHandler(this.m_textBoxLongitude_TextChanged);
            this.m_textBoxLatitude.TextChanged += new EventHandler(this.m_textBoxLatitude_TextChanged);
            this.m_textBoxAltitude.TextChanged += new EventHandler(this.m_textBoxAltitude_TextChanged);
            this.m_textBoxHeading.TextChanged += new EventHandler(this.m_textBoxHeading_TextChanged);
            this.m_textBoxTilt.TextChanged += new EventHandler(this.m_textBoxTilt_TextChanged);
            this.m_textBoxPositionX.TextChanged += new EventHandler(this.m_textBoxPositionX_TextChanged);
            this.m_textBoxPositionY.TextChanged += new EventHandler(this.m_textBoxPositionY_TextChanged);
            this.m_textBoxPositionZ.TextChanged += new EventHandler(this.m_textBoxPositionZ_TextChanged);
            this.m_textBoxNumericWithHeaderArrayScale.ValueChanged += new TextBoxNumericWithHeaderArray.ValueChangedEventHandler(this.m_textBoxNumericWithHeaderArrayScale_ValueChanged);
            this.m_textBoxNumericWithHeaderArrayRotation.ValueChanged += new TextBoxNumericWithHeaderArray.ValueChangedEventHandler(this.m_textBoxNumericWithHeaderArrayRotation_ValueChanged);
            this.m_TextBoxDescription.TextChanged += new System.EventHandler(this.m_TextBoxDescription_TextChanged);

            // 相机参数精度保留小数点后15位
            this.m_textBoxAltitude.DecimalDigits = 15;
            this.m_textBoxTilt.DecimalDigits = 15;
            this.m_textBoxHeading.DecimalDigits = 15;
            this.m_textBoxLatitude.DecimalDigits = 15;
            this.m_textBoxLongitude.DecimalDigits = 15;
            // Unsubscribes from the static toolkit events once the control is disposed.
            this.Disposed += new EventHandler(this.GeometryPropertyPlacemarkSpacialInfoControl_Disposed);
            this.m_isModified = false;
            // Starts editable, so the first FillValue enables boxes according to the geometry
            // type.
            this.m_isEditalbe = true;

            // 设置高度模式下拉项
            this.m_comboBoxStyleAltitudeMode.Items.Add(SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
            this.m_comboBoxStyleAltitudeMode.Items.Add(SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
            this.m_comboBoxStyleAltitudeMode.Items.Add(SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));

            // Runs outside any fill, so it disables Apply and Reset until the first edit.
            this.IsModified = false;

            // 监听UserControl “正在修改数据”的事件
            CommonToolkit.DockControlBarClosingEvent -= _Toolkit_DockControlBarClosingEvent;
            CommonToolkit.PropertyControlDataChangingEvent -= _Toolkit_PropertyControlDataChangingEvent;
            CommonToolkit.DockControlBarClosingEvent += _Toolkit_DockControlBarClosingEvent;
            CommonToolkit.PropertyControlDataChangingEvent += _Toolkit_PropertyControlDataChangingEvent;
        }

        /// <summary>
        /// A static event holds a reference to this control, so without this removal a disposed
        /// control would still be invoked on every toolkit event.
        /// </summary>
        private void GeometryPropertyPlacemarkSpacialInfoControl_Disposed(object sender, System.EventArgs e)
        {
            CommonToolkit.DockControlBarClosingEvent -= _Toolkit_DockControlBarClosingEvent;
            CommonToolkit.PropertyControlDataChangingEvent -= _Toolkit_PropertyControlDataChangingEvent;
        }

        /// <summary>
        /// 子控件是否可编辑
        /// </summary>
        internal bool IsEditable
        {
            // Gets or sets whether the user may edit anything; setting it also refreshes button
            // and group enable states and refills the boxes.
            get
            {
                return this.m_isEditalbe;
            }
            set
            {
                this.m_isEditalbe = value;
                if (value)
                {
                    // Apply and Reset follow the modified flag, and the camera group is open only
                    // when the feature does not use the flight camera.
                    this.m_ButtonReset.Enabled = this.IsModified;
                    this.m_ButtonApply.Enabled = this.IsModified;
                    this.m_groupBoxCamera.Enabled = !this.IsSCM;
                }
                else
                {
                    this.m_ButtonReset.Enabled = false;
                    this.m_ButtonApply.Enabled = false;
                    this.m_groupBoxCamera.Enabled = false;
                }
                this.m_groupBoxPosition.Enabled = value;
                this.m_textBoxNumericWithHeaderArrayScale.Enabled = value;
                this.m_textBoxNumericWithHeaderArrayRotation.Enabled = value;
                // FillValue runs after these assignments and derives the position, rotation and
                // scale enable states again from the geometry type.
                FillValue();
            }
        }

        /// <summary>
        /// 当前选择的对象是否使用飞行漫游相机
        /// </summary>
        internal bool IsSCM
        {
            // Gets or sets whether the selected object uses the flight roaming camera; when it
            // does, the camera group is locked.
            get
            {
                return this.m_isSCM;
            }
            set
            {
                // Reads CloneGeometry, so Feature3D must be assigned first; for any geometry type
                // other than GeoModel or GeoPoint3D the value is dropped and IsSCM keeps its old
                // value.
                if (this.CloneGeometry.Type == GeometryType.GeoModel || this.CloneGeometry.Type == GeometryType.GeoPoint3D)
                {
                    this.m_groupBoxCamera.Enabled = !value && IsEditable;
                    this.m_isSCM = value;
                }
            }
        }

        /// <summary>
        /// 判断控件是否有输入错误
        /// </summary>
        private bool NoError
        {
            // Checks only the eight single-value boxes, not the rotation and scale arrays; any one
            // of them reporting an error makes the result false, which keeps Apply disabled.
            get
            {
                bool result = false;
                result = (this.m_textBoxPositionX.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE
                    && this.m_textBoxPositionY.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE
                    && this.m_textBoxPositionZ.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE
                    && this.m_textBoxAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE
                    && this.m_textBoxTilt.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE
                    && this.m_textBoxHeading.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE
                    && this.m_textBoxLatitude.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE
                    && this.m_textBoxLongitude.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE);
                return result;
            }
        }

        /// <summary>
        /// Handles the toolkit's notice that a property control is about to change its data, and
        /// prompts only when this control holds unsaved edits and no other listener has already
        /// cancelled.
        /// </summary>
        private void _Toolkit_PropertyControlDataChangingEvent(object sender, CommonToolkit.PropertyControlChangingEventArgs e)
        {
            if (this.IsModified && !e.Cancel && e.Control is GeometryPropertyFeature3DInfoControl)
            {
                // Yes applies the edits, No discards them by rebuilding the working copies from
                // the feature, and Cancel sets e.Cancel so the pending change is stopped.
                DialogResult result = MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    UpDate();
                    this.IsModified = false;
                }
                else if (result == DialogResult.No)
                {
                    this.InitializeCloneData();
                    this.IsModified = false;
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Handles the closing of a docked bar; only a closing properties bar triggers the
        /// unsaved-edit prompt, and the answers work as in the data-changing handler.
        /// </summary>
        private void _Toolkit_DockControlBarClosingEvent(object sender, CommonToolkit.DockControlBarClosingEventArgs e)
        {
            // The same prompt, shown only when the property bar is closing.
            if (this.IsModified && !e.Cancel && e.Type == DockControlBarType.Type_Properties)
            {
                DialogResult result = MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Yes)
                {
                    UpDate();
                    this.IsModified = false;
                }
                else if (result == DialogResult.No)
                {
                    this.InitializeCloneData();
                    this.IsModified = false;
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Sets the feature shown in the panel; the value must not be null, because its Geometry is
        /// read right away.
        /// </summary>
        public Feature3D Feature3D
        {
            get
            {
                return this.m_feature3D;
            }
            set
            {
                this.m_feature3D = value;
                this.m_geometry3D = this.m_feature3D.Geometry;
                // A placemark may wrap another placemark, so the loop unwraps until a
                // non-placemark geometry remains, e.g. placemark → placemark → GeoModel ends at
                // the GeoModel.
                while (this.m_geometry3D is SuperMap.Data.GeoPlacemark)
                {
                    this.m_geometry3D = (this.m_geometry3D as SuperMap.Data.GeoPlacemark).Geometry as SuperMap.Data.Geometry3D;
                }

                // The working copies must exist before FillValue reads them; all edits then go to
                // the clone, and the real geometry changes only in UpDate.
                this.InitializeCloneData();
                this.FillValue();
            }
        }

        /// <summary>
        /// Rebuilds the working copies from the current feature: the camera is taken from
        /// Feature3D.Camera and the geometry is a Clone of the unwrapped geometry, which discards
        /// all pending edits.
        /// </summary>
        private void InitializeCloneData()
        {
            this.CloneCamera = this.m_feature3D.Camera;
            this.CloneGeometry = this.m_geometry3D.Clone() as SuperMap.Data.Geometry3D;
        }

        /// <summary>
        /// Tracks unsaved edits and drives the buttons: Apply is enabled only when modified and
        /// NoError holds, and Reset follows the flag alone.
        /// </summary>
        private bool IsModified
        {
            get
            {
                return this.m_isModified;
            }
            set
            {
                // While FillValue is writing to the boxes, every set is ignored, so programmatic
                // refills neither mark the panel modified nor clear the flag.
                if (!this.m_isFillValue)
                {
                    bool isValueFormatRight = this.NoError;
                    this.m_isModified = value;
                    // Example: a valid edit sets true with no errors, which enables Apply; an
                    // out-of-range latitude sets true with an error, which leaves Apply disabled
                    // and Reset enabled.
                    if (value == false || isValueFormatRight == false)
                    {
                        this.m_ButtonApply.Enabled = false;
                    }
                    else
                    {
                        this.m_ButtonApply.Enabled = true;
                    }
                    this.m_ButtonReset.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Working camera that edits and the scene-camera buttons change; it is written onto the
        /// feature only in UpDate.
        /// </summary>
        private Camera CloneCamera
        {
            get
            {
                return this.m_cloneCamera;
            }
            set
            {
                this.m_cloneCamera = value;
            }
        }

        /// <summary>
        /// Working clone of the unwrapped geometry that every edit handler writes into.
        /// </summary>
        private Geometry3D CloneGeometry
        {
            get
            {
                return this.m_cloneGeometry3D;
            }
            set
            {
                this.m_cloneGeometry3D = value;
            }
        }

        /// <summary>
        /// Applies the working state: the camera is gathered from the boxes first, then rotation,
        /// scale, position and altitude mode are copied from the clone onto the real geometry.
        /// </summary>
        private void UpDate()
        {
            SetFeature3DCamera();

            this.m_geometry3D.RotationX = CloneGeometry.RotationX;
            this.m_geometry3D.RotationY = CloneGeometry.RotationY;
            this.m_geometry3D.RotationZ = CloneGeometry.RotationZ;

            this.m_geometry3D.ScaleX = CloneGeometry.ScaleX;
            this.m_geometry3D.ScaleY = CloneGeometry.ScaleY;
            this.m_geometry3D.ScaleZ = CloneGeometry.ScaleZ;

            // Position is copied after rotation and scale, and the altitude mode is copied into
            // the real geometry's Style3D.
            this.m_geometry3D.Position = CloneGeometry.Position;
            this.m_geometry3D.Style3D.AltitudeMode = CloneGeometry.Style3D.AltitudeMode;

            // Only pictures carry width, height and image file, so those three are copied only
            // when the geometry is a GeoPicture3D.
            if (this.m_geometry3D is GeoPicture3D)
            {
                (this.m_geometry3D as GeoPicture3D).Width = (this.CloneGeometry as GeoPicture3D).Width;
                (this.m_geometry3D as GeoPicture3D).Height = (this.CloneGeometry as GeoPicture3D).Height;
                (this.m_geometry3D as GeoPicture3D).ImageFile = (this.CloneGeometry as GeoPicture3D).ImageFile;
            }

            // Camera and description are set on the feature and then saved with UpdateData; the
            // description comes straight from the text box because the working copies do not hold
            // it.
            this.Feature3D.Camera = this.CloneCamera;
            this.Feature3D.Description = this.m_TextBoxDescription.Text;
            this.Feature3D.UpdateData();

            // 通知界面修改图标
            if (this.Feature3DChanged != null)
            {
                // Listeners get this control as sender and the updated feature in the event args.
                this.Feature3DChanged(this, new KMLFeature3DChangedEventArgs(this.Feature3D));
            }
        }

        /// <summary>
        /// Copies changed rotation axes into the clone; all three values are converted before any
        /// write, so a conversion error leaves the clone untouched.
        /// </summary>
        private void m_textBoxNumericWithHeaderArrayRotation_ValueChanged(object sender, TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                if (!this.m_isFillValue)
                {
                    object[] values = this.m_textBoxNumericWithHeaderArrayRotation.Values;
                    double rotationX = Convert.ToDouble(values[0]);
                    double rotationY = Convert.ToDouble(values[1]);
                    double rotationZ = Convert.ToDouble(values[2]);

                    // Each axis is written only when it differs by more than Toolkit.IsZero
                    // tolerates, so re-entering the same value does not mark the panel modified.
                    if (!Data.Toolkit.IsZero((CloneGeometry.RotationX - rotationX)))
                    {
                        CloneGeometry.RotationX = rotationX;
                        this.IsModified = true;
                    }
                    if (!Data.Toolkit.IsZero((CloneGeometry.RotationY - rotationY)))
                    {
                        CloneGeometry.RotationY = rotationY;
                        this.IsModified = true;
                    }
                    if (!Data.Toolkit.IsZero((CloneGeometry.RotationZ - rotationZ)))
                    {
                        CloneGeometry.RotationZ = rotationZ;
                        this.IsModified = true;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same scheme as rotation, applied to ScaleX, ScaleY and ScaleZ of the clone.
        /// </summary>
        private void m_textBoxNumericWithHeaderArrayScale_ValueChanged(object sender, TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                if (!this.m_isFillValue)
                {

                    object[] values = this.m_textBoxNumericWithHeaderArrayScale.Values;
                    double scaleX = Convert.ToDouble(values[0]);
                    double scaleY = Convert.ToDouble(values[1]);
                    double scaleZ = Convert.ToDouble(values[2]);

                    if (!Data.Toolkit.IsZero(CloneGeometry.ScaleX - scaleX))
                    {
                        CloneGeometry.ScaleX = scaleX;
                        this.IsModified = true;
                    }
                    if (!Data.Toolkit.IsZero(CloneGeometry.ScaleY - scaleY))
                    {
                        CloneGeometry.ScaleY = scaleY;
                        this.IsModified = true;
                    }
                    if (!Data.Toolkit.IsZero(CloneGeometry.ScaleZ - scaleZ))
                    {
                        CloneGeometry.ScaleZ = scaleZ;
                        this.IsModified = true;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Any text change counts as an edit; during FillValue the IsModified setter ignores it,
        /// and an exception is written to the application output with its stack trace.
        /// </summary>
        private void m_TextBoxDescription_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.IsModified = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Information);
            }

        }

        /// <summary>
        /// Each position handler compares only its own axis but rebuilds the whole Point3D from all
        /// three boxes; e.g. X going from 116.3 to 116.4 with Y 39.9 and Z 0 gives Position (116.4,
        /// 39.9, 0).
        /// </summary>
        private void m_textBoxPositionX_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.m_isFillValue)
                {
                    double positionX = this.m_textBoxPositionX.Value;
                    double positionY = this.m_textBoxPositionY.Value;
                    double positionZ = this.m_textBoxPositionZ.Value;

                    if (!SuperMap.Data.Toolkit.IsZero(CloneGeometry.Position.X - positionX))
                    {
                        CloneGeometry.Position = new Point3D(positionX, positionY, positionZ);
                        this.IsModified = true;
                    }
                }
            }
            catch
            { }
        }

        private void m_textBoxPositionY_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.m_isFillValue)
                {
                    double positionX = this.m_textBoxPositionX.Value;
                    double positionY = this.m_textBoxPositionY.Value;
                    double positionZ = this.m_textBoxPositionZ.Value;

                    if (!SuperMap.Data.Toolkit.IsZero(CloneGeometry.Position.Y - positionY))
                    {
                        CloneGeometry.Position = new Point3D(positionX, positionY, positionZ);
                        this.IsModified = true;
                    }
                }
            }
            catch
            { }
        }

        private void m_textBoxPositionZ_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.m_isFillValue)
                {
                    double positionX = this.m_textBoxPositionX.Value;
                    double positionY = this.m_textBoxPositionY.Value;
                    double positionZ = this.m_textBoxPositionZ.Value;

                    if (!SuperMap.Data.Toolkit.IsZero(CloneGeometry.Position.Z - positionZ))
                    {
                        CloneGeometry.Position = new Point3D(positionX, positionY, positionZ);
                        this.IsModified = true;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The camera text handlers only flag an edit when the box differs from the working camera;
        /// the values themselves are gathered later by SetFeature3DCamera.
        /// </summary>
        private void m_textBoxLongitude_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // These handlers do not check m_isFillValue; the IsModified setter ignores sets
                // made while a fill is running.
                if (!SuperMap.Data.Toolkit.IsZero(this.CloneCamera.Longitude - this.m_textBoxLongitude.Value))
                {
                    this.IsModified = true;
                }
            }
            catch
            { }
        }

        private void m_textBoxLatitude_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!SuperMap.Data.Toolkit.IsZero(this.CloneCamera.Latitude - this.m_textBoxLatitude.Value))
                {
                    this.IsModified = true;
                }
            }
            catch
            { }
        }

        private void m_textBoxAltitude_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!SuperMap.Data.Toolkit.IsZero(this.CloneCamera.Altitude - this.m_textBoxAltitude.Value))
                {
                    this.IsModified = true;
                }
            }
            catch
            { }
        }

        private void m_textBoxHeading_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!SuperMap.Data.Toolkit.IsZero(this.CloneCamera.Heading - this.m_textBoxHeading.Value))
                {
                    this.IsModified = true;
                }
            }
            catch
            { }
        }

        private void m_textBoxTilt_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!SuperMap.Data.Toolkit.IsZero(this.CloneCamera.Tilt - this.m_textBoxTilt.Value))
                {
                    this.IsModified = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 设置相机数据
        /// </summary>
        private void SetFeature3DCamera()
        {
            // Builds the working camera from the five camera boxes, and empty boxes fall back to
            // defaults.
            try
            {
                if (!m_isFillValue)
                {
                    // Runs when the working camera is not empty or at least one box has text; with
                    // an empty camera and all five boxes empty, the camera is left as it is.
                    if ((!this.CloneCamera.IsEmpty) || (this.m_textBoxLongitude.Text != string.Empty || this.m_textBoxLatitude.Text != string.Empty || this.m_textBoxAltitude.Text != string.Empty || this.m_textBoxHeading.Text != string.Empty || this.m_textBoxTilt.Text != string.Empty))
                    {
                        // Every branch below either takes the box value or uses a fallback, so all
                        // five camera fields are written.
                        SuperMap.Realspace.Camera tempCamera = this.CloneCamera;

                        if (this.m_textBoxLatitude.Text != string.Empty)
                        {
                            tempCamera.Latitude = this.m_textBoxLatitude.Value;
                        }
                        else
                        {
                            // An empty latitude box uses the geometry's Y, and an empty longitude
                            // box uses its X, so the camera sits above the object.
                            tempCamera.Latitude = CloneGeometry.Position.Y;
                        }

                        if (this.m_textBoxLongitude.Text != string.Empty)
                        {
                            tempCamera.Longitude = this.m_textBoxLongitude.Value;
                        }
                        else
                        {
                            tempCamera.Longitude = CloneGeometry.Position.X;
                        }

                        if (this.m_textBoxAltitude.Text != string.Empty)
                        {
                            tempCamera.Altitude = this.m_textBoxAltitude.Value;
                        }
                        else
                        {
                            // Fallback values for empty boxes: altitude 100, heading 0 and tilt
                            // 45; e.g. all boxes empty over an object at (116.4, 39.9) gives
                            // camera (116.4, 39.9, 100) with heading 0 and tilt 45.
                            tempCamera.Altitude = 100;
                        }

                        if (this.m_textBoxHeading.Text != string.Empty)
                        {
                            tempCamera.Heading = this.m_textBoxHeading.Value;
                        }
                        else
                        {
                            tempCamera.Heading = 0;
                        }

                        if (this.m_textBoxTilt.Text != string.Empty)
                        {
                            tempCamera.Tilt = this.m_textBoxTilt.Value;
                        }
                        else
                        {
                            tempCamera.Tilt = 45;
                        }
                        // The gathered values are assigned back, and UpDate then writes
                        // CloneCamera to the feature.
                        this.CloneCamera = tempCamera;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 相机视角参数文本改变后置标志以便应用
        /// </summary>
        private void m_textBoxCamera_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == System.Windows.Forms.Keys.Return)
                {
                    this.IsModified = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 设置控件的字符串资源。
        /// </summary>
        private void ProcessUIString()
        {
            // Replaces designer placeholder texts, such as the "1 :" headers, with localized
            // strings; the rotation and scale arrays get X, Y and Z headers.
            try
            {
                this.m_labelStyleAltitudeMode.Text = ControlsResources.String_PlacemarkSpacialInfo_labelAltitudeMode;
                this.m_ButtonApply.Text = Resources.String_Button_Apply;
                this.m_ButtonReset.Text = ControlsResources.String_Button_ReSet;
                this.m_groupBoxPosition.Text = CoreResources.String_GeometryPropertyPlacemark_Position;
                this.m_labelPostionX.Text = Resources.String_Coordinate_X;
                this.m_labelPostionY.Text = Resources.String_Coordinate_Y;
                this.m_labelPostionZ.Text = Resources.String_Coordinate_Z;
                this.m_uiLabelRotation.Text = ControlsResources.String_Label_Rotation;
                this.m_textBoxNumericWithHeaderArrayRotation.Headers = new string[] { Resources.String_Coordinate_X, Resources.String_Coordinate_Y, Resources.String_Coordinate_Z };
                this.m_uiLabelScale.Text = ControlsResources.String_Label_Scale;
                this.m_textBoxNumericWithHeaderArrayScale.Headers = new string[] { Resources.String_Coordinate_X, Resources.String_Coordinate_Y, Resources.String_Coordinate_Z };
                this.m_groupBoxCamera.Text = ControlsResources.String_Camera;
                this.m_labelLongitude.Text = ControlsResources.String_Label_LongitudeValue;
                this.m_labelLatitude.Text = ControlsResources.String_PlacemarkSpacialInfo_labelLatitude;
                this.m_labelAltitude.Text = ControlsResources.String_PlacemarkSpacialInfo_labelAltitude;
                this.m_labelHeading.Text = ControlsResources.String_Label_Azimuth;
                this.m_labelTilt.Text = ControlsResources.String_Label_ItalicAngle;
                this.m_buttonSceneCamera.Text = ControlsResources.String_PlacemarkSpacialInfo_buttonSceneCamera;
                this.m_buttonClearSceneCamera.Text = ControlsResources.String_PlacemarkSpacialInfo_buttonDefaultSceneCamera;
                this.m_GroupBoxDesciption.Text = ControlsResources.String_Feature3Description;
            }
            catch
            { }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void FillValue()
        {
            // Setting this first keeps the edit handlers fired by the writes below from changing
            // the clone or the modified flag.
            this.m_isFillValue = true;
            try
            {
                // With no feature assigned yet, nothing is filled, but the flag is still reset at
                // the end.
                if (this.CloneGeometry != null)
                {
                    // Ground-clamped geometries take their height from the terrain, so Z can only
                    // be edited in the other altitude modes.
                    if (this.CloneGeometry.Style3D.AltitudeMode != AltitudeMode.ClampToGround)
                    {
                        this.m_textBoxPositionZ.Enabled = IsEditable;
                    }
                    else
                    {
                        this.m_textBoxPositionZ.Enabled = false;
                    }
                    // 不同的对象类型，能编辑的内容不同，以文本框[Enabled]属性来控制
                    if (this.CloneGeometry.Type == GeometryType.GeoPoint3D)
                    {
                        this.m_groupBoxPosition.Enabled = IsEditable;
                        this.m_textBoxNumericWithHeaderArrayRotation.Enabled = false;
                        this.m_textBoxNumericWithHeaderArrayScale.Enabled = false;
                    }
                    else if (this.CloneGeometry.Type == GeometryType.GeoLine3D || this.CloneGeometry.Type == GeometryType.GeoRegion3D)
                    {
                        this.m_groupBoxPosition.Enabled = false;
                        this.m_textBoxNumericWithHeaderArrayRotation.Enabled = false;
                        this.m_textBoxNumericWithHeaderArrayScale.Enabled = false;
                    }
                    else if (this.CloneGeometry.Type == GeometryType.GeoPicture3D)
                    {
                        this.m_groupBoxPosition.Enabled = IsEditable;
                        this.m_textBoxNumericWithHeaderArrayRotation.Enabled = IsEditable;
                        this.m_textBoxNumericWithHeaderArrayScale.Enabled = false;
                    }
                    else
                    {
                        this.m_groupBoxPosition.Enabled = IsEditable;
                        this.m_textBoxNumericWithHeaderArrayRotation.Enabled = IsEditable;
                        this.m_textBoxNumericWithHeaderArrayScale.Enabled = IsEditable;
                    }

                    this.m_textBoxPositionX.Value = this.CloneGeometry.Position.X;
                    this.m_textBoxPositionY.Value = this.CloneGeometry.Position.Y;
                    this.m_textBoxPositionZ.Value = this.CloneGeometry.Position.Z;

                    this.m_textBoxNumericWithHeaderArrayScale.Values = new object[] { this.CloneGeometry.ScaleX, this.CloneGeometry.ScaleY, this.CloneGeometry.ScaleZ };
                    this.m_textBoxNumericWithHeaderArrayRotation.Values = new object[] { this.CloneGeometry.RotationX, this.CloneGeometry.RotationY, this.CloneGeometry.RotationZ };
                    // The combo is set by its display name, which can fire its
                    // SelectedIndexChanged; that handler writes the same mode back, and its
                    // IsModified set is ignored during the fill.
                    this.m_comboBoxStyleAltitudeMode.Text = SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(this.CloneGeometry.Style3D.AltitudeMode);
                    this.m_TextBoxDescription.Text = this.m_feature3D.Description;

                    // A non-empty camera shows its five values; otherwise the boxes are cleared,
                    // as the comment below describes.
                    if (!this.CloneCamera.IsEmpty)
                    {
                        this.m_textBoxLatitude.Value = CloneCamera.Latitude;
                        this.m_textBoxLongitude.Value = CloneCamera.Longitude;
                        this.m_textBoxAltitude.Value = CloneCamera.Altitude;
                        this.m_textBoxHeading.Value = CloneCamera.Heading;
                        this.m_textBoxTilt.Value = CloneCamera.Tilt;

                    }
                    else
                    {
                        // A feature with no camera shows empty boxes. SetFeature3DCamera then uses
                        // its defaults for any box still empty when Apply is pressed.
                        this.m_textBoxLatitude.Text = string.Empty;
                        this.m_textBoxLongitude.Text = string.Empty;
                        this.m_textBoxAltitude.Text = string.Empty;
                        this.m_textBoxHeading.Text = string.Empty;
                        this.m_textBoxTilt.Text = string.Empty;
                    }

                    // Set last, after the per-type cases, so the camera group follows IsEditable.
                    this.m_groupBoxCamera.Enabled = IsEditable;
                }
            }
            catch
            { }
            // Reached even when the block above throws, because the catch swallows the exception,
            // so the handlers never stay muted.
            this.m_isFillValue = false;
        }

        /// <summary>
        /// UserControl加载事件
        /// </summary>
        private void GeometryPropertyPlacemarkSpacialInfoControl_Load(object sender, EventArgs e)
        {
            // Camera limits are set here: longitude -180..180, latitude -90..90, heading 0..360
            // and tilt 0..90, matching the ranges of the position boxes.
            try
            {
                this.ProcessUIString();

                this.m_textBoxLongitude.MaxValue = 180;//经度范围
                this.m_textBoxLongitude.MinValue = -180;
                this.m_textBoxLatitude.MaxValue = 90;//纬度范围
                this.m_textBoxLatitude.MinValue = -90;
                this.m_textBoxHeading.MaxValue = 360;//Heading范围
                this.m_textBoxHeading.MinValue = 0;
                this.m_textBoxTilt.MaxValue = 90;// Tilt范围
                this.m_textBoxTilt.MinValue = 0;
            }
            catch
            { }
        }

        /// <summary>
        /// 监听按钮“当前场景相机”点击事件
        /// </summary>
        private void m_buttonSceneCamera_Click(object sender, EventArgs e)
        {
            // Forwards the click to ButtonSceneCameraClick with this control as sender, and the
            // panel is flagged modified only when a subscriber exists.
            try
            {
                if (this.ButtonSceneCameraClick != null)
                {
                    this.ButtonSceneCameraClick(this, e);
                    this.IsModified = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Raised by the "current scene camera" button; with no subscriber the click does nothing.
        /// </summary>
        public event EventHandler ButtonSceneCameraClick;

        /// <summary>
        /// 监听按钮“默认场景相机”点击事件
        /// </summary>
        private void m_buttonClearSceneCamera_Click(object sender, EventArgs e)
        {
            try
            {
                //应该缩小一点，不然地球旋转的时候看不到背面
                this.CloneCamera = new Camera(CloneGeometry.Position.X, CloneGeometry.Position.Y, 1000);
                FillValue();
                this.IsModified = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Maps the chosen display name back to an AltitudeMode on the clone, then opens or closes
        /// Z editing; ClampToGround closes it, as in FillValue.
        /// </summary>
        private void m_comboBoxStyleAltitudeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CloneGeometry.Style3D.AltitudeMode = SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeMode(m_comboBoxStyleAltitudeMode.Text);
            this.IsModified = true;
            if (this.CloneGeometry.Style3D.AltitudeMode != AltitudeMode.ClampToGround)
            {
                this.m_textBoxPositionZ.Enabled = true;
            }
            else
            {
                this.m_textBoxPositionZ.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the working state to the feature and then clears the flag, which disables Apply
        /// and Reset.
        /// </summary>
        private void m_ButtonApply_Click(object sender, EventArgs e)
        {
            this.UpDate();
            this.IsModified = false;
        }

        /// <summary>
        /// Drops all edits: the copies are rebuilt from the feature, shown again with handlers
        /// muted, and the flag is cleared.
        /// </summary>
        private void m_ButtonReset_Click(object sender, EventArgs e)
        {
            this.InitializeCloneData();
            this.FillValue();
            this.IsModified = false;
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a position group on the left, a camera group on the right, a
        /// description group below, and Apply and Reset at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxPosition = new UIGroupBox();
            this.m_labelStyleAltitudeMode = new UILabel();
            this.m_comboBoxStyleAltitudeMode = new UIComboBox();
            this.m_uiLabelRotation = new UILabel();
            this.m_labelPostionZ = new UILabel();
            this.m_uiLabelScale = new UILabel();
            this.m_labelPostionY = new UILabel();
            this.m_labelPostionX = new UILabel();
            this.m_textBoxNumericWithHeaderArrayRotation = new TextBoxNumericWithHeaderArray();
            this.m_textBoxPositionZ = new TextBoxNumeric();
            this.m_textBoxNumericWithHeaderArrayScale = new TextBoxNumericWithHeaderArray();
            this.m_textBoxPositionY = new TextBoxNumeric();
            this.m_textBoxPositionX = new TextBoxNumeric();
            this.m_groupBoxCamera = new UIGroupBox();
            this.m_buttonClearSceneCamera = new UIButton();
            this.m_textBoxAltitude = new TextBoxNumeric();
            this.m_textBoxTilt = new TextBoxNumeric();
            this.m_textBoxHeading = new TextBoxNumeric();
            this.m_textBoxLatitude = new TextBoxNumeric();
            this.m_textBoxLongitude = new TextBoxNumeric();
            this.m_buttonSceneCamera = new UIButton();
            this.m_labelTilt = new UILabel();
            this.m_labelHeading = new UILabel();
            this.m_labelAltitude = new UILabel();
            this.m_labelLatitude = new UILabel();
            this.m_labelLongitude = new UILabel();
            this.m_ButtonApply = new UIButton();
            this.m_ButtonReset = new UIButton();
            this.numericTextBox2 = new TextBoxNumeric();
            this.numericTextBox1 = new TextBoxNumeric();
            this.m_GroupBoxDesciption = new UIGroupBox();
            this.m_TextBoxDescription = new UITextBox();
            this.m_groupBoxPosition.SuspendLayout();
            this.m_groupBoxCamera.SuspendLayout();
            this.m_GroupBoxDesciption.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxPosition
            // 
            this.m_groupBoxPosition.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPosition.Controls.Add(this.m_labelStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_comboBoxStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_uiLabelRotation);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_uiLabelScale);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionY);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionX);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxNumericWithHeaderArrayRotation);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxNumericWithHeaderArrayScale);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionY);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionX);
            this.m_groupBoxPosition.Location = new System.Drawing.Point(3, 6);
            this.m_groupBoxPosition.Name = "m_groupBoxPosition";
            this.m_groupBoxPosition.Size = new System.Drawing.Size(246, 186);
            this.m_groupBoxPosition.TabIndex = 0;
            this.m_groupBoxPosition.TabStop = false;
            this.m_groupBoxPosition.Text = "Position";
            // 
            // m_labelStyleAltitudeMode
            // 
            this.m_labelStyleAltitudeMode.AutoSize = true;
            this.m_labelStyleAltitudeMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStyleAltitudeMode.Location = new System.Drawing.Point(6, 23);
            this.m_labelStyleAltitudeMode.Name = "m_labelStyleAltitudeMode";
            this.m_labelStyleAltitudeMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelStyleAltitudeMode.TabIndex = 0;
            this.m_labelStyleAltitudeMode.Text = "AltitudeMode:";
            // 
            // m_comboBoxStyleAltitudeMode
            // 
            this.m_comboBoxStyleAltitudeMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStyleAltitudeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStyleAltitudeMode.FormattingEnabled = true;
            this.m_comboBoxStyleAltitudeMode.Location = new System.Drawing.Point(99, 20);
            this.m_comboBoxStyleAltitudeMode.Name = "m_comboBoxStyleAltitudeMode";
            this.m_comboBoxStyleAltitudeMode.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxStyleAltitudeMode.TabIndex = 1;
            this.m_comboBoxStyleAltitudeMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStyleAltitudeMode_SelectedIndexChanged);
            // 
            // m_uiLabelRotation
            // 
            this.m_uiLabelRotation.AutoSize = true;
            this.m_uiLabelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRotation.Location = new System.Drawing.Point(6, 158);
            this.m_uiLabelRotation.Name = "m_uiLabelRotation";
            this.m_uiLabelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelRotation.TabIndex = 6;
            this.m_uiLabelRotation.Text = "Rotation:";
            // 
            // m_labelPostionZ
            // 
            this.m_labelPostionZ.AutoSize = true;
            this.m_labelPostionZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionZ.Location = new System.Drawing.Point(6, 104);
            this.m_labelPostionZ.Name = "m_labelPostionZ";
            this.m_labelPostionZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionZ.TabIndex = 6;
            this.m_labelPostionZ.Text = "Z:";
            // 
            // m_uiLabelScale
            // 
            this.m_uiLabelScale.AutoSize = true;
            this.m_uiLabelScale.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelScale.Location = new System.Drawing.Point(6, 131);
            this.m_uiLabelScale.Name = "m_uiLabelScale";
            this.m_uiLabelScale.Size = new System.Drawing.Size(41, 12);
            this.m_uiLabelScale.TabIndex = 4;
            this.m_uiLabelScale.Text = "Scale:";
            // 
            // m_labelPostionY
            // 
            this.m_labelPostionY.AutoSize = true;
            this.m_labelPostionY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionY.Location = new System.Drawing.Point(6, 77);
            this.m_labelPostionY.Name = "m_labelPostionY";
            this.m_labelPostionY.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionY.TabIndex = 4;
            this.m_labelPostionY.Text = "Y:";
            // 
            // m_labelPostionX
            // 
            this.m_labelPostionX.AutoSize = true;
            this.m_labelPostionX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionX.Location = new System.Drawing.Point(6, 50);
            this.m_labelPostionX.Name = "m_labelPostionX";
            this.m_labelPostionX.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionX.TabIndex = 2;
            this.m_labelPostionX.Text = "X:";
            // 
            // m_textBoxNumericWithHeaderArrayRotation
            // 
            this.m_textBoxNumericWithHeaderArrayRotation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxNumericWithHeaderArrayRotation.Headers = new string[] { "1 :", "1 :", "1 :" };
            this.m_textBoxNumericWithHeaderArrayRotation.ItemCount = 3;
            this.m_textBoxNumericWithHeaderArrayRotation.Location = new System.Drawing.Point(99, 155);
            this.m_textBoxNumericWithHeaderArrayRotation.MaxValue = double.MaxValue;
            this.m_textBoxNumericWithHeaderArrayRotation.MinValue = double.MinValue;
            this.m_textBoxNumericWithHeaderArrayRotation.Name = "m_textBoxNumericWithHeaderArrayRotation";
            this.m_textBoxNumericWithHeaderArrayRotation.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxNumericWithHeaderArrayRotation.TabIndex = 7;
            this.m_textBoxNumericWithHeaderArrayRotation.Values = new object[] { 0.0, 0.0, 0.0 };
            // 
            // m_textBoxPositionZ
            // 
            this.m_textBoxPositionZ.DecimalDigits = 22;
            this.m_textBoxPositionZ.Location = new System.Drawing.Point(99, 101);
            this.m_textBoxPositionZ.Name = "m_textBoxPositionZ";
            this.m_textBoxPositionZ.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxPositionZ.TabIndex = 7;
            this.m_textBoxPositionZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionZ.Value = 0.0;
            // 
            // m_textBoxNumericWithHeaderArrayScale
            // 
            this.m_textBoxNumericWithHeaderArrayScale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxNumericWithHeaderArrayScale.Headers = new string[] { "1 :", "1 :", "1 :" };
            this.m_textBoxNumericWithHeaderArrayScale.ItemCount = 3;
            this.m_textBoxNumericWithHeaderArrayScale.Location = new System.Drawing.Point(99, 128);
            this.m_textBoxNumericWithHeaderArrayScale.MaxValue = double.MaxValue;
            this.m_textBoxNumericWithHeaderArrayScale.MinValue = double.MinValue;
            this.m_textBoxNumericWithHeaderArrayScale.Name = "m_textBoxNumericWithHeaderArrayScale";
            this.m_textBoxNumericWithHeaderArrayScale.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxNumericWithHeaderArrayScale.TabIndex = 5;
            this.m_textBoxNumericWithHeaderArrayScale.Values = new object[] { 0.0, 0.0, 0.0 };
            // 
            // m_textBoxPositionY
            // 
            this.m_textBoxPositionY.DecimalDigits = 22;
            this.m_textBoxPositionY.Location = new System.Drawing.Point(99, 74);
            this.m_textBoxPositionY.Name = "m_textBoxPositionY";
            this.m_textBoxPositionY.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxPositionY.TabIndex = 5;
            this.m_textBoxPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionY.Value = 0.0;
            // 
            // m_textBoxPositionX
            // 
            this.m_textBoxPositionX.DecimalDigits = 22;
            this.m_textBoxPositionX.Location = new System.Drawing.Point(99, 47);
            this.m_textBoxPositionX.Name = "m_textBoxPositionX";
            this.m_textBoxPositionX.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxPositionX.TabIndex = 3;
            this.m_textBoxPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionX.Value = 0.0;
            // 
            // m_groupBoxCamera
            // 
            this.m_groupBoxCamera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCamera.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCamera.Controls.Add(this.m_buttonClearSceneCamera);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxAltitude);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxTilt);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxHeading);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxLatitude);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxLongitude);
            this.m_groupBoxCamera.Controls.Add(this.m_buttonSceneCamera);
            this.m_groupBoxCamera.Controls.Add(this.m_labelTilt);
            this.m_groupBoxCamera.Controls.Add(this.m_labelHeading);
            this.m_groupBoxCamera.Controls.Add(this.m_labelAltitude);
            this.m_groupBoxCamera.Controls.Add(this.m_labelLatitude);
            this.m_groupBoxCamera.Controls.Add(this.m_labelLongitude);
            this.m_groupBoxCamera.Location = new System.Drawing.Point(255, 6);
            this.m_groupBoxCamera.Name = "m_groupBoxCamera";
            this.m_groupBoxCamera.Size = new System.Drawing.Size(285, 186);
            this.m_groupBoxCamera.TabIndex = 3;
            this.m_groupBoxCamera.TabStop = false;
            this.m_groupBoxCamera.Text = "Camera";
            // 
            // m_buttonClearSceneCamera
            // 
            this.m_buttonClearSceneCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClearSceneCamera.Location = new System.Drawing.Point(120, 157);
            this.m_buttonClearSceneCamera.Name = "m_buttonClearSceneCamera";
            this.m_buttonClearSceneCamera.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClearSceneCamera.TabIndex = 12;
            this.m_buttonClearSceneCamera.Text = "ClearCamera";
            this.m_buttonClearSceneCamera.UseVisualStyleBackColor = true;
            this.m_buttonClearSceneCamera.Click += new System.EventHandler(this.m_buttonClearSceneCamera_Click);
            // 
            // m_textBoxAltitude
            // 
            this.m_textBoxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAltitude.DecimalDigits = 22;
            this.m_textBoxAltitude.Location = new System.Drawing.Point(96, 74);
            this.m_textBoxAltitude.Name = "m_textBoxAltitude";
            this.m_textBoxAltitude.Size = new System.Drawing.Size(180, 21);
            this.m_textBoxAltitude.TabIndex = 5;
            this.m_textBoxAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxAltitude.Value = 0.0;
            // 
            // m_textBoxTilt
            // 
            this.m_textBoxTilt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTilt.DecimalDigits = 22;
            this.m_textBoxTilt.Location = new System.Drawing.Point(96, 128);
            this.m_textBoxTilt.Name = "m_textBoxTilt";
            this.m_textBoxTilt.Size = new System.Drawing.Size(180, 21);
            this.m_textBoxTilt.TabIndex = 9;
            this.m_textBoxTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTilt.Value = 0.0;
            // 
            // m_textBoxHeading
            // 
            this.m_textBoxHeading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeading.DecimalDigits = 22;
            this.m_textBoxHeading.Location = new System.Drawing.Point(96, 101);
            this.m_textBoxHeading.Name = "m_textBoxHeading";
            this.m_textBoxHeading.Size = new System.Drawing.Size(180, 21);
            this.m_textBoxHeading.TabIndex = 7;
            this.m_textBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeading.Value = 0.0;
            // 
            // m_textBoxLatitude
            // 
            this.m_textBoxLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLatitude.DecimalDigits = 22;
            this.m_textBoxLatitude.Location = new System.Drawing.Point(96, 47);
            this.m_textBoxLatitude.Name = "m_textBoxLatitude";
            this.m_textBoxLatitude.Size = new System.Drawing.Size(180, 21);
            this.m_textBoxLatitude.TabIndex = 3;
            this.m_textBoxLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLatitude.Value = 0.0;
            // 
            // m_textBoxLongitude
            // 
            this.m_textBoxLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLongitude.DecimalDigits = 22;
            this.m_textBoxLongitude.Location = new System.Drawing.Point(96, 20);
            this.m_textBoxLongitude.Name = "m_textBoxLongitude";
            this.m_textBoxLongitude.Size = new System.Drawing.Size(180, 21);
            this.m_textBoxLongitude.TabIndex = 1;
            this.m_textBoxLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLongitude.Value = 0.0;
            // 
            // m_buttonSceneCamera
            // 
            this.m_buttonSceneCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSceneCamera.Location = new System.Drawing.Point(201, 157);
            this.m_buttonSceneCamera.Name = "m_buttonSceneCamera";
            this.m_buttonSceneCamera.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSceneCamera.TabIndex = 13;
            this.m_buttonSceneCamera.Text = "CurrentCamera";
            this.m_buttonSceneCamera.UseVisualStyleBackColor = true;
            this.m_buttonSceneCamera.Click += new System.EventHandler(this.m_buttonSceneCamera_Click);
            // 
            // m_labelTilt
            // 
            this.m_labelTilt.AutoSize = true;
            this.m_labelTilt.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTilt.Location = new System.Drawing.Point(6, 131);
            this.m_labelTilt.Name = "m_labelTilt";
            this.m_labelTilt.Size = new System.Drawing.Size(35, 12);
            this.m_labelTilt.TabIndex = 8;
            this.m_labelTilt.Text = "tilt:";
            // 
            // m_labelHeading
            // 
            this.m_labelHeading.AutoSize = true;
            this.m_labelHeading.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeading.Location = new System.Drawing.Point(6, 104);
            this.m_labelHeading.Name = "m_labelHeading";
            this.m_labelHeading.Size = new System.Drawing.Size(53, 12);
            this.m_labelHeading.TabIndex = 6;
            this.m_labelHeading.Text = "heading:";
            // 
            // m_labelAltitude
            // 
            this.m_labelAltitude.AutoSize = true;
            this.m_labelAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAltitude.Location = new System.Drawing.Point(6, 77);
            this.m_labelAltitude.Name = "m_labelAltitude";
            this.m_labelAltitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelAltitude.TabIndex = 4;
            this.m_labelAltitude.Text = "altitude:";
            // 
            // m_labelLatitude
            // 
            this.m_labelLatitude.AutoSize = true;
            this.m_labelLatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLatitude.Location = new System.Drawing.Point(6, 50);
            this.m_labelLatitude.Name = "m_labelLatitude";
            this.m_labelLatitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelLatitude.TabIndex = 2;
            this.m_labelLatitude.Text = "latitude:";
            // 
            // m_labelLongitude
            // 
            this.m_labelLongitude.AutoSize = true;
            this.m_labelLongitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLongitude.Location = new System.Drawing.Point(6, 23);
            this.m_labelLongitude.Name = "m_labelLongitude";
            this.m_labelLongitude.Size = new System.Drawing.Size(65, 12);
            this.m_labelLongitude.TabIndex = 0;
            this.m_labelLongitude.Text = "longitude:";
            // 
            // m_ButtonApply
            // 
            this.m_ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonApply.Location = new System.Drawing.Point(471, 304);
            this.m_ButtonApply.Name = "m_ButtonApply";
            this.m_ButtonApply.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonApply.TabIndex = 8;
            this.m_ButtonApply.Text = "Apply";
            this.m_ButtonApply.UseVisualStyleBackColor = true;
            this.m_ButtonApply.Click += new System.EventHandler(this.m_ButtonApply_Click);
            // 
            // m_ButtonReset
            // 
            this.m_ButtonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonReset.Location = new System.Drawing.Point(390, 304);
            this.m_ButtonReset.Name = "m_ButtonReset";
            this.m_ButtonReset.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonReset.TabIndex = 7;
            this.m_ButtonReset.Text = "Reset";
            this.m_ButtonReset.UseVisualStyleBackColor = true;
            this.m_ButtonReset.Click += new System.EventHandler(this.m_ButtonReset_Click);
            // 
            // numericTextBox2
            // 
            this.numericTextBox2.DecimalDigits = 22;
            this.numericTextBox2.Location = new System.Drawing.Point(205, 12);
            this.numericTextBox2.Name = "numericTextBox2";
            this.numericTextBox2.NeedLimitDecimalDigits = false;
            this.numericTextBox2.Size = new System.Drawing.Size(101, 21);
            this.numericTextBox2.TabIndex = 5;
            this.numericTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numericTextBox2.Value = 0.0;
            // 
            // numericTextBox1
            // 
            this.numericTextBox1.DecimalDigits = 22;
            this.numericTextBox1.Location = new System.Drawing.Point(48, 18);
            this.numericTextBox1.Name = "numericTextBox1";
            this.numericTextBox1.NeedLimitDecimalDigits = false;
            this.numericTextBox1.Size = new System.Drawing.Size(101, 21);
            this.numericTextBox1.TabIndex = 3;
            this.numericTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numericTextBox1.Value = 0.0;
            // 
            // m_GroupBoxDesciption
            // 
            this.m_GroupBoxDesciption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDesciption.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDesciption.Controls.Add(this.m_TextBoxDescription);
            this.m_GroupBoxDesciption.Location = new System.Drawing.Point(3, 198);
            this.m_GroupBoxDesciption.Name = "m_GroupBoxDesciption";
            this.m_GroupBoxDesciption.Size = new System.Drawing.Size(537, 100);
            this.m_GroupBoxDesciption.TabIndex = 9;
            this.m_GroupBoxDesciption.TabStop = false;
            this.m_GroupBoxDesciption.Text = "Description";
            // 
            // m_TextBoxDescription
            // 
            this.m_TextBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxDescription.Location = new System.Drawing.Point(6, 20);
            this.m_TextBoxDescription.Multiline = true;
            this.m_TextBoxDescription.Name = "m_TextBoxDescription";
            this.m_TextBoxDescription.Size = new System.Drawing.Size(525, 74);
            this.m_TextBoxDescription.TabIndex = 0;
            // 
            // GeometryPropertyFeature3DInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_GroupBoxDesciption);
            this.Controls.Add(this.m_ButtonApply);
            this.Controls.Add(this.m_ButtonReset);
            this.Controls.Add(this.m_groupBoxCamera);
            this.Controls.Add(this.m_groupBoxPosition);
            this.Name = "GeometryPropertyPlacemarkSpacialInfoControl";
            this.Size = new System.Drawing.Size(549, 330);
            this.m_groupBoxPosition.ResumeLayout(false);
            this.m_groupBoxPosition.PerformLayout();
            this.m_groupBoxCamera.ResumeLayout(false);
            this.m_groupBoxCamera.PerformLayout();
            this.m_GroupBoxDesciption.ResumeLayout(false);
            this.m_GroupBoxDesciption.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
