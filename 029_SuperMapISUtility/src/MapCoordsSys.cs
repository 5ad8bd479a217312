/*
 * Describes a coordinate reference by projection name and coordinate unit, defaulting to an empty
 * name and meters. It provides value equality and custom serialization under short keys.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 一个类。用来描述坐标参考系中的值
    /// </summary>
    [Serializable]
    public sealed class MapCoordsSys : ISerializable
    {

        public String ProjectionName;

        public Units CoordUnits;

        public MapCoordsSys()
        {
            ProjectionName = String.Empty;
            CoordUnits = Units.Meter;
        }

        public MapCoordsSys(MapCoordsSys mapCoordsSys)
        {
            ProjectionName = mapCoordsSys.ProjectionName;
            CoordUnits = mapCoordsSys.CoordUnits;
        }

        #region ISerializable 成员

        /// <summary>
        /// Reads the keys P and C that GetObjectData writes; the two must stay in step.
        /// </summary>
        private MapCoordsSys(SerializationInfo info, StreamingContext context)
        {
            ProjectionName = info.GetString("P");
            CoordUnits = (Units)info.GetValue("C", typeof(Units));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("P", ProjectionName);
            info.AddValue("C", CoordUnits);
        }
        #endregion

        /// <summary>
        /// Two instances are equal when both unit and projection name match. String comparison is
        /// ordinal and case-sensitive, and a null name equals only another null name.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            MapCoordsSys other = obj as MapCoordsSys;
            if (other == null)
            {
                return false;
            }

            if (other.CoordUnits != this.CoordUnits)
            {
                return false;
            }
            if (other.ProjectionName != this.ProjectionName)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hashes the same two fields that Equals compares, XORing the name's hash (skipped when
        /// null) with the unit's, so equal objects get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int retValue = 0;
            if (ProjectionName != null)
            {
                retValue = retValue ^ ProjectionName.GetHashCode();
            }

            return retValue ^ CoordUnits.GetHashCode();
        }
    }
}
