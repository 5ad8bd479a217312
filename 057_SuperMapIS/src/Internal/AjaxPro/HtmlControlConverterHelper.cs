/*
 * Parses a markup string into a server control tree by borrowing TemplateControl.ParseControl.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Internal.AjaxPro
{
    class HtmlControlConverterHelper:TemplateControl
    {
        internal static Control Parse(string controlString)
        {
            HtmlControlConverterHelper helperControl = new HtmlControlConverterHelper();
            // Gives the throwaway control the application root as its virtual path before parsing.
            helperControl.AppRelativeVirtualPath = "~";

            return helperControl.ParseControl(controlString);
        }
    }
}
