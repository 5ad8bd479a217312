// Stand-in for the engine's SuperMap.Data.FieldInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class FieldInfo
    {
        public FieldInfo()
        {
        }

        public FieldInfo(string name)
        {
            Name = name;
        }

        internal IntPtr ugcHandle { get; set; }
        public string Name { get; set; }
        public FieldType Type { get; set; }
        public FieldInfo Clone() { return (FieldInfo)MemberwiseClone(); }
        // A field's caption is its name until set.
        private string m_caption;
        public string Caption { get { return m_caption ?? Name; } set { m_caption = value; } }
        public bool IsRequired { get; set; }
        public bool IsSystemField { get; set; }
        public bool IsZeroLengthAllowed { get; set; }
        public string DefaultValue { get; set; }
        public int MaxLength { get; set; }
        public FieldInfo(FieldInfo fieldInfo)
        {
            Name = fieldInfo.Name;
            Type = fieldInfo.Type;
            m_caption = fieldInfo.m_caption;
            IsRequired = fieldInfo.IsRequired;
            IsSystemField = fieldInfo.IsSystemField;
            DefaultValue = fieldInfo.DefaultValue;
            MaxLength = fieldInfo.MaxLength;
        }
        public FieldInfo(string name, FieldType type) { Name = name; Type = type; }
        public void Dispose() { }
    }
}
