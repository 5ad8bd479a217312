/*
 * Shows a read-only summary of one geometry: its type name, length, perimeter, area and bounding
 * rectangle, with unit combos that rescale the shown measures. Each call to OnDataChanged,
 * including the one made by the PrjcoordSys setter, runs FillInfo. FillInfo replaces the private
 * clone of the base Geometry and passes it to FillGeometrySpatialInfo. That method dispatches on
 * the geometry type to one fill method per type, then chooses a display unit and records its scale
 * factors. The combo handlers use those recorded factors to convert the shown values, so they are
 * detached while a fill runs and reattached afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using UnitWrap=SuperMap.Desktop.CommonToolkit.UnitWrap;
using GeometryTypeWrap=SuperMap.Desktop.CommonToolkit.GeometryTypeWrap;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 跟几何对象相关的空间属性信息控件
    /// </summary>
    public partial class GeometryPropertySpacialInfoControl : GeometryPropertyControlBase
    {
        #region 1、Field

        /// <summary>
        /// Clone of the base Geometry, owned by this control: FillInfo disposes the old clone
        /// before taking a new one, and the Disposed handler releases the last one. The fill
        /// methods receive this clone rather than the base object.
        /// </summary>
        private SuperMap.Data.Geometry m_geometry;
        /// <summary>
        /// Numeric value of the distance unit the length box is currently expressed in.
        /// FillGeometrySpatialInfo sets it, and the length combo handler replaces it after each
        /// rescale, so it must always match the unit shown in m_comboBoxLengthUnit.
        /// </summary>
        private double m_dLengthUnit;
        /// <summary>
        /// Same role as m_dLengthUnit, but for the perimeter box and m_comboBoxGirthUnit.
        /// </summary>
        private double m_dGirthUnit;
        /// <summary>
        /// Area scale factor, kept as the square of a distance factor. FillGeometrySpatialInfo
        /// squares the chosen unit, and the area handler squares the unit it reads, so the ratio of
        /// old to new stays a ratio of squares.
        /// </summary>
        private double m_dAreaUnit;
        /// <summary>
        /// Coordinate system set through PrjcoordSys. If its type is EarthLongitudeLatitude, lines,
        /// line-M, rectangles and regions are transformed before measuring. If it is NonEarth, its
        /// CoordUnit becomes the display unit for the types listed in FillGeometrySpatialInfo. When
        /// it is null, neither step happens and the unit stays Meter.
        /// </summary>
        private SuperMap.Data.PrjCoordSys m_prjCoordSys;

        #endregion

        #region 2、OverrideMethod

        #endregion

        #region 3、EventMethod
        /// <summary>
        /// 构造函数
        /// </summary>
        public GeometryPropertySpacialInfoControl()
        {
            // Must run first, because the loops below add items to combos that InitializeComponent
            // creates.
            InitializeComponent();

            // Load is the point where the designer placeholder texts ("info", "area:" and so on)
            // are replaced by resource strings.
            this.Load += new EventHandler(GeometryPropertySpacialInfoControl_Load);
            // Ties release of the geometry clone to the control's disposal.
            this.Disposed += new EventHandler(GeometryPropertySpacialInfoControl_Disposed);

            m_geometry = null;

            // Each distance unit name goes into both the length and perimeter combos, in the
            // dictionary's enumeration order. Later, FillGeometrySpatialInfo selects an entry by
            // assigning Text, which only selects something when the name it assigns matches one of
            // these items, because the combos are DropDownList.
            foreach(KeyValuePair<Unit,string> item in UnitWrap.DistanceUnitNames)
            {
                m_comboBoxLengthUnit.Items.Add(item.Value);
                m_comboBoxGirthUnit.Items.Add(item.Value);
            }

            // The area combo is filled from a separate dictionary keyed by AreaUnit. The names
            // assigned later through UnitWrap.GetAreaUnitName must match these entries for the
            // selection to take effect.
            foreach (KeyValuePair<AreaUnit, string> item in UnitWrap.AreaUnitNames)
            {
                m_comboBoxAreaUnit.Items.Add(item.Value);
            }
        }

        #endregion

        #region 8、Private Event

        /// <summary>
        /// 控件加载事件，设置界面文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeometryPropertySpacialInfoControl_Load(object sender, EventArgs e)
        {
            // Only the group boxes and labels are relocalised; combos and value boxes keep
            // whatever the fill methods write.
            ProcessUIString();
        }

        /// <summary>
        /// Disposes the last clone held in m_geometry. Any exception from that Dispose is
        /// discarded, so control disposal continues.
        /// </summary>
        private void GeometryPropertySpacialInfoControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (m_geometry != null)
                {
                    m_geometry.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts the shown length from the old unit to the newly chosen one. The handler reads
        /// the chosen unit's numeric value, multiplies the shown value by the stored factor and
        /// divides by the new one. For example, with a stored factor of 4, a new factor of 2 and a
        /// shown 3, the result is 3*4/2 = 6. Any exception, including a name that does not parse,
        /// is discarded and the stored factor is left unchanged.
        /// </summary>
        private void m_comboBoxLengthUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                double dUnit = System.Convert.ToDouble(UnitWrap.GetDistanceUnitType(m_comboBoxLengthUnit.Text));
                m_textBoxElementLength.Value = m_textBoxElementLength.Value * m_dLengthUnit / dUnit;
                // The factor is updated only after rescaling. If it were updated first, the ratio
                // would be 1 and nothing would change. Updating it keeps the next switch relative
                // to the unit now shown.
                m_dLengthUnit = dUnit;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rescales the perimeter box exactly as the length handler does, using m_dGirthUnit as the
        /// factor of the unit currently shown.
        /// </summary>
        private void m_comboBoxGirthUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                double dUnit = System.Convert.ToDouble(UnitWrap.GetDistanceUnitType(m_comboBoxGirthUnit.Text));
                m_textBoxElementGirth.Value = m_textBoxElementGirth.Value * m_dGirthUnit / dUnit;
                m_dGirthUnit = dUnit;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rescales the area box. The handler looks up the chosen area unit by name and squares its
        /// numeric value, so it matches m_dAreaUnit, which is stored squared. For example, with a
        /// stored factor of 1 and a new unit value of 3, dUnit becomes 9, and a shown 18 becomes
        /// 18*1/9 = 2.
        /// </summary>
        private void m_comboBoxAreaUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                double dUnit = System.Convert.ToDouble(UnitWrap.GetAreaUnitTypeByName(m_comboBoxAreaUnit.Text));
                dUnit = dUnit * dUnit;
                m_textBoxElementArea.Value = m_textBoxElementArea.Value * m_dAreaUnit / dUnit;
                m_dAreaUnit = dUnit;
            }
            catch
            {
            }
        }
        #endregion

        #region 9、Private Method

        /// <summary>
        /// 设置文字的多语言
        /// </summary>
        private void ProcessUIString()
        {
            // Replaces the designer's English placeholder texts with entries from
            // ControlsResources.
            this.m_groupBoxBounds.Text = ControlsResources.String_GeometryPropertySpacialInfoControl_GroupBoxBounds;
            this.m_groupBoxInfo.Text = ControlsResources.String_GroupBox_BaseInfo;
            this.m_labelArea.Text = ControlsResources.String_GeometryPropertySpacialInfoControl_LabelGeometryArea;
            this.m_labelBottom.Text = ControlsResources.String_LabelBottom;
            this.m_labelLeft.Text = ControlsResources.String_LabelLeft;
            this.m_labelLength.Text = ControlsResources.String_GeometryPropertySpacialInfoControl_LabelGeometryLength;
            this.m_labelPerimeter.Text = ControlsResources.String_GeometryPropertySpacialInfoControl_LabelGeometryPerimeter;
            this.m_labelRight.Text = ControlsResources.String_LabelRight;
            this.m_labelTop.Text = ControlsResources.String_LabelTop;
            this.m_labelType.Text = ControlsResources.String_Label_GeometryType;
        }

        /// <summary>
        /// 将几何对象的基本信息内容填充到当前界面控件
        /// </summary>
        private void FillInfo()
        {
            // Exceptions from cloning or filling are discarded, so the boxes may be left with
            // partly updated content.
            try
            {
                // The previous clone is released before taking a new one. When Geometry is null,
                // m_geometry is left null, and no filling is done.
                if (m_geometry != null)
                {
                    m_geometry.Dispose();
                    m_geometry = null;
                }
                // Geometry is the base class property. The control works on its own clone of it.
                if (Geometry!=null)
                {
                    m_geometry = Geometry.Clone();
                }

                // All three unit combos are re-enabled before each fill, because the previous
                // geometry's fill method may have disabled some. The type-specific method then
                // disables only those that do not apply to the new geometry.
                if (m_geometry != null)
                {
                    this.m_comboBoxLengthUnit.Enabled = true;
                    this.m_comboBoxGirthUnit.Enabled = true;
                    this.m_comboBoxAreaUnit.Enabled = true;
                    this.FillGeometrySpatialInfo(m_geometry);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 圆弧空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoArcSpatialInfo(Geometry geometry)
        {
            // Arcs are open curves, so only length gets a value. Perimeter and area are set to the
            // text "0" and their unit combos are disabled. Bounds come from the geometry's
            // bounding rectangle.
            try
            {
                GeoArc geoArc = geometry as GeoArc;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Value = geoArc.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// B样条曲线空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoBSplineSpatialInfo(Geometry geometry)
        {
            // Same pattern as the arc: the length of the B-spline is shown, perimeter and area are
            // "0" with their combos disabled, and the bounds are shown.
            try
            {
                GeoBSpline geoBSpline = geometry as GeoBSpline;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Value = geoBSpline.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 三次样条曲线空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoCardinalSpatialInfo(Geometry geometry)
        {
            // Same pattern as the arc, with the length taken from the cardinal curve.
            try
            {
                GeoCardinal geoCardinal = geometry as GeoCardinal;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Value = geoCardinal.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 弦空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoChordSpatialInfo(Geometry geometry)
        {
            // A chord is treated as a closed shape. Length is "0" and its combo is disabled, while
            // perimeter and area come from the chord. The girth and area combos stay enabled from
            // FillInfo.
            try
            {
                GeoChord geoChord = geometry as GeoChord;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Value = geoChord.Perimeter;
                this.m_textBoxElementArea.Value = geoChord.Area;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 圆空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoCircleSpatialInfo(Geometry geometry)
        {
            // Closed-shape pattern, as for the chord: perimeter and area are taken from the
            // circle, and length is zeroed and disabled.
            try
            {
                GeoCircle geoCircle = geometry as GeoCircle;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Value = geoCircle.Perimeter;
                this.m_textBoxElementArea.Value = geoCircle.Area;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 复合对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoCompoundSpatialInfo(Geometry geometry)
        {
            // No measure is shown for a compound object. All three measures are "0" with their
            // combos disabled; only the type name and bounds carry information.
            try
            {
                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 曲线对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoCurveSpatialInfo(Geometry geometry)
        {
            // Open-curve pattern: only the length of the curve is filled.
            try
            {
                GeoCurve geoCurve = geometry as GeoCurve;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Value = geoCurve.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 椭圆空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoEllipseSpatialInfo(Geometry geometry)
        {
            // Closed-shape pattern: perimeter and area are taken from the ellipse, and length is
            // zeroed and disabled.
            try
            {
                GeoEllipse geoEllipse = geometry as GeoEllipse;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Value = geoEllipse.Perimeter;
                this.m_textBoxElementArea.Value = geoEllipse.Area;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 椭圆弧空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoEllipticArcSpatialInfo(Geometry geometry)
        {
            // Open-curve pattern: only the length of the elliptic arc is filled.
            try
            {
                GeoEllipticArc geoEllipticArc = geometry as GeoEllipticArc;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Value = geoEllipticArc.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 线对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoLineSpatialInfo(Geometry geometry)
        {
            // The bounds are written before any transformation, so they are always reported in the
            // geometry's own coordinates. Only then are the parts passed through the projection
            // when the coordinate system is longitude-latitude, and the length is read afterwards.
            try
            {
                GeoLine geoLine = geometry as GeoLine;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);

                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
                // The projection step needs both a base Geometry and a longitude-latitude
                // coordinate system. In every other case, the length is read from the
                // untransformed line.
                if (this.Geometry != null && m_prjCoordSys != null && m_prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    // The projection is built around this line's own bounds, so its central
                    // meridian and standard parallels follow the extent being measured.
                    PrjCoordSys prjCoordSys = this.GetPrjCoordSys(geoLine.Bounds);
                    for (int i = 0; i < geoLine.PartCount; i++)
                    {
                        // Each part of the line is passed to CoordSysTranslator.Forward with the
                        // fitted projection before Length is read below.
                        CoordSysTranslator.Forward(geoLine[i], prjCoordSys);
                    }
                }
                this.m_textBoxElementLength.Value = geoLine.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 三维线对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoLine3DSpatialInfo(Geometry geometry)
        {
            // 3D lines skip the projection step that plain lines get. Their length is read
            // directly after the bounds are written.
            try
            {
                GeoLine3D geoLine = geometry as GeoLine3D;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);

                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;


                this.m_textBoxElementLength.Value = geoLine.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 线M空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoLineMSpatialInfo(Geometry geometry)
        {
            // geoLine is declared outside the try, so the temporary line converted from the line-M
            // can be disposed after the catch, even when filling throws.
            GeoLine geoLine = null;

            try
            {
                GeoLineM geo = geometry as GeoLineM;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);

                // The length is measured on a plain GeoLine converted from the line-M. This
                // converted line is the object that gets projected when the coordinate system is
                // longitude-latitude.
                geoLine = geo.ConvertToLine();
                if (this.Geometry != null && m_prjCoordSys != null && m_prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    PrjCoordSys prjCoordSys = this.GetPrjCoordSys(geoLine.Bounds);
                    for (int i = 0; i < geoLine.PartCount; i++)
                    {
                        CoordSysTranslator.Forward(geoLine[i], prjCoordSys);
                    }
                }

                this.m_textBoxElementLength.Value = geoLine.Length;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                // The bounds come from the original line-M geometry, not from the converted and
                // possibly transformed line.
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
            // Releases the temporary converted line whether or not the block above completed.
            if (geoLine != null)
            {
                geoLine.Dispose();
            }
        }

        /// <summary>
        /// 图片对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoPictureSpatialInfo(Geometry geometry)
        {
            // Pictures get no measures. Only the type name and bounds are shown, and all three
            // unit combos are disabled.
            try
            {
                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 扇形空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoPieSpatialInfo(Geometry geometry)
        {
            // Closed-shape pattern: perimeter and area are taken from the pie, and length is
            // zeroed and disabled.
            try
            {
                GeoPie geoPie = geometry as GeoPie;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Value = geoPie.Perimeter;
                this.m_textBoxElementArea.Value = geoPie.Area;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 点对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoPointSpatialInfo(Geometry geometry)
        {
            // Points have no length, perimeter or area. All three are "0" with disabled combos,
            // and the bounds describe the point's extent.
            try
            {
                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 矩形空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoRectangleSpatialInfo(Geometry geometry)
        {
            // geoRegion is a temporary region converted from the rectangle. It is declared outside
            // the try so it can be disposed after the catch.
            GeoRegion geoRegion = null;

            try
            {
                GeoRectangle geoRectangle = geometry as GeoRectangle;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                // Perimeter and area are measured on the converted region. When the coordinate
                // system is longitude-latitude, the region's parts are first passed through an
                // Albers projection fitted to the region's bounds.
                geoRegion = geoRectangle.ConvertToRegion();
                if (this.Geometry != null && m_prjCoordSys != null && m_prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    PrjCoordSys prjCoordSys = this.GetPrjCoordSys(geoRegion.Bounds);
                    for (int i = 0; i < geoRegion.PartCount; i++)
                    {
                        CoordSysTranslator.Forward(geoRegion[i], prjCoordSys);
                    }
                }
                this.m_textBoxElementGirth.Value = geoRegion.Perimeter;
                this.m_textBoxElementArea.Value = geoRegion.Area;
                // The bounds are taken from the original rectangle, not from the converted region.
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
            // Releases the temporary region on every path that created it.
            if (geoRegion != null)
            {
                geoRegion.Dispose();
            }
        }

        /// <summary>
        /// 面对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoRegionSpatialInfo(Geometry geometry)
        {
            // Unlike the rectangle case, this method works on the clone's region directly. It
            // writes the bounds before forwarding the parts, so the reported bounds are read
            // before any transformation of those parts.
            try
            {
                GeoRegion geoRegion = geometry as GeoRegion;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);

                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;

                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                if (this.Geometry != null && m_prjCoordSys != null && m_prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    PrjCoordSys prjCoordSys = this.GetPrjCoordSys(geoRegion.Bounds);
                    for (int i = 0; i < geoRegion.PartCount; i++)
                    {
                        // Each ring of the region is passed to CoordSysTranslator.Forward with the
                        // fitted projection, and only afterwards are Perimeter and Area read.
                        CoordSysTranslator.Forward(geoRegion[i], prjCoordSys);
                    }
                }
                this.m_textBoxElementGirth.Value = geoRegion.Perimeter;
                this.m_textBoxElementArea.Value = geoRegion.Area;
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// 三维面对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoRegion3DSpatialInfo(Geometry geometry)
        {
            // 3D regions show perimeter and area straight from the object, without the projection
            // step used for 2D regions.
            try
            {
                GeoRegion3D geo = geometry as GeoRegion3D;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);

                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;

                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Value = geo.Perimeter;
                this.m_textBoxElementArea.Value = geo.Area;

            }
            catch
            {
            }
        }

        /// <summary>
        /// 圆角矩形空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoRoundRectangleSpatialInfo(Geometry geometry)
        {
            // Closed-shape pattern: perimeter and area are taken from the rounded rectangle, and
            // length is zeroed and disabled.
            try
            {
                GeoRoundRectangle geoRoundRectangle = geometry as GeoRoundRectangle;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Value = geoRoundRectangle.Perimeter;
                this.m_textBoxElementArea.Value = geoRoundRectangle.Area;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文本对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoTextSpatialInfo(Geometry geometry)
        {
            // Text objects show no measures. Only the type name and bounds are filled.
            try
            {
                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 三维点对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoPoint3DSpatialInfo(Geometry geometry)
        {
            // Same handling as the 2D point: all measures are "0" with their combos disabled, and
            // only the bounds are filled.
            try
            {
                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 参数化面对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoParametricRegionCompoundSpatialInfo(Geometry geometry)
        {
            // Perimeter and area are written through Text using ToString, rather than through
            // Value as in the other closed-shape methods. The girth and area combos are explicitly
            // enabled here.
            try
            {
                GeoParametricRegionCompound geoParametricRegionCompound = geometry as GeoParametricRegionCompound;

                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Text = geoParametricRegionCompound.Perimeter.ToString();
                this.m_comboBoxGirthUnit.Enabled = true;
                this.m_textBoxElementArea.Text = geoParametricRegionCompound.Area.ToString();
                this.m_comboBoxAreaUnit.Enabled = true;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 参数化线对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoParametricLineCompoundSpatialInfo(Geometry geometry)
        {
            // Length is written as text and its combo is explicitly enabled. Perimeter and area
            // are "0" with their combos disabled.
            try
            {
                GeoParametricLineCompound geoParametricRegionCompound = geometry as GeoParametricLineCompound;

                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = geoParametricRegionCompound.Length.ToString();
                this.m_comboBoxLengthUnit.Enabled = true;
                this.m_textBoxElementGirth.Text = 0.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = 0.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 模型对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeoModelSpatialInfo(Geometry geometry)
        {
            // Models show no measures. Only the type name and bounds are filled.
            try
            {
                int iValue = 0;
                m_textBoxElementType.Text = GeometryTypeWrap.GetGeometryTypeName(geometry.Type);
                this.m_textBoxElementLength.Text = iValue.ToString();
                this.m_comboBoxLengthUnit.Enabled = false;
                this.m_textBoxElementGirth.Text = iValue.ToString();
                this.m_comboBoxGirthUnit.Enabled = false;
                this.m_textBoxElementArea.Text = iValue.ToString();
                this.m_comboBoxAreaUnit.Enabled = false;
                this.m_textBoxTop.Value = geometry.Bounds.Top;
                this.m_textBoxBottom.Value = geometry.Bounds.Bottom;
                this.m_textBoxLeft.Value = geometry.Bounds.Left;
                this.m_textBoxRight.Value = geometry.Bounds.Right;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds an Albers projection fitted to the given bounds. It reuses the geographic system
        /// of m_prjCoordSys, sets the central meridian to the midpoint of left and right, and takes
        /// the standard parallels from top and bottom. For example, bounds with left 100, right
        /// 120, top 40 and bottom 30 give a central meridian of 110 and parallels of 40 and 30. The
        /// callers check that m_prjCoordSys is non-null before calling.
        /// </summary>
        private PrjCoordSys GetPrjCoordSys(Rectangle2D bounds)
        {
            PrjCoordSys prjCoordSys = null;

            try
            {
                // The object is created before the rest of the setup. If a later step throws, the
                // partly configured object is returned. Null is returned only if the constructor
                // itself fails.
                prjCoordSys = new PrjCoordSys();
                prjCoordSys.GeoCoordSys = this.m_prjCoordSys.GeoCoordSys;

                Projection projection = new Projection(ProjectionType.PRJ_ALBERS);
                prjCoordSys.Projection = projection;

                PrjParameter prjParameter = new PrjParameter();
                prjParameter.CentralMeridian = (bounds.Left + bounds.Right) / 2;
                prjParameter.StandardParallel1 = bounds.Top;
                prjParameter.StandardParallel2 = bounds.Bottom;
                prjCoordSys.PrjParameter = prjParameter;
            }
            catch
            {
            }

            return prjCoordSys;
        }

        /// <summary>
        /// 几何对象空间信息
        /// </summary>
        /// <param name="geometry"></param>
        private void FillGeometrySpatialInfo(Geometry geometry)
        {
            // The unit handlers are detached so that the unit Text assignments below do not
            // trigger rescaling with stale factors. Without this, newly filled values would be
            // multiplied by the old-to-new ratio.
            this.m_comboBoxAreaUnit.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxAreaUnit_SelectedIndexChanged);
            this.m_comboBoxGirthUnit.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxGirthUnit_SelectedIndexChanged);
            this.m_comboBoxLengthUnit.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxLengthUnit_SelectedIndexChanged);
            try
            {
                // Only the listed types are filled. For any other type, the boxes keep their
                // previous contents, but the unit selection below still runs.
                switch (geometry.Type)
                {
                    case GeometryType.GeoArc:
                        FillGeoArcSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoBSpline:
                        FillGeoBSplineSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoCardinal:
                        FillGeoCardinalSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoChord:
                        FillGeoChordSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoCircle:
                        FillGeoCircleSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoCompound:
                        FillGeoCompoundSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoCurve:
                        FillGeoCurveSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoEllipse:
                        FillGeoEllipseSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoEllipticArc:
                        FillGeoEllipticArcSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoLine:
                        FillGeoLineSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoLineM:
                        FillGeoLineMSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoPicture:
                        FillGeoPictureSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoPie:
                        FillGeoPieSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoPoint:
                        FillGeoPointSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoRectangle:
                        FillGeoRectangleSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoRegion:
                        FillGeoRegionSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoRoundRectangle:
                        FillGeoRoundRectangleSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoText:
                        FillGeoTextSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoPoint3D:
                        FillGeoPoint3DSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoLine3D:
                        FillGeoLine3DSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoRegion3D:
                        FillGeoRegion3DSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoModel:
                        FillGeoModelSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoParametricLineCompound:
                        FillGeoParametricLineCompoundSpatialInfo(geometry);
                        break;
                    case GeometryType.GeoParametricRegionCompound:
                        FillGeoParametricRegionCompoundSpatialInfo(geometry);
                        break;
                }
                // Meter is the display unit unless one of the branches below changes it.
                Unit type = Unit.Meter;
                // If the base Geometry is null here, the panel shows the filled values in
                // millimetres. Length, perimeter and bounds are
                // divided by 10, and area by 100, which is 10 squared.
                if (this.Geometry == null)
                {
                    type = Unit.Millimeter;
                    this.m_textBoxBottom.Text = (System.Convert.ToDouble(this.m_textBoxBottom.Text) / 10.0).ToString();
                    this.m_textBoxElementArea.Text = (System.Convert.ToDouble(this.m_textBoxElementArea.Text) / 100.0).ToString();
                    this.m_textBoxElementGirth.Text = (System.Convert.ToDouble(this.m_textBoxElementGirth.Text) / 10.0).ToString();
                    this.m_textBoxElementLength.Text = (System.Convert.ToDouble(this.m_textBoxElementLength.Text) / 10.0).ToString();
                    this.m_textBoxLeft.Text = (System.Convert.ToDouble(this.m_textBoxLeft.Text) / 10.0).ToString();
                    this.m_textBoxRight.Text = (System.Convert.ToDouble(this.m_textBoxRight.Text) / 10.0).ToString();
                    this.m_textBoxTop.Text = (System.Convert.ToDouble(this.m_textBoxTop.Text) / 10.0).ToString();
                }
                else if (m_prjCoordSys != null)
                {
                    // Only these types can take the coordinate system's own unit. All other types
                    // keep the unit chosen above even when the coordinate system is NonEarth.
                    if (geometry.Type == GeometryType.GeoRectangle ||
                        geometry.Type == GeometryType.GeoRegion ||
                        geometry.Type == GeometryType.GeoLine ||
                        geometry.Type == GeometryType.GeoPoint ||
                        geometry.Type == GeometryType.GeoLineM ||
                        geometry.Type == GeometryType.GeoText ||
                        geometry.Type == GeometryType.GeoPoint3D ||
                        geometry.Type == GeometryType.GeoLine3D ||
                        geometry.Type == GeometryType.GeoRegion3D

                        )
                    {
                        // Only a NonEarth coordinate system supplies its CoordUnit.
                        // Longitude-latitude and other types keep the unit chosen above.
                        if (m_prjCoordSys.Type == PrjCoordSysType.NonEarth)
                        {
                            type = m_prjCoordSys.CoordUnit;
                        }
                    }

                }
                // The unit's numeric enum value is stored as the scale factor for the values just
                // filled, and the handlers later divide by the factor of a newly chosen unit. The
                // area factor is the square of this value, matching what the area handler
                // computes.
                m_dLengthUnit = System.Convert.ToDouble(type);
                m_dGirthUnit = System.Convert.ToDouble(type);
                m_dAreaUnit = System.Convert.ToDouble(type) * System.Convert.ToDouble(type);
                // Assigning Text selects the matching entry in each DropDownList combo without
                // firing the rescale handlers, which are still detached.
                this.m_comboBoxLengthUnit.Text = UnitWrap.GetDistanceUnitName(type);
                this.m_comboBoxGirthUnit.Text = UnitWrap.GetDistanceUnitName(type);
                this.m_comboBoxAreaUnit.Text = UnitWrap.GetAreaUnitName(type);
            }
            catch
            {
            }
            // The handlers are reattached after the catch, so they come back even if filling or
            // unit selection threw.
            this.m_comboBoxAreaUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAreaUnit_SelectedIndexChanged);
            this.m_comboBoxGirthUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGirthUnit_SelectedIndexChanged);
            this.m_comboBoxLengthUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLengthUnit_SelectedIndexChanged);
        }

        #endregion

        #region 6、Internal Method
        #endregion

        #region 7、External Method

        /// <summary>
        /// 设置或获取该控件当前的投影坐标系
        /// </summary>
        public SuperMap.Data.PrjCoordSys PrjcoordSys
        {
            // Returns the stored reference as set, with no copy.
            get { return m_prjCoordSys; }
            set
            {
                m_prjCoordSys = value;
                // Setting the coordinate system triggers a full refill, so the shown measures and
                // unit are recomputed against the new system straight away.
                this.OnDataChanged();
            }
        }
        #endregion

        #region 10、Property
        #endregion

        #region 11、Overrider Event
        #endregion

        #region 5、Protected Method

        /// <summary>
        /// 当Geometry数据内容发生修改后所处理的方法
        /// </summary>
        protected override void OnDataChanged()
        {
            // Every data change rebuilds the clone and all displayed values through FillInfo. Any
            // exception is discarded, leaving the current display in place.
            try
            {
                this.FillInfo();
            }
            catch
            {
            }
        }
        #endregion
    }
}
