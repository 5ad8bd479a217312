/*
 * Exposes a network analysis environment to a property grid as a custom list of properties.
 * CustomAnalystSetting implements ICustomTypeDescriptor by passing most calls to the default
 * reflection-based TypeDescriptor. The attribute-filtered GetProperties overload instead returns
 * the virtual GetPropertyDescriptors. Subclasses override that method, along with
 * GetAvailableItems for value lists and OpenPropertySettingForm for dialog editors.
 * CustomNetEnvironment3D fills its list of NetEnvironmentProperty entries once, in its
 * constructor, from a NetEnvironment3D. Each time descriptors are requested, it wraps each entry
 * in a NetEnvironmentPropertyDescriptor whose attributes select a string list converter or a form
 * editor. Field lists come from GetFieldNames, filtered by field type and by whether system fields
 * are included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using SuperMap.Data;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;
using System.Linq;

namespace SuperMap.Desktop
{
    internal class CustomAnalystSetting : ICustomTypeDescriptor
    {
        /// <summary>
        /// The one-argument constructor sets this field and m_settingObject to the same object; the
        /// parameterless constructor leaves both null.
        /// </summary>
        private object m_displaySetting = null;
        private object m_settingObject = null;
        private string[] m_sortNames = null;
        public virtual object DisplaySetting
        {
            get
            {
                return m_displaySetting;
            }
            set
            {
                m_displaySetting = value;
            }
        }
        public object SettingObject
        {
            get
            {
                return m_settingObject;
            }
            set
            {
                m_settingObject = value;
            }
        }
        public string[] SortNames
        {
            get
            {
                return m_sortNames;
            }
            set
            {
                m_sortNames = value;
            }
        }
        /// <summary>
        /// Leaves all three fields null, so DisplaySetting and SettingObject read null until
        /// assigned.
        /// </summary>
        public CustomAnalystSetting()
        {
        }
        public CustomAnalystSetting(object settingObject)
        {
            m_settingObject = settingObject;
            m_displaySetting = settingObject;
        }

        #region CustomTypeDescriptor

        public AttributeCollection GetAttributes()
        {
            // Passing true tells TypeDescriptor to skip this ICustomTypeDescriptor and use
            // reflection; without it the call would come back into this method and recurse.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// Returns the reflected public properties of this object, not the custom list; only the
        /// attribute overload below goes through GetPropertyDescriptors.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(this, true);
        }

        /// <summary>
        /// The base returns an empty collection, so a grid bound to a plain CustomAnalystSetting
        /// through the attribute overload shows no rows.
        /// </summary>
        internal virtual PropertyDescriptorCollection GetPropertyDescriptors()
        {
            return new PropertyDescriptorCollection(null);
        }

        /// <summary>
        /// The attributes argument is not applied; every descriptor from GetPropertyDescriptors is
        /// returned whatever filter the caller passes.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetPropertyDescriptors();
        }

        /// <summary>
        /// Every descriptor is given this object as its owner, so property values are read and
        /// written against this wrapper and not against SettingObject.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// The base offers no choices; subclasses return the list of values for a property that
        /// uses a string list.
        /// </summary>
        internal virtual string[] GetAvailableItems(PropertyDescriptor property)
        {
            return new string[] { };
        }

        /// <summary>
        /// The base returns null; subclasses return the value chosen in a dialog, or the value that
        /// came in if nothing changed.
        /// </summary>
        internal virtual object OpenPropertySettingForm(ITypeDescriptorContext context, object value)
        {
            return null;
        }

        #endregion

        #region 用到的方法

        /// <summary>
        /// Walks dataset.FieldInfos in order and keeps a field's name only if its type passes the
        /// filter and, when containSystemField is false, it is not a system field. A null dataset
        /// gives an empty array. Example: with fieldTypes {Int32, Double} and containSystemField
        /// false, an Int32 user field is kept, a Text field is dropped, and an Int32 system field
        /// is dropped.
        /// </summary>
        internal string[] GetFieldNames(DatasetVector dataset, FieldType[] fieldTypes, bool containSystemField)
        {
            List<string> fieldNames = new List<string>();

            if (dataset != null)
            {
                List<FieldType> fieldTypeList = new List<FieldType>();

                if (fieldTypes != null && fieldTypes.Length > 0)
                {
                    fieldTypeList.AddRange(fieldTypes);
                }

                foreach (FieldInfo fieldInfo in dataset.FieldInfos)
                {
                    bool displayTheField = true;

                    // A null or empty fieldTypes means no type filter, so every field passes this
                    // step.
                    if (fieldTypes != null && fieldTypes.Length > 0)
                    {
                        displayTheField = fieldTypeList.Contains(fieldInfo.Type);
                    }

                    if (displayTheField)
                    {
                        bool isDisplayField = true;
                        // A field is kept if system fields are wanted or if the field is not a
                        // system field.
                        isDisplayField = containSystemField || !fieldInfo.IsSystemField;
                        if (isDisplayField)
                        {
                            fieldNames.Add(fieldInfo.Name);
                        }
                    }
                }
            }
            return fieldNames.ToArray();
        }

        #endregion 用到的方法
    }

    /// <summary>
    /// Wraps a NetEnvironment3D for the grid. The constructor builds the property entries once.
    /// GetPropertyDescriptors, GetAvailableItems and OpenPropertySettingForm then branch on each
    /// entry's NetEnvironmentPropertyType.
    /// </summary>
    internal class CustomNetEnvironment3D : CustomAnalystSetting
    {
        /// <summary>
        /// This is the same object the base class holds as SettingObject and DisplaySetting, typed
        /// so its network members can be read directly.
        /// </summary>
        NetEnvironment3D m_netEnviroment = null;
        List<NetEnvironmentProperty> m_properties = null;
        public CustomNetEnvironment3D(NetEnvironment3D settingObject)
            : base(settingObject)
        {
            m_netEnviroment = settingObject;
            InitializeProperties();
        }

        /// <summary>
        /// Creates one entry per environment setting, in grid order, and groups them under base,
        /// result and trace tab names. The current value is read from the environment as each entry
        /// is created. NetDataset and its Datasource, TargetDatasource and WeightFieldInfos must be
        /// non-null, and WeightFieldInfos needs at least one item; otherwise this throws during
        /// construction.
        /// </summary>
        private void InitializeProperties()
        {
            m_properties = new List<NetEnvironmentProperty>();
            string tabNameBaseSetttings = NetworkAnalystResources.String_NetworkAnalystBaseSettings;
            string tabNameResultSetttings = NetworkAnalystResources.String_NetworkAnalystResultSettings;
            string tabName3 = NetworkAnalystResources.String_NetworkAnalystTraceSettings;
            string boolTrue = NetworkAnalystResources.String_IsUsing;
            string boolFalse = NetworkAnalystResources.String_IsNotUsing;

            // Builds the network dataset label as name@alias; for example, a dataset Roads in
            // datasource alias Net shows as "Roads@Net".
            string dt = string.Format("{0}@{1}", m_netEnviroment.NetDataset.Name, m_netEnviroment.NetDataset.Datasource.Alias);
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.NetworkDataset, tabNameBaseSetttings,
                NetworkAnalystResources.String_NetworkDataset, dt, dt, true, true));
            // Both weight rows read only the first entry of WeightFieldInfos; any later entries
            // are not shown.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.FTWeightField, tabNameBaseSetttings,
                NetworkAnalystResources.String_FTWeightField, m_netEnviroment.WeightFieldInfos[0].FTWeightField, m_netEnviroment.WeightFieldInfos[0].FTWeightField, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.TFWeightField, tabNameBaseSetttings,
                NetworkAnalystResources.String_TFWeightField, m_netEnviroment.WeightFieldInfos[0].TFWeightField, m_netEnviroment.WeightFieldInfos[0].TFWeightField, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.NodeIDField, tabNameBaseSetttings,
                NetworkAnalystResources.String_NodeIDField, m_netEnviroment.NodeIDField, m_netEnviroment.NodeIDField, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.EdgeIDField, tabNameBaseSetttings,
                NetworkAnalystResources.String_EdgeIDField, m_netEnviroment.EdgeIDField, m_netEnviroment.EdgeIDField, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.FNodeIDField, tabNameBaseSetttings,
                NetworkAnalystResources.String_FNodeIDField, m_netEnviroment.FNodeIDField, m_netEnviroment.FNodeIDField, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.TNodeIDField, tabNameBaseSetttings,
                NetworkAnalystResources.String_TNodeIDField, m_netEnviroment.TNodeIDField, m_netEnviroment.TNodeIDField, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.Tolerance, tabNameBaseSetttings,
                NetworkAnalystResources.String_NodeTolerance, m_netEnviroment.Tolerance, m_netEnviroment.Tolerance, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.EdgeFilter, tabNameBaseSetttings,
                NetworkAnalystResources.String_EdgeFilter, m_netEnviroment.EdgeFilter, m_netEnviroment.EdgeFilter, false, true));
            // The rule row starts with the "not using" text whatever the environment holds;
            // changes to rules go through the dialog opened in OpenPropertySettingForm.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.IsUsingRuleField, tabNameBaseSetttings,
                NetworkAnalystResources.String_Rule, boolFalse, boolFalse, true, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.TargetDatasource, tabNameResultSetttings,
                NetworkAnalystResources.String_TargetDatasource, m_netEnviroment.TargetDatasource.Alias, m_netEnviroment.TargetDatasource.Alias, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.NodeNameField, tabNameResultSetttings,
                NetworkAnalystResources.String_NodeNameField, m_netEnviroment.NodeNameField, m_netEnviroment.NodeNameField, false, true));
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.EdgeNameField, tabNameResultSetttings,
                NetworkAnalystResources.String_EdgeNameField, m_netEnviroment.EdgeNameField, m_netEnviroment.EdgeNameField, false, true));
            // The direction field is the only entry placed under the third tab name.
            m_properties.Add(new NetEnvironmentProperty(m_netEnviroment, NetEnvironmentPropertyType.DirectionField, tabName3,
                NetworkAnalystResources.String_DirectionField, m_netEnviroment.DirectionField, m_netEnviroment.DirectionField, false, true));
        }

        #region CustomTypeDescriptor
        /// <summary>
        /// Builds a new descriptor collection on every call, in the order of m_properties. Each
        /// entry gets attributes chosen by its type: a string list converter for field and
        /// datasource choices, or a dialog editor for rule, turn table and filter settings. Entries
        /// of other types, such as the network dataset or tolerance, get no converter or editor
        /// attribute here.
        /// </summary>
        internal override PropertyDescriptorCollection GetPropertyDescriptors()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            Array allValues = Enum.GetValues(typeof(NetEnvironmentPropertyType));

            foreach (NetEnvironmentProperty property in m_properties)
            {
                ArrayList al = new ArrayList();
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
                        // TypeConverterStrings is attached to the properties whose values are
                        // chosen from a list; GetAvailableItems supplies that list for these same
                        // types.
                        al.Add(new TypeConverterAttribute(typeof(TypeConverterStrings)));
                        break;
                    case NetEnvironmentPropertyType.IsUsingRuleField:
                    case NetEnvironmentPropertyType.IsUsingTurnDataset:
                    case NetEnvironmentPropertyType.EdgeFilter:
                        // FormEditor is attached to the properties whose values come from a
                        // dialog; OpenPropertySettingForm handles these same three types.
                        al.Add(new EditorAttribute(typeof(FormEditor), typeof(UITypeEditor)));
                        break;
                }

                // A default value is added only when one exists, because DefaultValueAttribute
                // would otherwise carry null.
                if (property.DefaultValue != null)
                {
                    al.Add(new DefaultValueAttribute(property.DefaultValue));
                }

                // The direction field may be left empty, which matches the empty first choice that
                // GetAvailableItems puts in its list.
                if (property.PropertyType == NetEnvironmentPropertyType.DirectionField)
                {
                    property.AllowNull = true;
                }

                // ToArray with an element type gives a real Attribute[], so the cast succeeds; an
                // empty list gives an empty array.
                Attribute[] attrs = (Attribute[])al.ToArray(typeof(Attribute));

                pdc.Add(new NetEnvironmentPropertyDescriptor(property, attrs));
            }
            return pdc;
        }

        /// <summary>
        /// Maps the descriptor name back to its enum type and builds that property's choices from
        /// the network dataset, its ChildDataset or the workspace. A null property returns the base
        /// empty array. Types with no case here, such as Tolerance or the network dataset itself,
        /// return an empty array.
        /// </summary>
        internal override string[] GetAvailableItems(PropertyDescriptor property)
        {
            string[] items = new string[] { };
            if (property != null)
            {
                // The parse is case-sensitive and throws if the descriptor name is not an exact
                // enum member name.
                NetEnvironmentPropertyType envType = (NetEnvironmentPropertyType)Enum.Parse(typeof(NetEnvironmentPropertyType), property.Name);
                switch (envType)
                {
                    case NetEnvironmentPropertyType.FTWeightField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            items = GetFieldNames(m_netEnviroment.NetDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Single, FieldType.Double }, true);
                            // Numeric fields are offered first, and the expression entry is always
                            // added as the last choice; for example, fields {Length, Cost} become
                            // {Length, Cost, expression text}.
                            items = new List<string>(items) { NetworkAnalystResources.String_Expression }.ToArray();
                        }
                        break;
                    case NetEnvironmentPropertyType.TFWeightField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            items = GetFieldNames(m_netEnviroment.NetDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Single, FieldType.Double }, true);
                            items = new List<string>(items) { NetworkAnalystResources.String_Expression }.ToArray();
                        }
                        break;
                    case NetEnvironmentPropertyType.NodeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            // Node ID choices come from the ChildDataset of the network dataset,
                            // not from the network dataset itself; NodeNameField below does the
                            // same.
                            items = GetFieldNames(m_netEnviroment.NetDataset.ChildDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            items = GetFieldNames(m_netEnviroment.NetDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.FNodeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            items = GetFieldNames(m_netEnviroment.NetDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.TNodeIDField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            items = GetFieldNames(m_netEnviroment.NetDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.TargetDatasource:
                        List<string> listRelDataSourceTitles = new List<string>();
                        // This list depends only on the open workspace, so it is filled even when
                        // the environment or its dataset is null; read-only datasources are left
                        // out.
                        Datasources allDs = Application.ActiveApplication.Workspace.Datasources;

                        foreach (Datasource ds in allDs)
                        {
                            if (!ds.IsReadOnly)
                            {
                                listRelDataSourceTitles.Add(ds.Alias);
                            }
                        }
                        items = listRelDataSourceTitles.ToArray();
                        break;
                    case NetEnvironmentPropertyType.NodeNameField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            items = GetFieldNames(m_netEnviroment.NetDataset.ChildDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Char, FieldType.Text, FieldType.WText }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.EdgeNameField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            items = GetFieldNames(m_netEnviroment.NetDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Char, FieldType.Text, FieldType.WText }, true);
                        }
                        break;
                    case NetEnvironmentPropertyType.DirectionField:
                        if (m_netEnviroment != null && m_netEnviroment.NetDataset != null)
                        {
                            List<string> fields = new List<string>();
                            // The empty first entry lets the user clear the direction field;
                            // system fields are excluded for this list only, since it passes
                            // false.
                            fields.Add(string.Empty);
                            fields.AddRange(GetFieldNames(m_netEnviroment.NetDataset, new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 }, false));
                            items = fields.ToArray();
                        }
                        break;
                    default:
                        break;
                }
                return items;
            }
            return base.GetAvailableItems(property);
        }

        /// <summary>
        /// Starts from the incoming value and returns it unchanged unless the edge filter dialog
        /// ends with OK. The rule and turn table dialogs take effect through their own form
        /// objects, so the value shown in the grid does not change for them.
        /// </summary>
        internal override object OpenPropertySettingForm(ITypeDescriptorContext context, object value)
        {
            object newValue = value;
            // Unlike GetAvailableItems, this parse ignores case; context and its
            // PropertyDescriptor must be non-null.
            NetEnvironmentPropertyType envType = (NetEnvironmentPropertyType)Enum.Parse(typeof(NetEnvironmentPropertyType), context.PropertyDescriptor.Name, true);
            switch (envType)
            {
                case NetEnvironmentPropertyType.IsUsingRuleField:
                    _FormRuleSetting form = new _FormRuleSetting();
                    form.Netvironment = m_netEnviroment;
                    form.ShowDialog();
                    break;
                case NetEnvironmentPropertyType.IsUsingTurnDataset:
                    NetworkAnalyst mgr = NetworkAnalyst.NetworkAnalystManager;
                    // The turn table form is built for the active network form of the manager; if
                    // that lookup gives null, no dialog opens.
                    NetForm netForm = mgr.NetForms[mgr.ActiveForm];
                    if (netForm != null)
                    {
                        FormSetTurnTable formTurnTable = new FormSetTurnTable(netForm);
                        formTurnTable.ShowDialog();
                    }
                    break;
                case NetEnvironmentPropertyType.EdgeFilter:
                    if (m_netEnviroment != null)
                    {
                        // The expression dialog is given the network dataset and is seeded from
                        // the environment's current EdgeFilter, not from the incoming value.
                        SuperMap.Desktop.UI.SQLExpressionForm sqlExpressionForm = new SuperMap.Desktop.UI.SQLExpressionForm(new Dataset[] { m_netEnviroment.NetDataset });
                        sqlExpressionForm.SQLSentence = m_netEnviroment.EdgeFilter;
                        if (sqlExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            newValue = sqlExpressionForm.SQLSentence;
                        }
                    }
                    break;
            }
            return newValue;
        }
        #endregion
    }

}
