/*
 * Reports the outcome of an overlay analysis: whether it succeeded, the name of the result
 * dataset, and a message. The public constructors require the success flag and dataset name and
 * leave the message optional. Custom serialization stores the three members under short keys and
 * reads them back in a private constructor.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    /// <summary>
    /// <para>${utilitytype_overlayresult_description}</para>
    /// </summary>
    /// <example>
    /// ${utilitytype_overlayresult_example}
    /// </example>	
    [Serializable]
    public class OverlayResult:ISerializable
    {
        /// <summary>${utilitytype_overlayresult_field_succeed_D}</summary>
        public bool Succeed;
        /// <summary>${utilitytype_overlayresult_field_resultdataset_D}</summary>
        public string ResultDataset;
        /// <summary>${utilitytype_overlayresult_field_message_D}</summary>
        public string Message;
        /// <summary>${utilitytype_overlayresult_构造函数_OverlayResult_D}</summary>
        /// <param name="succeed">${utilitytype_overlayresult_参数_succeed}</param>
        /// <param name="resultDataset">${utilitytype_overlayresult_参数_resultdataset}</param>
        /// <param name="message">${utilitytype_overlayresult_参数_message}</param>
        public OverlayResult(bool succeed,string resultDataset, string message)
        {
            // All three members are taken as given, with no checks on the strings.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
        }
        /// <summary>${utilitytype_overlayresult_构造函数_OverlayResult_D}</summary>
        /// <param name="succeed">${utilitytype_overlayresult_参数_succeed}</param>
        /// <param name="resultDataset">${utilitytype_overlayresult_参数_resultdataset}</param>
        public OverlayResult(bool succeed, string resultDataset)
        {
            // This overload leaves Message null.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }
        /// <summary>
        /// This constructor is private, so outside code must use one of the two constructors above.
        /// </summary>
        private OverlayResult()
        {
        }
        /// <summary>${utilitytype_overlayresult_region_ISerializable_D}</summary>
        #region ISerializable 成员
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys S, R and M are read back under the same names by the private constructor below,
            // so a rename must be made in both places.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        private OverlayResult(SerializationInfo info, StreamingContext context)
        {
            // The three keys must all be present in the stream, or these getters throw.
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
        #endregion

    }
}
