/*
 * A base user control for realspace analysis panels. It holds a list of analyst instances and one
 * current instance, and assigning the list calls the virtual UpdateData, which is empty here so
 * subclasses can refresh their display. Two reflection helpers read a named public property from
 * an object and test whether a property has the same value across a list of objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class RealspaceSpatialAnalystControl : UIUserControl
    {
        private List<RealspaceAnalystInstance> m_analystInstances;
        private RealspaceAnalystInstance m_analystInstance;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The setter calls UpdateData on every assignment, including one with the same list or
        /// null, so an override should handle a null list.
        /// </summary>
        public virtual List<RealspaceAnalystInstance> AnalystInstances
        {
            get
            {
                return m_analystInstances;
            }
            set
            {
                m_analystInstances = value;
                UpdateData();
            }
        }

        /// <summary>
        /// Unlike AnalystInstances, assigning this does not call UpdateData.
        /// </summary>
        public virtual RealspaceAnalystInstance AnalystInstance
        {
            get
            {
                return m_analystInstance;
            }
            set
            {
                m_analystInstance = value;
            }
        }

        public RealspaceSpatialAnalystControl()
        {
            InitializeComponent();
        }

        public virtual void UpdateData()
        {
        }

        /// <summary>
        /// Looks up a public property by name on the object's runtime type. It returns null when no
        /// such property exists, when its value is null, or when anything throws (for example a
        /// null classInstance), and the exception's stack trace is logged.
        /// </summary>
        public object GetProperty(object classInstance, string propertyName)
        {
            object value = null;
            try
            {
                Type type = classInstance.GetType();
                PropertyInfo property = type.GetProperty(propertyName);
                if (property != null)
                {
                    value = property.GetValue(classInstance, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return value;
        }

        /// <summary>
        /// The property is resolved on the first object's type, and each later value is compared to
        /// the first with Equals, stopping at the first difference: values 1, 1, 2 give false at i
        /// = 2. It returns true for a single object, for an unknown property, and whenever an
        /// exception is caught, such as an empty list or a null first value.
        /// </summary>
        public bool IsPropertyValueSame(List<object> instances, string propertyName)
        {
            bool bIsSame = true;
            try
            {
                Type type = instances[0].GetType();
                PropertyInfo property = type.GetProperty(propertyName);
                if (property != null)
                {
                    object firstValue = property.GetValue(instances[0], null);
                    for (int i = 1; i < instances.Count; i++)
                    {
                        if (!firstValue.Equals(property.GetValue(instances[i], null)))
                        {
                            bIsSame = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bIsSame;
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
