/*
 * Wraps one network analysis setting for the property grid and binds it to either a 2D
 * NetEnvironment or a NetEnvironment3D. Besides display metadata it caches a value in m_value. The
 * Value getter returns that cache except for the rule, turn-table and direction entries, which are
 * read live from the environment. The setter first writes through SetValue and updates the cache
 * only when that write succeeded. Each constructor sets just one environment, and GetValue and
 * SetValue check the 2D one first. GetExpression opens a SQL expression dialog over the bound
 * network dataset so the value can be edited as an expression.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using SuperMap.Data;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// CustomNetEnvironment中显示的属性类对应
    /// </summary>
    class NetEnvironmentProperty
    {
        /// <summary>
        /// Set by the two NetEnvironment constructors; GetValue, SetValue and GetExpression check
        /// it before m_netEnvironment3D.
        /// </summary>
        private NetEnvironment m_netEnvironment;
        /// <summary>
        /// Set only by the NetEnvironment3D constructor and consulted only when m_netEnvironment is
        /// null.
        /// </summary>
        private NetEnvironment3D m_netEnvironment3D;
        private string m_category;
        private string m_caption;
        private string m_description;
        /// <summary>
        /// CustomNetEnvironment adds a DefaultValueAttribute when this is non-null; the
        /// four-argument constructor leaves it null.
        /// </summary>
        private object m_defaultValue;
        private bool m_isReadOnly;
        private bool m_isBrowsable;
        /// <summary>
        /// The cached value: the constructor's initial value, later replaced only by values that
        /// SetValue accepted. Value returns it for most types, and ValueType inspects it.
        /// </summary>
        private object m_value;
        private NetEnvironmentPropertyType m_propertyType;
        /// <summary>
        /// No constructor assigns this, so it stays false unless it is set through AllowNull.
        /// </summary>
        private bool m_allowNull;

        /// <summary>
        /// 属性分组, 同一类型的属性应该属于同一分组
        /// </summary>
        public string Category
        {
            get
            {
                return m_category;
            }
            set
            {
                m_category = value;
            }
        }

        /// <summary>
        /// 属性名称, 即要展现给用户看的前台信息
        /// </summary>
        public string Caption
        {
            get
            {
                return m_caption;
            }
            set
            {
                m_caption = value;
            }
        }

        /// <summary>
        /// 属性描述
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        /// <summary>
        /// 属性默认值
        /// </summary>
        public object DefaultValue
        {
            get
            {
                return m_defaultValue;
            }
            set
            {
                m_defaultValue = value;
            }
        }

        /// <summary>
        /// 属性值可读性
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return m_isReadOnly;
            }
            set
            {
                m_isReadOnly = value;
            }
        }

        /// <summary>
        /// 前台可见性
        /// </summary>
        public bool IsBrowsable
        {
            get
            {
                return m_isBrowsable;
            }
            set
            {
                m_isBrowsable = value;
            }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public object Value
        {
            get
            {
                // Goes through GetValue, so rule, turn-table and direction entries reflect the
                // environment even when m_value is stale.
                return GetValue();
            }
            set
            {
                // The cache changes only when SetValue reports a write; e.g. assigning to a
                // NetworkDataset or IsUsingRuleField entry returns false and leaves m_value as it
                // was.
                if (SetValue(value))
                {
                    m_value = value;
                }
            }
        }

        /// <summary>
        /// 值类型
        /// </summary>
        public Type ValueType
        {
            get
            {
                // Based on the cached m_value rather than GetValue, so rule and turn-table entries
                // report the type of their initial placeholder; the result is null when m_value is
                // null.
                Type type = null;
                if (m_value != null)
                {
                    type = m_value.GetType();
                }

                return type;
            }
        }

        /// <summary>
        /// 属性类型, 由CustomNetEnvironment中显示的属性类可以对应到NetEnvironment中可设置的属性
        /// </summary>
        public NetEnvironmentPropertyType PropertyType
        {
            get
            {
                return m_propertyType;
            }
        }

        /// <summary>
        /// 是否允许值为Null
        /// </summary>
        public bool AllowNull
        {
            get
            {
                return m_allowNull;
            }
            set
            {
                m_allowNull = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public NetEnvironmentProperty(NetEnvironment environment, NetEnvironmentPropertyType type, string category, string caption)
        {
            // Sets no default, value or flags: DefaultValue and the cached value are null, and
            // IsReadOnly and IsBrowsable are false.
            this.m_netEnvironment = environment;
            this.m_propertyType = type;
            this.m_category = category;
            this.m_caption = caption;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public NetEnvironmentProperty(NetEnvironment environment, NetEnvironmentPropertyType type, string category, string caption, object defaultValue, object value, bool isReadOnly, bool isBrowsable)
        {
            // The 2D form used by CustomNetEnvironment.InitializeProperties, which passes the same
            // object as the default and the initial value.
            this.m_netEnvironment = environment;
            this.m_propertyType = type;
            this.m_category = category;
            this.m_caption = caption;
            this.m_defaultValue = defaultValue;
            this.m_value = value;
            this.m_isReadOnly = isReadOnly;
            this.m_isBrowsable = isBrowsable;
        }

        /// <summary>
        /// 初始化一个类实例
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="type"></param>
        /// <param name="category"></param>
        /// <param name="caption"></param>
        /// <param name="defaultValue"></param>
        /// <param name="value"></param>
        /// <param name="isReadOnly"></param>
        /// <param name="isBrowsable"></param>
        public NetEnvironmentProperty(NetEnvironment3D environment, NetEnvironmentPropertyType type, string category, string caption, object defaultValue, object value, bool isReadOnly, bool isBrowsable)
        {
            // The 3D counterpart; with m_netEnvironment left null, GetValue and SetValue take
            // their 3D branches.
            this.m_netEnvironment3D = environment;
            this.m_propertyType = type;
            this.m_category = category;
            this.m_caption = caption;
            this.m_defaultValue = defaultValue;
            this.m_value = value;
            this.m_isReadOnly = isReadOnly;
            this.m_isBrowsable = isBrowsable;
        }

        /// <summary>
        ///  获取属性值
        /// </summary>
        /// <returns></returns>
        protected object GetValue()
        {
            // The result falls back to the cached value for every type not handled below,
            // including field names, tolerance, filter and target datasource, and also when no
            // environment is set.
            object value = m_value;
            if (m_netEnvironment != null)
            {
                switch (this.PropertyType)
                {
                    case NetEnvironmentPropertyType.IsUsingRuleField:
                        // The boolean flag becomes a resource text regardless of m_value, e.g. a
                        // true IsUsingRuleField yields String_IsUsing and a false one yields
                        // String_IsNotUsing.
                        if (m_netEnvironment.IsUsingRuleField)
                        {
                            value = NetworkAnalystResources.String_IsUsing;
                        }
                        else
                        {
                            value = NetworkAnalystResources.String_IsNotUsing;
                        }
                        break;
                    case NetEnvironmentPropertyType.IsUsingTurnDataset:
                        if (m_netEnvironment.IsUsingTurnDataset)
                        {
                            value = NetworkAnalystResources.String_IsUsing;
                        }
                        else
                        {
                            value = NetworkAnalystResources.String_IsNotUsing;
                        }
                        break;
                    // The direction field is read from the environment instead of from the cache.
                    case NetEnvironmentPropertyType.DirectionField:
                        value = this.m_netEnvironment.DirectionField;
                        break;
                    default:
                        break;
                }
            }
            else if (m_netEnvironment3D != null)
            {
                // Same mapping as the 2D branch, read from the 3D environment.
                switch (this.PropertyType)
                {
                    case NetEnvironmentPropertyType.IsUsingRuleField:
                        if (this.m_netEnvironment3D.IsUsingRuleField)
                        {
                            value = NetworkAnalystResources.String_IsUsing;
                        }
                        else
                        {
                            value = NetworkAnalystResources.String_IsNotUsing;
                        }
                        break;
                    case NetEnvironmentPropertyType.IsUsingTurnDataset:
                        if (m_netEnvironment3D.IsUsingTurnDataset)
                        {
                            value = NetworkAnalystResources.String_IsUsing;
                        }
                        else
                        {
                            value = NetworkAnalystResources.String_IsNotUsing;
                        }
                        break;
                    case NetEnvironmentPropertyType.DirectionField:
                        value = this.m_netEnvironment3D.DirectionField;
                        break;
                    default:
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// 给属性赋值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected  bool SetValue(object value)
        {
            // Stays false for types without a case (NetworkDataset, IsUsingRuleField,
            // IsUsingTurnDataset) and when neither environment is set, so the Value setter then
            // keeps its old cache.
            bool isSuccess = false;
            if (m_netEnvironment != null)
            {
                NetEnvironmentPropertyType type = this.PropertyType;
                switch (type)
                {
                    case NetEnvironmentPropertyType.FTWeightField:
                        // Only entry 0 of WeightFieldInfos is written, and only when the
                        // collection is non-empty; with no entries the write is skipped and false
                        // is returned. Convert.ToString turns a null value into an empty string.
                        if (m_netEnvironment != null && m_netEnvironment.WeightFieldInfos.Count > 0)
                        {
                            m_netEnvironment.WeightFieldInfos[0].FTWeightField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.TFWeightField:
                        if (m_netEnvironment != null && m_netEnvironment.WeightFieldInfos.Count > 0)
                        {
                            m_netEnvironment.WeightFieldInfos[0].TFWeightField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.NodeIDField:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.NodeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeIDField:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.EdgeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.FNodeIDField:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.FNodeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.TNodeIDField:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.TNodeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.Tolerance:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.Tolerance = Convert.ToDouble(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeFilter:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.EdgeFilter = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.TargetDatasource:
                        if (m_netEnvironment != null)
                        {
                            // The value is taken as a datasource alias and looked up in the active
                            // workspace; a negative index clears TargetDatasource to null, yet the
                            // write still counts as a success.
                            String valueString = Convert.ToString(value);
                            Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                            int index = datasources.IndexOf(valueString);
                            if (index >= 0)
                            {
                                m_netEnvironment.TargetDatasource = datasources[index];
                            }
                            else
                            {
                                m_netEnvironment.TargetDatasource = null;
                            }
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.NodeNameField:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.NodeNameField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeNameField:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.EdgeNameField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.DirectionField:
                        if (m_netEnvironment != null)
                        {
                            m_netEnvironment.DirectionField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (m_netEnvironment3D != null)
            {
                // The 3D branch mirrors the 2D cases one for one, with the same conversions and
                // the same entry-0 rule for weight fields.
                switch (this.PropertyType)
                {
                    case NetEnvironmentPropertyType.FTWeightField:
                        if (m_netEnvironment3D != null && m_netEnvironment3D.WeightFieldInfos.Count > 0)
                        {
                            m_netEnvironment3D.WeightFieldInfos[0].FTWeightField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.TFWeightField:
                        if (m_netEnvironment3D != null && m_netEnvironment3D.WeightFieldInfos.Count > 0)
                        {
                            m_netEnvironment3D.WeightFieldInfos[0].TFWeightField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.NodeIDField:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.NodeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeIDField:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.EdgeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.FNodeIDField:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.FNodeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.TNodeIDField:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.TNodeIDField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.Tolerance:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.Tolerance = Convert.ToDouble(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeFilter:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.EdgeFilter = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.TargetDatasource:
                        if (m_netEnvironment3D != null)
                        {
                            // Same alias lookup as the 2D branch; an alias that is not found
                            // clears the 3D target datasource.
                            String valueString = Convert.ToString(value);
                            Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                            int index = datasources.IndexOf(valueString);
                            if (index >= 0)
                            {
                                m_netEnvironment3D.TargetDatasource = datasources[index];
                            }
                            else
                            {
                                m_netEnvironment3D.TargetDatasource = null;
                            }
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.NodeNameField:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.NodeNameField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeNameField:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.EdgeNameField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    case NetEnvironmentPropertyType.DirectionField:
                        if (m_netEnvironment3D != null)
                        {
                            m_netEnvironment3D.DirectionField = Convert.ToString(value);
                            isSuccess = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取表达式
        /// </summary>
        public object GetExpression()
        {
            // Stays null when no environment is set or when the dialog is not confirmed with OK.
            object value = null;

            // Only numeric field types are offered to the expression dialog, the same numeric
            // types used for the weight-field choices in CustomNetEnvironment.GetAvailableItems.
            List<FieldType> fieldTypes = new List<FieldType>() { FieldType.Double, FieldType.Int16, FieldType.Int32, FieldType.Single, FieldType.Int64 };
            SuperMap.Desktop.UI.SQLExpressionForm sqlForm = null;

            if (this.m_netEnvironment != null)
            {
                // The dialog is built over a static-cursor recordset of the network dataset;
                // NetDataset must be non-null, and Value must be non-null for ToString to succeed.
                sqlForm = new SuperMap.Desktop.UI.SQLExpressionForm(m_netEnvironment.NetDataset.GetRecordset(false, CursorType.Static), fieldTypes);
                sqlForm.SQLSentence = this.Value.ToString();
            }
            else if (this.m_netEnvironment3D != null)
            {
                sqlForm = new SuperMap.Desktop.UI.SQLExpressionForm(m_netEnvironment3D.NetDataset.GetRecordset(false, CursorType.Static), fieldTypes);
                sqlForm.SQLSentence = this.Value.ToString();
            }

            // ShowDialog runs only when a dialog was created, and only OK yields the edited SQL
            // sentence.
            if (sqlForm != null && sqlForm.ShowDialog() == DialogResult.OK)
            {
                value = sqlForm.SQLSentence;
            }

            return value;
        }

    }
}
