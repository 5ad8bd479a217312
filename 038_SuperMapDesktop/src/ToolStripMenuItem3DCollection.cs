/*
 * Holds three-dimensional menu items as a list and lets callers fetch one by its
 * ToolStripMenuItem3DType through the indexer, which calls Find. For the Separator type, Find
 * returns the one separator made by the constructor; for other types it scans the list for the
 * first matching item.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>
    /// ToolStripMenuItem3DCollection封装了一个 ToolStripMenuItem3DType类型的集合。
    /// </para>
    /// <para>
    /// 将三维的菜单类型（<see cref="ToolStripMenuItem3DType"/>）和菜单项相对应，并将对应关系封装在一个集合中，后续通过菜单类型和菜单集合的对应关系实现类的后续对象的实例化等操作。
    /// </para>
    /// </summary>
    internal class ToolStripMenuItem3DCollection : List<ToolStripItem>
    {
        /// <summary>
        /// Created once per collection and never added to the list; every Separator lookup returns
        /// this same object.
        /// </summary>
        private ToolStripSeparator toolStripSeparator;


        /// <summary>
        /// 构造函数，初始化集合
        /// </summary>
        public ToolStripMenuItem3DCollection()
        {
            this.toolStripSeparator = new ToolStripSeparator();
            this.toolStripSeparator.Size = new Size(149, 6);
        }

        /// <summary>
        /// 获取指定 ToolStripMenuItem3DType类型对应的项并作为 ToolStripMenuItem 返回。
        /// </summary>
        /// <param name="type">ToolStripMenuItem3DType类型</param>
        /// <returns>ToolStripItem对象<see cref=" ToolStripMenuItem "/></returns>
        public ToolStripItem this[ToolStripMenuItem3DType type]
        {
            get { return Find(type); }
        }

        /// <summary>
        /// 根据指定的菜单类型查找与之对应的菜单项
        /// </summary>
        /// <param name="type">菜单类型，对应<see cref="ToolStripMenuItem3DType"/></param>
        /// <returns>菜单项，一个ToolStripItem对象 <see cref="ToolStripItem"/></returns>
        private ToolStripItem Find(ToolStripMenuItem3DType type)
        {
            ToolStripItem item = null;
            if (type == ToolStripMenuItem3DType.Separator)
            {
                item = this.toolStripSeparator;
            }
            else
            {
                // Items that are not ToolStripMenuItem3DBase are skipped and the first match wins;
                // when nothing matches, null is returned, so callers of the indexer must handle a
                // null item.
                foreach (ToolStripItem current in this)
                {
                    ToolStripMenuItem3DBase toolStripMenuItem3DBase = current as ToolStripMenuItem3DBase;
                    if (toolStripMenuItem3DBase != null && toolStripMenuItem3DBase.Type.Equals(type))
                    {
                        item = current;
                        break;
                    }
                }
            }
            return item;
        }
    }
}
