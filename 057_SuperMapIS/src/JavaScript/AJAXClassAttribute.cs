using System;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 标明一个类在浏览器脚本中对应的命名空间、类名和说明。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class AJAXClassAttribute : Attribute
    {
        /// <summary>脚本中的命名空间</summary>
        public string Namespace { get; set; }
        /// <summary>脚本中的类名</summary>
        public string ClassName { get; set; }
        /// <summary>说明</summary>
        public string Description { get; set; }
    }
}
