/*
 * Designer for the print tool. It creates the tool image before running the inherited
 * initialization. If building the design-time HTML throws, it renders an error block instead.
 */
using System;


namespace SuperMap.IS.AjaxControls.Design
{
    public class PrintToolControlDesigner : BaseOneClickToolControlDesigner
    {
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            try
            {
                DesignerUtility.CreateToolImageFile(this.RootDesigner, (System.Web.UI.Control)component);
            }
            catch
            { }
            base.Initialize(component);
        }

        public override string GetDesignTimeHtml()
        {
            try
            {
                string designTimeHtml = base.GetDesignTimeHtml();
                return designTimeHtml;
            }
            catch (Exception ex)
            {
                // GetErrorDesignTimeHtml turns the exception into markup, so the design surface
                // shows the problem rather than failing to render.
                return GetErrorDesignTimeHtml(ex);
            }


        }
    }
}
