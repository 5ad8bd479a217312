/*
 * Describes the outcome of a principal component analysis as read-only objects. There is one
 * PCAEigenValue per component, holding its eigenvalue, contribution rate, cumulative figure and
 * raster name. A PCAEigenResult gathers those values together with the component count, the raster
 * names and the loadings. Only code in the assembly can construct either type. PCAEigenResult
 * builds fresh PCAEigenValue objects from the array it receives, but keeps the names and loadings
 * arrays as they were passed in.
 */
namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_PCAEIGENVALUE_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.PCAEigenResult"/>
    public class PCAEigenValue
    {
        private double m_dEigen;
        private string m_strSpatialDatasetRasterName;
        private double m_dContributionRate;
        private double m_dCumulative;

        /// <summary>
        /// Stores the four figures as given. Nothing checks that the contribution rate or the
        /// cumulative value agrees with the eigenvalue.
        /// </summary>
        internal PCAEigenValue(double dEigen, string strSpatialDatasetRasterName, double dContributionRate, double dCumulative)
        {
            m_dEigen=dEigen;
            m_strSpatialDatasetRasterName = strSpatialDatasetRasterName;
            m_dContributionRate = dContributionRate;
            m_dCumulative = dCumulative;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENVALUE_PCAEIGENVALUE_EigenValue}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENVALUE_PCAEIGENVALUE_EigenValue_value}</value>
        public double EigenValue
        {
            get
            {
                return m_dEigen;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENVALUE_PCAEIGENVALUE_ContributionRate}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENVALUE_PCAEIGENVALUE_ContributionRate_value}</value>
        public double ContributionRate
        {
            get
            {
                return m_dContributionRate;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENVALUE_PCAEIGENVALUE_Cumulative}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENVALUE_PCAEIGENVALUE_Cumulative_value}</value>
        public double Cumulative
        {
            get
            {
                return m_dCumulative;
            }
        }
        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENRESULTSPATIALDATASETRASTERNAMES_property}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENRESULTSPATIALDATASETRASTERNAMES_property_value}</value>
        public string SpatialDatasetRasterName
        {
            get
            {
                return m_strSpatialDatasetRasterName;
            }
        }
    }

    /// <summary>
    /// <para>${ZH-CN_TYPE_PCAEIGENRESULT_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.PCAEigenResult"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.PCAEigenValue"/>
    public class PCAEigenResult
    {

        /// <summary>
        /// Passed in separately and not compared with the length of the eigenvalue array or the
        /// name array.
        /// </summary>
        private int m_nComponentCount;
        private string[] m_arrSpatialDatasetRasterName;
        private PCAEigenValue[] m_arrPrimaryComponentEigenValue;
        /// <summary>
        /// Flat array of loadings. How it is laid out across components and rasters is up to the
        /// caller and is not checked here.
        /// </summary>
        private double[] m_arrPrimaryComponentLoading;

        internal PCAEigenResult(int nComponentCount, string[] arrSpatialDatasetRasterName, PCAEigenValue[] arrPrimaryComponentEigenValue, double[] arrPrimaryComponentLoading)
        {
            m_nComponentCount = nComponentCount;
            m_arrSpatialDatasetRasterName = arrSpatialDatasetRasterName;
            // A null eigenvalue array throws NullReferenceException here, while an empty one gives
            // an empty PCAEigenValues array.
            int len = arrPrimaryComponentEigenValue.Length;
            m_arrPrimaryComponentEigenValue = new PCAEigenValue[len];
            for (int i = 0; i < len; i++)
            {
                // Each entry is rebuilt from its public properties, so the result holds its own
                // PCAEigenValue objects. A null entry in the input throws here.
                m_arrPrimaryComponentEigenValue[i] = new PCAEigenValue(arrPrimaryComponentEigenValue[i].EigenValue
                    , arrPrimaryComponentEigenValue[i].SpatialDatasetRasterName
                    , arrPrimaryComponentEigenValue[i].ContributionRate
                    , arrPrimaryComponentEigenValue[i].Cumulative);
            }
            // Loadings, like the names, are stored by reference, and the getters return those same
            // arrays. Edits made to them are therefore seen by every holder.
            m_arrPrimaryComponentLoading = arrPrimaryComponentLoading;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_ComponentCount}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_ComponentCount_value}</value>
        public int ComponentCount
        {
            get
            {
                return m_nComponentCount;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_SpatialDatasetRasterNames}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_SpatialDatasetRasterNames_value}</value>
        public string[] SpatialDatasetRasterNames
        {
            get
            {
                return m_arrSpatialDatasetRasterName;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_PCAEIGENRESULTS}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_PCAEIGENRESULTS_value}</value>
        public PCAEigenValue[] PCAEigenValues
        {
            get
            {
                // Returns the internal array. Replacing one of its elements changes what later
                // readers see, though the PCAEigenValue objects themselves expose no way to change
                // them.
                return m_arrPrimaryComponentEigenValue;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_PCALoadings}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_PCAEIGENRESULT_PCAEIGENRESULT_PCALoadings_value}</value>
        public double[] PCALoadings
        {
            get
            {
                return m_arrPrimaryComponentLoading;
            }
        }
    }
}
