/*
 * Describes a neural-network training run as per-iteration records, each pairing an iteration
 * count with its error, plus an overall accuracy. Both types expose only getters and can be built
 * only inside this assembly.
 */
namespace SuperMap.Analyst.SpatialAnalyst
{
    public class ANNTrainIterationResult
    {
        private int m_nIterations;
        private double m_dError;

        internal ANNTrainIterationResult(int nIterations, double dError)
        {
            this.m_nIterations = nIterations;
            this.m_dError = dError;
        }

        public int Iterations
        {
            get
            {
                return this.m_nIterations;
            }
        }

        public double Error
        {
            get
            {
                return this.m_dError;
            }
        }
    }

    public class ANNTrainResult
    {
        private ANNTrainIterationResult[] m_arrANNTrainIterationResults;
        private double m_dAccuracy;

        /// <summary>
        /// The iteration array is kept by reference, so IterationResults returns that same array
        /// and any caller edit to its elements shows through.
        /// </summary>
        internal ANNTrainResult(ANNTrainIterationResult[] arrANNTrainIterationResults, double dAccuracy)
        {
            this.m_arrANNTrainIterationResults = arrANNTrainIterationResults;
            this.m_dAccuracy = dAccuracy;
        }

        public ANNTrainIterationResult[] IterationResults
        {
            get
            {
                return this.m_arrANNTrainIterationResults;
            }
        }

        public double Accuracy
        {
            get
            {
                return this.m_dAccuracy;
            }
        }
    }
}
