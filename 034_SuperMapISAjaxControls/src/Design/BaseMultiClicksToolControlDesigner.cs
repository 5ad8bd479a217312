/*
 * Supplies the design-time behaviour of multi-click tool controls. When the designer is attached,
 * it asks DesignerUtility to create the tool's image and cursor files through the root designer,
 * and it swallows any failure there. When the design surface asks for markup, it draws the
 * control's inactive image as one img tag. Width and height attributes are written only when both
 * dimensions are set; otherwise the inline style alone sizes the image. Rendering errors become
 * the base designer's error markup instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;

using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using SuperMap.IS.AjaxControls;


namespace SuperMap.IS.AjaxControls.Design
{
    /// <summary>
    /// <para type="description">
    /// <see cref="BaseMultiClicksToolControl"/> 的呈现基类，提供 <see cref="BaseMultiClicksToolControl"/> 设计时的行为。
    /// </para>
    /// </summary>
    public class BaseMultiClicksToolControlDesigner : BaseControlDesigner
    {
        /// <summary>
        /// <para type="method">
        /// 重写的初始化方法
        /// </para>
        /// <para type="description">
        /// 初始化控件设计器的实例，并将其与指定组件相关联。
        /// </para>
        /// </summary>
        /// <param name="component">
        /// <para type="argument">IComponent</para>
        /// <para type="description">要相关的上层组件，即 <see cref="BaseMultiClicksToolControl"/> 对象。</para>
        /// </param>
        public override void Initialize(IComponent component)
        {
            // Base initialization runs before the file helpers below, which read RootDesigner from
            // this designer.
            base.Initialize(component);
            // Failure to create the image or cursor files is swallowed, so the designer still
            // loads without them.
            try
            {
                // This cast throws for a component that is not a web Control, and the empty catch
                // absorbs that too.
                System.Web.UI.Control targetControl = (System.Web.UI.Control)component;
                DesignerUtility.CreateToolImageFile(RootDesigner, targetControl);
                DesignerUtility.CreateToolCursorFile(RootDesigner, targetControl);
            }
            catch
            {
            }

            base.Initialize(component);
        }

        /// <summary>
        /// <para type="method">
        /// 重写的设计时呈现方法
        /// </para>
        /// <para type="description">
        /// 获取该控件在设计时的呈现内容。在此处呈现其对应的未激活图片。
        /// </para>
        /// </summary>
        /// <returns>
        /// <para type="return">string</para>
        /// <para type="description">该控件在设计时的呈现内容。</para>
        /// </returns>
        public override string GetDesignTimeHtml()
        {
            try
            {
                // The as-cast yields null for any other component type, which falls back to the
                // default base rendering.
                BaseMultiClicksToolControl control = this.Component as BaseMultiClicksToolControl;
                if (control == null)
                {
                    return base.GetDesignTimeHtml();
                }

                string html = string.Empty;
                // Example: Width 32px with Height left unset takes this branch, so only src and
                // style are written.
                if (control.Width == Unit.Empty || control.Height == Unit.Empty)
                {
                    html = string.Format(CultureInfo.InvariantCulture,
                                    "<img src=\"{0}\" style=\"{1}\" />",
                                    control.InactiveImageUrl,
                                    control.Style.Value
                                    );
                }
                else
                {
                    // Both dimensions are set here, so they are written as explicit width and
                    // height attributes alongside the style.
                    html = string.Format(CultureInfo.InvariantCulture,
                                    "<img src=\"{0}\" width=\"{1}\" height=\"{2}\" style=\"{3}\" />",
                                    control.InactiveImageUrl,
                                    control.Width,
                                    control.Height,
                                    control.Style.Value
                                    );
                }
                return html;
            }
            catch(Exception ex)
            {
               // An exception while building the tag becomes the base error block on the design
               // surface instead of breaking the designer.
               return base.GetErrorDesignTimeHtml(ex); 
            }
        }
    }

}
