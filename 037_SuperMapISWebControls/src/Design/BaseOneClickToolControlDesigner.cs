/*
 * Designer for one-click tool buttons that first asks DesignerUtility to create the tool's image
 * file, ignoring any failure, and then runs the base MapControlID linking.
 */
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
    public class BaseOneClickToolControlDesigner : BaseControlDesigner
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
            base.Initialize(component);
        }
    }
}
