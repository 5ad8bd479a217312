using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 发布配置所用的 Xml 节点名称。
    /// </summary>
    internal class iMapConfigNode
    {
        /// <summary>
        /// Holds only constants, so no instance is ever needed.
        /// </summary>
        public iMapConfigNode()
        { }

        #region For NetService MapRelease and DataManager

        /// <summary>
        /// Xml节点：Root
        /// </summary>
        public const string XMLNodeName_Root = "root";

        /// <summary>
        /// Xml节点：Name
        /// </summary>
        public const string XMLNodeName_Name = "Name";

        /// <summary>
        /// Xml节点：Version
        /// </summary>
        public const string XMLNodeName_Version = "Version";

        /// <summary>
        /// Xml节点：Author
        /// </summary>
        public const string XMLNodeName_Author = "Author";

        /// <summary>
        /// Xml节点：Keywords
        /// </summary>
        public const string XMLNodeName_Keywords = "Keywords";

        /// <summary>
        /// Xml节点：Group
        /// </summary>
        public const string XMLNodeName_Group = "Group";

        /// <summary>
        /// Xml节点：Date
        /// </summary>
        public const string XMLNodeName_Date = "Date";

        /// <summary>
        /// Xml节点：FileSize
        /// </summary>
        public const string XMLNodeName_FileSize = "FileSize";

        /// <summary>
        /// Xml节点：Price
        /// </summary>
        public const string XMLNodeName_Price = "Price";

        /// <summary>
        /// Xml节点：Introduce
        /// </summary>
        public const string XMLNodeName_Introduce = "Introduce";

        /// <summary>
        /// Xml节点：Detail
        /// </summary>
        public const string XMLNodeName_Detail = "Detail";

        /// <summary>
        /// Xml节点：Maps
        /// </summary>
        public const string XMLNodeName_Maps = "Maps";

        /// <summary>
        /// Xml节点：Map
        /// </summary>
        public const string XMLNodeName_Map = "Map";

        /// <summary>
        /// Xml节点：Scenes
        /// </summary>
        public const string XMLNodeName_Scenes = "Scenes";

        /// <summary>
        /// Xml节点：Scene
        /// </summary>
        public const string XMLNodeName_Scene = "Scene";

        /// <summary>
        /// Xml节点：Route
        /// </summary>
        public const string XMLNodeName_Route = "Route";

        /// <summary>
        /// Xml节点：OpenMethod
        /// </summary>
        public const string XMLNodeName_OpenMethod = "OpenMethod";

        /// <summary>
        /// Xml节点：RelateItems
        /// </summary>
        public const string XMLNodeName_RelateItems = "RelateItems";

        /// <summary>
        /// Xml节点：RelateItem
        /// </summary>
        public const string XMLNodeName_RelateItem = "RelateItem";

        #endregion For NetService MapRelease and DataManager
    }
}
