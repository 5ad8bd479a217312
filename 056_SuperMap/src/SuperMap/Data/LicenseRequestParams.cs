/*
 * Declares data contracts for the JSON exchanged with a license service: a request body that
 * combines MachineInfo and SoftwareInfo, replies for formal, trial and returned licenses, and an
 * enum of HTTP verbs. The DataMember names set the JSON keys. Renaming a property therefore leaves
 * the wire format unchanged, while changing a Name alters it.
 */
using System.Runtime.Serialization;

namespace SuperMap.Data
{
   /// <summary>
   ///参数
   /// </summary>
    [DataContract]
    class LicensePostParams
    {
        #region  Properties
        [DataMember(Name = "machine")]
        public MachineInfo Machine { get; set; }

        [DataMember(Name = "software")]
        public SoftwareInfo Software { get; set; }
        #endregion
    }

    [DataContract]
    class FormalLicPostResponse
    {
        #region  Properties
        [DataMember(Name = "code")]
        public int Code { get; set; }

        [DataMember(Name = "des")]
        public string Des { get; set; }

        /// <summary>
        /// The license text and its returnId arrive nested under the data key.
        /// </summary>
        [DataMember(Name = "data")]
        public FormalLicPostResponseData Data { get; set; }

        #endregion  
    }

    [DataContract]
    class FormalLicPostResponseData
    {
        #region  Properties
        [DataMember(Name = "returnId")]
        public string ReturnId { get; set; }

        [DataMember(Name = "license")]
        public string License { get; set; }
        #endregion  
    }

    [DataContract]
    class TrialLicenseResponseResult
    {
        #region Properties
       /// <summary>
       /// The code key is read into an int property named Succeed, and the nested data object
       /// carries only the trial flag.
       /// </summary>
       [DataMember(Name = "code")]
        public int Succeed { get; set; }

        [DataMember(Name = "data")]
        public Data TrailData { get; set; }
        #endregion

        [DataContract]
        internal class Data
        {
           [DataMember(Name = "trial")]
           public bool Trial { get; set; }
        }
    }
    [DataContract]
    class TrialLicPostResponse
    {
        #region  Properties
        [DataMember(Name = "code")]
        public int Code { get; set; }

        [DataMember(Name = "des")]
        public string Des { get; set; }

        [DataMember(Name = "data")]
        public TrialLicPostResponseData Data { get; set; }
        #endregion  
    }

    [DataContract]
    class TrialLicPostResponseData
    {
        #region  Properties
        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "company")]
        public string Company { get; set; }

        [DataMember(Name = "license")]
        public string License { get; set; }

        [DataMember(Name = "returnId")]
        public string ReturnId { get; set; }
        #endregion  
    }

    [DataContract]
    class ReturnLicResponse
    {
        #region  Properties
        [DataMember(Name = "code")]
        public int Code { get; set; }

        [DataMember(Name = "des")]
        public string Des { get; set; }

        /// <summary>
        /// Here data is a plain number rather than an object.
        /// </summary>
        [DataMember(Name = "data")]
        public int Data { get; set; }

        #endregion  
    }

    /// <summary>
    /// POST is 0, so a default-initialised HttpRequestMethod is POST; EducationLicense still passes
    /// POST explicitly.
    /// </summary>
    internal enum HttpRequestMethod
    {
        POST = 0,
        GET = 1,
        PUT = 2,
        HEAD = 3,
        DELETE = 4,
        TRACE = 5,
        OPTIONS = 6
    }
}
