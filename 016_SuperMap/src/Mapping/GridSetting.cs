/*
 * Holds the display settings of a grid: visibility, snapping, horizontal and vertical spacing, a
 * fixed-size flag, a solid and a dashed line style, and a grid type. A public wrapper checks each
 * incoming value and forwards it to an IGridSetting. The wrapper normally owns a private in-memory
 * InternalGridSetting. Its internal constructor can instead wrap an IGridSetting supplied by other
 * code, and every read and write then goes to that object. Copying goes through Reset, which reads
 * each property of a source GridSetting and writes it to the target's backing object.
 */
using System;
using System.Text;
using System.Globalization;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// <para>${mapping_GridSetting_GridDescription}</para>
    /// <para>${mapping_GridSetting_Type_Description}</para>
    /// </summary>
    public class GridSetting
    {

        /// <summary>
        /// <para>${mapping_GridSetting_attribute_GridSettingInternalObjectDescription}</para>
        /// </summary>
        private IGridSetting m_IInternalGrid;

        /// <summary>
        /// Default in-memory IGridSetting made of plain fields. It has no spacing or enum range
        /// checks of its own, so those rules live only in the outer GridSetting setters. Its style
        /// setters repeat the null and disposed checks because Reset calls them directly, without
        /// passing through the outer wrapper.
        /// </summary>
        private class InternalGridSetting : IGridSetting
        {
            private bool m_isVisible;
            private bool m_isSnapable;
            private double m_horizontalSpacing;
            private double m_verticalSpacing;
            private bool m_isSizeFixed;
            /// <summary>
            /// Stays null until the SolidStyle getter first runs. Code in this class should go
            /// through the property rather than this field so that the lazy creation happens.
            /// </summary>
            private SuperMap.Data.GeoStyle m_solidStyle;
            private SuperMap.Data.GeoStyle m_dashStyle;
            private GridType m_type;

            public InternalGridSetting()
            {
                // Defaults are visible, snapable, 50 by 50 spacing, fixed size and type Grid. Both
                // styles start null and are created on the first read of SolidStyle or DashStyle.
                m_isVisible = true;
                m_isSnapable = true;
                m_horizontalSpacing = 50;
                m_verticalSpacing = 50;
                m_isSizeFixed = true;
                m_solidStyle = null;
                m_dashStyle = null;
                m_type = GridType.Grid;

            }
            /// <summary>
            /// <para>${mapping_GridSetting_attribute_IsVisible_Description}</para>
            /// </summary>
            public virtual bool IsVisible
            {
                // The U1 attributes ask for the bool to be marshaled as a single byte when the
                // member is reached through interop. They do not change managed behavior.
                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return m_isVisible;
                }
                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    m_isVisible = value;
                }
            }
            /// <summary>
            /// <para>${mapping_GridSetting_attribute_IsSnapable_Description}</para>
            /// </summary>
            public virtual bool IsSnapable
            {
                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return m_isSnapable;
                }
                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    m_isSnapable = value;
                }
            }
            /// <summary>
            /// <para>${mapping_GridSetting_attribute_HorizontalSpacing_Description}</para>
            /// <para></para>
            /// <para>${ToolkitDesigner_value_orLess_Description}::0.0</para>
            /// </summary>
            public virtual double HorizontalSpacing
            {
                // No range check happens here, so Reset or any direct use of this class stores
                // whatever value it gets, including negatives.
                get
                {
                    return m_horizontalSpacing;
                }
                set
                {
                    m_horizontalSpacing = value;
                }
            }
            /// <summary>
            /// <para>${mapping_GridSetting_attribute_VerticalSpacing_Description}</para>
            /// <para></para>
            /// <para>${ToolkitDesigner_value_orLess_Description}::0.0</para>
            /// </summary>
            public virtual double VerticalSpacing
            {
                get
                {
                    return m_verticalSpacing;
                }
                set
                {
                    m_verticalSpacing = value;
                }
            }
            /// <summary>
            /// <para>${mapping_GridSetting_attribute_IsSizeFixed_Description}</para>
            /// </summary>
            public virtual bool IsSizeFixed
            {
                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                get
                {
                    return m_isSizeFixed;
                }
                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                set
                {
                    m_isSizeFixed = value;
                }
            }


            /// <summary>
            /// <para>${mapping_GridSetting_attribute_SolidStyle_Description}</para>
            /// <para></para>
            /// <para>${ToolkitDesigner_mapping_SetValueNullException_Description}</para>
            /// <para>${ToolkitDesigner_mapping_SetValueDisposeException_Description}</para>
            /// </summary>
            public virtual unsafe SuperMap.Data.GeoStyle SolidStyle
            {
                get
                {
                    // The first read allocates a GeoStyle through CreateObjectsManagedInstance,
                    // and every later read returns that same object. A caller that changes the
                    // returned style is therefore changing the style held by this setting.
                    if (m_solidStyle == null)
                    {
                        m_solidStyle = SuperMap.Data.GeoStyle.CreateObjectsManagedInstance();
                    }
                    return m_solidStyle;
                }
                set
                {
                    if (value == null)
                    {
                        throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                    }

                    // A style whose ugcHandle is null is treated as disposed and is rejected
                    // before anything is copied.
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value",
                            SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }

                    // Reading through the getter makes sure the target style exists, and Reset
                    // then takes the incoming values. The caller's object is not stored in this
                    // setting.
                    SolidStyle.Reset(value);
                }
            }

            /// <summary>
            /// <para>${mapping_GridSetting_attribute_DashStyle_Description}</para>
            /// <para></para>
            /// <para>${ToolkitDesigner_mapping_SetValueNullException_Description}</para>
            /// <para>${ToolkitDesigner_mapping_SetValueDisposeException_Description}</para>
            /// </summary>
            public virtual unsafe SuperMap.Data.GeoStyle DashStyle
            {
                get
                {
                    if (m_dashStyle == null)
                    {
                        m_dashStyle = SuperMap.Data.GeoStyle.CreateObjectsManagedInstance();
                    }
                    return m_dashStyle;
                }
                set
                {
                    if (value == null)
                    {
                        throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                    }

                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value",
                            SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }

                    // Uses the same pattern as SolidStyle: make sure the lazily created dash style
                    // exists, then Reset it from the incoming value.
                    DashStyle.Reset(value);
                }
            }


            /// <summary>
            /// <para>${mapping_GridSetting_attribute_Type_Description}</para>
            /// <para></para>
            /// </summary>
            public virtual SuperMap.Mapping.GridType Type
            {
                get
                {
                    return m_type;
                }
                set
                {
                    m_type = value;
                }
            }
            /// <summary>
            /// Copies all eight properties from the source's public getters in this order. When the
            /// source is backed by InternalGridSetting, reading its SolidStyle and DashStyle
            /// creates them if they were still null. A null gridsetting throws
            /// NullReferenceException on the first line. A failure part-way through, such as a
            /// source style with a null ugcHandle, leaves the earlier properties already
            /// overwritten.
            /// </summary>
            public virtual void Reset(GridSetting gridsetting)
            {
                IsVisible = gridsetting.IsVisible;
                IsSnapable = gridsetting.IsSnapable;
                HorizontalSpacing = gridsetting.HorizontalSpacing;
                VerticalSpacing = gridsetting.VerticalSpacing;
                IsSizeFixed = gridsetting.IsSizeFixed;
                SolidStyle = gridsetting.SolidStyle;
                DashStyle = gridsetting.DashStyle;
                Type = gridsetting.Type;
            }
            /// <summary>
            /// Builds a brace-wrapped, comma-separated list of Name=value pairs for six properties.
            /// The two line styles are not read, so calling ToString does not create them.
            /// </summary>
            public override string ToString()
            {

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("{" + "IsVisible" + "=");
                bool isVisible = this.IsVisible;
                // bool.ToString gives True or False whatever the culture. The doubles below follow
                // the current culture, so a spacing of 12.5 prints as 12,5 under a comma-decimal
                // culture, which looks the same as the field separator.
                string isVisibleTemp = isVisible.ToString(CultureInfo.CurrentCulture);
                sb.Append(isVisibleTemp);

                sb.Append(",");
                sb.Append("IsSnapable" + "=");
                bool isSnapable = this.IsSnapable;
                string isSnapableTemp = isSnapable.ToString(CultureInfo.CurrentCulture);
                sb.Append(isSnapableTemp);

                sb.Append(",");
                sb.Append("HorizontalSpacing" + "=");
                double horizontalSpacing = this.HorizontalSpacing;
                string horizontalSpacingTemp = horizontalSpacing.ToString(CultureInfo.CurrentCulture);
                sb.Append(horizontalSpacingTemp);

                sb.Append(",");
                sb.Append("VerticalSpacing" + "=");
                double verticalSpacing = this.VerticalSpacing;
                string verticalSpacingTemp = verticalSpacing.ToString(CultureInfo.CurrentCulture);
                sb.Append(verticalSpacingTemp);

                sb.Append(",");
                sb.Append("IsSizeFixed" + "=");
                bool isSizeFixed = this.IsSizeFixed;
                string isSizeFixedTemp = isSizeFixed.ToString(CultureInfo.CurrentCulture);
                sb.Append(isSizeFixedTemp);

                sb.Append(",");
                sb.Append("Type" + "=");
                SuperMap.Mapping.GridType type = this.Type;
                // Prints the enum member name, such as Grid. A value with no member name, which
                // only the unchecked inner setter can store, prints as its number.
                string typeTemp = type.ToString();
                sb.Append(typeTemp);
                sb.Append("}");
                return sb.ToString();
            }
        }
        #region Constructor
        /// <summary>
        /// <para>${mapping_GridSetting_Constructor_GridSetting_param}</para>
        /// </summary>
        /// <param name="setting">${mapping_GridSetting_Constructor_GridSetting_param_setting}</param>
        public GridSetting(GridSetting setting)
        {
            // Rejecting null here gives ArgumentNullException; without this check Reset would fail
            // with NullReferenceException instead.
            if (setting == null)
            {
                throw new System.ArgumentNullException("setting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }

            // The copy gets its own InternalGridSetting, so it never shares a backing object with
            // the source, even when the source wraps an external IGridSetting. The 0.1 line widths
            // of the parameterless constructor are not applied here because both styles are copied
            // from the source.
            m_IInternalGrid = new InternalGridSetting();
            m_IInternalGrid.Reset(setting);

        }
        /// <summary>
        /// <para>${mapping_GridSetting_Constructor_None_param}</para>
        /// </summary>
        public GridSetting()
        {
            // Reading DashStyle and SolidStyle forces both lazy GeoStyle objects into existence.
            // Each gets a line width of 0.1 on top of the other InternalGridSetting defaults.
            m_IInternalGrid = new InternalGridSetting();
            m_IInternalGrid.DashStyle.LineWidth = 0.1;
            m_IInternalGrid.SolidStyle.LineWidth = 0.1;
        }

        /// <summary>
        /// <para>${ToolkitDesigner_s_value_Title}</para>
        /// </summary>
        /// <param name="gridSetting">${gridSetting_value}</param>
        internal GridSetting(IGridSetting gridSetting)
        {
            // Wraps the given object with no copying or validation, so every later read and write
            // of this GridSetting goes straight to it. A null argument only shows up at the first
            // property access, as NullReferenceException.
            m_IInternalGrid = gridSetting;
        }

        #endregion Constructor

        #region Property
        /// <summary>
        /// <para>${ToolkitDesigner_s_value_Title}</para>
        /// </summary>
        /// <param name="gridsetting">${gridsetting_value}</param>
        internal void Reset(GridSetting gridsetting)
        {
            // Overwrites this setting's backing object from another GridSetting. The outer
            // setters' spacing and enum checks are bypassed, because the values go directly to the
            // backing object's own setters.
            m_IInternalGrid.Reset(gridsetting);
        }
        /// <summary>
        /// <para>${mapping_GridSetting_attribute_IsVisible_Description}</para>
        /// </summary>
        public bool IsVisible
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IInternalGrid.IsVisible;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                this.m_IInternalGrid.IsVisible = value;
            }
        }
        /// <summary>
        /// <para>${mapping_GridSetting_attribute_IsSnapable_Description}</para>
        /// </summary>
        public bool IsSnapable
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IInternalGrid.IsSnapable;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                this.m_IInternalGrid.IsSnapable = value;
            }
        }
        /// <summary>
        /// <para>${mapping_GridSetting_attribute_HorizontalSpacing_Description}</para>
        /// <para></para>
        /// <para>${ToolkitDesigner_value_orLess_Description}::0.0</para>
        /// </summary>
        public double HorizontalSpacing
        {
            get
            {
                return m_IInternalGrid.HorizontalSpacing;
            }
            set
            {
                // Zero is allowed and only negatives throw: -1 raises ArgumentException, while 0
                // and 50 are stored.
                if (value < 0)
                {
                    throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanZero), "value");
                }

                this.m_IInternalGrid.HorizontalSpacing = value;
            }
        }
        /// <summary>
        /// <para>${mapping_GridSetting_attribute_VerticalSpacing_Description}</para>
        /// <para></para>
        /// <para>${ToolkitDesigner_value_orLess_Description}::0.0</para>
        /// </summary>
        public double VerticalSpacing
        {
            get
            {
                return m_IInternalGrid.VerticalSpacing;
            }
            set
            {
                // Follows the same non-negative rule as HorizontalSpacing. The two spacings are
                // checked and stored independently.
                if (value < 0)
                {
                    throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanZero), "value");
                }
                this.m_IInternalGrid.VerticalSpacing = value;
            }
        }
        /// <summary>
        /// <para>${mapping_GridSetting_attribute_IsSizeFixed_Description}</para>
        /// </summary>
        public bool IsSizeFixed
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_IInternalGrid.IsSizeFixed;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                this.m_IInternalGrid.IsSizeFixed = value;
            }
        }
        /// <summary>
        /// <para>${mapping_GridSetting_attribute_SolidStyle_Description}</para>
        /// <para></para>
        /// <para>${ToolkitDesigner_mapping_SetValueNullException_Description}</para>
        /// <para>${ToolkitDesigner_mapping_SetValueDisposeException_Description}</para>
        /// </summary>
        public unsafe SuperMap.Data.GeoStyle SolidStyle
        {
            get
            {
                return m_IInternalGrid.SolidStyle;
            }
            set
            {
                // These checks are repeated here so that the same exceptions are raised whatever
                // the backing IGridSetting checks itself.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }

                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // What happens next depends on the backing object. InternalGridSetting copies the
                // value into its own style through Reset.
                m_IInternalGrid.SolidStyle = value;
            }
        }

        /// <summary>
        /// <para>${mapping_GridSetting_attribute_DashStyle_Description}</para>
        /// <para></para>
        /// <para>${ToolkitDesigner_mapping_SetValueNullException_Description}</para>
        /// <para>${ToolkitDesigner_mapping_SetValueDisposeException_Description}</para>
        /// </summary>
        public unsafe SuperMap.Data.GeoStyle DashStyle
        {
            get
            {
                return m_IInternalGrid.DashStyle;
            }
            set
            {
                // Applies the same null and disposed checks as SolidStyle before forwarding to the
                // backing object.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value",
                         SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                m_IInternalGrid.DashStyle = value;
            }
        }


        /// <summary>
        /// <para>${mapping_GridSetting_attribute_Type_Description}</para>
        /// <para></para>
        /// </summary>
        public SuperMap.Mapping.GridType Type
        {
            get
            {
                return m_IInternalGrid.Type;
            }
            set
            {
              // Enum.IsDefined rejects a cast number that names no GridType member, for example
              // (GridType)99 if no member has that value. The InvalidEnumArgumentException carries
              // the raw number.
              if (!Enum.IsDefined(typeof(SuperMap.Mapping.GridType), value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.Mapping.GridType));
                }
                m_IInternalGrid.Type = value;
            }
        }


        #endregion Property

        #region Method
        /// <summary>
        /// Produces the same format as InternalGridSetting.ToString but reads through this wrapper,
        /// so it reflects whichever IGridSetting backs this object. Line styles are not included.
        /// </summary>
        public override string ToString()
        {

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{" + "IsVisible" + "=");
            bool isVisible = this.IsVisible;
            string isVisibleTemp = isVisible.ToString(CultureInfo.CurrentCulture);
            sb.Append(isVisibleTemp);

            sb.Append(",");
            sb.Append("IsSnapable" + "=");
            bool isSnapable = this.IsSnapable;
            string isSnapableTemp = isSnapable.ToString(CultureInfo.CurrentCulture);
            sb.Append(isSnapableTemp);

            sb.Append(",");
            sb.Append("HorizontalSpacing" + "=");
            double horizontalSpacing = this.HorizontalSpacing;
            // Default settings give
            // {IsVisible=True,IsSnapable=True,HorizontalSpacing=50,VerticalSpacing=50,IsSizeFixed=True,Type=Grid}.
            string horizontalSpacingTemp = horizontalSpacing.ToString(CultureInfo.CurrentCulture);
            sb.Append(horizontalSpacingTemp);

            sb.Append(",");
            sb.Append("VerticalSpacing" + "=");
            double verticalSpacing = this.VerticalSpacing;
            string verticalSpacingTemp = verticalSpacing.ToString(CultureInfo.CurrentCulture);
            sb.Append(verticalSpacingTemp);

            sb.Append(",");
            sb.Append("IsSizeFixed" + "=");
            bool isSizeFixed = this.IsSizeFixed;
            string isSizeFixedTemp = isSizeFixed.ToString(CultureInfo.CurrentCulture);
            sb.Append(isSizeFixedTemp);

            sb.Append(",");
            sb.Append("Type" + "=");
            SuperMap.Mapping.GridType type = this.Type;
            string typeTemp = type.ToString();
            sb.Append(typeTemp);
            sb.Append("}");
            return sb.ToString();
        }
        #endregion Method
    }
}
