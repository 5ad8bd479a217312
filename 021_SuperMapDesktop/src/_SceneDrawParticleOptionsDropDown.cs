/*
 * Hosts the scene particle options control inside a tool-strip drop-down. The control is wrapped
 * in a single control host sized to it, and that host is removed and disposed as the drop-down
 * closes, so each instance serves one opening.
 */
namespace SuperMap.Desktop
{
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Realspace;
    using SuperMap.Desktop.UI;

    internal class _SceneDrawParticleOptionsDropDown : SuperMap.Desktop.UI._CustomizeToolStripDropDown
    {
        private _SceneDrawParticleOptionsControl m_optiaonsControl;

        internal _SceneDrawParticleOptionsControl OptiaonsControl
        {
            get
            {
                return this.m_optiaonsControl;
            }
        }

        public _SceneDrawParticleOptionsDropDown()
        {
            this.m_optiaonsControl = new _SceneDrawParticleOptionsControl();
            // The host takes the control's width and height and the ribbon font, so the drop-down
            // matches the control's layout.
            ToolStripControlHost host1 = new ToolStripControlHost(this.m_optiaonsControl);
            host1.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
            host1.Size = new Size(this.m_optiaonsControl.Size.Width, this.m_optiaonsControl.Size.Height);
            Items.Add(host1);
            this.Closing += new ToolStripDropDownClosingEventHandler(this._SceneDrawParticleOptionsDropDown_Closing);
            base.Select();
        }

        private void _SceneDrawParticleOptionsDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                // The host is read before Items.Clear, after which index 0 would no longer exist;
                // the closing itself is not cancelled.
                ToolStripControlHost controlhost = this.Items[0] as ToolStripControlHost;
                this.Items.Clear();
                controlhost.Dispose();
            }
            catch
            {
            }
        }
    }
}
