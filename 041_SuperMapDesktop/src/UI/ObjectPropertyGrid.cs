/*
 * Restricts PropertyGrid to showing ObjectPropertyCollection objects, with no sorting, toolbar or
 * help pane. The hidden and overridden setters ignore the values passed in: the sort is forced to
 * NoSort, and ToolbarVisible and HelpVisible always read false. The constructor starts the grid on
 * an empty collection.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    // 泛型属性列表的PropertyGrid,用于显示简单PropertyCollection对象，若其中的值只是对某个对象的引用，则
    // 新建一个中间对象来进行编辑。如：像素类型属性，就没有实际意义
    // 此类主要的目的，就是为了改变属性框的外观，而不是实现某种具体的功能。此类的对象，自行建立用于管理属性值
    // 的对象集合，只有此类对象集合才可以赋值给SelectedObject
    internal class ObjectPropertyGrid : PropertyGrid
    {
        /// <summary>
        /// 获取当前显示的属性集合,如果类型不匹配，返回null
        /// </summary>
        internal ObjectPropertyCollection ObjectPropertyCollection
        {
            get
            {
                // Returns null whenever the grid shows anything other than an
                // ObjectPropertyCollection.
                return base.SelectedObject as ObjectPropertyCollection;
            }
        }

        /// <summary>
        /// 设置要显示的属性集合
        /// </summary>
        new public object SelectedObject
        {
            set
            {
                // Null and objects of any other type are ignored, so the previous selection stays
                // shown.
                if (value == null)
                {
                    return;
                }
                if (value is ObjectPropertyCollection)
                {
                    base.SelectedObject = value;
                }
            }
            get
            {
                return base.SelectedObject;
            }
        }

        /// <summary>
        /// 设置属性显示方式，如：按字母排序，分类等因素
        /// </summary>
        new public PropertySort PropertySort
        {
            set
            {
                // The sort becomes NoSort whatever value is passed.
                base.PropertySort = PropertySort.NoSort;
            }
            get
            {
                return base.PropertySort;
            }
        }

        /// <summary>
        /// 是否显示工具栏
        /// </summary>
        public override bool ToolbarVisible
        {
            set
            {
                // The value passed is discarded, so the toolbar can never be turned on.
                base.ToolbarVisible = false;
            }
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否显示属性说明框，和工具栏无关因素
        /// </summary>
        public override bool HelpVisible
        {
            set
            {
                base.HelpVisible = false;
            }
            get
            {
                return false;
            }
        }

        internal ObjectPropertyGrid()
        {
            this.SelectedObject = new ObjectPropertyCollection();
            this.PropertySort = PropertySort.NoSort;
            this.ToolbarVisible = false;
            this.HelpVisible = false;
        }
    }
}
