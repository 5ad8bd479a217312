/*
 * Wraps a native graduated-symbol theme. Mode, base value and display flags are read and written
 * straight through native calls on the pointer held in the inherited m_pUGTheme field. The four
 * style properties work differently: they return managed GeoStyle wrappers cached in fields, and
 * their setters push the new value's native handle to the native object. The constructor fills
 * those cached wrappers through InitializeManagedFields. Properties test the native pointer first
 * and throw ObjectDisposedException once it is null. Disposal follows the same owner-checked
 * explicit path and unchecked finalizer path as ThemeCustom.
 */
using System;
using SuperMap.Data;
using System.Text;
using System.Runtime.CompilerServices;
using UGC;
using System.Runtime.InteropServices;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 等级符号专题图类。
    /// 以 <see cref="ThemeGraduatedSymbol.Expression"/> 作为专题数值，按 <see cref="SuperMap.Mapping.GraduatedMode"/> 和分级系数 <see cref="SuperMap.Mapping.ThemeGraduatedSymbol.BaseValue"/> 计算符号大小，
    /// 并分别以 <see cref="SuperMap.Mapping.ThemeGraduatedSymbol.PositiveStyle" /> 、<see cref="SuperMap.Mapping.ThemeGraduatedSymbol.NegativeStyle" />
    /// 和 <see cref="SuperMap.Mapping.ThemeGraduatedSymbol.ZeroStyle" />显示正值、负值和零值。
    /// </summary>
    public partial class ThemeGraduatedSymbol : Theme
    {
        /// <summary>
        /// These hold managed wrappers for the leader-line, negative, zero and positive styles. The
        /// style getters return them, while the style setters write to the native object and never
        /// reassign these fields.
        /// </summary>
        private GeoStyle m_leaderLineStyle;
        private GeoStyle m_negativeStyle;
        private GeoStyle m_zeroStyle;
        private GeoStyle m_positiveStyle;
        #region Constructors

        /// <summary>
        /// The constructor upcasts and stores the pointer, records ownership, then builds the
        /// cached style wrappers. If that setup throws, processData stays false and the finally
        /// block disposes the base.
        /// </summary>
        internal unsafe ThemeGraduatedSymbol(UGC.UGThemeGraduatedSymbol* pGraduatedSymbol, bool isDisposable)
        {
            bool processData = false;
            try
            {
                m_pUGTheme = (UGC.UGTheme*)pGraduatedSymbol;
                m_isDisposable = isDisposable;
                this.InitializeManagedFields();
                processData = true;
            }
            finally
            {
                if (!processData)
                {
                    base.Dispose(true);
                }
            }
        }
        #endregion Constructors

        #region IDisposable Members

        /// <summary>
        /// 释放该实例占用的非托管内存资源。
        /// </summary>
        private void InternalDispose()
        {
            // A wrapper built with isDisposable false refuses an explicit dispose with
            // InvalidOperationException.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            InternalDisposeImpl();
        }

        #endregion

        #region Properties
        /// <summary>
        /// 等级符号专题图的分级方式。
        /// </summary>
        public unsafe GraduatedMode GraduatedMode
        {
            get
            {
                // The base pointer is cast back to the graduated-symbol type. A null pointer is
                // treated as disposed.
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }
                // The native mode is cast through int to the UGTheme graduated-mode enum, and
                // MappingConvertor then maps it to the public GraduatedMode. The setter runs the
                // mapping in reverse and passes the result as an int.
                return MappingConvertor.ToThemeGraduatedMode((UGC.UGTheme.UGThemeGraduatedMode)(int)UGC.UGThemeGraduatedSymbol.GetGraduatedMode(pGraduatedSymbol));
            }
            set
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                UGC.UGThemeGraduatedSymbol.SetGraduatedMode(pGraduatedSymbol,
                    (int)MappingConvertor.ToUGThemeGraduatedMode(value));
            }
        }

        /// <summary>
        /// 分段专题图引导线风格。
        /// </summary>
        public unsafe GeoStyle LeaderLineStyle
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                // This returns the cached wrapper rather than querying the native object, so
                // repeated calls give back the same instance.
                return this.m_leaderLineStyle;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                // A null value raises ArgumentNullException. A value whose native handle is null
                // raises ObjectDisposedException. Both checks run before the native object is
                // touched.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                // Leader-line functions live on UGThemeSymbol, so the theme pointer is cast to
                // that type. m_leaderLineStyle itself is not replaced here.
                UGC.UGThemeSymbol.SetLeaderLineStyle((UGC.UGThemeSymbol*)this.m_pUGTheme,
                    (UGC.UGStyle*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 是否显示引导线。
        /// </summary>
        public unsafe bool IsLeaderLineDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }
                // The native flag is a byte: any nonzero value reads as true, and the setter
                // writes 1 or 0. The U1 attributes mark the managed bool as a one-byte value.
                return (UGC.UGThemeSymbol.IsLeaderLineDisplayed((UGC.UGThemeSymbol*)pGraduatedSymbol) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                UGC.UGThemeSymbol.SetIsLeaderLineDisplayed((UGC.UGThemeSymbol*)pGraduatedSymbol,
                    (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 数值类型专题的负值风格。
        /// </summary>
        public unsafe GeoStyle NegativeStyle
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                return this.m_negativeStyle;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                // The negative, zero and positive styles are set through the graduated-symbol type
                // itself, unlike the leader-line style, which goes through UGThemeSymbol.
                UGC.UGThemeGraduatedSymbol.SetNegativeStyle((UGC.UGThemeGraduatedSymbol*)this.m_pUGTheme,
                    (UGC.UGStyle*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 一组符号值中为负值时的字段是否显示。
        /// </summary>
        public unsafe bool IsNegativeDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }
                // This flag uses the same byte convention as the leader-line flag: a nonzero value
                // is true, and 1 or 0 is written back.
                return (UGC.UGThemeGraduatedSymbol.IsNegativeDisplayed(pGraduatedSymbol) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                UGC.UGThemeGraduatedSymbol.SetIsNegativeDisplayed(pGraduatedSymbol,
                    (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 数值类型专题的零值风格。
        /// </summary>
        public unsafe GeoStyle ZeroStyle
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                return this.m_zeroStyle;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                UGC.UGThemeGraduatedSymbol.SetZeroStyle((UGC.UGThemeGraduatedSymbol*)this.m_pUGTheme,
                    (UGC.UGStyle*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 一组符号值中为零值时的字段是否显示。
        /// </summary>
        public unsafe bool IsZeroDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }
                return (UGC.UGThemeGraduatedSymbol.IsZeroDisplayed(pGraduatedSymbol) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                UGC.UGThemeGraduatedSymbol.SetIsZeroDisplayed(pGraduatedSymbol,
                    (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 数值类型专题的正值风格。
        /// </summary>
        public unsafe GeoStyle PositiveStyle
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                return this.m_positiveStyle;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                UGC.UGThemeGraduatedSymbol.SetPositiveStyle((UGC.UGThemeGraduatedSymbol*)this.m_pUGTheme,
                    (UGC.UGStyle*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 分段专题图中图形的分段系数。
        /// </summary>
        public unsafe double BaseValue
        {
            get
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }
                // BaseValue passes through unchanged in both directions. The managed side checks
                // no range, so zero or negative values reach the native object as given.
                return UGC.UGThemeGraduatedSymbol.GetBaseValue(pGraduatedSymbol);
            }
            set
            {
                UGC.UGThemeGraduatedSymbol* pGraduatedSymbol = (UGC.UGThemeGraduatedSymbol*)m_pUGTheme;
                if (pGraduatedSymbol == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                UGC.UGThemeGraduatedSymbol.SetBaseValue(pGraduatedSymbol,
                    value);
            }
        }
        /// <summary>
        /// 专题子项字段标题的锚点是否固定。
        /// </summary>
        public unsafe bool IsOffsetFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Disposal is detected through the base IsDisposed flag. The pointer is then cast
                // to UGThemeSymbol, where the offset-fixed flag lives.
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                return (UGC.UGThemeSymbol.IsOffsetFixed((UGC.UGThemeSymbol*)this.m_pUGTheme) != 0);

            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(this.GetType().Name, RS.GetString(RS.HasDisposed));
                }

                UGC.UGThemeSymbol.SetIsOffsetFixed((UGC.UGThemeSymbol*)this.m_pUGTheme,
                    (byte)(value ? 1 : 0));
            }
        }

        #endregion Properties

        /// <summary>
        /// 获取有关 ThemeGraduatedSymbol 对象的描述信息。
        /// </summary>
        /// <returns>ThemeGraduatedSymbol 对象的描述信息。</returns>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();

            // Every value is read through a property getter that checks disposal, so ToString on a
            // disposed theme throws ObjectDisposedException.
            strBuilder.Append("{Expression=\"");
            strBuilder.Append(this.Expression);

            strBuilder.Append("\",GraduatedMode=");
            strBuilder.Append(this.GraduatedMode.ToString());

            // OffsetX and OffsetY are quoted like Expression, while GraduatedMode, the flags and
            // BaseValue are written without quotes.
            strBuilder.Append(",OffsetX=\"");
            strBuilder.Append(this.OffsetX);

            strBuilder.Append("\",OffsetY=\"");
            strBuilder.Append(this.OffsetY);

            strBuilder.Append("\",IsLeaderLineDisplayed=");
            strBuilder.Append(this.IsLeaderLineDisplayed.ToString(System.Globalization.CultureInfo.CurrentCulture));

            strBuilder.Append(",IsFlowEnabled=");
            strBuilder.Append(this.IsFlowEnabled.ToString(System.Globalization.CultureInfo.CurrentCulture));

            strBuilder.Append(",IsNegativeDisplayed=");
            strBuilder.Append(this.IsNegativeDisplayed.ToString(System.Globalization.CultureInfo.CurrentCulture));

            strBuilder.Append(",IsZeroDisplayed=");
            strBuilder.Append(this.IsZeroDisplayed.ToString(System.Globalization.CultureInfo.CurrentCulture));

            strBuilder.Append(",BaseValue=");
            // The number follows the current culture. For example, a BaseValue of 1.5 prints as
            // 1,5 under a culture whose decimal separator is a comma.
            strBuilder.Append(this.BaseValue.ToString(System.Globalization.CultureInfo.CurrentCulture));

            strBuilder.Append("}");

            return strBuilder.ToString();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The ownership check may throw on the explicit path, but the finally block still
            // releases the base class's native resources.
            if (disposing)
            {
                try
                {
                    InternalDispose();
                }
                finally
                {
                    // 释放父类中占用的非托管内存资源。
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips the ownership check and calls InternalDisposeImpl
                // directly, then releases the base with disposing false.
                try
                {
                    InternalDisposeImpl();
                }
                finally
                {
                    // 释放父类中占用的非托管内存资源。
                    base.Dispose(false);
                }
            }
        }
    }
}
