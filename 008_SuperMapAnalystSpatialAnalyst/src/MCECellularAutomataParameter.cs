/*
 * Gathers the settings for a multi-criteria cellular automaton run into one mutable object. Most
 * properties store and return exactly what the caller gives, including arrays, dictionaries and
 * datasets, and none of them checks a range. The nested CellularAutomataParameter is handled
 * differently: this object owns its own instance, creates it when first needed, and fills it with
 * Reset from the value supplied. The copy constructor follows the same split: it shares
 * reference-type fields with the source but builds a separate nested parameter.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_Title}</para>
    /// <para><img src="MCECellularAutomataParameter_meicellularautomata_font.png" /></para> 
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.MCECellularAutomata.GenerateModel"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.MCECellularAutomata.Compute"/>
    public class MCECellularAutomataParameter
    {
        /// <summary>
        /// Jagged matrix stored by reference; its shape is not checked here.
        /// </summary>
        private double[][] m_AHPComparisonMatrix;
        /// <summary>
        /// Stored as a double but written only through the int Alpha setter, so it always holds a
        /// whole number. It defaults to 2.
        /// </summary>
        private double m_da;
        private double m_dGlobalValue;
        private double m_dLocalValue;
        /// <summary>
        /// Rule table mapping an int key to a bool. It stays null until a caller sets it.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, bool> m_arrConversionRule;
        private int m_dConversionTarget;
        private bool m_bCheckResult;
        private DatasetGrid m_EndCellGrid;
        /// <summary>
        /// Null after the default constructor, so CellularAutomataParameter returns null until a
        /// value is assigned.
        /// </summary>
        private CellularAutomataParameter m_CellularAutomataParameter;

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_MCECELLULARAUTOMATAPARAMETER_para_para}</para>
        /// </summary>
        /// <param name="para">${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_MCECELLULARAUTOMATAPARAMETER_para_param_para}</param>
        public MCECellularAutomataParameter(MCECellularAutomataParameter para)
        {
            // The matrix, the rule dictionary and the end grid are taken by reference, so editing
            // them through the copy also changes what the source sees. Numeric and bool fields are
            // copied.
            m_AHPComparisonMatrix = para.m_AHPComparisonMatrix;
            m_da = para.m_da;
            m_dGlobalValue = para.m_dGlobalValue;
            m_dLocalValue = para.m_dLocalValue;
            m_arrConversionRule = para.m_arrConversionRule;
            m_dConversionTarget = para.m_dConversionTarget;
            m_bCheckResult = para.m_bCheckResult;
            m_EndCellGrid = para.m_EndCellGrid;
            // A new nested parameter is created here and Reset fills it from the source's nested
            // settings. The copy and the source therefore hold separate nested parameter objects.
            if (m_CellularAutomataParameter == null)
            {
                m_CellularAutomataParameter = new CellularAutomataParameter();
            }
            m_CellularAutomataParameter.Reset(para.m_CellularAutomataParameter);
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_MCECELLULARAUTOMATAPARAMETER_constructor_New}</para>
        /// </summary>
        public MCECellularAutomataParameter()
        {
            // Defaults are GlobalValue 0.5, Alpha 2 and the check flag off. LocalValue and
            // ConversionTarget stay 0, and the matrix, the rules and the end grid stay null.
            m_dGlobalValue = 0.5;
            m_da = 2;
            m_bCheckResult = false;
            m_CellularAutomataParameter = null;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_CellularAutomataParameter_CellularAutomataParameter}</para>
        /// </summary>
        public CellularAutomataParameter CellularAutomataParameter
        {
            get
            {
                return m_CellularAutomataParameter;
            }
            set
            {
                // The setter never stores the caller's object. The first assignment creates an
                // internal instance, and every assignment calls Reset on it with the value. As a
                // result, the getter returns the internal instance, not the object that was passed
                // in.
                if (m_CellularAutomataParameter == null)
                {
                    m_CellularAutomataParameter = new CellularAutomataParameter();
                }
                m_CellularAutomataParameter.Reset(value);
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_IsCheckResult_bBool}</para>
        /// </summary>
        public bool IsCheckResult
        {
            // The U1 marshalling attributes make the bool cross to native code as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bCheckResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bCheckResult = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_EndCellGrid_EndCellGrid}</para>
        /// </summary>
        public DatasetGrid EndCellGrid
        {
            get
            {
                return m_EndCellGrid;
            }
            set
            {
                m_EndCellGrid = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_AHPComparisonMatrix_AHPComparisonMatrix}</para>
        /// </summary>
        public double[][] AHPComparisonMatrix
        {
            get
            {
                return m_AHPComparisonMatrix;
            }
            set
            {
                m_AHPComparisonMatrix = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_Alpha_nAlpha}</para>
        /// </summary>
        public int Alpha
        {
            get
            {
                // The cast back to int is exact, because the setter only ever stores an int; the
                // value read equals the value last written.
                return (int)m_da;
            }
            set
            {
                m_da = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_GlobalValue_GlobalValue}</para>
        /// </summary>
        public double GlobalValue
        {
            get
            {
                return m_dGlobalValue;
            }
            set
            {
                m_dGlobalValue = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_LocalValue_LocalValue}</para>
        /// </summary>
        public double LocalValue
        {
            get
            {
                return m_dLocalValue;
            }
            set
            {
                m_dLocalValue = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_ConversionRules_ConversionRules}</para>
        /// </summary>
        public System.Collections.Generic.Dictionary<int, bool> ConversionRules
        {
            get
            {
                return m_arrConversionRule;
            }
            set
            {
                m_arrConversionRule = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_MCECELLULARAUTOMATAPARAMETER_ConversionTarget_ConversionTarget}</para>
        /// </summary>
        public int ConversionTarget
        {
            get
            {
                return m_dConversionTarget;
            }
            set
            {
                m_dConversionTarget = value;
            }
        }

    }
}
