// Stands in for DevAge.DevAgeApplicationException (DevAge library not available): base of the library's own errors.
using System;

namespace DevAge
{
    [Serializable]
    internal class DevAgeApplicationException : ApplicationException
    {
        public DevAgeApplicationException()
        {
        }

        public DevAgeApplicationException(string message)
            : base(message)
        {
        }

        public DevAgeApplicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DevAgeApplicationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
