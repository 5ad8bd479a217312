/*
 * Displays and edits one GeoParticle's position, altitude mode, under-ground flag, scale and
 * rotation. Setting Particle or IsEditable runs UpdateSelectedParticle, which splits the
 * particle's altitude mode into the two combo boxes through DesktopAltitude, fills the numeric
 * boxes through UpdateParticleData, and then applies the enabled and visible state. The Load
 * handler subscribes the change handlers, and each one writes back to m_particle and sets the
 * parent's IsModified only while its own control has focus, so values set by code do not write
 * back. On a Globe scene whose first active layer's dataset is projected, positions are shown as
 * geographic values and stored as projected ones. Exceptions are caught and their stack traces
 * sent to the application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义面板：显示粒子的 Position、Style3D、Rotation、Scale
    /// </summary>
    public partial class _GeoParticleSettingControl : UserControl
    {
        #region 私有字段

        /// <summary>
        /// 父窗体
        /// </summary>
        private UI.ParticlePropertiesManager m_parent;

        /// <summary>
        ///帮助生成 Style3D
        /// </summary>
        private DesktopAltitude m_desktopAltitude;

        /// <summary>
        /// 当前粒子
        /// </summary>
        private GeoParticle m_particle;

        /// <summary>
        ///  是否处于编辑状态
        /// </summary>
        private bool m_isEditable;

        #endregion 私有字段

        #region 公共属性

        /// <summary>
        /// 当前的粒子
        /// </summary>
        public GeoParticle Particle
        {
            get
            {
                return m_particle;
            }
            set
            {
                // The field is stored before the refresh because UpdateSelectedParticle reads it;
                // a null value skips filling the controls but still reapplies the enabled state.
                m_particle = value;
                UpdateSelectedParticle(m_particle);
            }
        }

        /// <summary>
        /// 是否可以编辑
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return m_isEditable;
            }
            set
            {
                // The whole panel is refreshed from the current particle so that every control's
                // Enabled state follows the new flag.
                m_isEditable = value;
                UpdateSelectedParticle(m_particle);
            }
        }
        #endregion 公共属性

        #region 构造函数
        /// <summary>
        /// _GeoParticleSettingControl 构造函数
        /// </summary>
        /// <param name="parent">控逻辑里的空间属性窗口</param>
        /// <param name="isEditable">是否可以编辑</param>
        public _GeoParticleSettingControl(UI.ParticlePropertiesManager parent, bool isEditable)
        {
            // This must run first, because the lines below fill combo boxes that it creates.
            InitializeComponent();
            m_parent = parent;
            m_isEditable = isEditable;
            m_desktopAltitude = new DesktopAltitude();

            // 属性面板中高度模式控件的相关属性
            this.m_comboBoxStyleAltitudeMode.Items.Clear();
            // Each item's Data holds a DesktopAltitudeMode. The order matters: index 0 is Clamp,
            // and the enabling rule (SelectedIndex != 0) disables the under-mode combo only for
            // that entry.
            UI.ComboBoxItem comboBoxItem = new UI.ComboBoxItem(DesktopAltitudeMode.Clamp, CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
            this.m_comboBoxStyleAltitudeMode.Items.Add(comboBoxItem);
            comboBoxItem = new UI.ComboBoxItem(DesktopAltitudeMode.Absolute, CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
            this.m_comboBoxStyleAltitudeMode.Items.Add(comboBoxItem);
            comboBoxItem = new UI.ComboBoxItem(DesktopAltitudeMode.Relative, CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));
            this.m_comboBoxStyleAltitudeMode.Items.Add(comboBoxItem);

            this.m_comboBoxDataFrom.Items.Clear();
            // Data holds a bool, false for the upper entry at index 0 and true for the under entry
            // at index 1; UpdateSelectedParticle picks the entry by matching Data, not by index.
            comboBoxItem = new UI.ComboBoxItem(false, RealspaceViewResources.String_Theme3DTexture_Upper);
            this.m_comboBoxDataFrom.Items.Add(comboBoxItem);
            comboBoxItem = new UI.ComboBoxItem(true, RealspaceViewResources.String_Theme3DTexture_Under);
            this.m_comboBoxDataFrom.Items.Add(comboBoxItem);
        }
        #endregion 构造函数

        /// <summary>
        /// GeoParticlesetting 控件的加载函数
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件数据</param>
        private void _GeoParticleSettingControl_Load(object sender, EventArgs e)
        {
            // The handlers are subscribed here rather than in the constructor, so a Particle
            // assigned before Load fills the controls without reaching these handlers.
            try
            {
                // 初始化资源
                InitializeResources();

                // 添加控件的相关事件
                this.m_uiTextBoxNumericArrayScale.ValueChanged += new UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandler(m_uiTextBoxNumericArrayScale_ValueChanged);
                this.m_uiTextBoxNumericArrayAngle.ValueChanged += new UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandler(m_uiTextBoxNumericArrayAngle_ValueChanged);
                this.m_comboBoxStyleAltitudeMode.SelectedIndexChanged += new EventHandler(m_comboBoxStyleAltitude_SelectedIndexChanged);
                // Both combo boxes share one handler because the particle's altitude mode is built
                // from the mode and the under flag together.
                this.m_comboBoxDataFrom.SelectedIndexChanged += new EventHandler(m_comboBoxStyleAltitude_SelectedIndexChanged);
                m_textBoxPositionX.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxPositionX_ValueChanged);
                m_textBoxPositionY.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxPositionY_ValueChanged);
                m_textBoxPositionZ.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxPositionZ_ValueChanged);

                // 初期化 这W个控件的头部信息 和值范围
                this.m_uiTextBoxNumericArrayScale.Headers = new string[] { "X:", "Y:", "Z:" };
                this.m_uiTextBoxNumericArrayAngle.Headers = new string[] { "X:", "Y:", "Z:" };
                m_uiTextBoxNumericArrayAngle.MinValue = -360;
                m_uiTextBoxNumericArrayAngle.MaxValue = 360;

                // 设置属性列表创建时的 IsModified 属性
                m_parent.IsModified = false;
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged; the control stays as it was when the exception
                // happened.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点的 Z 变化设置粒子 Z
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件数据</param>
        private void m_textBoxPositionZ_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // UpdateParticleData also raises ValueChanged when it sets Value. The focus check
                // lets only a user edit in this box reach the particle.
                if (this.m_textBoxPositionZ.Focused)
                {
                    // Only Z is replaced, and the particle's stored X and Y are kept. No
                    // conversion runs here, because Forward copies Z unchanged in any case.
                    m_particle.Position = new Point3D(m_particle.Position.X, m_particle.Position.Y, this.m_textBoxPositionZ.Value);
                    m_parent.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点的 Y 变化设置粒子 Y
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件数据</param>
        private void m_textBoxPositionY_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxPositionY.Focused)
                {
                    // The point is built from all three boxes because they hold the displayed,
                    // possibly geographic, values. When IsNeedConvert is true, X and Y are
                    // projected into the dataset's system and Z is carried over. For example,
                    // typing Y=30 with X=120 stores the projected form of (120, 30).
                    Point3D tempPoint3D = new Point3D(this.m_textBoxPositionX.Value, this.m_textBoxPositionY.Value, this.m_textBoxPositionZ.Value);
                    if (IsNeedConvert())
                    {
                        tempPoint3D = Forward(tempPoint3D, GetCurrentPrjCoordSys());
                    }
                    this.m_particle.Position = tempPoint3D;
                    m_parent.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点的 X 变化设置粒子 X
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件数据</param>
        private void m_textBoxPositionX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxPositionX.Focused)
                {
                    // This follows the same path as the Y handler. The whole point is rebuilt from
                    // the boxes so the conversion always sees a matching X and Y.
                    Point3D tempPoint3D = new Point3D(this.m_textBoxPositionX.Value, this.m_textBoxPositionY.Value, this.m_textBoxPositionZ.Value);
                    if (IsNeedConvert())
                    {
                        tempPoint3D = Forward(tempPoint3D, GetCurrentPrjCoordSys());
                    }
                    this.m_particle.Position = tempPoint3D;
                    m_parent.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 初始化相关的资源
        /// </summary>
        private void InitializeResources()
        {
            // The localized strings replace the English texts the designer set.
            this.m_groupBoxPosition.Text = CoreResources.String_GeometryPropertyPlacemark_Position;
            this.m_labelStyleAltitudeMode.Text = Properties.RealspaceViewResources.String_labelAltitudeMode;
            this.m_labelScale.Text = Properties.RealspaceViewResources.String_GeometryPropertyPlacemark_Scale;
            this.m_uiLabelRotation.Text = Properties.RealspaceViewResources.String_GeometryPropertyPlacemark_Rotation;
            this.m_labelIsUnder.Text = Properties.RealspaceViewResources.String_Theme3DTexture_IsUnder;
        }

        /// <summary>
        /// 高度模式改变事件
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件数据</param>
        private void m_comboBoxStyleAltitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender decides which combo box the focus check uses, since both combo boxes
                // route here.
                ComboBox StyleAltitudes = sender as ComboBox;
                if (StyleAltitudes != null && StyleAltitudes.Focused)
                {
                    // Both selections are read whichever combo changed. If either has no
                    // selection, the cast throws, the exception is logged and the particle is left
                    // unchanged.
                    DesktopAltitudeMode DesktopAltitudeMode = (DesktopAltitudeMode)((this.m_comboBoxStyleAltitudeMode.SelectedItem as UI.ComboBoxItem).Data);
                    bool isUseUnderMode = (bool)((this.m_comboBoxDataFrom.SelectedItem as UI.ComboBoxItem).Data);
                    // DesktopAltitude merges the mode and the under flag into one AltitudeMode,
                    // and only that merged value is written to the particle's Style3D.
                    m_desktopAltitude.Fill(DesktopAltitudeMode, isUseUnderMode);
                    this.m_particle.Style3D.AltitudeMode = m_desktopAltitude.AltitudeMode;
                    m_parent.IsModified = true;
                }
                // This runs even without focus, so a selection set by UpdateSelectedParticle also
                // updates whether the under-mode combo is enabled; index 0 is the Clamp entry.
                this.m_comboBoxDataFrom.Enabled = m_isEditable && this.m_comboBoxStyleAltitudeMode.SelectedIndex != 0; 
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///缩放比例的值改变事件
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件数据</param>
        private void m_uiTextBoxNumericArrayScale_ValueChanged(object sender, UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                // Only a focused, user-driven change writes back; filling Values from code in
                // UpdateParticleData does not.
                if (m_uiTextBoxNumericArrayScale.Focused)
                {
                    this.m_particle.ScaleX = Convert.ToDouble(m_uiTextBoxNumericArrayScale.Values[0]);
                    this.m_particle.ScaleY = Convert.ToDouble(m_uiTextBoxNumericArrayScale.Values[1]);
                    this.m_particle.ScaleZ = Convert.ToDouble(m_uiTextBoxNumericArrayScale.Values[2]);
                    m_parent.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 旋转角度的值改变事件
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件数据</param>
        private void m_uiTextBoxNumericArrayAngle_ValueChanged(object sender, UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                if (m_uiTextBoxNumericArrayAngle.Focused)
                {
                    // All three rotation axes are copied from the array in one pass, in X, Y, Z
                    // order, matching the headers set in Load.
                    this.m_particle.RotationX = Convert.ToDouble(m_uiTextBoxNumericArrayAngle.Values[0]);
                    this.m_particle.RotationY = Convert.ToDouble(m_uiTextBoxNumericArrayAngle.Values[1]);
                    this.m_particle.RotationZ = Convert.ToDouble(m_uiTextBoxNumericArrayAngle.Values[2]);
                    m_parent.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保持属性
        /// </summary>
        private void SavePorperty()
        {
        }

        /// <summary>
        /// 更新选中的粒子
        /// </summary>
        /// <param name="geoParticle">修改的粒子</param>
        private void UpdateSelectedParticle(GeoParticle geoParticle)
        {
            try
            {
                // With a null particle the controls keep their previous values, but the enabled
                // state below is still applied.
                if (geoParticle != null)
                {
                    // 设置格式
                    m_desktopAltitude.Fill(geoParticle.Style3D.AltitudeMode);
                    // 根据格式设置AltitudeMode控件
                    for (int i = 0; i < this.m_comboBoxStyleAltitudeMode.Items.Count; i++)
                    {
                        // Items are matched by their Data rather than by position. If none
                        // matches, the previous selection stays.
                        DesktopAltitudeMode dam = (DesktopAltitudeMode)((this.m_comboBoxStyleAltitudeMode.Items[i] as UI.ComboBoxItem).Data);
                        if (dam == m_desktopAltitude.DesktopAltitudeMode)
                        {
                            // Setting SelectedIndex raises the shared SelectedIndexChanged
                            // handler. Without focus, that handler only updates the under combo's
                            // Enabled state.
                            this.m_comboBoxStyleAltitudeMode.SelectedIndex = i;
                            break;
                        }
                    }
                    for (int i = 0; i < this.m_comboBoxDataFrom.Items.Count; i++)
                    {
                        // The same matching by Data applies here: false selects the upper entry
                        // and true selects the under entry.
                        bool underMode = (bool)((this.m_comboBoxDataFrom.Items[i] as UI.ComboBoxItem).Data);
                        if (underMode == m_desktopAltitude.IsUseUnderMode)
                        {
                            this.m_comboBoxDataFrom.SelectedIndex = i;
                            break;
                        }
                    }

                    // 更新
                    UpdateParticleData(geoParticle);
                }

                // This runs after the selections are set, so its SelectedIndex != 0 test sees the
                // particle's current mode.
                EnableGeoparticleSetting();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// GeoParticle 控件的是否允许编辑的样式
        /// </summary>
        private void EnableGeoparticleSetting()
        {
            try
            {
                this.m_comboBoxStyleAltitudeMode.Enabled = m_isEditable;
                // The under-mode combo is enabled only when the panel is editable and the altitude
                // mode is not the Clamp entry at index 0.
                this.m_comboBoxDataFrom.Enabled = m_isEditable && this.m_comboBoxStyleAltitudeMode.SelectedIndex != 0;
                this.m_textBoxPositionX.Enabled = m_isEditable;
                this.m_textBoxPositionY.Enabled = m_isEditable;
                this.m_textBoxPositionZ.Enabled = m_isEditable;
                this.m_uiTextBoxNumericArrayScale.Enabled = m_isEditable;
                // Rotation stays disabled and hidden whatever m_isEditable is, although
                // UpdateParticleData still fills its values.
                this.m_uiTextBoxNumericArrayAngle.Enabled = false;

                this.m_uiLabelRotation.Visible = false;
                this.m_uiTextBoxNumericArrayAngle.Visible = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  取当前ActiveLayer3D数据集的坐标系统
        /// </summary>
        /// <returns></returns>
        private PrjCoordSys GetCurrentPrjCoordSys()
        {
            // This returns null when the first active layer is not a dataset layer, or when the
            // lookup throws, for example when the active form is not a scene or no layer is
            // active.
            PrjCoordSys prjCoordSys = null;
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                // Only the first active 3D layer is considered when choosing the coordinate
                // system.
                Layer3D layer3D = scene.ActiveLayer3Ds[0];

                if (layer3D is Layer3DDataset)
                {
                    prjCoordSys = (layer3D as Layer3DDataset).Dataset.PrjCoordSys;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return prjCoordSys;
        }

        /// <summary>
        /// 是否需要进行坐标转换
        /// 当前场景是地理坐标系统场景， 数据集坐标系统不是地理坐标系统那需要进行坐标转换
        /// </summary>
        /// <returns>是否需要进行坐标转换</returns>
        private bool IsNeedConvert()
        {
            // This is true only for a Globe scene whose dataset system is a real projection,
            // neither NonEarth nor longitude/latitude, and has a non-null Projection. A Globe
            // scene with a longitude/latitude dataset gives false, so the values are used as they
            // are. Any exception also gives false.
            bool result = false;
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                PrjCoordSys prjCoordSys = GetCurrentPrjCoordSys();
                if (scene.SceneControl.Scene.Type == SceneType.Globe && prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.NonEarth && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
                    && prjCoordSys.Projection != null)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 将地理坐标转换为投影坐标
        /// </summary>
        /// <param name="sourcePoint3D">地理坐标</param>
        /// <param name="prjCoordSys">数据集的坐标系统</param>
        /// <returns>投影坐标</returns>
        private Point3D Forward(Point3D sourcePoint3D, PrjCoordSys prjCoordSys)
        {
            // On failure the input point is returned unchanged, so the caller stores the
            // unconverted coordinates.
            Point3D tempPoint3D = sourcePoint3D;
            try
            {
                // Only X and Y pass through the translator, as a one-point collection whose
                // converted result is read back from index 0; Z is copied across.
                Point2Ds tempPoint2Ds = new Point2Ds(new Point2D[] { new Point2D(sourcePoint3D.X, sourcePoint3D.Y) });
                CoordSysTranslator.Forward(tempPoint2Ds, prjCoordSys);
                tempPoint3D = new Point3D(tempPoint2Ds[0].X, tempPoint2Ds[0].Y, sourcePoint3D.Z);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return tempPoint3D;
        }

        /// <summary>
        /// 将投影坐标转换为地理坐标
        /// </summary>
        /// <param name="sourcePoint3D">投影坐标</param>
        /// <param name="prjCoordSys">数据集的坐标系统</param>
        /// <returns>地理坐标</returns>
        private Point3D Inverse(Point3D sourcePoint3D, PrjCoordSys prjCoordSys)
        {
            // On failure the input is returned unchanged, so the boxes then show the stored
            // projected values.
            Point3D tempPoint3D = sourcePoint3D;
            try
            {
                // This mirrors Forward: X and Y are converted in a one-point collection, and Z is
                // kept.
                Point2Ds tempPoint2Ds = new Point2Ds(new Point2D[] { new Point2D(sourcePoint3D.X, sourcePoint3D.Y) });
                CoordSysTranslator.Inverse(tempPoint2Ds, prjCoordSys);
                tempPoint3D = new Point3D(tempPoint2Ds[0].X, tempPoint2Ds[0].Y, sourcePoint3D.Z);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return tempPoint3D;
        }

        /// <summary>
        /// 更新粒子的数据
        /// </summary>
        /// <param name="geoParticle">粒子对象</param>
        public void UpdateParticleData(GeoParticle geoParticle)
        {
            try
            {
                // The coordinate system is looked up the same way as in GetCurrentPrjCoordSys:
                // from the first active layer, and only if it is a dataset layer.
                IFormScene scene = Application.ActiveForm as IFormScene;
                Layer3D layer3D = scene.ActiveLayer3Ds[0];
                PrjCoordSys prjCoordSys = null;

                if (layer3D is Layer3DDataset)
                {
                    prjCoordSys = (layer3D as Layer3DDataset).Dataset.PrjCoordSys;
                }
                Point3D tempPoint3D = geoParticle.Position;
                // On a Globe scene the X and Y boxes are limited to longitude and latitude ranges.
                // Other scene types remove the limits, so projected or planar values fit.
                if (scene.SceneControl.Scene.Type == SceneType.Globe)
                {
                    m_textBoxPositionX.MaxValue = 180;
                    m_textBoxPositionX.MinValue = -180;
                    m_textBoxPositionY.MaxValue = 90;
                    m_textBoxPositionY.MinValue = -90;

                    // Stored projected positions are turned back into geographic values for
                    // display. The X and Y handlers apply Forward to return them, which gives a
                    // round trip.
                    if (IsNeedConvert())
                    {
                        tempPoint3D = Inverse(geoParticle.Position, prjCoordSys);
                    }
                }
                else
                {
                    m_textBoxPositionX.MaxValue = double.MaxValue;
                    m_textBoxPositionX.MinValue = double.MinValue;
                    m_textBoxPositionY.MaxValue = double.MaxValue;
                    m_textBoxPositionY.MinValue = double.MinValue;
                }

                // 对 X Y Z 的进度进行调整
                this.m_textBoxPositionX.Value = Math.Round(tempPoint3D.X, 15);
                // X, Y and Z are rounded to 15 decimals, although the boxes show 17. For example,
                // 0.1 + 0.2 = 0.30000000000000004 is shown as 0.3.
                this.m_textBoxPositionY.Value = Math.Round(tempPoint3D.Y, 15);
                this.m_textBoxPositionZ.Value = Math.Round(tempPoint3D.Z, 15);

                // The values are boxed into object arrays for the header-array boxes. Because
                // these boxes are not focused, the assignment does not write back to the particle.
                this.m_uiTextBoxNumericArrayScale.Values = new object[] { geoParticle.ScaleX, geoParticle.ScaleY, geoParticle.ScaleZ };
                this.m_uiTextBoxNumericArrayAngle.Values = new object[] { geoParticle.RotationX, geoParticle.RotationY, geoParticle.RotationZ };
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
