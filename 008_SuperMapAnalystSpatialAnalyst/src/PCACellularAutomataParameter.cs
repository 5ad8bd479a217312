/*
 * Gathers the settings for a PCA cellular automaton run into a mutable object that
 * PCACellularAutomata.CheckParameter validates. Plain properties keep whatever the caller sets,
 * including the weight array and the rule dictionary by reference, and perform no checks
 * themselves. The nested CellularAutomataParameter is instead owned by this object: it is created
 * on first assignment and refilled by Reset, both in the setter and in the copy constructor.
 */
using System.Collections.Generic;

using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_PCACELLULARAUTOMATAPARAMETER_Title}</para>
    /// <para><img src="PCACellularAutomataParameter_pcacellularautomata_font.png" /></para> 
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.PCACellularAutomata.GenerateModel"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.PCACellularAutomata.Compute"/>
    public class PCACellularAutomataParameter
    {
        /// <summary>
        /// Holds one weight per component. To pass the automaton's check, its length must match the
        /// eigen result's ComponentCount and each entry must lie in (0, 1].
        /// </summary>
        private double[] m_arrComponentWeight;
        /// <summary>
        /// Read and written through IndexK. It must stay strictly between 0 and 100 to pass
        /// validation.
        /// </summary>
        private double m_dK;
        private int m_nAlpha;
        private Dictionary<int, bool> m_arrConversionRule;
        private int m_dConversionTarget;
        private CellularAutomataParameter m_CellularAutomataParameter;

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCACELLULARAUTOMATAPARAMETER_PCACELLULARAUTOMATAPARAMETER_CompCellularAutomata_New}</para>
        /// </summary>
        /// <param name="para">${ZH-CN_COMMON_PCACELLULARAUTOMATAPARAMETER_CompCellularAutomataParameter_param}</param>
        public PCACellularAutomataParameter(PCACellularAutomataParameter para)
        {
            // The weights and the rules are shared with the source object, so editing the array or
            // the dictionary through either object affects both.
            m_arrComponentWeight = para.m_arrComponentWeight;
            m_dK = para.m_dK;
            m_nAlpha = para.m_nAlpha;
            m_arrConversionRule = para.m_arrConversionRule;
            m_dConversionTarget = para.m_dConversionTarget;
            // A separate nested parameter is created here and filled from the source's nested
            // parameter by Reset.
            if (m_CellularAutomataParameter == null)
            {
                m_CellularAutomataParameter = new CellularAutomataParameter();
            }
            m_CellularAutomataParameter.Reset(para.m_CellularAutomataParameter);
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_PCACELLULARAUTOMATAPARAMETER_CompCellularAutomataParameter_New_constructor}</para>
        /// </summary>
        /// <remarks>${ZH-CN_TYPE_PCACELLULARAUTOMATAPARAMETER_PCACELLULARAUTOMATAPARAMETER_CompCellularAutomata_remarks}</remarks>
        public PCACellularAutomataParameter()
        {
            // Defaults are IndexK 4 and Alpha 2, both inside the ranges the automaton accepts. The
            // weights stay null, so a default object cannot pass the automaton's check until
            // weights are assigned.
            m_dK = 4;
            m_nAlpha = 2;
            m_CellularAutomataParameter = null;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCACELLULARAUTOMATAPARAMETER_CellularAutomataParameter}</para>
        /// <para><img src="CellularAutomataParameter_context.png" /></para> 
        /// </summary>
        public CellularAutomataParameter CellularAutomataParameter
        {
            get
            {
                return m_CellularAutomataParameter;
            }
            set
            {
                // Only the internal instance is ever stored. Each assignment resets it from the
                // value, so the getter never returns the object the caller passed in.
                if (m_CellularAutomataParameter == null)
                {
                    m_CellularAutomataParameter = new CellularAutomataParameter();
                }
                m_CellularAutomataParameter.Reset(value);
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_PCACELLULARAUTOMATAPARAMETER_ComponentRatio_property}</para>
        /// </summary>
        public double[] ComponentWeights
        {
            get
            {
                return m_arrComponentWeight;
            }
            set
            {
                m_arrComponentWeight = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_PCACELLULARAUTOMATAPARAMETER_Alpha_property}</para>
        /// </summary>
        public double IndexK
        {
            get
            {
                return m_dK;
            }
            set
            {
                m_dK = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_PCACELLULARAUTOMATAPARAMETER_Alpha1_property}</para>
        /// </summary>
        public int Alpha
        {
            get
            {
                return m_nAlpha;
            }
            set
            {
                m_nAlpha = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_PCACELLULARAUTOMATAPARAMETER_ConversionRule_property}</para>
        /// </summary>
        public Dictionary<int, bool> ConversionRules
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
        /// <para>${ZH-CN_COMMON_PCACELLULARAUTOMATAPARAMETER_ConversionTarget_property}</para>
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
