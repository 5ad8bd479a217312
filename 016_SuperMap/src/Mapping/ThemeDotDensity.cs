/*
 * Wraps a native dot density theme. Value is read from and written to the engine, and negative
 * values are rejected. The Style setter hands the style's native handle to the engine after null
 * and disposal checks, while the Style getter returns the managed m_style field. ToString builds a
 * debug text from Value and DotExpression. Value and Style throw ObjectDisposedException when
 * m_pUGTheme is null, and explicit disposal also requires m_isDisposable.
 */
using System;
using SuperMap.Data;
using System.Text;

namespace SuperMap.Mapping
{
    /// <summary>
    /// ThemeDotDensity 类，点密度专题图对象，用于表达矢量面数据对象（如行政区划）内、在地理空间分布广泛且数量庞大的点状或者粒子特征（例如人口的分布、植被覆盖规模等）。 
    /// </summary>
    /// <remarks>点密度专题图可以通过设置一个点所代表的数值及其显示式将某区域内的对象数值化、可视化。点密度专题图需要以下几个因素来生成一幅图：<dl><dt>符号定义</dt><dd>定义每个点在地图上的表现形式。</dd><dt>值</dt><dd>每个点所代表的实际数值，例如，每个点代表 1000 人。</dd><dt>分布方式</dt><dd>三种方式，即 Random（随机方式）、Center（中心方式）、MinMBR（外接矩形方式）。Random 方式即点随机散列区域，有可能在区域外边显示；Center 方式将区域中分配的点的总数显示在区域的重心，为了达到均匀效果，地图上每个核心也可以显示几个次级核心（次级核心的个数是通过总数累计过程中设置的系数乘以 2 计算得来的）；MinMBR 方式将根据根据点的总数显示区域大小对应的符号。用户用你也可根据数据对专题图分布结果进行统计，正确的分布方式有利于表达区域内对象数据的统计特征。</dd></dl>在设置专题图分布时，需要考虑因素有：<ul><li>需要表现的属性值与区域面积大小有直接关系，如要表现某区域人口分布情况，这时表现的结果应该平均化区域面积，否则就看不出区域之间人口密度的差异。 </li><li>考虑符号的尺寸，要使符号的尺寸大小正好能表现对象的数值。 </li><li>根据数据的分布特点，选择合适的点转换方式。中心点转换适合表示非均匀分布的数据，如人口信息；点转换适合表示均匀分布的数据。 </li></ul>上述所有操作均处于劣势，原因在于数据分布。数据的分布特点和专题图的表现手法并不一定适合，这需要根据专题图的要求和实际数据的特点来决定。</remarks>
    public partial class ThemeDotDensity : Theme
    {
        private GeoStyle m_style;

        /// <summary>
        /// Here the caller decides disposability. InitializeManagedFiled is called only after
        /// m_pUGTheme and m_isDisposable are set, and any exception disposes the base part and is
        /// rethrown.
        /// </summary>
        internal unsafe ThemeDotDensity(UGC.UGThemeDotDensity* pUGDotDensity, bool isDisposable)
		{
			try
			{
				m_pUGTheme = (UGC.UGTheme*)pUGDotDensity;
				m_isDisposable = isDisposable;

				InitializeManagedFiled();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

        /// <summary>
        /// 返回或设置点密度值，当专题图的密度值设置为 0 时为缺省值。
        /// </summary>
        /// <remarks>值必须大于等于 0。</remarks>
        /// <exception cref="System.ArgumentException">设置值小于 0 时产生异常。</exception>
        public unsafe double Value
        {
            get
            {
                if (m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeDotDensity", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGThemeDotDensity.GetValue((UGC.UGThemeDotDensity*)m_pUGTheme);
            }
            set
            {
                if (m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeDotDensity", RS.GetString(RS.HasDisposed));
                }
                // 0 is accepted and -0.5 is rejected; NaN is not less than 0, so it passes this
                // test and reaches SetValue.
                if (value < 0)
                {
                    throw new ArgumentException(RS.GetString(RS.ArgumentInvalid), "value");
                }
                UGC.UGThemeDotDensity.SetValue((UGC.UGThemeDotDensity*)m_pUGTheme, value);
            }
        }

        /// <summary>
        /// 返回或设置点密度专题图对象的风格。
        /// </summary>
        /// <remarks>该风格用于设置专题图中显示的符号，如点符号的颜色、大小等。</remarks>
        /// <exception cref="System.ArgumentNullException">value 参数为空引用时产生异常。</exception>
        /// <exception cref="System.ObjectDisposedException">value 参数的 <see cref="SuperMap.Data.GeoStyle.IsDisposed"/> 属性为 true 时产生异常。</exception>
        public unsafe GeoStyle Style
        {
            get
            {
                if (m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeDotDensity", RS.GetString(RS.HasDisposed));
                }

                return m_style;
            }
            set
            {
                if (m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeDotDensity", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                // A style whose native handle is null is treated as disposed and reported under
                // the parameter name value.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }

                // The engine receives the style's native pointer, but the getter returns m_style,
                // so reading Style does not consult the engine.
                UGC.UGThemeDotDensity.SetStyle((UGC.UGThemeDotDensity*)m_pUGTheme, (UGC.UGStyle*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 将 ThemeDotDensity 对象的属性转换为字符串类型，用于各个属性在调试程序期间的匹配。
        /// </summary>
        /// <returns>返回 ThemeDotDensity 对象的属性属性形式的字符串描述。</returns>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("{Value=");
            // Uses the current culture, so the decimal separator follows the thread: 1000.5 prints
            // as 1000,5 under a comma-decimal culture. Reading Value also makes ToString throw
            // ObjectDisposedException after disposal.
            strBuilder.Append(Value.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append(",DotExpression=\"");
            strBuilder.Append(DotExpression);
            strBuilder.Append("\"}");
            // With Value 1000 and DotExpression POP in a dot-decimal culture, the result is
            // {Value=1000,DotExpression="POP"}.
            return strBuilder.ToString();
        }

        /// <summary>
        /// Explicit disposal throws InvalidOperationException when m_isDisposable is false, though
        /// base.Dispose(true) in the finally block runs before the exception propagates;
        /// finalization releases without that check.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_isDisposable)
                    {
                        throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
                    }

                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
