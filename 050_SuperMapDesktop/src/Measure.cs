/*
 * Keeps one measuring object per map or scene form. GetMeasure lazily fills a static dictionary
 * with a MapMeasure for a map form or a SceneMeasure for a scene form, and every later call for
 * the same form returns that same instance. Each instance hooks its form's FormClosed event, so
 * closing the form drops its dictionary entry. BeginMeasure records the MeasureType, and results
 * reach listeners through the MeasureStepped and MeasureCompleted events as MeasureEventArgs,
 * which carry the units, angle format, result text and geometry.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    public class Measure
    {
        /// <summary>
        /// Shared by all forms and created on the first GetMeasure call with a non-null form. An
        /// entry lives until its form raises FormClosed.
        /// </summary>
        private static SuperMapDictionary<IForm, Measure> MeasureManager;

        /// <summary>
        /// The instance keeps its own reference to the handler it passes into the
        /// WeakFormClosedEventHandler wrapper, so the delegate stays reachable for as long as this
        /// Measure does.
        /// </summary>
        private FormClosedEventHandler WeakFormClosedDelegate;

        /// <summary>
        /// All three units start as Meter and the angle format as Degree, matching the defaults of
        /// MeasureEventArgs. The property setters below store any value without checking it.
        /// </summary>
        private Unit m_distanceUnit = Unit.Meter;
        private Unit m_areaUnit = Unit.Meter;
        private Unit m_volumnUnit = Unit.Meter;
        private DegreeFormat m_degreeFormmat = DegreeFormat.Degree;
        internal Measure()
        {
        }

        internal Measure(IForm form)
        {
            WeakFormClosedDelegate = new FormClosedEventHandler(Measure_FormClosed);

            Form windowForm = form as Form;//IForm对应的原windowForm
            // The wrapper receives the close handler plus a lambda that detaches a given handler
            // from this same form's FormClosed event, which lets the wrapper unsubscribe itself.
            windowForm.FormClosed += new WeakFormClosedEventHandler(WeakFormClosedDelegate) { RemoveDelegateCode = new Action<FormClosedEventHandler>(weakFormClosedEventHandler => (form as Form).FormClosed -= weakFormClosedEventHandler) };
        }

        private void Measure_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The sender is the closing form. If it is not also an IForm, the cast yields null
                // and nothing is removed.
                IForm closingForm = sender as IForm;

                if (closingForm != null && MeasureManager.ContainsKey(closingForm))
                {
                    MeasureManager.Remove(closingForm);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the application output, and the exception
                // goes no further.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Two calls with the same map form return the same MapMeasure, which is created on the
        /// first call. A null form returns null without touching the dictionary.
        /// </summary>
        public static Measure GetMeasure(IForm form)
        {
            Measure measure = null;
            try
            {
                if (form != null)
                {
                    if (MeasureManager == null)
                    {
                        MeasureManager = new SuperMapDictionary<IForm, Measure>();
                    }

                    // A form that is neither an IFormMap nor an IFormScene raises
                    // ArgumentException. The catch below logs it, so the caller receives null.
                    if (!(form is IFormMap) && !(form is IFormScene))
                    {
                        throw new ArgumentException();
                    }
                    // The map check comes before the scene check, so a form that implements both
                    // interfaces gets a MapMeasure.
                    if (!MeasureManager.ContainsKey(form))
                    {
                        if (form is IFormMap)
                        {
                            MeasureManager[form] = new MapMeasure(form);
                        }
                        else if (form is IFormScene)
                        {
                            MeasureManager[form] = new SceneMeasure(form);
                        }
                    }

                    // This line runs only after the entry exists, so the lookup finds either the
                    // cached measure or the one just created.
                    measure = MeasureManager[form];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return measure;
        }

        /// <summary>
        /// 开始量算
        /// </summary>
        public virtual void BeginMeasure(MeasureType measureType)
        {
            // The base only records the type that MeasureType exposes. Derived classes can
            // override this to start the actual interaction.
            m_measureType = measureType;
        }

        /// <summary>
        /// 是否需要清除量算标志对象
        /// </summary>
        /// <returns></returns>
        public virtual bool NeedClearMeasureMark()
        {
            // The base answer is that there is nothing to clear, and ClearMeasureMark below does
            // nothing to match.
            return false;
        }

        /// <summary>
        /// 清除量算标志对象
        /// </summary>
        public virtual void ClearMeasureMark()
        {
        }
        /// <summary>
        /// 量算完成事件
        /// </summary>
        public event MeasureEventHandler MeasureCompleted = null;

        /// <summary>
        /// Exceptions thrown by subscribers are caught and logged, so a failing handler never
        /// reaches the code that reported completion.
        /// </summary>
        protected virtual void OnMeasureCompleted(object sender, MeasureEventArgs e)
        {
            try
            {
                if (MeasureCompleted != null)
                {
                    MeasureCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 量算进行中事件
        /// </summary>
        public event MeasureEventHandler MeasureStepped = null;

        /// <summary>
        /// Unlike OnMeasureCompleted, there is no try/catch here, so an exception thrown by a step
        /// subscriber propagates to the caller.
        /// </summary>
        protected virtual void OnMeasureStepped(object sender, MeasureEventArgs e)
        {
            if (MeasureStepped != null)
            {
                MeasureStepped(sender, e);
            }
        }

        #region 成员属性
        /// <summary>
        /// 测量距离单位
        /// </summary>
        public Unit DistanceUnit
        {
            get
            {
                return m_distanceUnit;
            }
            set
            {
                m_distanceUnit = value;
            }
        }

        /// <summary>
        /// 测量面积单位
        /// </summary>
        public Unit AreaUnit
        {
            get
            {
                return m_areaUnit;
            }
            set
            {
                m_areaUnit = value;
            }
        }

        /// <summary>
        /// 测量体积单位
        /// </summary>
        public Unit VolumnUnit
        {
            get
            {
                return m_volumnUnit;
            }
            set
            {
                m_volumnUnit = value;
            }
        }

        /// <summary>
        /// 测量时角度的单位格式
        /// </summary>
        public DegreeFormat DegreeFormat
        {
            get
            {
                return m_degreeFormmat;
            }
            set
            {
                m_degreeFormmat = value;
            }
        }

        /// <summary>
        /// 测量类型
        /// </summary>
        protected MeasureType m_measureType = MeasureType.None;
        /// <summary>
        /// 测量类型
        /// </summary>
        public MeasureType MeasureType
        {
            // Read-only to outside code. It changes only through BeginMeasure or through derived
            // classes writing the protected field.
            get
            {
                return m_measureType;
            }
        }

        #endregion
    }

    #region 量算事件
    /// <summary>
    /// Signature shared by the MeasureStepped and MeasureCompleted events.
    /// </summary>
    public delegate void MeasureEventHandler(object sender, MeasureEventArgs e);

    /// <summary>
    /// Every setter is internal, so handlers outside this assembly can only read what the measuring
    /// code filled in.
    /// </summary>
    public class MeasureEventArgs : EventArgs
    {
        #region 成员变量
        private MeasureType m_measureType;
        private SuperMap.Data.Unit m_distanceUnit;
        private SuperMap.Data.Unit m_areaUnit;
        private SuperMap.Data.Unit m_volumnUnit;
        private DegreeFormat m_degreeFormat;
        private string m_totalResult;
        private string m_currentResult;
        private Geometry m_geometry;
        #endregion

        #region 属性
        /// <summary>
        /// 测量的类型
        /// </summary>
        public MeasureType MeasureType
        {
            get
            {
                return m_measureType;
            }
            internal set
            {
                m_measureType = value;
            }
        }

        /// <summary>
        /// 距离测量结果单位
        /// </summary>
        public Unit DistanceUnit
        {
            get
            {
                return m_distanceUnit;
            }
            internal set
            {
                m_distanceUnit = value;
            }
        }

        /// <summary>
        /// 面积测量结果单位
        /// </summary>
        public Unit AreaUnit
        {
            get
            {
                return m_areaUnit;
            }
            internal set
            {
                m_areaUnit = value;
            }
        }

        /// <summary>
        /// 体积测量结果单位
        /// </summary>
        public Unit VolumnUnit
        {
            get
            {
                return m_volumnUnit;
            }
            internal set
            {
                m_volumnUnit = value;
            }
        }

        /// <summary>
        /// 角度测量的角度格式
        /// </summary>
        public DegreeFormat DegreeFormat
        {
            get
            {
                return m_degreeFormat;
            }
            internal set
            {
                m_degreeFormat = value;
            }
        }

        /// <summary>
        /// 当前测量的总结果
        /// </summary>
        public string TotalResult
        {
            get
            {
                return m_totalResult;
            }
            internal set
            {
                m_totalResult = value;
            }
        }

        /// <summary>
        /// 这一步操作的测量结果
        /// </summary>
        public string CurentResult
        {
            // Result text for this step only, while TotalResult holds the overall result. Both
            // start as empty strings.
            get
            {
                return m_currentResult;
            }
            internal set
            {
                m_currentResult = value;
            }
        }

        /// <summary>
        /// 本次测量的最终几何对象
        /// </summary>
        public Geometry Geometry
        {
            get
            {
                return m_geometry;
            }
            internal set
            {
                m_geometry = value;
            }
        }
        #endregion

        /// <summary>
        /// The defaults mirror Measure: MeasureType None, Meter for all units and Degree format.
        /// The result strings start empty rather than null, and Geometry stays null until the
        /// measuring code assigns it.
        /// </summary>
        public MeasureEventArgs()
        {
            m_measureType = MeasureType.None;
            m_distanceUnit = Unit.Meter;
            m_areaUnit = Unit.Meter;
            m_volumnUnit = Unit.Meter;
            m_degreeFormat = DegreeFormat.Degree;
            m_totalResult = String.Empty;
            m_currentResult = String.Empty;
            m_geometry = null;
        }
    }
    #endregion
}
