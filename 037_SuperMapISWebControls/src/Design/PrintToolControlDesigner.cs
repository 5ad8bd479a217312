/*
 * Designer for the print tool that repeats the image-file creation step and renders any
 * design-time HTML error as an error block instead of letting it propagate.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using SuperMap.IS.WebControls.Utility;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

namespace SuperMap.IS.WebControls.Design
{
    public class PrintToolControlDesigner : BaseOneClickToolControlDesigner
    {

        public override void Initialize(IComponent component)
        {
            try
            {
                DesignerUtility.CreateToolImageFile(component);
            }
            catch
            { 
            }
            // The base Initialize calls CreateToolImageFile again before it links the map.
            base.Initialize(component);
        }

        public override String GetDesignTimeHtml()
        {
            try
            {
                string sHtmlResult = base.GetDesignTimeHtml();
                return sHtmlResult;
            }
            catch (Exception ex)
            {
                return base.GetErrorDesignTimeHtml(ex);
            }
        }

    }
}
