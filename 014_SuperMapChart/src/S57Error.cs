/*
 * Base type for S-57 validation errors. It carries the check number, the error kind and a text,
 * all set by library code through internal fields, while subclasses add the objects involved.
 */
namespace SuperMap.Chart
{
    using System;
    using System.Runtime.InteropServices;

    public class S57Error : IDisposable
    {
        internal int m_nCheckID;
        internal S57ValidationErrorType m_eErrorType;
        internal string m_referenceInformation;

        internal S57Error()
        {
            // CellError is the default kind, and the subclass constructors shown overwrite it
            // after this runs; the check number starts at 0.
            this.m_eErrorType = S57ValidationErrorType.CellError;
            this.m_nCheckID = 0;
        }

        private void Destruct()
        {
        }

        private void Release()
        {
            this.Dispose();
        }

        public int CheckID
        {
            get
            {
                return this.m_nCheckID;
            }
        }

        public S57ValidationErrorType ErrorType
        {
            get
            {
                return this.m_eErrorType;
            }
        }

        public string ErrorInformation
        {
            get
            {
                // The text stays null unless library code assigns the internal field.
                return this.m_referenceInformation;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destruct();
            }
            else
            {
                this.Release();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~S57Error()
        {
            this.Dispose(false);
        }
    }
}
