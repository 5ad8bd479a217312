/*
 * Holds the settings for a neural-network cellular automaton run: a result-check flag, an
 * end-state grid, a threshold, an alpha value, conversion rules and class IDs, and a nested
 * CellularAutomataParameter. The parameterless constructor supplies defaults and the other
 * constructor copies an existing instance. Setters store values without validation, except the
 * nested parameter, which is loaded into an instance this object owns.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class ANNCellularAutomataParameter

    {
        private bool m_bCheckResult;
        private SuperMap.Data.DatasetGrid m_EndCellGrid;
        private double m_dThreshold;
        private int m_nAlpha;
        private bool[][] m_arrConversionRule;
        private int[] m_arrConversionClassID;
        private CellularAutomataParameter m_CellularAutomataParameter;

        /// <summary>
        /// The grid and both arrays are copied by reference, so source and copy share the same
        /// objects; a null para throws NullReferenceException on the first read.
        /// </summary>
        public ANNCellularAutomataParameter(ANNCellularAutomataParameter para)
        {
            this.m_bCheckResult = para.m_bCheckResult;
            this.m_EndCellGrid = para.m_EndCellGrid;
            this.m_dThreshold = para.m_dThreshold;
            this.m_nAlpha = para.m_nAlpha;
            this.m_arrConversionRule = para.m_arrConversionRule;
            this.m_arrConversionClassID = para.m_arrConversionClassID;
            // In a fresh object this field is always null, so a new nested parameter is always
            // created and then loaded from the source's through Reset.
            if (this.m_CellularAutomataParameter == null)
            {
                this.m_CellularAutomataParameter = new CellularAutomataParameter();
            }
            this.m_CellularAutomataParameter.Reset(para.m_CellularAutomataParameter);
        }

        /// <summary>
        /// Defaults: result check on, threshold 0.75, alpha 1; the nested parameter stays null, so
        /// its getter returns null until a value is assigned.
        /// </summary>
        public ANNCellularAutomataParameter()
        {
            this.m_bCheckResult = true;
            this.m_dThreshold = 0.75;
            this.m_nAlpha = 1;
            this.m_CellularAutomataParameter = null;
        }

        public CellularAutomataParameter CellularAutomataParameter
        {
            get
            {
                return this.m_CellularAutomataParameter;
            }
            set
            {
                // The caller's object is not kept: the first assignment creates an internal
                // instance and every assignment loads it through Reset, so the getter returns that
                // internal instance rather than the one passed in.
                if (this.m_CellularAutomataParameter == null)
                {
                    this.m_CellularAutomataParameter = new CellularAutomataParameter();
                }
                this.m_CellularAutomataParameter.Reset(value);
            }
        }

        public bool IsCheckResult
        {
            get
            {
                return this.m_bCheckResult;
            }
            set
            {
                this.m_bCheckResult = value;
            }
        }

        public DatasetGrid EndCellGrid
        {
            get
            {
                return this.m_EndCellGrid;
            }
            set
            {
                this.m_EndCellGrid = value;
            }
        }

        public double Threshold
        {
            get
            {
                return this.m_dThreshold;
            }
            set
            {
                this.m_dThreshold = value;
            }
        }

        public int Alpha
        {
            get
            {
                return this.m_nAlpha;
            }
            set
            {
                this.m_nAlpha = value;
            }
        }

        /// <summary>
        /// Stored and returned by reference, with no check on shape or null.
        /// </summary>
        public bool[][] ConversionRules
        {
            get
            {
                return this.m_arrConversionRule;
            }
            set
            {
                this.m_arrConversionRule = value;
            }
        }

        public int[] ConversionClassIDs
        {
            get
            {
                return this.m_arrConversionClassID;
            }
            set
            {
                this.m_arrConversionClassID = value;
            }
        }
    }
}
