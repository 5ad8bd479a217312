/*
 * Exposes one NetEnvironmentProperty as a PropertyDescriptor so a property grid can show and edit
 * it. Caption, description, category, value type, read-only and browsable state all come from the
 * wrapped property, and values are read from and written to it directly rather than to the
 * component passed in.
 */
using System;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    class NetEnvironmentPropertyDescriptor : PropertyDescriptor
    {
        private NetEnvironmentProperty m_property;

        public NetEnvironmentProperty Param
        {
            get
            {
                return m_property;
            }
        }
        /// <summary>
        /// 构造一个参数描述类
        /// </summary>
        /// <param name="property">描述的参数</param>
        public NetEnvironmentPropertyDescriptor(NetEnvironmentProperty property, Attribute[] attrs)
            : base(property.PropertyType.ToString(), attrs)
        {
            // The descriptor's name is the text of property.PropertyType, so two properties with
            // the same PropertyType get the same name.
            m_property = property;
        }

        /// <summary>
        /// 是否包含默认值
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override bool CanResetValue(object component)
        {
            // Reset is offered only when a default exists; ResetValue then copies that default in.
            return (m_property.DefaultValue != null);
        }

        public override Type ComponentType
        {
            // Reports the descriptor's own type rather than the type of the object being edited.
            get { return GetType(); }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override object GetValue(object component)
        {
            // The component argument is ignored; every value comes from the wrapped property.
            return m_property.Value;
        }

        /// <summary>
        /// 恢复参数值为参数的默认值
        /// </summary>
        /// <param name="component"></param>
        public override void ResetValue(object component)
        {
            if (m_property != null)
            {
                m_property.Value = m_property.DefaultValue;
            }
            OnValueChanged(component, EventArgs.Empty);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="component"></param>
        /// <param name="value"></param>
        public override void SetValue(object component, object value)
        {

            if (m_property != null)
            {
                // Choosing the expression entry in the grid swaps in the property's current
                // expression instead of the display text; a null value skips this swap and
                // reaches the null check below.
                if (value != null && value.ToString() == Properties.NetworkAnalystResources.String_Expression)
                {
                    value = m_property.GetExpression();
                }
                // For properties that disallow null, a null or empty input is replaced with the
                // current value, so the assignment below leaves it unchanged.
                if (!m_property.AllowNull)
                {
                    //如果参数不允许空
                    if (value == string.Empty || value == null)
                    {
                        value = GetValue(component);
                    }
                }
                m_property.Value = value;
            }

            // Listeners are notified after every SetValue call, whether or not the value changed.
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool ShouldSerializeValue(object component)
        {
            // False marks the value as never needing to be persisted by designer serialization.
            return false;
        }

        public override bool IsReadOnly
        {
            get { return m_property.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return m_property.ValueType; }
        }

        public override string Description
        {
            get { return m_property.Description; }
        }

        public override string Category
        {
            get { return m_property.Category; }
        }

        public override string DisplayName
        {
            get { return m_property.Caption; }
        }

        public override bool IsBrowsable
        {
            get { return m_property.IsBrowsable; }
        }
    }
}
