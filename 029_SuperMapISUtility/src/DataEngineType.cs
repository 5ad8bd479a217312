namespace SuperMap.IS.Utility
{
    using System;
    
    /// <summary>
    /// 引擎类型
    /// </summary>
    public enum DataEngineType
    {
        /// <summary>SDB文件型引擎</summary>
        SDB = 0,
        /// <summary>ArcSDE引擎</summary>
        SDE = 4,
        /// <summary>Sql Server引擎</summary>
        SQLServer = 2,
        /// <summary>Image 插件引擎</summary>
        ImagePlugins = 5,
        /// <summary>MicroStation引擎（应用于C扩展版的产品）</summary>
        MicroStation = 8,
        /// <summary>AutoCAD引擎（应用于C扩展版的产品）</summary>
        AutoCAD = 9,
        /// <summary>Oracle空间数据库引擎Oracle Spatial版</summary>
        OracleSpatial = 10,
        /// <summary>Oracle空间数据库引擎Oracle Plus版</summary>
        OraclePlus = 12,
        /// <summary>SDB引擎</summary>
        SDBPlus = 14,
        /// <summary>Sybase引擎</summary>
        SybasePlus = 15,
        /// <summary>Sql引擎</summary>
        SQLPlus = 16,
        /// <summary>DM引擎</summary>
        DMPlus = 17,
        /// <summary>内存数据引擎</summary>
        Memory = 20,
        /// <summary>在线数据引擎</summary>
        WEB = 23,        
        /// <summary>Informix数据库引擎</summary>
        Informix = 24,		
        /// <summary>DB2数据库引擎</summary>
        DB2 = 18
    }
}
