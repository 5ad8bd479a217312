/*
 * An S-57 validation error of the chain-node kind. It adds the object found in error and the
 * object it was checked against to the base S57Error fields.
 */
namespace SuperMap.Chart
{
    using System.Runtime.InteropServices;

    public class S57ChainNodeError : S57Error
    {
        internal S57ObjectID m_errorObject;
        internal S57ObjectID m_referenceObject;

        internal S57ChainNodeError()
        {
            // Runs after the base constructor, which set CellError, so this overwrites the type
            // with ChainNodeError.
            base.m_eErrorType = S57ValidationErrorType.ChainNodeError;
        }

        private void Destruct()
        {
        }

        private void Release()
        {
            this.Dispose();
        }

        public S57ObjectID ErrorObject
        {
            get
            {
                return this.m_errorObject;
            }
        }

        public S57ObjectID ReferenceObject
        {
            get
            {
                return this.m_referenceObject;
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
