/*
 * Serializable parameter and result objects for grid interpolation and buffer queries, each
 * carrying its data in public fields. Every class pairs a non-public constructor taking
 * SerializationInfo and StreamingContext with a GetObjectData that writes the same fields under
 * short string keys. A value written under one key is read back only under that exact key and with
 * the matching getter. Callers fill the public fields of a parameter object, and the receiving
 * side rebuilds it through the special constructor. Results travel back the same way. BufferParam
 * is marked Obsolete, so any use of it draws a compiler warning.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Sixteen entries are written and read. A new field must be added to both GetObjectData and
    /// the deserialization constructor. Otherwise its value is lost on the way out, or the read
    /// throws SerializationException when older data lacks the key.
    /// </summary>
    [Serializable]
    public class InterpolateParam : ISerializable
    {
        /// <summary>
        /// Leaves the defaults from the field initializers below in place; every other field starts
        /// as zero, false or null.
        /// </summary>
        public InterpolateParam()
        {
        }

        /// <summary>
        /// Field initializers such as Power = 2.0 still run before this body, but each one is
        /// overwritten here by the stored value. The defaults therefore matter only for objects
        /// built with the public constructor.
        /// </summary>
        private InterpolateParam(SerializationInfo info, StreamingContext context)
        {
            this.CellSize = info.GetDouble("CS");
            this.Dataset = info.GetString("DS");
            this.FieldName = info.GetString("F");
            this.VariantSearch = info.GetBoolean("V");
            this.Count = info.GetInt32("C");
            this.Distance = info.GetDouble("D");
            this.ResultDataset = info.GetString("RD");
            this.OverwriteIfExists = info.GetBoolean("OIE");
            // Enums are stored as boxed objects by AddValue and come back through GetValue with
            // the enum type, followed by a cast.
            this.InterpolateMode = (InterpolateOperateMode) info.GetValue("I", typeof(InterpolateOperateMode));
            this.Power = info.GetDouble("P");
            this.VarMode = (VariogramMode) info.GetValue("VM", typeof(VariogramMode));
            this.MaxPntCountInQuadNode = info.GetInt32("MI");
            this.MaxPntCountForInterpolation = info.GetInt32("MF");
            this.Tension = info.GetInt32("T");
            this.Smooth = info.GetDouble("S");
            this.Bounds = (MapRect) info.GetValue("B", typeof(MapRect));
        }

        /// <summary>
        /// Implemented explicitly, so it can only be reached through an ISerializable reference,
        /// which is how formatters call it. The LinkDemand applies the serialization-formatter
        /// permission check to the immediate caller.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CS", this.CellSize);
            info.AddValue("DS", this.Dataset);
            info.AddValue("F", this.FieldName);
            info.AddValue("V", this.VariantSearch);
            info.AddValue("C", this.Count);
            info.AddValue("D", this.Distance);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
            info.AddValue("I", this.InterpolateMode);
            info.AddValue("P", this.Power);
            info.AddValue("VM", this.VarMode);
            info.AddValue("MI", this.MaxPntCountInQuadNode);
            info.AddValue("MF", this.MaxPntCountForInterpolation);
            info.AddValue("T", this.Tension);
            info.AddValue("S", this.Smooth);
            info.AddValue("B", this.Bounds);
        }

        /// <summary>
        /// Bounds has no initializer, so it is null until set and is written and restored as null
        /// in that case.
        /// </summary>
        public MapRect Bounds;
        public double CellSize;
        public string Dataset;
        public string FieldName;
        public bool VariantSearch;
        public int Count;
        public double Distance;
        public string ResultDataset;
        public bool OverwriteIfExists;
        public InterpolateOperateMode InterpolateMode;
        /// <summary>
        /// A caller that leaves these fields untouched sends Power 2.0, the Exponential variogram,
        /// point limits of 50 and 200, Tension 40 and Smooth 0.1.
        /// </summary>
        public double Power = 2.0;
        public VariogramMode VarMode = VariogramMode.Exponential;
        public int MaxPntCountInQuadNode = 50;
        public int MaxPntCountForInterpolation = 200;
        public int Tension = 40;
        public double Smooth = 0.1;
    }

    [Serializable]
    public class InterpolateResult : ISerializable
    {
        /// <summary>
        /// Sets all three fields; the two-argument overload below leaves Message null, and that
        /// null is serialized as is.
        /// </summary>
        public InterpolateResult(bool succeed, string resultDataset, string message)
        {
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
        }

        public InterpolateResult(bool succeed, string resultDataset)
        {
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// Private, so outside code must pass at least the success flag and the dataset name; the
        /// formatter uses the other private constructor.
        /// </summary>
        private InterpolateResult()
        {
        }

        private InterpolateResult(SerializationInfo info, StreamingContext context)
        {
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        public string Message;
        public bool Succeed;
        public string ResultDataset;
    }

    /// <summary>
    /// Here GetObjectData uses Demand rather than LinkDemand, so the permission check walks the
    /// whole call stack at run time instead of only the direct caller.
    /// </summary>
    [Serializable]
    public sealed class BufferQueryParam : ISerializable
    {
        public BufferQueryParam()
        {
        }

        private BufferQueryParam(SerializationInfo info, StreamingContext context)
        {
            this.BufferDistance = info.GetDouble("BD");
            this.QueryMode = (SpatialQueryMode) info.GetValue("QM", typeof(SpatialQueryMode));
            this.BufferSmoothness = info.GetInt32("BS");
            this.ReturnBufferResult = info.GetBoolean("RBR");
            this.BufferSourceHighlight = (Highlight) info.GetValue("BSH", typeof(Highlight));
            // QueryParam is stored as a nested object, so the formatter serializes it by its own
            // rules, and its type must itself be serializable.
            this.QueryParam = (QueryParam) info.GetValue("QP", typeof(QueryParam));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("BD", this.BufferDistance);
            info.AddValue("QM", this.QueryMode);
            info.AddValue("BS", this.BufferSmoothness);
            info.AddValue("RBR", this.ReturnBufferResult);
            info.AddValue("BSH", this.BufferSourceHighlight);
            info.AddValue("QP", this.QueryParam);
        }

        public double BufferDistance;
        public int BufferSmoothness;
        public bool ReturnBufferResult;
        public Highlight BufferSourceHighlight;
        public SpatialQueryMode QueryMode;
        public QueryParam QueryParam;
    }

    [Serializable]
    public sealed class BufferQueryResult : ISerializable
    {
        private BufferQueryResult(SerializationInfo info, StreamingContext context)
        {
            // Reads BR before RS although GetObjectData writes RS first. The order does not matter
            // because SerializationInfo looks entries up by name.
            this.BufferResult = info.GetValue("BR", typeof(Geometry)) as Geometry;
            this.ResultSet = info.GetValue("RS", typeof(ResultSet)) as ResultSet;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("RS", this.ResultSet);
            info.AddValue("BR", this.BufferResult);
        }

        public BufferQueryResult()
        {
        }

        public ResultSet ResultSet;
        public Geometry BufferResult;
    }

    /// <summary>
    /// Keys D, S and Q reuse letters that other classes here give other meanings. Keys only need to
    /// be unique within one SerializationInfo, so this causes no clash.
    /// </summary>
    [Serializable, Obsolete]
    public sealed class BufferParam : ISerializable
    {
        public BufferParam()
        {
        }

        private BufferParam(SerializationInfo info, StreamingContext context)
        {
            this.Distance = info.GetDouble("D");
            this.FromCustomGeo = info.GetBoolean("FCG");
            this.FromLayer = (QueryLayer) info.GetValue("FL", typeof(QueryLayer));
            // The whole Geometry array is stored as a single entry; a null array round-trips as
            // null.
            this.Geometries = (Geometry[]) info.GetValue("G", typeof(Geometry[]));
            this.QueryMode = (SpatialQueryMode) info.GetValue("Q", typeof(SpatialQueryMode));
            this.Smoothness = info.GetInt32("S");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("D", this.Distance);
            info.AddValue("FCG", this.FromCustomGeo);
            info.AddValue("FL", this.FromLayer);
            info.AddValue("G", this.Geometries);
            info.AddValue("Q", this.QueryMode);
            info.AddValue("S", this.Smoothness);
        }

        public Geometry[] Geometries;
        public double Distance;
        public int Smoothness;
        public QueryLayer FromLayer;
        public SpatialQueryMode QueryMode;
        public bool FromCustomGeo;
    }
}
