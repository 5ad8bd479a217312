/*
 * Describes spatial reference systems as a tree of plain data objects. A coordinate system can
 * hold a geographic coordinate system and projection parameters; the geographic system holds a
 * datum and a prime meridian, and the datum holds a spheroid. Each level's copy constructor
 * deep-copies its nested objects by calling the next level's copy constructor, so a copy shares no
 * mutable object with its source. Equals checks the type enum first, and the two outer classes
 * look at further fields only for particular types, while GetHashCode follows the same split so
 * equal objects hash alike. The translator class only bundles a source system, a target system,
 * parameters and a method.
 */
using System;
using System.Diagnostics.CodeAnalysis;
namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 坐标系类，用于描述所有的坐标系
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class PJCoordSys
    {
        /// <summary>
        /// 坐标系单位
        /// </summary>
        public Units CoordUnits;
        /// <summary>
        /// 大地坐标系，与 Type 有关。当 Type  是{@link com.supermap.mapping.MapView#LONGITUDE_LATITUDE 标准经纬度投影}、{@link com.supermap.mapping.MapView#VECTOR 矢量图投影}、{@link com.supermap.mapping.MapView#USER_DEFINED 自定义投影}时，此对象为大地坐标系，否则为 Null。
        /// </summary>
        public PJGeoCoordSys GeoCoordSys;
        /// <summary>
        /// 图名，这一名称为小于 256 字符的字符串，图名所对应的投影为预定义的标准非标准投影、工作坐标系 S5 图层数据中定义的投影或自定义投影
        /// </summary>
        public string Name;
        /// <summary>
        /// 投影参数
        /// </summary>
        public PJParams PJParams;
        /// <summary>
        /// 投影类型，是某种标准坐标投影的名称
        /// </summary>
        public PJObjectType Projection;
        /// <summary>
        /// PJCoordSys 的枚举类型
        /// </summary>
        public PJCoordSysType Type;
        /// <summary>
        /// 长度单位，长度单位是在坐标投影的空间坐标系下的长度单位，一般取米。
        /// </summary>
        public Units DistUnits = Units.Meter;
        /// <summary>
        /// 空间参考系默认构造函数
        /// </summary>
        public PJCoordSys()
        {
            // The default constructor attaches an empty geographic system, so reading
            // GeoCoordSys.Type right after new PJCoordSys() gives the enum's default value rather
            // than a null reference; the copy constructor below does not chain here and can leave
            // GeoCoordSys null.
            GeoCoordSys = new PJGeoCoordSys();
        }

        /// <summary>
        /// 空间参考系复制构造函数
        /// </summary>
        /// <param name="coordSys">待复制的空间参考系对象</param>
        public PJCoordSys(PJCoordSys coordSys)
        {
            // A null source is rejected before anything else, because every following line
            // dereferences it.
            if (coordSys == null)
            {
                throw (new System.ArgumentNullException("coordSys"));
            }
            // Enum fields are copied as values; copying DistUnits overwrites the Meter default set
            // by the field initializer.
            this.CoordUnits = coordSys.CoordUnits;
            this.DistUnits = coordSys.DistUnits;
            // The geographic system is cloned rather than shared, so later edits to the copy leave
            // the source untouched; when the source has none, the copy's field stays null because
            // this constructor does not chain to the parameterless one.
            if (coordSys.GeoCoordSys != null)
            {
                this.GeoCoordSys = new PJGeoCoordSys(coordSys.GeoCoordSys);
            }
            // Strings are immutable in .NET, so copying the reference is enough for Name.
            this.Name = coordSys.Name;
            // Projection parameters get their own copy for the same reason as the geographic
            // system, and stay null when the source has none.
            if (coordSys.PJParams != null)
            {
                this.PJParams = new PJParams(coordSys.PJParams);
            }
            this.Projection = coordSys.Projection;
            this.Type = coordSys.Type;
        }
        /// <summary>
        /// 以坐标系类型为参数的空间参考系构造函数
        /// </summary>
        /// <param name="type">坐标系类型</param>
        public PJCoordSys(PJCoordSysType type)
            : this()
        {
            // Chaining to the parameterless constructor means GeoCoordSys already holds an empty
            // instance by the time the type is set.
            this.Type = type;
        }
        /// <summary>
        /// 以坐标系类型和大地坐标系类型为参数的空间参考系构造函数
        /// </summary>
        /// <param name="type">坐标系类型</param>
        /// <param name="geoType">大地坐标系</param>
        public PJCoordSys(PJCoordSysType type, PJGeoCoordSysType geoType)
        {
            // This constructor does not chain to the parameterless one; it builds the geographic
            // system straight from geoType, and DistUnits still starts as Meter from its field
            // initializer.
            this.Type = type;
            this.GeoCoordSys = new PJGeoCoordSys(geoType);
        }

        /// <summary>
        /// 重写参考系相等方法
        /// </summary>
        /// <param name="obj">待比较的参考系对象</param>
        /// <returns>如果两空间参考系相等，返回真（True），否则返回假（False）</returns>
        public override bool Equals(object obj)
        {
            // Identity is checked first, so comparing an instance with itself returns true without
            // reading any field.
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // The as cast turns both null and objects of another type into a null reference, and
            // both cases return false.
            PJCoordSys other = obj as PJCoordSys;
            if (other == null)
            {
                return false;
            }
            // Type decides which other fields matter, so two systems of different types are never
            // equal, whatever else they hold.
            if (other.Type != this.Type)
            {
                return false;
            }
            // For longitude-latitude systems only the geographic system is compared, through
            // object.Equals, which returns true for two null references and otherwise calls
            // PJGeoCoordSys.Equals; units, projection and parameters are ignored in this case.
            if (other.Type == PJCoordSysType.LONGITUDE_LATITUDE)
            {
                return object.Equals(other.GeoCoordSys, this.GeoCoordSys);
            }
            // Any type other than LONGITUDE_LATITUDE and USER_DEFINED is identified by its enum
            // value alone, so two instances of such a type compare equal even if their units,
            // parameters or geographic systems differ.
            if (other.Type != PJCoordSysType.USER_DEFINED)
            {
                return true;
            }
            // From here on both systems are USER_DEFINED, and units, projection, geographic system
            // and parameters must all match; Name is never compared, so two user-defined systems
            // that differ only in name are equal.
            if (other.CoordUnits != this.CoordUnits)
            {
                return false;
            }
            if (other.DistUnits != this.DistUnits)
            {
                return false;
            }
            if (other.Projection != this.Projection)
            {
                return false;
            }
            // object.Equals is used for the nested objects so that null on one side and an
            // instance on the other gives false instead of a NullReferenceException, and two nulls
            // count as equal.
            if (!object.Equals(other.GeoCoordSys, this.GeoCoordSys))
            {
                return false;
            }
            if (!object.Equals(other.PJParams, this.PJParams))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 返回当前空间参考系对象的哈希码
        /// </summary>
        /// <returns>当前空间参考系对象的哈希码</returns>
        public override int GetHashCode()
        {
            // The hash follows the split in Equals: every type except USER_DEFINED hashes only its
            // Type. This stays consistent because equal systems of those types always share a
            // Type; two longitude-latitude systems with different geographic systems get the same
            // hash but still compare unequal.
            if (this.Type != PJCoordSysType.USER_DEFINED)
            {
                return this.Type.GetHashCode();
            }
            // For user-defined systems the enum hashes are XOR-ed together starting from zero, and
            // each nested object's hash is mixed in only when present; a null contributes nothing,
            // which agrees with Equals treating two nulls as equal.
            int result = 0;
            result ^= this.CoordUnits.GetHashCode() ^ this.DistUnits.GetHashCode() ^ this.Projection.GetHashCode() ^ this.Type.GetHashCode();
            if (this.GeoCoordSys != null)
            {
                result ^= this.GeoCoordSys.GetHashCode();
            }
            if (this.PJParams != null)
            {
                result ^= this.PJParams.GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// 将当前空间参考系对象作为 String 返回
        /// </summary>
        /// <returns>String 值形式的空间参考系</returns>
        public override string ToString()
        {
            // Gives the type name, followed by a comma, a space and the geographic type when a
            // geographic system is present; a LONGITUDE_LATITUDE system without one yields just
            // "LONGITUDE_LATITUDE".
            return this.Type + (this.GeoCoordSys != null ? ", " + this.GeoCoordSys.Type : string.Empty);
        }
    }

    /// <summary>
    /// 大地坐标系类
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class PJGeoCoordSys
    {
        /// <summary>
        /// 坐标系统的单位
        /// </summary>
        public Units CoordUnits;
        /// <summary>
        /// 坐标系统的名称,不能超过256个字符
        /// </summary>
        public string Name;
        /// <summary>
        /// 坐标系统的大地基准面
        /// </summary>
        public PJDatum PJDatum;
        /// <summary>
        /// 坐标系统的投影原点
        /// </summary>
        public PJPrimeMeridian PJPrimeMeridian;
        /// <summary>
        /// PJGeoCoordSys 的枚举类型
        /// </summary>
        public PJGeoCoordSysType Type;
        /// <summary>
        /// 构造函数
        /// </summary>
        public PJGeoCoordSys()
        {
        }
        /// <summary>
        /// 复制构造函数
        /// </summary>
        /// <param name="geoCoordSys">待复制的对象</param>
        public PJGeoCoordSys(PJGeoCoordSys geoCoordSys)
        {
            // A null source is rejected first, because every following line reads from it.
            if (geoCoordSys == null)
            {
                throw (new System.ArgumentNullException("geoCoordSys"));
            }
            // Units are copied as a value and Name by reference, which is enough since strings are
            // immutable.
            this.CoordUnits = geoCoordSys.CoordUnits;
            this.Name = geoCoordSys.Name;
            // Datum and prime meridian are cloned through their own copy constructors, so the copy
            // owns separate instances; a null datum or meridian on the source stays null on the
            // copy.
            if (geoCoordSys.PJDatum != null)
            {
                this.PJDatum = new PJDatum(geoCoordSys.PJDatum);
            }
            if (geoCoordSys.PJPrimeMeridian != null)
            {
                this.PJPrimeMeridian = new PJPrimeMeridian(geoCoordSys.PJPrimeMeridian);
            }
            this.Type = geoCoordSys.Type;
        }
        /// <summary>
        /// 以坐标系类型为参数的大地坐标系构造函数
        /// </summary>
        /// <param name="type">坐标系类型</param>
        public PJGeoCoordSys(PJGeoCoordSysType type)
        {
            // Only the type is set and datum and prime meridian stay null; for any type other than
            // USER_DEFINED, Equals and GetHashCode read nothing else.
            this.Type = type;
        }

        /// <summary>
        /// 重写参考系相等方法
        /// </summary>
        /// <param name="obj">待比较的参考系对象</param>
        /// <returns>如果两空间参考系相等，返回真（True），否则返回假（False）</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            PJGeoCoordSys other = obj as PJGeoCoordSys;
            if (other == null)
            {
                return false;
            }
            // As in the coordinate-system class, a type mismatch ends the comparison immediately.
            if (other.Type != this.Type)
            {
                return false;
            }
            // Any type other than USER_DEFINED is identified by its enum value alone, so two such
            // instances with the same type compare equal whatever datum or meridian they carry.
            if (other.Type != PJGeoCoordSysType.USER_DEFINED)
            {
                return true;
            }
            // For USER_DEFINED both sides must agree on coordinate units, datum and prime
            // meridian; Name plays no part in equality.
            if (other.CoordUnits != this.CoordUnits)
            {
                return false;
            }
            // object.Equals lets a missing datum or meridian on both sides count as a match, while
            // a missing one on only one side makes the systems unequal.
            if (!object.Equals(other.PJDatum, this.PJDatum))
            {
                return false;
            }
            if (!object.Equals(other.PJPrimeMeridian, this.PJPrimeMeridian))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 返回当前空间参考系对象的哈希码
        /// </summary>
        /// <returns>当前空间参考系对象的哈希码</returns>
        public override int GetHashCode()
        {
            // As in Equals, every type except USER_DEFINED hashes its Type alone, so equal objects
            // always share a hash.
            if (this.Type != PJGeoCoordSysType.USER_DEFINED)
            {
                return this.Type.GetHashCode();
            }
            int result = 0;
            // Units and type are combined by XOR starting from zero; the datum and meridian hashes
            // join only when those objects are present.
            result ^= this.CoordUnits.GetHashCode() ^ this.Type.GetHashCode();
            if (this.PJDatum != null)
            {
                result ^= this.PJDatum.GetHashCode();
            }
            if (this.PJPrimeMeridian != null)
            {
                result ^= this.PJPrimeMeridian.GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// 将当前空间参考系对象作为 String 返回
        /// </summary>
        /// <returns>String 值形式的空间参考系</returns>
        public override string ToString()
        {
            // Only the enum name is returned; Name, datum and meridian do not appear in the text.
            return this.Type.ToString();
        }
    }

    /// <summary>
    /// 大地基准面类
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class PJDatum
    {
        /// <summary>
        /// 大地基准面的参考椭球体
        /// </summary>
        public PJSpheroid PJSpheroid;
        /// <summary>
        /// 大地基准面的名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 大地基准面类型
        /// </summary>
        public PJDatumType Type;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PJDatum()
        {
        }
        /// <summary>
        /// 复制构造函数
        /// </summary>
        /// <param name="datum">待复制对象</param>
        public PJDatum(PJDatum datum)
        {
            // A null datum is rejected before any field is read.
            if (datum == null)
            {
                throw (new System.ArgumentNullException("datum"));
            }
            // Name and Type are copied directly; the spheroid is cloned so the copy owns its own
            // instance, or left null if the source has none.
            this.Name = datum.Name;
            if (datum.PJSpheroid != null)
            {
                this.PJSpheroid = new PJSpheroid(datum.PJSpheroid);
            }
            this.Type = datum.Type;
        }

        /// <summary>
        /// 重写参考系相等方法
        /// </summary>
        /// <param name="obj">待比较的参考系对象</param>
        /// <returns>如果两空间参考系相等，返回真（True），否则返回假（False）</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            PJDatum other = obj as PJDatum;
            if (other == null)
            {
                return false;
            }
            // Unlike the two coordinate-system classes, a datum compares its spheroid whatever its
            // Type is; Name is ignored.
            if (other.Type != this.Type)
            {
                return false;
            }
            // object.Equals treats two missing spheroids as equal and one missing spheroid as a
            // mismatch.
            if (!object.Equals(other.PJSpheroid, this.PJSpheroid))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 返回当前空间参考系对象的哈希码
        /// </summary>
        /// <returns>当前空间参考系对象的哈希码</returns>
        public override int GetHashCode()
        {
            // Type's hash is XOR-ed with the spheroid's hash, which is added only when a spheroid
            // is present, matching the null handling in Equals.
            int result = 0;
            result ^= this.Type.GetHashCode();
            if (this.PJSpheroid != null)
            {
                result ^= this.PJSpheroid.GetHashCode();
            }
            return result;
        }
    }
    /// <summary>
    ///  坐标系统的参考椭球体
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class PJSpheroid
    {
        /// <summary>
        /// 椭球体长半径
        /// </summary>
        public double Axis;
        /// <summary>
        /// 扁率
        /// </summary>
        public double Flatten;
        /// <summary>
        /// 椭球体名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 椭球体类型
        /// </summary>
        public PJSpheroidType Type;
        /// <summary>
        /// 构造函数
        /// </summary>
        public PJSpheroid()
        {
        }
        /// <summary>
        /// 复制构造函数
        /// </summary>
        /// <param name="spheroid">待复制的对象</param>
        public PJSpheroid(PJSpheroid spheroid)
        {
            // A null spheroid is rejected before any field is read.
            if (spheroid == null)
            {
                throw (new System.ArgumentNullException("spheroid"));
            }
            // All four fields are values or strings, so a direct copy of each already makes an
            // independent object.
            this.Axis = spheroid.Axis;
            this.Flatten = spheroid.Flatten;
            this.Name = spheroid.Name;
            this.Type = spheroid.Type;
        }

        /// <summary>
        /// 重写参考系相等方法
        /// </summary>
        /// <param name="obj">待比较的参考系对象</param>
        /// <returns>如果两空间参考系相等，返回真（True），否则返回假（False）</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            PJSpheroid other = obj as PJSpheroid;
            if (other == null)
            {
                return false;
            }
            // Type, semi-major axis and flattening must all match, and Name is ignored.
            if (other.Type != this.Type)
            {
                return false;
            }
            // Doubles are compared exactly, so an axis of 6378137.0 and one computed as
            // 6378137.0000001 make two spheroids unequal.
            if (other.Axis != this.Axis)
            {
                return false;
            }
            if (other.Flatten != this.Flatten)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 返回当前空间参考系对象的哈希码
        /// </summary>
        /// <returns>当前空间参考系对象的哈希码</returns>
        public override int GetHashCode()
        {
            // The hash XORs exactly the three fields that Equals compares, so equal spheroids
            // always share a hash value.
            return this.Axis.GetHashCode() ^ this.Flatten.GetHashCode() ^ this.Type.GetHashCode();
        }
    }

    /// <summary>
    /// 坐标原点的类，本类只有一个属性
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class PJPrimeMeridian
    {
        /// <summary>
        /// 坐标原点的经度值
        /// </summary>
        public double LongitudeValue;

        /// <summary>
        /// 坐标原点的名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 坐标系统的投影原点
        /// </summary>
        public PJPrimeMeridianType Type;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PJPrimeMeridian()
        {
        }
        /// <summary>
        /// 复制构造函数
        /// </summary>
        /// <param name="primeMeridian">待复制的对象</param>
        public PJPrimeMeridian(PJPrimeMeridian primeMeridian)
        {
            // A null meridian is rejected before any field is read.
            if (primeMeridian == null)
            {
                throw (new System.ArgumentNullException("primeMeridian"));
            }
            // Longitude, name and type are values or strings, so copying each field gives an
            // independent object.
            this.LongitudeValue = primeMeridian.LongitudeValue;
            this.Name = primeMeridian.Name;
            this.Type = primeMeridian.Type;
        }
        /// <summary>
        /// 重写参考系相等方法
        /// </summary>
        /// <param name="obj">待比较的参考系对象</param>
        /// <returns>如果两空间参考系相等，返回真（True），否则返回假（False）</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            PJPrimeMeridian other = obj as PJPrimeMeridian;
            if (other == null)
            {
                return false;
            }
            // Type and longitude must match exactly, and Name is ignored; a longitude of 120.0 and
            // one of 120.0000001 count as different meridians.
            if (other.Type != this.Type)
            {
                return false;
            }
            if (other.LongitudeValue != this.LongitudeValue)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 返回当前空间参考系对象的哈希码
        /// </summary>
        /// <returns>当前空间参考系对象的哈希码</returns>
        public override int GetHashCode()
        {
            // The hash XORs exactly the two fields that Equals compares, so equal meridians always
            // produce the same value.
            return this.Type.GetHashCode() ^ this.LongitudeValue.GetHashCode();
        }
    }

    /// <summary>
    /// 空间参考系参数类
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class PJParams
    {
        /// <summary>
        /// 东方向假偏移量
        /// </summary>
        public double FalseEasting;
        /// <summary>
        /// 北方向假偏移量
        /// </summary>
        public double FalseNorthing;
        /// <summary>
        /// 中央子午线
        /// </summary>
        public double CentralMeridian;
        /// <summary>
        /// 中心纬线
        /// </summary>
        public double CentralParallel;
        /// <summary>
        /// 第一标准纬线
        /// </summary>
        public double StandardParallel1;
        /// <summary>
        /// 第二标准纬线
        /// </summary>
        public double StandardParallel2;
        /// <summary>
        /// 比例因子
        /// </summary>
        public double ScaleFactor;
        /// <summary>
        /// 方位角（度的小数形式）
        /// </summary>
        public double Azimuth;
        /// <summary>
        /// 第一点经度
        /// </summary>
        public double FirstPointLongitude;
        /// <summary>
        /// 第二点经度
        /// </summary>
        public double SecondPointLongitude;
        /// <summary>
        /// x 方向上的平移量，单位：米
        /// </summary>
        public double TranslateX;
        /// <summary>
        /// y 方向上的平移量，单位：米
        /// </summary>
        public double TranslateY;
        /// <summary>
        /// z 方向上的平移量，单位：米
        /// </summary>
        public double TranslateZ;
        /// <summary>
        /// x 方向上的旋转量，单位：弧度
        /// </summary>
        public double RotateX;
        /// <summary>
        /// y 方向上的旋转量，单位：弧度
        /// </summary>
        public double RotateY;
        /// <summary>
        /// z 方向上的旋转量，单位：弧度
        /// </summary>
        public double RotateZ;
        /// <summary>
        /// 尺度差
        /// </summary>
        public double ScaleDifference;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PJParams()
        {
        }
        /// <summary>
        /// 复制构造函数
        /// </summary>
        /// <param name="param">待复制的空间参考系参数</param>
        public PJParams(PJParams param)
        {
            // A null parameter set is rejected before any field is read.
            if (param == null)
            {
                throw (new System.ArgumentNullException("param"));
            }
            // All seventeen double fields are copied one by one, and Equals and GetHashCode below
            // also list every field; a field added to the class needs a line in all three places,
            // or copies and comparisons will leave it out.
            this.Azimuth = param.Azimuth;
            this.CentralMeridian = param.CentralMeridian;
            this.CentralParallel = param.CentralParallel;
            this.FalseEasting = param.FalseEasting;
            this.FalseNorthing = param.FalseNorthing;
            this.FirstPointLongitude = param.FirstPointLongitude;
            this.RotateX = param.RotateX;
            this.RotateY = param.RotateY;
            this.RotateZ = param.RotateZ;
            this.ScaleDifference = param.ScaleDifference;
            this.ScaleFactor = param.ScaleFactor;
            this.SecondPointLongitude = param.SecondPointLongitude;
            this.StandardParallel1 = param.StandardParallel1;
            this.StandardParallel2 = param.StandardParallel2;
            this.TranslateX = param.TranslateX;
            this.TranslateY = param.TranslateY;
            this.TranslateZ = param.TranslateZ;
        }

        /// <summary>
        /// 重写参考系相等方法
        /// </summary>
        /// <param name="obj">待比较的参考系对象</param>
        /// <returns>如果两空间参考系相等，返回真（True），否则返回假（False）</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            PJParams other = obj as PJParams;
            if (other == null)
            {
                return false;
            }
            // Each parameter is compared with exact floating-point equality, and the first
            // mismatch returns false; the order of the checks does not change the result, only how
            // soon a mismatch is found.
            if (other.Azimuth != this.Azimuth)
            {
                return false;
            }
            if (other.CentralMeridian != this.CentralMeridian)
            {
                return false;
            }
            if (other.CentralParallel != this.CentralParallel)
            {
                return false;
            }
            if (other.FalseEasting != this.FalseEasting)
            {
                return false;
            }
            if (other.FalseNorthing != this.FalseNorthing)
            {
                return false;
            }
            if (other.FirstPointLongitude != this.FirstPointLongitude)
            {
                return false;
            }
            if (other.RotateX != this.RotateX)
            {
                return false;
            }
            if (other.RotateY != this.RotateY)
            {
                return false;
            }
            if (other.RotateZ != this.RotateZ)
            {
                return false;
            }
            if (other.ScaleDifference != this.ScaleDifference)
            {
                return false;
            }
            if (other.ScaleFactor != this.ScaleFactor)
            {
                return false;
            }
            if (other.SecondPointLongitude != this.SecondPointLongitude)
            {
                return false;
            }
            if (other.StandardParallel1 != this.StandardParallel1)
            {
                return false;
            }
            if (other.StandardParallel2 != this.StandardParallel2)
            {
                return false;
            }
            if (other.TranslateX != this.TranslateX)
            {
                return false;
            }
            if (other.TranslateY != this.TranslateY)
            {
                return false;
            }
            if (other.TranslateZ != this.TranslateZ)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 返回当前空间参考系对象的哈希码
        /// </summary>
        /// <returns>当前空间参考系对象的哈希码</returns>
        public override int GetHashCode()
        {
            // The hash XORs the hashes of all seventeen compared fields, so equal parameter sets
            // always produce the same value.
            return this.Azimuth.GetHashCode() ^ this.CentralMeridian.GetHashCode() ^ this.CentralParallel.GetHashCode() ^ this.FalseEasting.GetHashCode() ^ this.FalseNorthing.GetHashCode() ^ this.FirstPointLongitude.GetHashCode() ^ this.RotateX.GetHashCode() ^ this.RotateY.GetHashCode() ^ this.RotateZ.GetHashCode() ^ this.ScaleDifference.GetHashCode() ^ this.ScaleFactor.GetHashCode() ^ this.SecondPointLongitude.GetHashCode() ^ this.StandardParallel1.GetHashCode() ^ this.StandardParallel2.GetHashCode() ^ this.TranslateX.GetHashCode() ^ this.TranslateY.GetHashCode() ^ this.TranslateZ.GetHashCode();
        }
    }

    /// <summary>
    /// 投影变化的参数类
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public class PJTranslator
    {
        /// <summary>
        /// 目标投影的返回结果
        /// </summary>
        public PJCoordSys PJCoordSysDes;
        /// <summary>
        /// 源投影的返回结果
        /// </summary>
        public PJCoordSys PJCoordSysSrc;
        /// <summary>
        /// 投影参数
        /// </summary>
        public PJParams PJParams;
        /// <summary>
        /// 投影方式
        /// </summary>
        public PJTransMethodType PJTransMethodType;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PJTranslator()
        {
        }
    }
}
