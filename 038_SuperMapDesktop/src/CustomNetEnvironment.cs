/*
 * Builds the property-grid model for a 2D network analysis environment. The constructor stores the
 * NetEnvironment and fills a list of NetEnvironmentProperty objects, each bound to that same
 * environment and tagged with a NetEnvironmentPropertyType. GetPropertyDescriptors turns that
 * list, in order, into descriptors and attaches a TypeConverterStrings converter or a FormEditor
 * editor according to the type. GetAvailableItems and OpenPropertySettingForm map a descriptor's
 * Name back to the enum to supply drop-down choices or to open a dialog, so descriptor names must
 * equal enum member names. Values are read and written through the property objects, which work on
 * the environment directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于CustomNetEnvironment与CustomNetEnvironmentDescriptor之间的协议
    /// </summary>
    class CustomNetEnvironment : CustomAnalystSetting
    {
        /// <summary>
        /// The environment that every entry in m_properties is bound to; the choice lists and
        /// dialogs below also read and edit it directly.
        /// </summary>
        NetEnvironment m_netEnviroment;
        /// <summary>
        /// Built once by InitializeProperties; its order is the order in which
        /// GetPropertyDescriptors emits descriptors.
        /// </summary>
        List<NetEnvironmentProperty> m_properties; // 属性列表

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomNetEnvironment(NetEnvironment settingObject)
            : base(settingObject)
        {
            // Assigned before InitializeProperties runs, because that method dereferences
            // m_netEnviroment for every initial value.
            this.m_netEnviroment = settingObject;
            InitializeProperties();
        }

        /// <summary>
        /// 初始化对象的属性列表，并给属性赋初值
        /// </summary>
        private void InitializeProperties()
        {
            // Each entry gets the same object as its default and its current value, and every
            // entry is browsable; only the network dataset, rule and turn-table entries are
            // created read-only.
            m_properties = new List<NetEnvironmentProperty>();

            // Resource-string category names group the entries into base, result and trace
            // sections; DirectionField is the only entry in the trace section.
            string categayNetworkAnalystBaseSettings = NetworkAnalystResources.String_NetworkAnalystBaseSettings;
            string categayNetworkAnalystResultSettings = NetworkAnalystResources.String_NetworkAnalystResultSettings;
            string categayNetworkAnalystTraceSettings = NetworkAnalystResources.String_NetworkAnalystTraceSettings;
            // Placeholder for the rule and turn-table entries; the text the grid shows for them is
            // recomputed from the environment's flags by NetEnvironmentProperty.GetValue.
            string isNotUsing = NetworkAnalystResources.String_IsNotUsing;

            // 网络数据集
            string NetDatasetIDs = string.Format("{0}@{1}", m_netEnviroment.NetDataset.Name, m_netEnviroment.NetDataset.Datasource.Alias);
            // The dataset is shown as "name@alias", e.g. a dataset Roads in a datasource with
            // alias Net gives "Roads@Net", so NetDataset and its Datasource must be non-null here.
            // SetValue has no case for this type, so it never writes back to the environment.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.NetworkDataset,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_NetworkDataset,
                    NetDatasetIDs,
                    NetDatasetIDs,
                    true,
                    true));

            // 权重字段
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.FTWeightField,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_FTWeightField,
                    m_netEnviroment.WeightFieldInfos[0].FTWeightField,
                    m_netEnviroment.WeightFieldInfos[0].FTWeightField,
                    false,
                    true));

            // Both weight entries read index 0 of WeightFieldInfos, so the environment needs at
            // least one weight field info; SetValue likewise writes only entry 0.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.TFWeightField,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_TFWeightField,
                    m_netEnviroment.WeightFieldInfos[0].TFWeightField,
                    m_netEnviroment.WeightFieldInfos[0].TFWeightField,
                    false,
                    true));

            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.NodeIDField,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_NodeIDField,
                    m_netEnviroment.NodeIDField,
                    m_netEnviroment.NodeIDField,
                    false,
                    true));

            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.EdgeIDField,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_EdgeIDField,
                    m_netEnviroment.EdgeIDField,
                    m_netEnviroment.EdgeIDField,
                    false,
                    true));

            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.FNodeIDField,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_FNodeIDField,
                    m_netEnviroment.FNodeIDField,
                    m_netEnviroment.FNodeIDField,
                    false,
                    true));

            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.TNodeIDField,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_TNodeIDField,
                    m_netEnviroment.TNodeIDField,
                    m_netEnviroment.TNodeIDField,
                    false,
                    true));

            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.Tolerance,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_NodeTolerance,
                    m_netEnviroment.Tolerance,
                    m_netEnviroment.Tolerance,
                    false,
                    true));

            // The filter text is edited through the SQL expression dialog that
            // OpenPropertySettingForm opens for this type.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.EdgeFilter,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_EdgeFilter,
                    m_netEnviroment.EdgeFilter,
                    m_netEnviroment.EdgeFilter,
                    false,
                    true));
            
            // The rule and turn-table entries are flagged read-only and get a FormEditor, whose
            // dialogs are handled in OpenPropertySettingForm.
            NetEnvironmentProperty isUsingRuleProperty = new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.IsUsingRuleField,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_Rule,
                    isNotUsing,
                    isNotUsing,
                    true,
                    true);
            m_properties.Add(isUsingRuleProperty);

            NetEnvironmentProperty isUsingTurnDatasetProperty = new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.IsUsingTurnDataset,
                    categayNetworkAnalystBaseSettings,
                    NetworkAnalystResources.String_TurnDataset,
                    isNotUsing,
                    isNotUsing,
                    true,
                    true);
            m_properties.Add(isUsingTurnDatasetProperty);

            // Shows the target datasource alias, so TargetDatasource must be non-null here;
            // SetValue maps a chosen alias back to a workspace datasource.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.TargetDatasource,
                    categayNetworkAnalystResultSettings,
                    NetworkAnalystResources.String_TargetDatasource,
                    m_netEnviroment.TargetDatasource.Alias,
                    m_netEnviroment.TargetDatasource.Alias,
                    false,
                    true));

            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.NodeNameField,
                    categayNetworkAnalystResultSettings,
                    NetworkAnalystResources.String_NodeNameField,
                    m_netEnviroment.NodeNameField,
                    m_netEnviroment.NodeNameField,
                    false,
                    true));

            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.EdgeNameField,
                    categayNetworkAnalystResultSettings,
                    NetworkAnalystResources.String_EdgeNameField,
                    m_netEnviroment.EdgeNameField,
                    m_netEnviroment.EdgeNameField,
                    false,
                    true));

            // The only trace-section entry; GetAvailableItems puts an empty string first in its
            // choice list.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment,
                    NetEnvironmentPropertyType.DirectionField,
                    categayNetworkAnalystTraceSettings,
                    NetworkAnalystResources.String_DirectionField,
                    m_netEnviroment.DirectionField,
                    m_netEnviroment.DirectionField,
                    false,
                    true));
        }

        /// <summary>
        /// 获取CustomNetEnvironment对应的CustomNetEnvironmentDescriptor对象
        /// </summary>
        /// <returns>CustomNetEnvironmentDescriptor对象</returns>
        internal override PropertyDescriptorCollection GetPropertyDescriptors()
        {
            // Passing null creates an empty collection that the loop fills in m_properties order.
            PropertyDescriptorCollection propertyDescriptors = new PropertyDescriptorCollection(null);

            foreach (NetEnvironmentProperty property in m_properties)
            {
                ArrayList attributes = new ArrayList();
                // Field and datasource entries get TypeConverterStrings, the three dialog-driven
                // entries get FormEditor as their UITypeEditor, and NetworkDataset and Tolerance
                // fall to the default case with no extra attribute.
                switch (property.PropertyType)
                {
                    case NetEnvironmentPropertyType.NodeIDField:
                    case NetEnvironmentPropertyType.EdgeIDField:
                    case NetEnvironmentPropertyType.FNodeIDField:
                    case NetEnvironmentPropertyType.TNodeIDField:
                    case NetEnvironmentPropertyType.FTWeightField:
                    case NetEnvironmentPropertyType.TFWeightField:
                    case NetEnvironmentPropertyType.TargetDatasource:
                    case NetEnvironmentPropertyType.NodeNameField:
                    case NetEnvironmentPropertyType.EdgeNameField:
                    case NetEnvironmentPropertyType.DirectionField:
                        attributes.Add(new TypeConverterAttribute(typeof(TypeConverterStrings)));
                        break;
                    case NetEnvironmentPropertyType.IsUsingRuleField:
                    case NetEnvironmentPropertyType.IsUsingTurnDataset:
                    case NetEnvironmentPropertyType.EdgeFilter:
                        attributes.Add(new EditorAttribute(typeof(FormEditor), typeof(UITypeEditor)));
                        break;
                    default:
                        break;
                }

                // An entry whose initial value was null gets no DefaultValueAttribute; Tolerance
                // always gets one, because a boxed double is never null.
                if (property.DefaultValue != null)
                {
                    attributes.Add(new DefaultValueAttribute(property.DefaultValue));
                }

                // ArrayList.ToArray(Type) yields a real Attribute[]; casting the object[] from the
                // parameterless ToArray would throw InvalidCastException.
                Attribute[] attributeArray = (Attribute[])attributes.ToArray(typeof(Attribute));

                propertyDescriptors.Add(new NetEnvironmentPropertyDescriptor(property, attributeArray));
            }

            return propertyDescriptors;
        }

        /// <summary>
        /// 获取属性的可选值
        /// 没有可选值的属性返回空数组
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        internal override string[] GetAvailableItems(PropertyDescriptor property)
        {
            // The empty array is returned for types with no case below, such as Tolerance or
            // NetworkDataset, and when the environment or its dataset is null.
            string[] strs = new string[0];
            if (property != null)
            {
                // This Enum.Parse is case-sensitive and throws ArgumentException if the
                // descriptor's Name is not a NetEnvironmentPropertyType member name.
                object enumObject = Enum.Parse(typeof(NetEnvironmentPropertyType), property.Name);
                NetEnvironmentPropertyType propertyType = (NetEnvironmentPropertyType)enumObject;

                switch (propertyType)
                {
                    // Weight fields list the network dataset's numeric fields and then append the
                    // expression resource string as the last choice, e.g. if GetFieldNames returns
                    // Length and Time the list is Length, Time, expression text.
                    case NetEnvironmentPropertyType.FTWeightField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Single, FieldType.Double }, true);

                            //权值字段比较特殊, 支持表达式
                            List<string> strList = new List<string>(strs);
                            strList.Add(NetworkAnalystResources.String_Expression);  // 作为可选项
                            strs = strList.ToArray();
                        }
                        break;
                    // Builds the same choice list as the FT weight field, repeated for the TF
                    // direction.
                    case NetEnvironmentPropertyType.TFWeightField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Single, FieldType.Double }, true);

                            //权值字段比较特殊, 支持表达式
                            List<string> strList = new List<string>(strs);
                            strList.Add(NetworkAnalystResources.String_Expression);  // 作为可选项
                            strs = strList.ToArray();
                        }
                        break;
                    // Node ID candidates come from the network dataset's ChildDataset and are
                    // limited to integer fields; the edge and from/to node ID lists come from the
                    // network dataset itself.
                    case NetEnvironmentPropertyType.NodeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset.ChildDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.FNodeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.TNodeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    // Target choices are the aliases of every datasource in the active workspace
                    // that is not read-only; unlike the other cases, this one does not check
                    // m_netEnviroment.
                    case NetEnvironmentPropertyType.TargetDatasource:
                        List<string> aliasList = new List<string>();
                        Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                        foreach (Datasource datasource in datasources)
                        {
                            if (!datasource.IsReadOnly)
                            {
                                aliasList.Add(datasource.Alias);
                            }
                        }
                        strs = aliasList.ToArray();
                        break;
                    // Name fields accept integer and character field types; node names again come
                    // from ChildDataset, edge names from the network dataset.
                    case NetEnvironmentPropertyType.NodeNameField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset.ChildDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Char, FieldType.Text, FieldType.WText}, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeNameField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            strs = GetFieldNames(m_netEnviroment.NetDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Char, FieldType.Text, FieldType.WText }, true);
                        }
                        break;
                    // An empty string is placed first so that no direction field can be chosen;
                    // the integer fields after it are requested with false as the last argument,
                    // unlike every other GetFieldNames call here.
                    case NetEnvironmentPropertyType.DirectionField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            List<string> lis = new List<string>();
                            lis.Add(string.Empty);
                            lis.AddRange(GetFieldNames(m_netEnviroment.NetDataset,
                                new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, false));
                            strs = lis.ToArray();
                        }
                        break;
                    default:
                        break;
                }

                return strs;
            }
            else
            {
                // A null descriptor is passed on to the base class implementation.
                return base.GetAvailableItems(property);
            }
        }

        /// <summary>
        /// 打开属性设置窗体
        /// </summary>
        /// <param name="context">元数据</param>
        /// <param name="value">值</param>
        /// <returns>设置后的值</returns>
        internal override object OpenPropertySettingForm(ITypeDescriptorContext context, object value)
        {
            object returnValue = value;
            // Unlike GetAvailableItems, this parse ignores case; a Name matching no enum member
            // still throws ArgumentException.
            NetEnvironmentPropertyType propertyType = (NetEnvironmentPropertyType)Enum.Parse(typeof(NetEnvironmentPropertyType), context.PropertyDescriptor.Name, true);

            switch (propertyType)
            {
                // The rule dialog receives the environment object itself and its result is not
                // checked; returnValue stays the incoming value, and the shown text is derived
                // again from IsUsingRuleField by NetEnvironmentProperty.GetValue.
                case NetEnvironmentPropertyType.IsUsingRuleField:
                    _FormRuleSetting ruleSettingForm = new _FormRuleSetting();
                    ruleSettingForm.Netvironment = m_netEnviroment;
                    ruleSettingForm.ShowDialog();

                    break;
                case NetEnvironmentPropertyType.IsUsingTurnDataset:
                    // The turn-table dialog is bound to the network analyst manager's active
                    // NetForm, not to m_netEnviroment; if no form is found, nothing opens and the
                    // value comes back unchanged.
                    NetworkAnalyst networkAnalyst = NetworkAnalyst.NetworkAnalystManager;
                    NetForm netAnalystForm = networkAnalyst.NetForms[networkAnalyst.ActiveForm];
                    if (netAnalystForm != null)
                    {
                        FormSetTurnTable formSetTab = new FormSetTurnTable(netAnalystForm);
                        formSetTab.ShowDialog();
                    } 
                    break;
                case NetEnvironmentPropertyType.EdgeFilter:
                    NetEnvironment netEnvironment = m_netEnviroment;
                    if (netEnvironment != null)
                    {
                        // The SQL dialog is limited to the network dataset and seeded with the
                        // current filter; only OK replaces the returned value, so Cancel keeps the
                        // old filter.
                        SuperMap.Desktop.UI.SQLExpressionForm sqlForm = new SuperMap.Desktop.UI.SQLExpressionForm(new SuperMap.Data.Dataset[] { netEnvironment.NetDataset });
                        sqlForm.SQLSentence = netEnvironment.EdgeFilter;
                        if (sqlForm.ShowDialog() == DialogResult.OK)
                        {
                            returnValue = sqlForm.SQLSentence;
                        }
                    }
                    break;
                default:
                    break;
            }
            return returnValue;
        }
    }
}
