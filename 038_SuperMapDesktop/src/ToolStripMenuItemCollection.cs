/*
 * Holds tool-strip items and finds them by menu item type. The Separator type always returns the
 * one separator this collection creates, whether or not it has been added to the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    class ToolStripMenuItemCollection : List<ToolStripItem>
    {        
        private ToolStripSeparator toolStripSeparator;

        public ToolStripMenuItemCollection()
        {
            toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Size = new Size(149, 6);
        }

        public ToolStripItem this[ToolStripMenuItemType type]
        {
            get
            {
                return Find(type);
            }
        }

        /// <summary>
        /// For other types, the result is the first ToolStripMenuItemBase whose Type matches, or
        /// null. Plain tool-strip items without a type are skipped.
        /// </summary>
        private ToolStripItem Find(ToolStripMenuItemType type)
        {
            ToolStripItem item = null;
            if(type == ToolStripMenuItemType.Separator)
            {
                item = toolStripSeparator;
            }
            else
            {
                foreach (ToolStripItem tsi in this)
                {
                    ToolStripMenuItemBase toolStripMenuItem = tsi as ToolStripMenuItemBase;
                    if (toolStripMenuItem != null)
                    {
                        if (toolStripMenuItem.Type.Equals(type))
                        {
                            item = tsi;
                            break;
                        }
                    }
                }
            }
            return item;
        }
    }
}
