/*
 * An S-57 validation error of the feature kind. It adds the feature found in error and the list of
 * features it refers to.
 */
namespace SuperMap.Chart
{
    using System.Runtime.InteropServices;

    public class S57FeatureError : S57Error
    {
        internal S57ObjectID m_errorFeature;
        internal S57ObjectID[] m_referenceFeatures;

        internal S57FeatureError()
        {
            // Overwrites the CellError default set by the base constructor.
            base.m_eErrorType = S57ValidationErrorType.FeatureError;
        }

        private void Destruct()
        {
        }

        private void Release()
        {
            this.Dispose();
        }

        public S57ObjectID ErrorFeature
        {
            get
            {
                return this.m_errorFeature;
            }
        }

        public S57ObjectID[] ReferenceFeatures
        {
            get
            {
                // Returns the stored array itself, which stays null unless library code assigns
                // it.
                return this.m_referenceFeatures;
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destruct();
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
                    this.Release();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
