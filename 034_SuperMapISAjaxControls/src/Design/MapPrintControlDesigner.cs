/*
 * Gives the ASP.NET page designer its view of the print control. Initialize binds to the component
 * and creates its script file. The design surface then shows a bordered box sized like the control
 * instead of the print layout.
 */
using System;
using System.Web.UI.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;

namespace SuperMap.IS.AjaxControls.Design
{
    /// <summary>
    /// <para>
    /// MapPrintControlDesigner 提供页面运行时打印控件的布局设计
    /// </para>
    /// </summary>
    public class MapPrintControlDesigner : ControlDesigner
    {
        private MapPrintControl control;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // Any component that is not a MapPrintControl is rejected with ApplicationException
            // before the script file is created.
            this.control = component as MapPrintControl;

            if (this.control == null)
            {
                throw new ApplicationException(Resources.MapPrintControlDesigner_Des_error);
            }

            DesignerUtility.CreateScriptFile(this.RootDesigner, this.control, "SMISMapPrint");
        }

        public override string GetDesignTimeHtml()
        {
            // Width and Height are Units, so with the toolbox size the style reads width: 590px;
            // height: 410px.
            string content = "<div style=\"border: black thin solid; width: "
                + control.Width + "; height: " + control.Height + "\">";

            content += "only displayed in run-time. </div>";

            return content;
        }
		protected override string GetEmptyDesignTimeHtml() 
		{
			string strResult = "<div>Please set the MapControlID, MapControlPage properties.</div>";
			return strResult;
		}
    }
}
