/*
 * Edits a GeoModel's position, rotation, scale and altitude mode through a working clone, so the
 * model itself stays unchanged until the user commits. Setting GeoModel clones the model and fills
 * the boxes from the clone. Each text or combo change writes into the clone and sets IsModified,
 * which enables Apply and Reset. Apply copies the clone's values back onto the model and raises
 * GeoModelChanged; Reset re-clones and refills. Two static CommonToolkit events let the control
 * ask whether to apply, discard or cancel pending edits when the properties bar closes or a
 * GeometryPropertyFeature3DInfoControl takes over, and m_isFillValue keeps programmatic refills
 * from counting as edits.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using System.IO;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;
using SuperMap.Realspace;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 场景相关属性信息
    /// </summary>
    internal partial class GeometryPropertyGeoModelControl : UIUserControl
    {
        #region 字段

        /// <summary>
        /// The model being edited, as passed to the GeoModel setter; it only receives values in
        /// UpDate.
        /// </summary>
        private GeoModel m_geometry3D;
        /// <summary>
        /// Stored and returned by ParentFeature; nothing else in this class reads it.
        /// </summary>
        private Feature3D m_parentFeature;
        private bool m_isEditalbe;
        /// <summary>
        /// True while the clone holds values not yet copied to the model; change it only through
        /// IsModified so the buttons stay in step.
        /// </summary>
        private bool m_isModified;
        private Camera m_cloneCamera;
        /// <summary>
        /// Working copy that every box and the combo write into; replaced on each
        /// InitializeCloneData call.
        /// </summary>
        private Geometry3D m_cloneGeometry3D;
        /// <summary>
        /// Set only while FillValue runs, so change handlers fired by its own writes cannot mark
        /// the control modified.
        /// </summary>
        private bool m_isFillValue;

        #endregion

        #region 事件

        /// <summary>
        /// Raised by UpDate after the clone's values have been copied onto the model, whether from
        /// Apply or from a Yes answer in either prompt.
        /// </summary>
        public event EventHandler GeoModelChanged;

        #endregion

        #region 构造函数，析构函数

        public GeometryPropertyGeoModelControl()
        {
            InitializeComponent();
            // The Load handler swaps the designer's English texts for localized resource strings.
            this.Load += new EventHandler(GeometryPropertyPlacemarkSpacialInfoControl_Load);

            // Position X is bounded to -180..180 and Y to -90..90; Z keeps whatever limits
            // TextBoxNumeric has by default.
            this.m_textBoxPositionX.MaxValue = 180;
            this.m_textBoxPositionX.MinValue = -180;
            this.m_textBoxPositionY.MaxValue = 90;
            this.m_textBoxPositionY.MinValue = -90;

            // These handlers run on every TextChanged, not on focus loss, so the clone follows
            // each keystroke.
            this.m_textBoxPositionX.TextChanged += new EventHandler(m_textBoxPosition_LostFocus);
            this.m_textBoxPositionY.TextChanged += new EventHandler(m_textBoxPosition_LostFocus);
            this.m_textBoxPositionZ.TextChanged += new EventHandler(m_textBoxPosition_LostFocus);

            this.m_textBoxScaleX.TextChanged += new EventHandler(m_textBoxScale_LostFocus);
            this.m_textBoxScaleY.TextChanged += new EventHandler(m_textBoxScale_LostFocus);
            this.m_textBoxScaleZ.TextChanged += new EventHandler(m_textBoxScale_LostFocus);

            this.m_textBoxRotationX.TextChanged += new EventHandler(m_textBoxRotation_LostFocus);
            this.m_textBoxRotationY.TextChanged += new EventHandler(m_textBoxRotation_LostFocus);
            this.m_textBoxRotationZ.TextChanged += new EventHandler(m_textBoxRotation_LostFocus);

            this.Disposed += new EventHandler(GeometryPropertyPlacemarkSpacialInfoControl_Disposed);

            // Items are the display names of Absolute, ClampToGround, RelativeToGround and
            // RelativeToUnderground in that order; the combo handler maps the chosen text back
            // with GetAltitudeMode, so both calls must use the same naming.
            this.m_comboBoxStyleAltitudeMode.Items.Add(SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(SuperMap.Data.AltitudeMode.Absolute));
            this.m_comboBoxStyleAltitudeMode.Items.Add(SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(SuperMap.Data.AltitudeMode.ClampToGround));
            this.m_comboBoxStyleAltitudeMode.Items.Add(SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(SuperMap.Data.AltitudeMode.RelativeToGround));
            this.m_comboBoxStyleAltitudeMode.Items.Add(SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(SuperMap.Data.AltitudeMode.RelativeToUnderground));

            this.m_isModified = false;
            this.m_isEditalbe = true;
            // Removing before adding means running this pair again on the same instance leaves one
            // subscription per handler rather than two.
            CommonToolkit.DockControlBarClosingEvent -= new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            CommonToolkit.PropertyControlDataChangingEvent -= new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent);
            // These events are static, so they keep a reference to this control until the Disposed
            // handler removes them.
            CommonToolkit.DockControlBarClosingEvent += new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            CommonToolkit.PropertyControlDataChangingEvent += new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent);
        }

        #endregion

        #region 事件

        private void GeometryPropertyPlacemarkSpacialInfoControl_Disposed(object sender, EventArgs e)
        {
            CommonToolkit.DockControlBarClosingEvent -= new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            CommonToolkit.PropertyControlDataChangingEvent -= new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent);
        }

        /// <summary>
        /// Prompts only when no earlier subscriber has cancelled, edits are pending and the control
        /// being switched to is a GeometryPropertyFeature3DInfoControl. Yes commits the clone to
        /// the model, No re-clones to discard the edits, and Cancel sets e.Cancel so the switch is
        /// stopped and later subscribers that check e.Cancel do nothing.
        /// </summary>
        void _Toolkit_PropertyControlDataChangingEvent(object sender, CommonToolkit.PropertyControlChangingEventArgs e)
        {
            if (e.Cancel == false)
            {
                if (this.IsModified)
                {
                    if (e.Control is GeometryPropertyFeature3DInfoControl)
                    {
                        DialogResult dialogResult = DialogResult.Yes;

                        dialogResult = MessageBox.Show(UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);

                        if (dialogResult == DialogResult.Yes)
                        {
                            this.UpDate();
                            this.IsModified = false;
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            // Only the clone is replaced here; the boxes are not refilled, so they
                            // keep showing the discarded values.
                            this.InitializeCloneData();
                            this.IsModified = false;
                        }
                        else if (dialogResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same Yes/No/Cancel handling as the data-changing prompt, but it fires only when the
        /// closing bar is the properties bar.
        /// </summary>
        void _Toolkit_DockControlBarClosingEvent(object sender, CommonToolkit.DockControlBarClosingEventArgs e)
        {
            if (e.Cancel == false)
            {
                if (this.IsModified)
                {
                    if (e.Type == DockControlBarType.Type_Properties)
                    {
                        DialogResult dialogResult = DialogResult.Yes;

                        dialogResult = MessageBox.Show(UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);

                        if (dialogResult == DialogResult.Yes)
                        {
                            this.UpDate();
                            this.IsModified = false;
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            this.InitializeCloneData();
                            this.IsModified = false;
                        }
                        else if (dialogResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 选择的模型对象
        /// </summary>
        public GeoModel GeoModel
        {
            get
            {
                return this.m_geometry3D;
            }
            set
            {
                // The clone must exist before FillValue runs, because FillValue reads every value
                // from CloneGeometry; a null value throws in InitializeCloneData.
                this.m_geometry3D = value;

                this.InitializeCloneData();

                this.FillValue();
            }
        }

        /// <summary>
        /// 选择的模型对象所属的Feature3D
        /// </summary>
        public Feature3D ParentFeature
        {
            get
            {
                return this.m_parentFeature;
            }
            set
            {
                this.m_parentFeature = value;
            }
        }

        private void InitializeCloneData()
        {
            // Edits go to this copy, so the model itself is untouched until UpDate; if Clone()
            // does not return a Geometry3D, the as-cast yields null and later edits throw and are
            // swallowed.
            this.CloneGeometry = this.m_geometry3D.Clone() as Geometry3D;
        }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        internal bool IsEditable
        {
            get
            {
                return this.m_isEditalbe;
            }
            set
            {
                // Enabling restores the buttons to match IsModified; disabling turns them off and
                // disables the three group boxes, whose children include all boxes and the
                // altitude combo.
                this.m_isEditalbe = value;

                if (value == true)
                {
                    this.m_ButtonApply.Enabled = this.IsModified;
                    this.m_ButtonReset.Enabled = this.IsModified;
                }
                else
                {
                    this.m_ButtonApply.Enabled = false;
                    this.m_ButtonReset.Enabled = false;
                }
                this.m_groupBoxPosition.Enabled = value;
                this.m_groupBoxRotation.Enabled = value;
                this.m_groupBoxScale.Enabled = value;
            }
        }

        private bool IsModified
        {
            get
            {
                return this.m_isModified;
            }
            set
            {
                // While FillValue is writing values, every attempt to set the flag is ignored, so
                // a refill never enables Apply or Reset.
                if (!this.m_isFillValue)
                {
                    this.m_isModified = value;
                    this.m_ButtonApply.Enabled = value;
                    this.m_ButtonReset.Enabled = value;
                }
            }
        }

        private Camera CloneCamera
        {
            get { return this.m_cloneCamera; }
            set { this.m_cloneCamera = value; }
        }

        private Geometry3D CloneGeometry
        {
            get { return this.m_cloneGeometry3D; }
            set { this.m_cloneGeometry3D = value; }
        }

        private void UpDate()
        {
            // Values are copied field by field onto the existing model object rather than swapping
            // in the clone, so code holding a reference to m_geometry3D sees the change and the
            // clone stays separate for further edits.
            this.m_geometry3D.RotationX = CloneGeometry.RotationX;
            this.m_geometry3D.RotationY = CloneGeometry.RotationY;
            this.m_geometry3D.RotationZ = CloneGeometry.RotationZ;
            this.m_geometry3D.ScaleX = CloneGeometry.ScaleX;
            this.m_geometry3D.ScaleY = CloneGeometry.ScaleY;
            this.m_geometry3D.ScaleZ = CloneGeometry.ScaleZ;

            this.m_geometry3D.Position = CloneGeometry.Position;

            this.m_geometry3D.Style3D.AltitudeMode = CloneGeometry.Style3D.AltitudeMode;

            if (this.GeoModelChanged != null)
            {
                this.GeoModelChanged(this, new EventArgs());
            }
        }

        private void SetFeature3DRotation()
        {
            try
            {
                double rotationX = this.m_textBoxRotationX.Value;
                double rotationY = this.m_textBoxRotationY.Value;
                double rotationZ = this.m_textBoxRotationZ.Value;

                // The clone is written and the control flagged only when a value differs; typing
                // the same number again leaves IsModified as it was.
                if (CloneGeometry.RotationX != rotationX || CloneGeometry.RotationY != rotationY || CloneGeometry.RotationZ != rotationZ)
                {
                    CloneGeometry.RotationX = rotationX;
                    CloneGeometry.RotationY = rotationY;
                    CloneGeometry.RotationZ = rotationZ;

                    IsModified = true;
                }
            }
            catch
            {
            }
        }

        private void m_textBoxRotation_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.SetFeature3DRotation();
            }
            catch
            {
            }
        }

        private void SetFeature3DScale()
        {
            try
            {
                double scaleX = this.m_textBoxScaleX.Value;
                double scaleY = this.m_textBoxScaleY.Value;
                double scaleZ = this.m_textBoxScaleZ.Value;

                // Same compare-then-write rule as rotation: the clone with scale (1, 1, 1) and X
                // typed as 2 becomes (2, 1, 1) and IsModified turns true.
                if (CloneGeometry.ScaleX != scaleX || CloneGeometry.ScaleY != scaleY || CloneGeometry.ScaleZ != scaleZ)
                {
                    CloneGeometry.ScaleX = scaleX;
                    CloneGeometry.ScaleY = scaleY;
                    CloneGeometry.ScaleZ = scaleZ;

                    IsModified = true;
                }
            }
            catch
            {
            }
        }

        private void m_textBoxScale_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.SetFeature3DScale();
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

        private void SetFeature3DPostion()
        {
            try
            {
                double positionX = this.m_textBoxPositionX.Value;
                double positionY = this.m_textBoxPositionY.Value;
                double positionZ = this.m_textBoxPositionZ.Value;

                // Example: a clone at (100, 30, 0) with X typed as 120 gets a new Point3D (120,
                // 30, 0) assigned to Position as a whole, and IsModified turns true.
                if (CloneGeometry.Position.X != positionX || CloneGeometry.Position.Y != positionY || CloneGeometry.Position.Z != positionZ)
                {
                    CloneGeometry.Position = new Point3D(positionX, positionY, positionZ);

                    IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// UI上显示的属性名称进行本地化
        /// </summary>
        private void ProcessUIString()
        {
            // Runs from Load, after the constructor, so these resource strings replace the
            // designer texts; the X, Y and Z labels share one set of strings across all three
            // groups.
            try
            {
                this.m_labelStyleAltitudeMode.Text = ControlsResources.String_PlacemarkSpacialInfo_labelAltitudeMode;
                this.m_ButtonApply.Text = Resources.String_Button_Apply;
                this.m_ButtonReset.Text = UI.Properties.ControlsResources.String_Button_ReSet;
                this.m_groupBoxPosition.Text = CoreResources.String_GeometryPropertyPlacemark_Position;
                this.m_labelPostionX.Text = Resources.String_Coordinate_X;
                this.m_labelPostionY.Text = Resources.String_Coordinate_Y;
                this.m_labelPostionZ.Text = Resources.String_Coordinate_Z;

                this.m_groupBoxRotation.Text = ControlsResources.String_GroupBox_Rotation;
                this.m_labelRotationX.Text = Resources.String_Coordinate_X;
                this.m_labelRotationY.Text = Resources.String_Coordinate_Y;
                this.m_labelRotationZ.Text = Resources.String_Coordinate_Z;

                this.m_groupBoxScale.Text = ControlsResources.String_GroupBox_Scale;
                this.m_labelScaleX.Text = Resources.String_Coordinate_X;
                this.m_labelScaleY.Text = Resources.String_Coordinate_Y;
                this.m_labelScaleZ.Text = Resources.String_Coordinate_Z;
            }
            catch
            { }
        }

        private void FillValue()
        {
            // Setting a box's Value or the combo's Text fires the change handlers wired in the
            // constructor; this flag makes their IsModified writes no-ops until the refill ends.
            this.m_isFillValue = true;

            try
            {
                // Z can be edited for every altitude mode except ClampToGround, the same rule the
                // combo handler applies.
                if (CloneGeometry.Style3D.AltitudeMode != AltitudeMode.ClampToGround)
                {
                    this.m_textBoxPositionZ.Enabled = true;
                }
                else
                {
                    this.m_textBoxPositionZ.Enabled = false;
                }

                this.m_textBoxPositionX.Value = CloneGeometry.Position.X;
                this.m_textBoxPositionY.Value = CloneGeometry.Position.Y;
                this.m_textBoxPositionZ.Value = CloneGeometry.Position.Z;

                this.m_textBoxScaleX.Value = CloneGeometry.ScaleX;
                this.m_textBoxScaleY.Value = CloneGeometry.ScaleY;
                this.m_textBoxScaleZ.Value = CloneGeometry.ScaleZ;

                this.m_textBoxRotationX.Value = CloneGeometry.RotationX;
                this.m_textBoxRotationY.Value = CloneGeometry.RotationY;
                this.m_textBoxRotationZ.Value = CloneGeometry.RotationZ;

                // Setting Text selects the matching item, which fires SelectedIndexChanged and
                // writes that mode back into the clone; the flag blocks the modified mark it would
                // set.
                this.m_comboBoxStyleAltitudeMode.Text = SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(CloneGeometry.Style3D.AltitudeMode);
            }
            catch
            {
            }
            // Cleared after the try/catch, so the guard is lifted even if a value write throws
            // partway through.
            this.m_isFillValue = false;
        }

        private void GeometryPropertyPlacemarkSpacialInfoControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.ProcessUIString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Forwards the click, with its original arguments, to ButtonSceneCameraClick subscribers;
        /// exceptions from them are swallowed.
        /// </summary>
        private void m_buttonSceneCamera_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ButtonSceneCameraClick != null)
                {
                    this.ButtonSceneCameraClick(this, e);
                }
            }
            catch
            {
            }
        }

        public event EventHandler ButtonSceneCameraClick;

        private void m_buttonPicture3D_Click(object sender, EventArgs e)
        {
            try
            {
                // Treats the clone as a GeoPicture3D and edits its ImageFile; any exception in
                // this method is swallowed.
                GeoPicture3D picture3D = this.CloneGeometry as GeoPicture3D;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = ControlsResources.String_SceneImage;
                openFileDialog.Filter = UI.Properties.ControlsResources.String_SceneScreenPictureFileFilter;
                // Preselects the current image in the dialog only when that file still exists on
                // disk.
                if (File.Exists(picture3D.ImageFile))
                {
                    openFileDialog.FileName = picture3D.ImageFile;
                }
                // The clone is changed and flagged only when OK is pressed with a file other than
                // the current one.
                if (openFileDialog.ShowDialog() == DialogResult.OK &&
                    picture3D.ImageFile != openFileDialog.FileName)
                {
                    picture3D.ImageFile = openFileDialog.FileName;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        private void m_buttonClearSceneCamera_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the cloned camera to Camera.Empty, then redraws the boxes from the clone
                // under the FillValue guard.
                CloneCamera = Camera.Empty;
                FillValue();
            }
            catch
            {
            }
        }

        #endregion

        private void m_comboBoxStyleAltitudeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the displayed name back to an AltitudeMode, stores it on the clone and enables
            // or disables the Z box; during FillValue the IsModified write is ignored.
            this.CloneGeometry.Style3D.AltitudeMode = SuperMap.Desktop.CommonToolkit.AltitudeModeWrap.GetAltitudeMode(this.m_comboBoxStyleAltitudeMode.Text);
            this.IsModified = true;
            if (CloneGeometry.Style3D.AltitudeMode != AltitudeMode.ClampToGround)
            {
                this.m_textBoxPositionZ.Enabled = true;
            }
            else
            {
                this.m_textBoxPositionZ.Enabled = false;
            }
        }

        private void m_ButtonApply_Click(object sender, EventArgs e)
        {
            // Commits the clone to the model and raises GeoModelChanged, then clears the flag,
            // which disables both buttons.
            this.UpDate();
            this.IsModified = false;
        }

        private void m_ButtonReset_Click(object sender, EventArgs e)
        {
            // Discards edits by cloning the model afresh and refilling the boxes, then clears the
            // flag; the clear comes after FillValue because writes during the refill are ignored.
            this.InitializeCloneData();
            this.FillValue();
            this.IsModified = false;
        }

    }
}
