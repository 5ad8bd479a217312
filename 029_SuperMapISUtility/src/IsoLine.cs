/*
 * Serializable request and result types for isoline generation. IsoLineParam is built either with
 * a single interval or with a base value plus an explicit interval array, and its UseIntervals
 * flag records which constructor was used. Both types travel through a GetObjectData and a
 * deserialization constructor that share short keys. IsoLineResult carries the outcome either as
 * an Entity array or as a result dataset name, depending on which constructor the producer picked,
 * and the other field is left null.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    [Serializable]
    public class IsoLineParam : ISerializable
    {
        /// <summary>
        /// Private, so every public instance starts from one of the two interval constructors.
        /// </summary>
        private IsoLineParam()
        {
        }

        /// <summary>
        /// UseIntervals stays false, Intervals stays null and BaseValue stays 0 unless set
        /// afterwards. For example, new IsoLineParam(10) gives Interval 10, Smoothness 3 and
        /// SaveResultToDataset true.
        /// </summary>
        public IsoLineParam(double interval)
        {
            this.Interval = interval;
        }

        /// <summary>
        /// Stores the caller's array reference itself, so later changes to that array show up here.
        /// Interval stays 0.
        /// </summary>
        public IsoLineParam(double baseValue, double[] intervals)
        {
            this.Intervals = intervals;
            this.BaseValue = baseValue;
            this.UseIntervals = true;
        }

        /// <summary>
        /// All thirteen entries written by GetObjectData are read back. Intervals, ClipRegion and
        /// Bounds come back null when they were null on write.
        /// </summary>
        private IsoLineParam(SerializationInfo info, StreamingContext context)
        {
            this.BaseValue = info.GetDouble("B");
            this.Interval = info.GetDouble("I");
            this.OverwriteIfExists = info.GetBoolean("O");
            this.ResultDataset = info.GetString("R");
            this.SaveDatasetAsCad = info.GetBoolean("SC");
            this.SaveResultToDataset = info.GetBoolean("SRD");
            this.SmoothMethod = (SmoothMethod) info.GetValue("SM", typeof(SmoothMethod));
            this.Smoothness = info.GetInt32("S");
            this.UseFastMethod = info.GetBoolean("U");
            this.UseIntervals = info.GetBoolean("UI");
            this.Intervals = (double[]) info.GetValue("IS", typeof(double[]));
            this.ClipRegion = (Geometry) info.GetValue("C", typeof(Geometry));
            this.Bounds = (MapRect) info.GetValue("BD", typeof(MapRect));
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("B", this.BaseValue);
            info.AddValue("I", this.Interval);
            info.AddValue("O", this.OverwriteIfExists);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("SC", this.SaveDatasetAsCad);
            info.AddValue("SRD", this.SaveResultToDataset);
            info.AddValue("SM", this.SmoothMethod);
            info.AddValue("S", this.Smoothness);
            info.AddValue("U", this.UseFastMethod);
            info.AddValue("UI", this.UseIntervals);
            info.AddValue("IS", this.Intervals);
            info.AddValue("C", this.ClipRegion);
            info.AddValue("BD", this.Bounds);
        }

        public MapRect Bounds;
        public Geometry ClipRegion;
        public double Interval;
        public double[] Intervals;
        public double BaseValue;
        /// <summary>
        /// Smoothness starts at 3 and SaveResultToDataset at true; every other field starts at its
        /// type's zero value.
        /// </summary>
        public int Smoothness = 3;
        public SmoothMethod SmoothMethod;
        public bool UseFastMethod;
        public string ResultDataset;
        public bool SaveDatasetAsCad;
        public bool SaveResultToDataset = true;
        public bool OverwriteIfExists;
        public bool UseIntervals;
    }

    [Serializable]
    public class IsoLineResult : ISerializable
    {
        public IsoLineResult(bool succeed, Entity[] isoLines, string message)
        {
            this.Succeed = succeed;
            this.IsoLines = isoLines;
            this.Message = message;
        }

        /// <summary>
        /// Passes string.Empty, so Message is not null on this path. A bare null second argument
        /// would be ambiguous between this overload and the string one, so callers must cast it.
        /// </summary>
        public IsoLineResult(bool succeed, Entity[] isoLines) : this(succeed, isoLines, string.Empty)
        {
        }

        public IsoLineResult(bool succeed, string isoLineDataset, string message)
        {
            this.Succeed = succeed;
            this.IsoLineDataset = isoLineDataset;
            this.Message = message;
        }

        public IsoLineResult(bool succeed, string isoLineDataset) : this(succeed, isoLineDataset, string.Empty)
        {
        }

        private IsoLineResult()
        {
        }

        /// <summary>
        /// Reads both IsoLineDataset and IsoLines; whichever one the producer did not set comes
        /// back null.
        /// </summary>
        private IsoLineResult(SerializationInfo info, StreamingContext context)
        {
            this.Succeed = info.GetBoolean("S");
            this.IsoLineDataset = info.GetString("ILD");
            this.IsoLines = (Entity[]) info.GetValue("IL", typeof(Entity[]));
            this.Message = info.GetString("M");
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("S", this.Succeed);
            info.AddValue("ILD", this.IsoLineDataset);
            info.AddValue("IL", this.IsoLines);
            info.AddValue("M", this.Message);
        }

        public string Message;
        public bool Succeed;
        public Entity[] IsoLines;
        public string IsoLineDataset;
    }
}
