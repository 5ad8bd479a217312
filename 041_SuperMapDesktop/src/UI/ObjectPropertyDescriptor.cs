/*
 * Adapts an ObjectProperty to PropertyDescriptor so a property grid can show and edit it. Name,
 * display name, type, category, description, read-only and browsable state are all read from the
 * wrapped object. The component argument of GetValue and SetValue is ignored, so the value lives
 * in ObjectProperty.CurrentValue. SetValue and ResetValue both write CurrentValue and then raise
 * OnValueChanged for the component.
 */
using System;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 对象属性描述器
    /// 本类中的大部分属性直接代理自其所包含的ObjectPropertyObject对象
    /// </summary>
    internal class ObjectPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The wrapped property. Every overridden member dereferences it, so it must be non-null
        /// for the descriptor to work.
        /// </summary>
        protected ObjectProperty m_objectProperty;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="propObj">ObjectProperty对象</param>
        /// <param name="attrs">其他MemberDescriptor配置</param>
        internal ObjectPropertyDescriptor(ObjectProperty propObj, Attribute[] attrs)
            : base(propObj.ObjectName, attrs)
        {
            if (propObj != null)
            {
                this.m_objectProperty = propObj;
            }
            else
            {
                this.m_objectProperty = null;
            }
        }

        /// <summary>
        /// 指定属性是否为只读
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return m_objectProperty.ReadOnly;
            }
        }

        /// <summary>
        /// 获取指定组件的当前值
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override object GetValue(object component)
        {
            // Returns the same value whatever component is passed.
            return m_objectProperty.CurrentValue;
        }

        /// <summary>
        /// 组件类型
        /// </summary>
        public override Type ComponentType
        {
            // Reports the descriptor's own type, not the type of the edited object.
            get { return this.GetType(); }
        }

        /// <summary>
        /// 设置Component的值，
        /// 注意ObjectPropertyDescriptor对象的综合使用特性来区分不同的SubObject的值
        /// </summary>
        /// <param name="com">组件</param>
        /// <param name="value">值</param>
        public override void SetValue(object com, object value)
        {
            m_objectProperty.CurrentValue = value;
            // Notifies handlers registered for com through AddValueChanged, so a grid bound to it
            // can refresh.
            this.OnValueChanged(com, EventArgs.Empty);
        }

        /// <summary>
        /// 指定属性的类型
        /// </summary>
        public override Type PropertyType
        {
            get { return this.m_objectProperty.ObjectType; }
        }

        /// <summary>
        /// 重设为默认值
        /// </summary>
        /// <param name="com"></param>
        public override void ResetValue(object com)
        {
            // Copies DefaultValue into CurrentValue, then notifies the same way as SetValue.
            m_objectProperty.CurrentValue = m_objectProperty.DefaultValue;
            this.OnValueChanged(com, EventArgs.Empty);
        }

        /// <summary>
        /// 指定此属性是否应进行持久化。也就是指定此字段是否用于属性列表中
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        public override bool ShouldSerializeValue(object com)
        {
            // True only when both values are non-null and differ by the current value's Equals. A
            // default of 0 and a current value of 5 gives true; a null current or default value
            // gives false. A boxed int 5 against a boxed double 5.0 also counts as different,
            // because Int32.Equals rejects a double.
            bool isSerialization = false;
            object value = m_objectProperty.CurrentValue;
            if (m_objectProperty.DefaultValue != null && value != null)
            {
                isSerialization = !value.Equals(m_objectProperty.DefaultValue);
            }
            else
            {
                isSerialization = false;
            }
            return isSerialization;
        }


        /// <summary>
        /// 这个函数在属性网格的顶部显示“还原”。
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        public override bool CanResetValue(object com)
        {
            // True whenever a non-null default exists, even if the current value already equals
            // it. An exception while reading DefaultValue yields false.
            bool isResetValue = false;
            try
            {
                if (m_objectProperty.DefaultValue != null)
                {
                    isResetValue = true;
                }
            }
            catch
            {
            }
            return isResetValue;
        }



        public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter)
        {
            // Returns the base implementation's child descriptors unchanged for any instance.
            PropertyDescriptorCollection childProperties = base.GetChildProperties(instance, filter);
            if (instance is Point2D)
            {
                return childProperties;
            }
            else
            {
                return childProperties;
            }
        }

        /// <summary>
        /// 对象属性描述
        /// </summary>
        public override string Description
        {
            get
            {
                return m_objectProperty.Description;
            }
        }

        /// <summary>
        /// 属性分类
        /// </summary>
        public override string Category
        {
            get { return m_objectProperty.Category; }
        }

        /// <summary>
        /// 显示在属性窗体中的名称
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return m_objectProperty.ObjectName;
            }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        public override bool IsBrowsable
        {
            get
            {
                return m_objectProperty.Browsable;
            }
        }

        /// <summary>
        /// 获取对象属性
        /// </summary>
        public object ObjectProperty
        {
            get
            {
                // Typed as object, so callers must cast to ObjectProperty to use it.
                return this.m_objectProperty;
            }
        }

    }
}
