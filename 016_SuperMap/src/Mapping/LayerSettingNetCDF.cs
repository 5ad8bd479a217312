/*
 * Holds the rendering settings of a NetCDF raster layer and works in one of two modes, chosen on
 * each access by whether m_layer is null. While m_layer is null, values are kept in private
 * fields; once a layer is attached, the scalar rendering properties read and write the native
 * layer settings through UGRenderManager instead. The colour table and the dimension selection
 * always live in two owned helper objects, a Colors and a NetCDFVarInfo, which the constructors
 * create and ClearHandle releases. Reset copies another instance property by property, so copies
 * also go through the range checks and the attached-or-detached routing. The setters for
 * brightness, contrast and opacity reject out-of-range values before either mode is used.
 */
using System;
using System.Drawing;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// LayerSettingNetCDF类主要用来设置NetCDF栅格数据集对象专有的一些设置。
    /// </summary>
    public class LayerSettingNetCDF : LayerSetting
    {
        /// <summary>
        /// Owned colour table. ColorTable copies into it and never replaces the reference, so it
        /// stays the same object until ClearHandle sets it to null.
        /// </summary>
        private Colors m_colors;

        /// <summary>
        /// Special-value colour used only while no layer is attached; the setter does not update it
        /// once a layer is attached.
        /// </summary>
        private Color m_noValueColor;

        /// <summary>
        /// Like the scalar fields below it, this is used only while m_layer is null. The attached
        /// setters write to the native layer and leave these fields unchanged, so each field keeps
        /// the last value set while detached.
        /// </summary>
        private double m_specialValue;

        /// <summary>
        /// Both brightness and contrast default to 0, the middle of their [-100, 100] range.
        /// </summary>
        private int m_brightness;
        private int m_contrast;
        /// <summary>
        /// Set to 100, fully opaque, by the parameterless constructor; the copying constructor
        /// takes it from the source through Reset.
        /// </summary>
        private int m_opaqueRate;

        private bool m_isSpecialValueTransparent;

        /// <summary>
        /// Owned dimension and index selection; every X, Y and optional dimension property passes
        /// straight through to it, whether or not a layer is attached.
        /// </summary>
        private NetCDFVarInfo m_netCDFVarInfo;
        /// <overloads>
        /// 初始化 LayerSettingNetCDF 类的新实例
        /// </overloads>
        /// <summary>
        /// 用 LayerSettingNetCDF 来初始化LayerSettingNetCDF 类的新实例。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 通过传入的 LayerSettingNetCDF 对象初始化本方法创建的LayerSettingNetCDF与输入的LayerSettingNetCDF保持一致。以便于指定对象的拷贝。例如，当需要在不同图层或不同地图间重用地图渲染信息时，就可用此方法来进行 LayerSettingNetCDF 对象的复制操作。
        /// </para>
        /// </remarks>
        /// <param name="layerSettingNetCDF">LayerSettingNetCDF 对象。</param>
        public LayerSettingNetCDF(LayerSettingNetCDF layerSettingNetCDF)
        {
            // Both helper objects must exist before Reset runs: the ColorTable setter throws
            // ObjectDisposedException without a live m_colors, and Reset also writes into
            // m_netCDFVarInfo. A null source makes Reset throw NullReferenceException.
            m_colors = Colors.CreateObjectsManagedInstance();
            m_netCDFVarInfo = NetCDFVarInfo.CreateObjectsManagedInstance();

            this.Reset(layerSettingNetCDF);
        }

        /// <summary>
        /// 创建一个新的 LayerSettingNetCDF 对象
        /// </summary>
        public LayerSettingNetCDF()
            : base()
        {
            this.m_colors = Colors.CreateObjectsManagedInstance();
            this.m_netCDFVarInfo = NetCDFVarInfo.CreateObjectsManagedInstance();
            // The only default that is not zero.
            this.m_opaqueRate = 100;
        }

        internal override unsafe void ClearHandle()
        {
            // Each helper's native handle is cleared and the reference dropped. After that,
            // ColorTable and Type throw ObjectDisposedException because m_colors is null.
            if (m_colors != null)
            {
                this.m_colors.ClearHandle();
                this.m_colors = null;
            }

            if (m_netCDFVarInfo != null)
            {
                this.m_netCDFVarInfo.ClearHandle();
                this.m_netCDFVarInfo = null;
            }
        }

        internal override unsafe void Reset(LayerSetting layserSetting)
        {
            // The cast throws InvalidCastException when given another LayerSetting type.
            LayerSettingNetCDF layerSettingNetCDF = (LayerSettingNetCDF)layserSetting;

            // Each value is read through the source's own properties and written through this
            // object's. An attached source is therefore read from its native layer, and an
            // attached target writes to its own. For example, a source Brightness of 40 lands
            // either in m_brightness or in the native setting, depending on whether this object
            // has a layer.
            this.ColorTable = layerSettingNetCDF.ColorTable;
            this.SpecialValueColor = layerSettingNetCDF.SpecialValueColor;
            this.SpecialValue = layerSettingNetCDF.SpecialValue;
            this.Brightness = layerSettingNetCDF.Brightness;
            this.Contrast = layerSettingNetCDF.Contrast;
            this.IsSpecialValueTransparent = layerSettingNetCDF.IsSpecialValueTransparent;
            this.OpaqueRate = layerSettingNetCDF.OpaqueRate;

            // The dimension settings have no single property, so the helper copies them directly.
            this.m_netCDFVarInfo.Reset(layerSettingNetCDF.m_netCDFVarInfo);
        }

        #region 自定义属性

        /// <summary>
        /// 对 NetCDF 数据进行制图表达时所采用的颜色表。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">对象已释放。</exception>
        public unsafe Colors ColorTable
        {
            get
            {
                // Returns the live owned instance, not a copy; changing it changes this setting.
                if (m_colors != null && m_colors.ugcHandle != null)
                {
                    return m_colors;
                }

                throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            set
            {
                // Both this table and the incoming one must still have native handles; a null
                // value throws NullReferenceException at the handle check.
                if (!(m_colors != null && m_colors.ugcHandle != null))
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Copies the contents, so the caller's Colors stays independent of this one.
                m_colors.Reset(value);
            }
        }

        /// <summary>
        /// 设置特殊值的制图表达颜色。
        /// </summary>
        /// <remarks>栅格数值中的特殊值一般表示该栅格的数值无效。用户可以把这些特殊值区分出来，以提醒用户这些数值的无效性。
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">对象已释放。</exception>
        public unsafe Color SpecialValueColor
        {
            get
            {
                // Every accessor checks the disposed state first, so a disposed setting throws
                // before m_layer is touched.
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // When attached, the native colour is converted to a System.Drawing.Color on every
                // read.
                if (m_layer != null)
                {
                    return Convertor.ToColor(UGC.UGRenderManager.smSettingGetSpecialValueColor(m_layer.ugcHandle));
                }

                return this.m_noValueColor;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (m_layer != null)
                {
                    // The field is left unchanged on this path.
                    UGC.UGRenderManager.smSettingSetSpecialValueColor(m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_noValueColor = value;
                }
            }
        }

        /// <summary>
        /// 特殊值，用于特殊值的透明表达。
        /// </summary>
        /// <remarks>当设置IsSpecialValueTransparent属性为 <see langword="true" />，且SpecialValue属性指定的特殊值在此 LayerSettingNetCDF 所依赖的 <see cref="SuperMap.Data.NetCDFDataset"></see> 对象的某个波段中出现时，Layer 在显示此波段中的 NetCDF 数据时，将把由该特殊值所构成的栅格作为透明栅格处理。如果指定了 IsSpecialValueTransparent 属性由 <see langword="true" /> 变为 <see langword="false" />，则可以撤销之前所指定的透明表达方式，而采用在该图层下面所显示的其它地图数据集的颜色显现出来。
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">对象已释放。</exception>
        /// <seealso cref="LayerSettingNetCDF.SpecialValueColor"/>
        public unsafe double SpecialValue
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The detached value is the default and is replaced by the native value when a
                // layer is attached.
                double result = m_specialValue;
                if (m_layer != null)
                {
                    result = UGC.UGRenderManager.smSettingGetSpecialValue(m_layer.ugcHandle);
                }

                return result;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (m_layer != null)
                {
                    UGC.UGRenderManager.smSettingSetSpecialValue(m_layer.ugcHandle, value);
                }
                else
                {
                    this.m_specialValue = value;
                }
            }
        }

        #region NetCDF特有属性
        /// <summary>
        /// 亮度，亮度的调整范围为[-100，+100]。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">对象已释放。</exception>
        /// <exception cref="System.ArgumentException"><c>Brightness </c> 的值不在[-100,100]范围之内。</exception>
        public unsafe int Brightness
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                int result = this.m_brightness;
                if (m_layer != null)
                {
                    result = UGC.UGRenderManager.smSettingGetBrightness(m_layer.ugcHandle);
                }

                return result;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Validated in both modes. For example, 100 and -100 pass, while 101 throws
                // ArgumentOutOfRangeException.
                if (value < -100 || value > 100)
                {
                    throw new System.ArgumentOutOfRangeException("value", value, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }

                if (m_layer != null)
                {
                    UGC.UGRenderManager.smSettingSetBrightness(m_layer.ugcHandle, value);
                }
                else
                {
                    this.m_brightness = value;
                }
            }
        }

        /// <summary>
        /// 对比度的调整范围为[-100，+100]。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">对象已释放。</exception>
        /// <exception cref="System.ArgumentException"><c>Contrast </c> 的值不在[-100,100]范围之内。</exception>
        public unsafe int Contrast
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                int result = this.m_contrast;
                if (m_layer != null)
                {
                    result = UGC.UGRenderManager.smSettingGetContrast(m_layer.ugcHandle);
                }

                return result;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Same [-100, 100] check as Brightness, applied before the mode is chosen.
                if (value < -100 || value > 100)
                {
                    throw new System.ArgumentOutOfRangeException("value", value, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }


                if (m_layer != null)
                {
                    UGC.UGRenderManager.smSettingSetContrast(m_layer.ugcHandle, value);
                }
                else
                {
                    this.m_contrast = value;
                }
            }
        }

        /// <summary>
        /// 图层的不透明度。该属性取值范围为[0,100]。
        /// </summary>
        /// <remarks>
        /// 0表示图层完全透明，100表示图层完全不透明。
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">对象已释放。</exception>
        /// <exception cref="System.ArgumentException"><c>OpaqueRate </c> 的值不在[0,100]范围之内。</exception>
        public unsafe int OpaqueRate
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                int result = this.m_opaqueRate;

                if (m_layer != null)
                {
                    // Unlike the other scalar properties, opacity goes through the fill-block
                    // style native calls.
                    result = UGC.UGRenderManager.smFillBlockStyleGetOpaqueRate(m_layer.ugcHandle);
                }

                return result;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // For example, 0 and 100 pass, while -1 and 101 throw.
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("value", value, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }

                // Same routing as the other setters, written as an early return.
                if (null == m_layer)
                {
                    this.m_opaqueRate = value;
                    return;
                }

                UGC.UGRenderManager.smFillBlockStyleSetOpaqueRate(m_layer.ugcHandle, value);
            }
        }

        /// <summary>
        /// 是否将栅格图中各波段中的特殊值所构成的那些栅格处理成透明的栅格。
        /// </summary>
        /// <remarks>当设置IsSpecialValueTransparent属性为 <see langword="true" />，且SpecialValue属性指定的特殊值在此 LayerSettingNetCDF 所依赖的栅格数据集对象的某个波段中出现时，当用这些波段组合成一幅图像作为 Layer 对象的制图颜色表时，由这些特殊值构成的栅格将被作为透明栅格而不被显示出来。如果指定了 IsSpecialValueTransparent 属性由 <see langword="true" /> 变为 <see langword="false" />，则可以撤销之前所指定的透明表达方式，而采用栅格在该图层下面所显示的其它地图数据集的颜色显现出来。
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">当前对象已释放。</exception>
        /// <seealso cref="LayerSettingNetCDF.SpecialValueColor"/>
        public unsafe bool IsSpecialValueTransparent
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                bool result = this.m_isSpecialValueTransparent;

                if (m_layer != null)
                {
                    // The native flag is nonzero for true.
                    result = UGC.UGRenderManager.smSettingIsSpecialValueTransparent(this.m_layer.ugcHandle) != 0;
                }

                return result;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (m_layer != null)
                {
                    // Encoded as 1 or 0 for the native call.
                    UGC.UGRenderManager.smSettingSetSpecialValueTransparent(this.m_layer.ugcHandle, (byte)(value ? 1 : 0));
                }
                else
                {
                    this.m_isSpecialValueTransparent = value;
                }
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取用于制图表达对应图层的LayerSettingNetCDF类型。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当前对象已释放。</exception>
        public unsafe override LayerSettingType Type
        {
            get
            {
                // Also works as a liveness check: NetCDF is returned only while both helper
                // objects keep their native handles, and ObjectDisposedException is thrown
                // otherwise.
                if (m_colors != null && m_colors.ugcHandle != null)
                {
                    if (m_netCDFVarInfo != null && m_netCDFVarInfo.ugcHandle != null)
                    {
                        return Mapping.LayerSettingType.NetCDF;
                    }

                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 获取或设置用作 x 维的维度名称，该值表示数据集中的那个维度用作 x 维，该值要大于0.
        /// </summary>
        public string XDimension
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The dimension properties do not look at m_layer; they always read and write the
                // NetCDFVarInfo helper and do no validation here.
                return this.m_netCDFVarInfo.XDimension;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                this.m_netCDFVarInfo.XDimension = value;
            }
        }

        /// <summary>
        /// 获取或设置x维度变量的起始索引。
        /// </summary>
        public int XStartIndex
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return this.m_netCDFVarInfo.XStartIndex;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The index is handed to the helper as given; this class applies no range check to
                // it.
                this.m_netCDFVarInfo.XStartIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置x维度变量的终止索引。
        /// </summary>
        public int XEndIndex
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return this.m_netCDFVarInfo.XEndIndex;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                this.m_netCDFVarInfo.XEndIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置用作 y 维的维度名称，该值表示数据集中的那个维度用作 y 维，该值要大于0.
        /// </summary>
        public string YDimension
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return this.m_netCDFVarInfo.YDimension;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                this.m_netCDFVarInfo.YDimension = value;
            }
        }

        /// <summary>
        /// 获取或设置y维度变量的起始索引。
        /// </summary>
        public int YStartIndex
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return this.m_netCDFVarInfo.YStartIndex;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                this.m_netCDFVarInfo.YStartIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置y维度变量的终止索引。
        /// </summary>
        public int YEndIndex
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return this.m_netCDFVarInfo.YEndIndex;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                this.m_netCDFVarInfo.YEndIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置可选维度的名称，默认为非XDimension，YDimension中的第一个维度。
        /// </summary>
        public string OptionalDimension
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return this.m_netCDFVarInfo.OptionalDimension;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                this.m_netCDFVarInfo.OptionalDimension = value;
            }
        }

        /// <summary>
        /// 获取或设置可选维度下要显示数据的索引:为“可选维度”选中的维下的数据索引，默认为-1，如果用户没有为该属性赋值且存在OptionalDimension，该属性值则默认为该维度的第一个值。
        /// </summary>
        public int OptionalDimIndex
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return this.m_netCDFVarInfo.OptionalDimIndex;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingNetCDF", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Stored on the helper as given, with no range check in this class.
                this.m_netCDFVarInfo.OptionalDimIndex = value;
            }
        }
    }
}
