/*
 * Supplies the property grid with a drop-down of MapControl IDs. GetStandardValues scans the
 * design container's components, keeps each MapControl that is a Control with a non-empty
 * UniqueID, and returns those IDs sorted, while GetStandardValuesSupported switches the list on.
 */
namespace SuperMap.IS.WebControls {
    using System;
    using System.Collections;
    using System.Web.UI;
    using System.ComponentModel;

    /// <summary>
    /// 用于将地图服务控件(MapControl)的类型映射到一个控件的类型
    /// </summary>
    public class MapControlTypeConverter : StringConverter {
        /// <summary>
        /// 获取转换的控件类型
        /// </summary>
        public Type ControlType {
            get {
                return typeof(MapControl);
            }
        }
        /// <summary>
        /// 获取当前容器中转换的控件类型集合的值
        /// </summary>
        /// <param name="context">一个 ITypeDescriptorContext，它提供该转换器使用的格式上下文</param>
        /// <returns> 一个包含集合标准值的集合,给定格式上下文</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // Without a design context there is no container to scan, so the base StringConverter
            // result is returned.
            if (context == null) {
                return base.GetStandardValues(context);
            }
            ArrayList controlIds = new ArrayList();
            Control control;
            foreach (IComponent component in context.Container.Components) {
                if (ControlType.IsInstanceOfType(component)) {
                    control = component as Control;
                    // A match that is not a Control, or has no ID yet, is skipped, and repeated
                    // IDs are not removed.
                    if (control != null && control.UniqueID != null && control.UniqueID.Length > 0)
                        controlIds.Add(control.UniqueID);
                }
            }
            // The default comparer orders strings by culture-aware comparison, so for example
            // "Map10" sorts before "Map2".
            controlIds.Sort();
            return new StandardValuesCollection(controlIds.ToArray());
        }
        /// <summary>
        /// 获取当前是否支持一个标准值,该项使用指定的上下文
        /// </summary>
        /// <param name="context">一个 ITypeDescriptorContext，它提供该转换器使用的格式上下文</param>
        /// <returns>如果 GetStandardValues(null). 设置为 true 返回 true ，不应调用 false。</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            // GetStandardValuesExclusive is inherited and returns false, so the grid offers these
            // IDs but still accepts typed text.
            return true;
        }
    }
}
