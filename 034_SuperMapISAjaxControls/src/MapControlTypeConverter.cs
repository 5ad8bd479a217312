using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace SuperMap.IS.AjaxControls
{
	/// <summary>
	/// MapControlTypeConverter 类实现将 MapControl 类型和 String 类型之间的转换。
    /// 继承自 System.ComponentModel.StringConverter 类。
	/// </summary>
	/// <summary lang="en">
	/// MapControlTypeConverter is used for converting Type of MapControl to any other type and vice versa.
	/// Inherits from System.ComponentModel.StringConverter.
	/// </summary>
	public class MapControlTypeConverter : StringConverter
    {
        /// <summary>
        /// 地图控件类型。
        /// </summary>
        /// <summary lang="en">
        /// Type of MapControl.
        /// </summary>
        public Type ControlType
        {
            get
            {
                return typeof(MapControl);
            }
        }

        /// <summary>
        /// 返回指定上下文（context）中的标准值集合（collection）。
        /// </summary>
        /// <param name="context">返回的标准值集合的上下文（context）信息。</param>
        /// <returns>一个指定上下文（context）标准值集合。</returns>
        /// <summary lang="en">
        /// Returns a collection (StandardValuesCollection) of standard values for the specified context.
        /// </summary>
        /// <param name="context">Contains the context information that is used to retrieve the collection of standard values.</param>
        /// <returns>The collection of standard values for the specified context (StandardValuesCollection).</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (context == null)
            {
                // Without a context there is no container to search, so the base (empty) set is
                // returned.
                return base.GetStandardValues(context);
            }
                           
            ArrayList controlIds = new ArrayList();

            // Only components in the same design container are listed, so controls on other pages
            // are never offered.
            foreach (IComponent com in context.Container.Components)
            {
                if (this.ControlType.IsInstanceOfType(com))
                {
                    Control control = com as Control;
                    // Controls with no UniqueID cannot be referenced by ID, so they are skipped.
                    if (control != null && control.UniqueID != null && control.UniqueID.Length > 0)
                    {
                        controlIds.Add(control.UniqueID);                        
                    }                    
                }
            }

            // Sorting gives the property grid a stable alphabetical drop-down, not one in
            // container order.
            controlIds.Sort();

            return new StandardValuesCollection(controlIds.ToArray());
        }
    
        /// <summary>
        /// 返回是否 Options 列表是可选的。
        /// </summary>
        /// <param name="context">提供的格式上下文。</param>
        /// <returns>如果应该显示 Options 列表则为 true，否则返回 false。</returns>
        /// <summary lang="en">
        /// Returns whether options list is an optional.
        /// </summary>
        /// <param name="context">The formatting context.</param>
        /// <returns>True if Option list is displayed, else false.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Always true, so the property grid shows a drop-down; exclusivity is left to the base
            // default, so free text stays allowed.
            return true;
        }
    }
}
