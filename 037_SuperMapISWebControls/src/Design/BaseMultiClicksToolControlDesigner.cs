/*
 * Shows multi-click tool controls at design time. On initialization it tries to copy the tool's
 * button images and cursor file into the web project through DesignerUtility, and ignores any
 * failure. When the designer asks for markup, it renders the control as a single img tag that
 * shows its inactive image. Width and height attributes are written only when both are set;
 * otherwise only the inline style is applied.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls.Design
{
    /// <summary>
    /// 多次点击工具控件的设计器
    /// </summary>
    public class BaseMultiClicksToolControlDesigner : BaseControlDesigner
    {

        public override void Initialize(IComponent component)
        {
            // Copying the files is best effort, so an exception here must not stop the base
            // designer from initializing.
            try
            {
                DesignerUtility.CreateToolImageFile(component);
                DesignerUtility.CreateToolCursorFile(component);
            }
            catch
            {
            }
            // The base initialization runs after the file copies, whether or not they succeeded.
            base.Initialize(component);
        }

        public override string GetDesignTimeHtml()
        {
            try
            {
                //获取控件
                BaseMultiClicksToolControl toolControl = this.Component as BaseMultiClicksToolControl;

                // Any other component type falls back to the base designer's markup.
                if (toolControl == null)
                {
                    return base.GetDesignTimeHtml();
                }

                string strHtml = string.Empty;
                // If either dimension is Unit.Empty, both attributes are left out and the browser
                // uses the image's natural size.
                if (toolControl.Width == Unit.Empty || toolControl.Height == Unit.Empty)
                {
                    strHtml = string.Format("<img src=\"{0}\" style=\"{1}\" />",
                                           toolControl.InactiveImageUrl, toolControl.Style.Value);
                }
                else
                {
                    strHtml = string.Format("<img src=\"{0}\" width=\"{1}\" height=\"{2}\" style=\"{3}\" />",
                                           toolControl.InactiveImageUrl, toolControl.Width,toolControl.Height, toolControl.Style.Value);
                    
                }

                return strHtml;
                
               
            }
            catch (Exception ex)
            {
                // A failure while building the markup is shown as the designer's error markup
                // instead of being thrown to the host.
                return base.GetErrorDesignTimeHtml(ex);
            }
        }
    }
}
