/*
 * Design-time setup for one-click tool controls: after base initialization it asks DesignerUtility
 * to create the tool's image file.
 */
using SuperMap.IS.AjaxControls;

namespace SuperMap.IS.AjaxControls.Design
{
    public class BaseOneClickToolControlDesigner : BaseControlDesigner
    {
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            // A failure to create the image file is swallowed, so initialization still completes.
            try
            {
                DesignerUtility.CreateToolImageFile(this.RootDesigner, (System.Web.UI.Control)component);
            }
            catch
            { }

            base.Initialize(component);
        }

    }
}
