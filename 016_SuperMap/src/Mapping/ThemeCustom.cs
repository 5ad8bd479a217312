/*
 * Wraps a native custom theme object behind the managed Theme base class. The constructor stores
 * the native pointer and records whether this wrapper may release it. ToString collects the fill,
 * line and marker expression properties into one text. Disposal has two paths: an explicit dispose
 * checks ownership first, while the finalizer path releases directly, and both then hand over to
 * the base class.
 */
using System;
using SuperMap.Data;
using UGC;
using System.Runtime.InteropServices;
using System.Text;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 自定义专题图。
    /// </summary>
    
    public partial class ThemeCustom : Theme
    {
        #region Constructors

        /// <summary>
        /// The native pointer is stored as the base UGTheme type. isDisposable decides whether an
        /// explicit Dispose may release it.
        /// </summary>
        internal unsafe ThemeCustom(UGC.UGThemeCustom* pUGThemeCustom, bool isDisposable)
        {
            // processData becomes true only after both assignments have run. If anything before
            // that throws, the finally block disposes the base so that a half-built wrapper is
            // released.
            bool processData = false;
            try
            {
                this.m_pUGTheme = (UGC.UGTheme*)pUGThemeCustom;
                m_isDisposable = isDisposable;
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
            // A wrapper created with isDisposable false rejects an explicit dispose with
            // InvalidOperationException instead of releasing the native object.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.InternalDisposeImpl();
        }

        #endregion

        /// <summary>
        /// 获取有关 ThemeCustom 对象的描述信息。
        /// </summary>
        /// <returns>ThemeCustom 对象的描述信息。</returns>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();

            // Each value is wrapped in double quotes and separated by commas, e.g.
            // {FillBackColorExpression="Pop",FillForeColorExpression="",...}. A null expression
            // appends nothing, which leaves an empty pair of quotes.
            strBuilder.Append("{FillBackColorExpression=\"");
            strBuilder.Append(FillBackColorExpression);

            strBuilder.Append("\",FillForeColorExpression=\"");
            strBuilder.Append(FillForeColorExpression);

            strBuilder.Append("\",FillGradientAngleExpression=\"");
            strBuilder.Append(FillGradientAngleExpression);

            strBuilder.Append("\",FillGradientOffsetRatioXExpression=\"");
            strBuilder.Append(FillGradientOffsetRatioXExpression);

            strBuilder.Append("\",FillGradientOffsetRatioYExpression=\"");
            strBuilder.Append(FillGradientOffsetRatioYExpression);

            strBuilder.Append("\",FillGradientModeExpression=\"");
            strBuilder.Append(FillGradientModeExpression);

            strBuilder.Append("\",FillOpaqueRateExpression=\"");
            strBuilder.Append(FillOpaqueRateExpression);

            strBuilder.Append("\",FillSymbolIDExpression=\"");
            strBuilder.Append(FillSymbolIDExpression);

            strBuilder.Append("\",LineColorExpression=\"");
            strBuilder.Append(LineColorExpression);

            strBuilder.Append("\",LineSymbolIDExpression=\"");
            strBuilder.Append(LineSymbolIDExpression);

            strBuilder.Append("\",LineWidthExpression=\"");
            strBuilder.Append(LineWidthExpression);

            strBuilder.Append("\",MarkerAngleExpression=\"");
            strBuilder.Append(MarkerAngleExpression);

            strBuilder.Append("\",MarkerSizeExpression=\"");
            strBuilder.Append(MarkerSizeExpression);

            strBuilder.Append("\",MarkerSymbolIDExpression=\"");
            strBuilder.Append(MarkerSymbolIDExpression);

            strBuilder.Append("\"}");

            return strBuilder.ToString();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the explicit path the ownership check may throw. The finally block still releases
            // the base class's native resources before the exception leaves.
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
                // The finalizer path calls InternalDisposeImpl directly and skips the ownership
                // check, so no InvalidOperationException is raised here.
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
