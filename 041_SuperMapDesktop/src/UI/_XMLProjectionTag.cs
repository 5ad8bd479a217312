using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// These are the element names and file paths used to read projection definitions. Being const,
    /// each value is compiled into every place that uses it, so renaming a tag means rebuilding all
    /// users. The element names carry the "sml:" prefix. A lookup done with these strings only
    /// matches when that prefix is bound to the namespace in g_namespaceURL, so changing the prefix
    /// or the URI alone breaks every match. The file paths are relative and begin with "..", so
    /// they depend on the directory they are resolved against.
    /// </summary>
    class _XMLProjectionTag
    {
        //启动文件
        public const string g_FileStartupXML = @"../Configuration/SuperMap.Desktop.Startup.xml";
        /// <summary>
        /// These two names belong to the startup file in g_FileStartupXML, not to the projection
        /// file. That is why they have no "sml:" prefix.
        /// </summary>
        public const string g_Projection = "projection";
        /// <summary>
        /// The name is shared with the startup file entry above. Keep it unprefixed, unlike the
        /// projection tags below.
        /// </summary>
        public const string g_Default = "default";

        // 投影文件 XML 的路径
        public const string g_ProjectionXml = @"../Templates/Projection/Projection.xml";

        // Sml URL
        public const string g_namespaceURL = "http://www.supermap.com/sml";

        // Proj4 根标签
        public const string g_projectionRoot = "SuperMapProjectionDefine"; //投影根节点

        // Proj Coors Defines
        public const string g_PJCoorSysDefines = "sml:PJCoordSysDefines";

        // Proj Coors Group Caption
        public const string g_DefaultPJGroupCaption = "sml:DefaultPJGroupCaption";

        // Proj Coors System Caption
        public const string g_DefaultPJCoordSysCaption = "sml:DefaultPJCoordSysCaption";

        #region 投影坐标集合定义

        // Proj Coors Define
        public const string g_PJCoordSysDefine = "sml:PJCoordSysDefine";

        // Proj Group Caption
        public const string g_PJGroupCaption = "sml:PJGroupCaption";

        // Proj Coor Sys Caption
        public const string g_PJCoordSysCaption = "sml:PJCoordSysCaption";

        // Proj Coor Sys Type
        public const string g_PJCoordSysType = "sml:PJCoordSysType";

        // Coor System Reference
        public const string g_CoordinateReferenceSystem = "sml:CoordinateReferenceSystem";

        // Map Projection Nameset
        public const string g_Nameset = "sml:Nameset";

        // Map Projection Name 
        public const string g_name = "sml:name";

        // Map Projection Type
        public const string g_Type = "sml:Type";

        // Map Projection Unit
        public const string g_Units = "sml:Units";

        // 地理坐标系统的投影类型
        public const string g_GeographicCoordinateSystem = "sml:GeographicCoordinateSystem";

        // 地图投影的定义
        public const string g_MapProjection = "sml:MapProjection";

        // Map Projection Parameters
        public const string g_Parameters = "sml:Parameters";

        // Horizonal Geodetic Datum
        public const string g_HorizonalGeodeticDatum = "sml:HorizonalGeodeticDatum";

        // Prime Meridian
        public const string g_PrimeMeridian = "sml:PrimeMeridian";

        // Ellipsoid
        public const string g_Ellipsoid = "sml:Ellipsoid";

        // Semi Major Axis
        public const string g_SemiMajorAxis = "sml:SemiMajorAxis";

        // Inverse Flattening
        public const string g_InverseFlattening = "sml:InverseFlattening";

        // False Easting
        public const string g_FalseEasting = "sml:FalseEasting";

        // False Northing
        public const string g_FalseNorthing = "sml:FalseNorthing";

        // CentralMeridian
        public const string g_CentralMeridian = "sml:CentralMeridian";

        // StandardParallel1
        public const string g_StandardParallel1 = "sml:StandardParallel1";

        // StandardParallel2
        public const string g_StandardParallel2 = "sml:StandardParallel2";

        // ScaleFactor
        public const string g_ScaleFactor = "sml:ScaleFactor";

        // CentralParallel
        public const string g_CentralParallel = "sml:CentralParallel";

        // Azimuth
        public const string g_Azimuth = "sml:Azimuth";

        // FirstPointLongitude
        public const string g_FirstPointLongitude = "sml:FirstPointLongitude";

        // SecondPointLongitude
        public const string g_SecondPointLongitude = "sml:SecondPointLongitude";

        #endregion

        #region 地理坐标集合定义

        // Proj Coors Defines
        public const string g_PJGeoCoordSysDefines = "sml:PJGeoCoordSysDefines";

        // Proj Coors Group Caption
        public const string g_DefaultPJGeoCoordSysCaption = "sml:DefaultPJGeoCoordSysCaption";
		
		// Proj Coor Define
        public const string g_PJGeoCoordSysDefine = "sml:PJGeoCoordSysDefine";

        // Proj Group Caption
        public const string g_PJGeoGroupCation = "sml:PJGeoGroupCaption";

        // Proj Coor Sys Caption
        public const string g_PJGeoCoordSysCaption = "sml:PJGeoCoordSysCaption";

        // Proj Coor Sys Type
        public const string g_PJGeoCoordSysType = "sml:PJGeoCoordSysType";

        #endregion
    }
}
