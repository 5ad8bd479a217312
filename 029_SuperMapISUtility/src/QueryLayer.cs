using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 查询结果的数据集组。
    /// </summary>
    [Serializable]
    public class QueryLayer:ISerializable
    {
       /// <summary>
        /// 地图图层名称。
        /// </summary>
        public string Name;
        /// <summary>
        /// 数据id。
        /// </summary>
        public int ID;
        /// <summary>
        /// 过滤条件。
        /// </summary>
        public string WhereClause;
        /// <summary>
        /// 排序条件。
        /// </summary>
        public string SortClause;
        /// <summary>
        /// 分组条件。
        /// </summary>
        public string GroupClause;
        /// <summary>
        /// 查询返回值里字段名称的集合。当为null时，表示返回全部字段。
        /// </summary>
        public string[] ReturnFields;
        /// <summary>
        /// 相关查询的属性文件列表。
        /// </summary>
        public RelQueryTableInfo[] RelQueryTableInfos;
        /// <summary>
        /// 高亮显示相关的信息。
        /// </summary>
        public Highlight Highlight;

        /// <summary>
        /// 查询结果的数据集组构造函数。
        /// </summary>
        public QueryLayer() { }

        /// <summary>
        /// 查询结果的数据集组构造函数。
        /// </summary>
        /// <param name="name">地图图层名称。</param>
        public QueryLayer(string name){this.Name = name;}

        /// <summary>
        /// 查询结果的数据集组构造函数。
        /// </summary>
        /// <param name="name">地图图层名称。</param>
        /// <param name="whereClause">过滤条件。</param>
        public QueryLayer(string name, string whereClause)
        {
            // ID, clauses and Highlight stay at defaults; ReturnFields null means all fields.
            this.Name = name;
            this.WhereClause = whereClause;
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Eight members are written; the reader treats more than six as containing "R".
            info.AddValue("GC", this.GroupClause);
            info.AddValue("ID", this.ID);
            info.AddValue("N", this.Name);
            info.AddValue("RF", this.ReturnFields);
            info.AddValue("SC", this.SortClause);
            info.AddValue("WC", this.WhereClause);
            info.AddValue("R", this.RelQueryTableInfos);
            info.AddValue("H", this.Highlight);
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected QueryLayer(SerializationInfo info, StreamingContext context)
        {
            // Six keys are read unconditionally; "R" and "H" are read only when the member
            // count shows they are present.
            this.GroupClause = info.GetString("GC");
            this.ID = info.GetInt32("ID");
            this.Name = info.GetString("N");
            this.ReturnFields = (String[])info.GetValue("RF", typeof(String[]));
            this.SortClause = info.GetString("SC");
            this.WhereClause = info.GetString("WC");
            if (info.MemberCount > 7)
            {
                this.Highlight = (Highlight)info.GetValue("H", typeof(Highlight));
            }
            // Only data with at least seven members is assumed to carry "R"; otherwise
            // RelQueryTableInfos stays null.
            if (info.MemberCount > 6)
            {
                this.RelQueryTableInfos = (RelQueryTableInfo[])info.GetValue("R", typeof(RelQueryTableInfo[]));
            }
        }
    }
}
