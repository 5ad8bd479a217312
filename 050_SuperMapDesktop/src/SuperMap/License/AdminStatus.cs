/*
 * Licence administration status codes: zero for success, 3 for InsufMem, and 6001 onward for the
 * other errors.
 */
namespace SuperMap.License
{
    public enum AdminStatus
    {
        OK = 0,
        /// <summary>
        /// SUCCESS is another name for OK; both are 0, so they compare equal.
        /// </summary>
        SUCCESS = OK,
        InsufMem = 3,
		InvalidContext = 6001,
		LmNotFound = 6002,
		LmTooOld = 6003,
		BadParameters = 6004,
		LocalNetWorkError = 6005,
		CannotReadFile = 6006,
		ScopeError = 6007,
		PasswordRequired = 6008,
		CannotSetPassword = 6009,
		UpdateError = 6010,
		LocalOnly = 6011,
		BadValue = 6012,
		ReadOnly = 6013,
		ElementUndefined = 6014,
		InvalidPointer = 6015,
		/// <summary>
		/// The numbering jumps from 6015 to 6051.
		/// </summary>
		ConnectMissing = 6051,
		DotNetDllBroken = 6052
    }
}
