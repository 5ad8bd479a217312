/*
 * Serializable data carriers for query records, related-table joins, measurement results and label
 * placement priorities. Each type pairs a deserialization constructor with a GetObjectData under
 * matching short keys. RelQueryTableInfo and LabelAvoidPriority also define value-based Equals and
 * GetHashCode, built so that instances judged equal always hash alike. LabelAvoidPriority stores
 * twelve nullable priorities. Its constructor fills them with the numbers 1 to 12, deserialization
 * can bring back nulls, and SetNullFieldsWithDafaultValues restores defaults only where a value is
 * missing.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    [Serializable]
    public class Record : ISerializable
    {
        public Record()
        {
        }

        /// <summary>
        /// Protected, so subclasses can chain to it with base(info, context). ID is read with
        /// GetInt32, and the other entries are objects that come back null when they were written
        /// as null.
        /// </summary>
        protected Record(SerializationInfo info, StreamingContext context)
        {
            this.Center = (MapCoord) info.GetValue("C", typeof(MapCoord));
            this.FieldValues = (string[]) info.GetValue("F", typeof(string[]));
            this.Shape = (Geometry) info.GetValue("S", typeof(Geometry));
            this.Bounds = (MapRect) info.GetValue("B", typeof(MapRect));
            this.ID = info.GetInt32("I");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("C", this.Center);
            info.AddValue("F", this.FieldValues);
            info.AddValue("S", this.Shape);
            info.AddValue("B", this.Bounds);
            info.AddValue("I", this.ID);
        }

        public MapRect Bounds;
        public MapCoord Center;
        public string[] FieldValues;
        public int ID;
        public Geometry Shape;
    }

    [Serializable]
    public class RelQueryTableInfo : ISerializable
    {
        public RelQueryTableInfo()
        {
        }

        /// <summary>
        /// Copies the three fields by assignment; a null relTable throws NullReferenceException.
        /// </summary>
        public RelQueryTableInfo(RelQueryTableInfo relTable)
        {
            this.JoinType = relTable.JoinType;
            this.SearchCondition = relTable.SearchCondition;
            this.TableName = relTable.TableName;
        }

        private RelQueryTableInfo(SerializationInfo info, StreamingContext context)
        {
            // JoinType is written as the enum but read back with GetInt32 and cast. The enum's
            // underlying numbers must therefore stay stable for stored data to map to the same
            // members.
            this.JoinType = (JoinType) info.GetInt32("J");
            this.SearchCondition = info.GetString("S");
            this.TableName = info.GetString("T");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("J", this.JoinType);
            info.AddValue("S", this.SearchCondition);
            info.AddValue("T", this.TableName);
        }

        /// <summary>
        /// Reference equality short-circuits to true. Otherwise all three fields must match, with
        /// strings compared by value and null equal only to null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            RelQueryTableInfo info = obj as RelQueryTableInfo;
            if (info == null)
            {
                return false;
            }
            if (info.JoinType != this.JoinType)
            {
                return false;
            }
            if (info.SearchCondition != this.SearchCondition)
            {
                return false;
            }
            if (info.TableName != this.TableName)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// XORs the hashes of the non-null strings with the JoinType hash. A null string adds
        /// nothing, which matches Equals treating two nulls as equal, so equal instances hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            if (this.SearchCondition != null)
            {
                hash ^= this.SearchCondition.GetHashCode();
            }
            if (this.TableName != null)
            {
                hash ^= this.TableName.GetHashCode();
            }
            return (hash ^ this.JoinType.GetHashCode());
        }

        public JoinType JoinType;
        public string SearchCondition;
        public string TableName;
    }

    [Serializable]
    public sealed class MeasureResult : ISerializable
    {
        public MeasureResult()
        {
        }

        /// <summary>
        /// Area and Distance are read as doubles and MapResult as a MapImage object; a null
        /// MapResult round-trips as null.
        /// </summary>
        private MeasureResult(SerializationInfo info, StreamingContext context)
        {
            this.Area = info.GetDouble("A");
            this.Distance = info.GetDouble("D");
            this.MapResult = (MapImage) info.GetValue("M", typeof(MapImage));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("A", this.Area);
            info.AddValue("D", this.Distance);
            info.AddValue("M", this.MapResult);
        }

        public double Area;
        public double Distance;
        public MapImage MapResult;
    }

    [Serializable]
    public sealed class LabelAvoidPriority : ISerializable
    {
        /// <summary>
        /// The default priorities number the positions 1 to 12, row by row from TopLeft to
        /// BaseRight. The constructor and SetNullFieldsWithDafaultValues repeat these numbers as
        /// literals, so changing a default means changing all three places.
        /// </summary>
        private const int c_defaultBaseCenter = 11;
        private const int c_defaultBaseLeft = 10;
        private const int c_defaultBaseRight = 12;
        private const int c_defaultBottomCenter = 8;
        private const int c_defaultBottomLeft = 7;
        private const int c_defaultBottomRight = 9;
        private const int c_defaultCenter = 5;
        private const int c_defaultCenterLeft = 4;
        private const int c_defaultCenterRight = 6;
        private const int c_defaultTopCenter = 2;
        private const int c_defaultTopLeft = 1;
        private const int c_defaultTopRight = 3;

        /// <summary>
        /// Fills only the positions that are null and leaves set ones alone. For example, after
        /// deserializing data where TopLeft was null and Center was 9, TopLeft becomes 1 and Center
        /// stays 9.
        /// </summary>
        public void SetNullFieldsWithDafaultValues()
        {
            if (!this.BaseCenter.HasValue)
            {
                this.BaseCenter = 11;
            }
            if (!this.BaseLeft.HasValue)
            {
                this.BaseLeft = 10;
            }
            if (!this.BaseRight.HasValue)
            {
                this.BaseRight = 12;
            }
            if (!this.BottomCenter.HasValue)
            {
                this.BottomCenter = 8;
            }
            if (!this.BottomLeft.HasValue)
            {
                this.BottomLeft = 7;
            }
            if (!this.BottomRight.HasValue)
            {
                this.BottomRight = 9;
            }
            if (!this.Center.HasValue)
            {
                this.Center = 5;
            }
            if (!this.CenterLeft.HasValue)
            {
                this.CenterLeft = 4;
            }
            if (!this.CenterRight.HasValue)
            {
                this.CenterRight = 6;
            }
            if (!this.TopCenter.HasValue)
            {
                this.TopCenter = 2;
            }
            if (!this.TopLeft.HasValue)
            {
                this.TopLeft = 1;
            }
            if (!this.TopRight.HasValue)
            {
                this.TopRight = 3;
            }
        }

        /// <summary>
        /// Every position starts with a value, so a freshly built instance has no nulls; nulls can
        /// arrive only by assignment or deserialization.
        /// </summary>
        public LabelAvoidPriority()
        {
            this.BaseCenter = 11;
            this.BaseLeft = 10;
            this.BaseRight = 12;
            this.BottomCenter = 8;
            this.BottomLeft = 7;
            this.BottomRight = 9;
            this.Center = 5;
            this.CenterLeft = 4;
            this.CenterRight = 6;
            this.TopCenter = 2;
            this.TopLeft = 1;
            this.TopRight = 3;
        }

        /// <summary>
        /// int? is a value type, so each assignment copies the number and the new object shares no
        /// state with the source. A null argument throws NullReferenceException.
        /// </summary>
        public LabelAvoidPriority(LabelAvoidPriority labelAvoidPriority)
        {
            this.BaseCenter = labelAvoidPriority.BaseCenter;
            this.BaseLeft = labelAvoidPriority.BaseLeft;
            this.BaseRight = labelAvoidPriority.BaseRight;
            this.BottomCenter = labelAvoidPriority.BottomCenter;
            this.BottomLeft = labelAvoidPriority.BottomLeft;
            this.BottomRight = labelAvoidPriority.BottomRight;
            this.Center = labelAvoidPriority.Center;
            this.CenterLeft = labelAvoidPriority.CenterLeft;
            this.CenterRight = labelAvoidPriority.CenterRight;
            this.TopCenter = labelAvoidPriority.TopCenter;
            this.TopLeft = labelAvoidPriority.TopLeft;
            this.TopRight = labelAvoidPriority.TopRight;
        }

        /// <summary>
        /// Each entry is read as a boxed int?, so a null written by GetObjectData comes back as
        /// null rather than failing. All twelve keys must be present.
        /// </summary>
        private LabelAvoidPriority(SerializationInfo info, StreamingContext context)
        {
            this.BaseCenter = (int?) info.GetValue("BaC", typeof(int?));
            this.BaseLeft = (int?) info.GetValue("BaL", typeof(int?));
            this.BaseRight = (int?) info.GetValue("BaR", typeof(int?));
            this.BottomCenter = (int?) info.GetValue("BoC", typeof(int?));
            this.BottomLeft = (int?) info.GetValue("BoL", typeof(int?));
            this.BottomRight = (int?) info.GetValue("BoR", typeof(int?));
            this.Center = (int?) info.GetValue("C", typeof(int?));
            this.CenterLeft = (int?) info.GetValue("CL", typeof(int?));
            this.CenterRight = (int?) info.GetValue("CR", typeof(int?));
            this.TopCenter = (int?) info.GetValue("TC", typeof(int?));
            this.TopLeft = (int?) info.GetValue("TL", typeof(int?));
            this.TopRight = (int?) info.GetValue("TR", typeof(int?));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("BaC", this.BaseCenter);
            info.AddValue("BaL", this.BaseLeft);
            info.AddValue("BaR", this.BaseRight);
            info.AddValue("BoC", this.BottomCenter);
            info.AddValue("BoL", this.BottomLeft);
            info.AddValue("BoR", this.BottomRight);
            info.AddValue("C", this.Center);
            info.AddValue("CL", this.CenterLeft);
            info.AddValue("CR", this.CenterRight);
            info.AddValue("TC", this.TopCenter);
            info.AddValue("TL", this.TopLeft);
            info.AddValue("TR", this.TopRight);
        }

        /// <summary>
        /// A position matches only when both sides are null or both hold the same number.
        /// GetValueOrDefault alone would treat null and 0 as equal, so the HasValue test separates
        /// them: null against 0 returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            LabelAvoidPriority priority = obj as LabelAvoidPriority;
            if (priority == null)
            {
                return false;
            }
            int? baseCenter = priority.BaseCenter;
            int? nullable2 = this.BaseCenter;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.BaseLeft;
            nullable2 = this.BaseLeft;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.BaseRight;
            nullable2 = this.BaseRight;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.BottomCenter;
            nullable2 = this.BottomCenter;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.BottomLeft;
            nullable2 = this.BottomLeft;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.BottomRight;
            nullable2 = this.BottomRight;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.Center;
            nullable2 = this.Center;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.CenterLeft;
            nullable2 = this.CenterLeft;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.CenterRight;
            nullable2 = this.CenterRight;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.TopCenter;
            nullable2 = this.TopCenter;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.TopLeft;
            nullable2 = this.TopLeft;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            baseCenter = priority.TopRight;
            nullable2 = this.TopRight;
            if ((((baseCenter.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (baseCenter.HasValue != nullable2.HasValue)) ? 1 : 0) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// XOR of every field's hash; a null int? hashes to 0 and a set one hashes to its number.
        /// The default priorities 1 to 12 give 12. Equal objects always hash alike, though swapping
        /// the numbers of two positions leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            return (((((((((((this.BaseCenter.GetHashCode() ^ this.BaseLeft.GetHashCode()) ^ this.BaseRight.GetHashCode()) ^ this.BottomCenter.GetHashCode()) ^ this.BottomLeft.GetHashCode()) ^ this.BottomRight.GetHashCode()) ^ this.Center.GetHashCode()) ^ this.CenterLeft.GetHashCode()) ^ this.CenterRight.GetHashCode()) ^ this.TopCenter.GetHashCode()) ^ this.TopLeft.GetHashCode()) ^ this.TopRight.GetHashCode());
        }

        public int? BaseCenter;
        public int? BaseLeft;
        public int? BaseRight;
        public int? BottomCenter;
        public int? BottomLeft;
        public int? BottomRight;
        public int? Center;
        public int? CenterLeft;
        public int? CenterRight;
        public int? TopCenter;
        public int? TopLeft;
        public int? TopRight;
    }
}
