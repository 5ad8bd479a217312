/*
 * Mirrors SuperMap.IS.Utility analysis types as plain classes with public fields for JSON
 * exchange. They cover data-return settings, location allocation, centers, stream tracing,
 * projection translation, route guidance and an exception payload. Each mirror has a static
 * ConvertFrom from the Utility type; all except LocationsAllocateResult and StreamResult also have
 * a ConvertTo back. Every converter returns null for null input and turns nested objects over to
 * their own class's converters. Object arrays are rebuilt element by element, and most Utility
 * enums are held as ints through casts.
 */
using System;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// JSON用返回数据设置对象
    /// </summary>
    public class DataReturnOption
    {
        #region 字段
        /// <summary>
        /// Holds the Utility DataReturnMode as its underlying int value.
        /// </summary>
        public int returnMode;
        public string dataset;
        public bool overwriteIfExists;
        public int maxRecordCount;
        #endregion
       
        #region Convert方法
        /// <summary>
        /// 将Utility结果转换为JSON结果
        /// </summary>
        /// <param name="dpr"></param>
        /// <returns></returns>
        public static DataReturnOption ConvertFrom(SuperMap.IS.Utility.DataReturnOption dpr)
        {
            if (dpr == null)
            {
                return null;
            }
            DataReturnOption dpj = new DataReturnOption();
            dpj.returnMode = (int)dpr.ReturnMode;
            dpj.dataset = dpr.Dataset;
            dpj.overwriteIfExists = dpr.OverwriteIfExists;
            dpj.maxRecordCount = dpr.MaxRecordCount;
            return dpj;
        }
        /// <summary>
        /// 将JSON结果转换为Utility结果
        /// </summary>
        /// <param name="dpj"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.DataReturnOption ConvertTo(DataReturnOption dpj)
        {
            if (dpj == null)
            {
                return null;
            }
            // A new Utility object is created on each call, so editing the result does not touch
            // the JSON mirror's fields.
            SuperMap.IS.Utility.DataReturnOption dpr = new SuperMap.IS.Utility.DataReturnOption();
            // Casting the int back does not check that it names a defined DataReturnMode member;
            // any number passes through unchanged.
            dpr.ReturnMode = (SuperMap.IS.Utility.DataReturnMode)dpj.returnMode;
            dpr.Dataset = dpj.dataset;
            dpr.OverwriteIfExists = dpj.overwriteIfExists;
            dpr.MaxRecordCount = dpj.maxRecordCount;
            return dpr;
        }
        #endregion
    }

    /// <summary>
    /// JSON用选址分析参数对象
    /// </summary>
    public class LocationsAllocateParam
    {
        #region 字段
        public NetworkParams networkParams;
        public int locationAllocateMode;
        public int locationsCount;
        /// <summary>
        /// Nullable, matching the Utility FromCenter property, so an unset value passes through as
        /// null in both directions.
        /// </summary>
        public bool? fromCenter;
        public DataReturnOption resultCenterOption;
        /// <summary>
        /// Two independent data-return settings, one for the center result and one for the
        /// center-nodes table; either may be null.
        /// </summary>
        public DataReturnOption resultCenterNodesTableOption;
        #endregion

        #region Convert方法
        /// <summary>
        /// 将Utility结果转换为JSON结果
        /// </summary>
        /// <param name="lar"></param>
        /// <returns></returns>
        public static LocationsAllocateParam ConvertFrom(SuperMap.IS.Utility.LocationsAllocateParam lar)
        {
            if (lar == null)
            {
                return null;
            }
            // locationsCount is copied without validation, so zero or negative counts pass through
            // as they are.
            LocationsAllocateParam laj = new LocationsAllocateParam();
            laj.networkParams = NetworkParams.ConvertFrom(lar.NetworkParams);//创建并初始化网络参数对象。
            laj.locationAllocateMode = (int)lar.LocationAllocateMode;//创建并初始化选址分配类型对象。
            laj.locationsCount = lar.LocationsCount;//获取或设置选址分配计算选址个数。
            laj.fromCenter = lar.FromCenter;
            laj.resultCenterOption = DataReturnOption.ConvertFrom(lar.ResultCenterOption);//初始化返回结果数据集设置对象。
            laj.resultCenterNodesTableOption = DataReturnOption.ConvertFrom(lar.ResultCenterNodesTableOption);
            return laj;
        }
        /// <summary>
        /// 将JSON结果转换为Utility结果
        /// </summary>
        /// <param name="laj"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.LocationsAllocateParam ConvertTo(LocationsAllocateParam laj)
        {
            if (laj == null)
            {
                return null;
            }
            // Every property of the new Utility object is filled, so fields the deserializer left
            // unset arrive as their C# defaults: 0 for counts and modes, null for options and
            // fromCenter.
            SuperMap.IS.Utility.LocationsAllocateParam lar = new SuperMap.IS.Utility.LocationsAllocateParam();
            lar.NetworkParams = NetworkParams.ConvertTo(laj.networkParams);
            // The mode comes back from its int through an unchecked cast, as with every int-held
            // enum here.
            lar.LocationAllocateMode = (SuperMap.IS.Utility.LocationAllocateType)laj.locationAllocateMode;
            lar.LocationsCount = laj.locationsCount;
            lar.FromCenter = laj.fromCenter;
            lar.ResultCenterOption = DataReturnOption.ConvertTo(laj.resultCenterOption);
            lar.ResultCenterNodesTableOption = DataReturnOption.ConvertTo(laj.resultCenterNodesTableOption);
            return lar;
        }
        #endregion
    }

    /// <summary>
    /// JSON用选址分析结果对象
    /// </summary>
    public class LocationsAllocateResult
    {
        #region 字段
        /// <summary>
        /// Only the outbound direction exists for this class; there is no ConvertTo.
        /// </summary>
        public bool succeed;
        public string message;
        public DataResult resultCenterData;
        public DataResult resultCenterNodesTableData;
        #endregion

        #region Convert方法
        /// <summary>
        /// 将Utility结果转换为JSON结果
        /// </summary>
        /// <param name="larr"></param>
        /// <returns></returns>
        public static LocationsAllocateResult ConvertFrom(SuperMap.IS.Utility.LocationsAllocateResult larr)
        {
            if (larr == null)
            {
                return null;
            }
            LocationsAllocateResult larj = new LocationsAllocateResult();
            // succeed and message are copied as they are, so a failed analysis still yields a
            // mirror carrying succeed false and its message.
            larj.succeed = larr.Succeed;
            larj.message = larr.Message;
            larj.resultCenterData = DataResult.ConvertFrom(larr.ResultCenterData);
            larj.resultCenterNodesTableData = DataResult.ConvertFrom(larr.ResultCenterNodesTableData);
            return larj;
        }
        #endregion
    }

    /// <summary>
    /// JSON用选址分配设置类
    /// </summary>
    public class LocationAllocateSetting
    {
        #region 字段
        /// <summary>
        /// A null Centers array leaves centers null and an empty one gives an empty array; null
        /// elements stay null through Center.ConvertFrom.
        /// </summary>
        public Center[] centers;
        /// <summary>
        /// Edge and node demand field names are independent strings and either may be null.
        /// </summary>
        public string edgeDemandField;
        public string nodeDemandField;
        #endregion

        #region Convert方法
        /// <summary>
        /// 将Utility结果转换为JSON结果
        /// </summary>
        /// <param name="ltr"></param>
        /// <returns></returns>
        public static LocationAllocateSetting ConvertFrom(SuperMap.IS.Utility.LocationAllocateSetting ltr)
        {
            if (ltr == null)
            {
                return null;
            }
            LocationAllocateSetting ltj = new LocationAllocateSetting();
            if (ltr.Centers != null)
            {
                // Example: three Utility centers produce a three-slot array, each slot filled from
                // Center.ConvertFrom in the same order.
                ltj.centers = new Center[ltr.Centers.Length];
                for (int i = 0; i < ltr.Centers.Length; i++)
                {
                    ltj.centers[i] = Center.ConvertFrom(ltr.Centers[i]);
                }
            }
            ltj.edgeDemandField = ltr.EdgeDemandField;
            ltj.nodeDemandField = ltr.NodeDemandField;
            return ltj;
        }
        /// <summary>
        /// 将JSON结果转换为Utility结果
        /// </summary>
        /// <param name="ltJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.LocationAllocateSetting ConvertTo(LocationAllocateSetting ltJ)
        {
            if (ltJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.LocationAllocateSetting ltr = new SuperMap.IS.Utility.LocationAllocateSetting();
            // Same rule inbound: a null centers array leaves Centers unassigned on the new Utility
            // object.
            if (ltJ.centers != null)
            {
                ltr.Centers = new SuperMap.IS.Utility.Center[ltJ.centers.Length];
                for (int i = 0; i < ltJ.centers.Length; i++)
                {
                    ltr.Centers[i] = Center.ConvertTo(ltJ.centers[i]);
                }
            }
            ltr.EdgeDemandField = ltJ.edgeDemandField;
            ltr.NodeDemandField = ltJ.nodeDemandField;
            return ltr;
        }
        #endregion
    }

    /// <summary>
    /// JSON用点设置对象
    /// </summary>
    public class Center
    {
        #region 字段
        /// <summary>
        /// Stores the CenterCandidateType enum as an int.
        /// </summary>
        public int candidateType;
        public int id;
        /// <summary>
        /// maxImpedance and resource are doubles copied unchanged in both directions.
        /// </summary>
        public double maxImpedance;
        public double resource;
        #endregion

        #region Convert方法
        /// <summary>
        /// 将Utility结果转换为JSON结果
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static Center ConvertFrom(SuperMap.IS.Utility.Center cr)
        {
            if (cr == null)
            {
                return null;
            }
            Center cj = new Center();
            cj.candidateType = (int)cr.CandidateType;
            cj.id = cr.ID;
            cj.maxImpedance = cr.MaxImpedance;
            cj.resource = cr.Resource;
            return cj;
        }
        /// <summary>
        /// 将JSON结果转换为Utility结果
        /// </summary>
        /// <param name="cj"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.Center ConvertTo(Center cj)
        {
            if (cj == null)
            {
                return null;
            }
            // The cast of candidateType back to CenterCandidateType is unchecked, so an
            // out-of-range int from the client reaches the Utility object as is.
            SuperMap.IS.Utility.Center cr = new SuperMap.IS.Utility.Center();
            cr.CandidateType = (SuperMap.IS.Utility.CenterCandidateType)cj.candidateType;
            cr.ID = cj.id;
            cr.MaxImpedance = cj.maxImpedance;
            cr.Resource = cj.resource;
            return cr;
        }
        #endregion
    }


    /// <summary>
    /// JSON用追溯分析参数类
    /// </summary>
    public class StreamParam
    {
        #region 字段
        public int traceOriginID;
        public string directionField;
        public DataReturnOption resultLineOption;
        /// <summary>
        /// Network parameters use the NetworkParams mirror, as in LocationsAllocateParam.
        /// </summary>
        public NetworkParams networkParams;
        #endregion

        #region Convert方法
        /// <summary>
        /// 将Utility结果转换为JSON结果
        /// </summary>
        /// <param name="spr"></param>
        /// <returns></returns>
        public static StreamParam ConvertFrom(SuperMap.IS.Utility.StreamParam spr)
        {
            if (spr == null)
            {
                return null;
            }
            StreamParam spj = new StreamParam();
            spj.traceOriginID = spr.TraceOriginID;
            spj.directionField = spr.DirectionField;
            spj.resultLineOption = DataReturnOption.ConvertFrom(spr.ResultLineOption);
            spj.networkParams = NetworkParams.ConvertFrom(spr.NetworkParams);
            return spj;
        }
        /// <summary>
        /// 将JSON结果转换为Utility结果
        /// </summary>
        /// <param name="spj"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.StreamParam ConvertTo(StreamParam spj)
        {
            if (spj == null)
            {
                return null;
            }
            // A null resultLineOption stays null through DataReturnOption.ConvertTo; traceOriginID
            // and directionField are copied as they are.
            SuperMap.IS.Utility.StreamParam spr = new SuperMap.IS.Utility.StreamParam();
            spr.TraceOriginID = spj.traceOriginID;
            spr.DirectionField = spj.directionField;
            spr.ResultLineOption = DataReturnOption.ConvertTo(spj.resultLineOption);
            spr.NetworkParams = NetworkParams.ConvertTo(spj.networkParams);
            return spr;
        }
        #endregion
    }

    /// <summary>
    /// JSON用追溯分析结果类
    /// </summary>
    public class StreamResult
    {
        #region 字段
        /// <summary>
        /// Outbound only, like LocationsAllocateResult.
        /// </summary>
        public bool succeed;
        public string message;
        public int[] arcIDs;
        public DataResult resultLineData;
        #endregion

        #region Convert方法
        /// <summary>
        /// 将Utility结果转换为JSON结果
        /// </summary>
        /// <param name="srr"></param>
        /// <returns></returns>
        public static StreamResult ConvertFrom(SuperMap.IS.Utility.StreamResult srr)
        {
            if (srr == null)
            {
                return null;
            }
            StreamResult srj = new StreamResult();
            srj.succeed = srr.Succeed;
            srj.message = srr.Message;
            // The ArcIDs array is stored as is rather than rebuilt element by element like the
            // object arrays here.
            srj.arcIDs = srr.ArcIDs;
            srj.resultLineData = DataResult.ConvertFrom(srr.ResultLineData);
            return srj;
        }
        #endregion
    }

    #region Utility.PJTranslator
    /// <summary>
    /// JSON用投影转换服转换参数类
    /// </summary>
    public class PJTranslator
    {
        #region 字段
        public PJCoordSys pJCoordSysDes;
        public PJCoordSys pJCoordSysSrc;
        public PJParams pJParams;
        /// <summary>
        /// Unlike the other mirrors, the method type keeps its Utility enum type instead of an int,
        /// so it is assigned directly both ways.
        /// </summary>
        public SuperMap.IS.Utility.PJTransMethodType pJTransMethodType;
        #endregion

        #region Convert方法
        /// <summary>
        /// 将Utility.PJTranslator结果转换为JSON结果
        /// </summary>
        /// <param name="ptr"></param>
        /// <returns></returns>
        public static PJTranslator ConvertFrom(SuperMap.IS.Utility.PJTranslator ptr)
        {
            if (ptr == null)
            {
                return null;
            }
            PJTranslator ptj = new PJTranslator();
            ptj.pJCoordSysDes = PJCoordSys.ConvertFrom(ptr.PJCoordSysDes);
            ptj.pJCoordSysSrc = PJCoordSys.ConvertFrom(ptr.PJCoordSysSrc);
            ptj.pJParams = PJParams.ConvertFrom(ptr.PJParams);
            ptj.pJTransMethodType = ptr.PJTransMethodType;
            return ptj;
        }
        /// <summary>
        /// 将JSON结果转换为Utility.PJTranslator结果
        /// </summary>
        /// <param name="ptj"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.PJTranslator ConvertTo(PJTranslator ptj)
        {
            if (ptj == null)
            {
                return null;
            }
            // Coordinate systems and projection parameters go through PJCoordSys and PJParams,
            // while the method type is copied as the enum value.
            SuperMap.IS.Utility.PJTranslator ptr = new SuperMap.IS.Utility.PJTranslator();
            ptr.PJCoordSysDes = PJCoordSys.ConvertTo(ptj.pJCoordSysDes);
            ptr.PJCoordSysSrc = PJCoordSys.ConvertTo(ptj.pJCoordSysSrc);
            ptr.PJParams = PJParams.ConvertTo(ptj.pJParams);
            ptr.PJTransMethodType = ptj.pJTransMethodType;
            return ptr;
        }
        #endregion
    }
    #endregion

    #region Utility.PathGuide
    /// <summary>
    /// JSON用行驶导引查询结果类
    /// </summary>
    public sealed class PathGuide
    {
        #region 字段
        /// <summary>
        /// count is its own value and is neither derived from nor checked against the length of
        /// pathGuideItems.
        /// </summary>
        public int count;
        public PathGuideItem[] pathGuideItems;
        #endregion
        #region Convert方法
        /// <summary>
        /// 将Utility.PathGuide结果转换为JSON结果
        /// </summary>
        /// <param name="objectR"></param>
        /// <returns></returns>
        public static PathGuide ConvertFrom(SuperMap.IS.Utility.PathGuide objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            // Example: a guide with three items gives count 3 only if the Utility Count is 3; the
            // array gets three slots either way.
            PathGuide objectJ = new PathGuide();
            objectJ.count = objectR.Count;
            if (objectR.PathGuideItems != null)
            {
                // A null item array stays null; otherwise each item is converted in order, so
                // indices line up with the Utility array.
                objectJ.pathGuideItems = new PathGuideItem[objectR.PathGuideItems.Length];
                for (int i = 0; i < objectR.PathGuideItems.Length; i++)
                {
                    objectJ.pathGuideItems[i] = PathGuideItem.ConvertFrom(objectR.PathGuideItems[i]);
                }
            }
            return objectJ;
        }
        /// <summary>
        /// 将JSON结果转换为Utility.PathGuide结果
        /// </summary>
        /// <param name="objectJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.PathGuide ConvertTo(PathGuide objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            // count and items are written independently, so a count that differs from the array
            // length is kept as sent.
            SuperMap.IS.Utility.PathGuide objectR= new SuperMap.IS.Utility.PathGuide();
            objectR.Count = objectJ.count;
            if (objectJ.pathGuideItems != null)
            {
                objectR.PathGuideItems = new SuperMap.IS.Utility.PathGuideItem[objectJ.pathGuideItems.Length];
                for (int i = 0; i < objectJ.pathGuideItems.Length; i++)
                {
                    objectR.PathGuideItems[i] = PathGuideItem.ConvertTo(objectJ.pathGuideItems[i]);
                }
            }
            return objectR;
        }
        #endregion
    }

    /// <summary>
    /// JSON用行驶导引项类
    /// </summary>
    public sealed class PathGuideItem
    {
        #region 字段
        public int id;
        public string name;
        public int index;
        public double weight;
        public double length;
        public double distance;
        /// <summary>
        /// directionType, turnType and sideType hold their Utility enums as ints.
        /// </summary>
        public int directionType;
        public int turnType;
        public int sideType;
        public double turnAngle;
        public bool isEdge;
        public bool isStop;
        /// <summary>
        /// Uses the JSON MapRect mirror and goes through MapRect's converters.
        /// </summary>
        public MapRect bounds;
        #endregion
        #region Convert方法
        /// <summary>
        /// 将Utility.PathGuideItem结果转换为JSON结果
        /// </summary>
        /// <param name="objectR"></param>
        /// <returns></returns>
        public static PathGuideItem ConvertFrom(SuperMap.IS.Utility.PathGuideItem objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            // Example: a Utility item whose TurnType member has numeric value 2 gives turnType 2;
            // ID, Name, Index, Weight, Length, Distance, TurnAngle, IsEdge and IsStop are copied
            // unchanged.
            PathGuideItem objectJ = new PathGuideItem();
            objectJ.id = objectR.ID;
            objectJ.name = objectR.Name;
            objectJ.index = objectR.Index;
            objectJ.weight = objectR.Weight;
            objectJ.length = objectR.Length;
            objectJ.distance = objectR.Distance;
            objectJ.directionType = (int)objectR.DirectionType;
            objectJ.turnType = (int)objectR.TurnType;
            objectJ.sideType = (int)objectR.SideType;
            objectJ.turnAngle = objectR.TurnAngle;
            objectJ.isEdge = objectR.IsEdge;
            objectJ.isStop = objectR.IsStop;
            objectJ.bounds = MapRect.ConvertFrom(objectR.Bounds);
            return objectJ;
        }
        /// <summary>
        /// 将JSON结果转换为Utility.PathGuideItem结果
        /// </summary>
        /// <param name="objectJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.PathGuideItem ConvertTo(PathGuideItem objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            // Every field is written to the new Utility item, so an item built from incomplete
            // JSON has 0, false or null wherever values were absent.
            SuperMap.IS.Utility.PathGuideItem objectR = new SuperMap.IS.Utility.PathGuideItem();
            objectR.ID = objectJ.id;
            objectR.Name = objectJ.name;
            objectR.Index = objectJ.index;
            objectR.Weight = objectJ.weight;
            objectR.Length = objectJ.length;
            objectR.Distance = objectJ.distance;
            // The three int fields are cast back to DirectionType, TurnType and SideType without a
            // range check.
            objectR.DirectionType = (SuperMap.IS.Utility.DirectionType)objectJ.directionType;
            objectR.TurnType = (SuperMap.IS.Utility.TurnType)objectJ.turnType;
            objectR.SideType = (SuperMap.IS.Utility.SideType)objectJ.sideType;
            objectR.TurnAngle = objectJ.turnAngle;
            objectR.IsEdge = objectJ.isEdge;
            objectR.IsStop = objectJ.isStop;
            objectR.Bounds = MapRect.ConvertTo(objectJ.bounds);
            return objectR;
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// 服务异常事件信息类
    /// </summary>
    public class ExceptionEventArguments
    {
        /// <summary>
        /// A plain payload with no converters: param uses the JSON MapParam mirror and error is a
        /// string.
        /// </summary>
        public MapParam param;
        public string error;
    }
}
