/*
 * Menu-item base for a 3D analyst panel: it keeps the owning panel and an item kind, and
 * subclasses turn a click into a call on the owner. The move-up item tells its owner to move the
 * selected tree node up.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class ToolStripMenuItem3DBase : ToolStripMenuItem
    {
        protected _AnalystParameter3D m_owner;
        protected ToolStripMenuItem3DType m_type;

        public ToolStripMenuItem3DBase(_AnalystParameter3D owner, string caption)
            : base(caption)
        {
            this.m_owner = owner;
            // The item's Name is the caption text it was created with, so lookups by name use the
            // displayed caption.
            this.Name = this.Text;
        }

        public ToolStripMenuItem3DType Type
        {
            get
            {
                return this.m_type;
            }
        }

        /// <summary>
        /// Empty hook; subclasses can override it to update their checked state.
        /// </summary>
        public virtual void IsChecked()
        {
        }

        public virtual void IsEnabled()
        {
        }
    }


    internal class MoveUpToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public MoveUpToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_MoveUp)
        {
            this.m_type = ToolStripMenuItem3DType.MoveUp;
        }

        protected override void OnClick(EventArgs e)
        {
            // Base OnClick runs first so that Click subscribers see the event before the owner
            // moves the node.
            base.OnClick(e);
            this.m_owner.MoveUpSelectedTreeNode();

        }
    }
}
