/*
 * Describes one overlay analysis request: the operation, the input and operating layer names, an
 * optional operating geometry, the result name, and whether an existing result may be overwritten.
 * It serializes itself by writing the six members under short keys and reading them back in a
 * private constructor that the formatter calls.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;
    using System.Security.Permissions;

    /// <summary>
    /// <para>${utilitytype_overlayparam_description}</para>
    /// </summary>
    /// <example>
    /// ${utilitytype_overlayparam_example}
    /// </example>	
    [Serializable]
    public class OverlayParam : ISerializable
    {
        /// <summary>${utilitytype_overlayparam_构造函数_none_D}</summary>
        public OverlayParam()
            : base()
        {
        }
        /// <summary>${utilitytype_overlayparam_field_operation_D}</summary>
        public OverlayAnalystType Operation;
        /// <summary>${utilitytype_overlayparam_field_inlayer_D}</summary>
        public string InLayer;
        /// <summary>${utilitytype_overlayparam_field_operatelayer_D}</summary>
        public string OperateLayer;
        /// <summary>${utilitytype_overlayparam_field_OP_D}</summary> 
        public Geometry OperateRegion;
        /// <summary>${utilitytype_overlayparam_field_operateregion_D}</summary> 
        public string ResultName;
        /// <summary>${utilitytype_overlayparam_field_overwriteifexists_D}</summary> 
        public Boolean OverwriteIfExists;
        /// <summary>${utilitytype_overlayparam_region_ISerializable_D}</summary>
        #region ISerializable 成员
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys O, I, OL, OR, R and OIE must stay in step with the reading constructor below. A
            // key written here under one name and read there under another makes deserialization
            // throw.
            info.AddValue("O", this.Operation);
            info.AddValue("I", this.InLayer);
            info.AddValue("OL", this.OperateLayer);
            info.AddValue("OR", this.OperateRegion);
            info.AddValue("R", this.ResultName);
            info.AddValue("OIE", this.OverwriteIfExists);
        }
        /// <summary>
        /// Like the public parameterless constructor, this starts from defaults. Every member is
        /// then read from the stream, so all six keys must be present.
        /// </summary>
        private OverlayParam(SerializationInfo info, StreamingContext context)
        {
            this.Operation = (OverlayAnalystType)info.GetValue("O", typeof(OverlayAnalystType));
            this.InLayer = info.GetString("I");
            this.OperateLayer = info.GetString("OL");
            this.OperateRegion = (Geometry)info.GetValue("OR", typeof(Geometry));
            this.ResultName = info.GetString("R");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
        #endregion
    }
    
}
