/*
 * Supports MapControl at design time with an editor and a designer. MapControlEditor shows
 * MapControlEditorForm inside a "Load Map" designer transaction, announcing the change before the
 * dialog opens and confirming it only when the dialog returns OK. MapControlDesigner copies script
 * and image files and updates Web.config when it is initialized, reporting each failure in a
 * message box instead of throwing. It offers Load, Refresh and Clear verbs, each of which changes
 * MapUrl and then marks the designer dirty so the preview is rebuilt. The preview shows an img
 * element pointing at the unescaped MapUrl, or a text placeholder when MapUrl is empty.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Windows.Forms;

using SuperMap.IS.Utility;
using SuperMap.IS.WebControls.Utility;

namespace SuperMap.IS.WebControls.Design
{
    public class MapControlEditor : System.Windows.Forms.Design.WindowsFormsComponentEditor
    {
        /// <summary>
        /// 连接属性编辑器
        /// </summary>
        /// <param name="context"></param>
        /// <param name="component"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public override bool EditComponent(ITypeDescriptorContext context, object component, IWin32Window owner)
        {
            MapControl mapControl = component as MapControl;
            if (mapControl == null)
            {
                // Any component that is not a MapControl is rejected with an ArgumentException
                // that uses a localized message.
                throw new ArgumentException(WebControlUtility.TextResources.GetString("MapControlEditor_Des_Argument"), "component");
            }

            // An unsited control has no services, so the dialog is still shown but with no
            // transaction and no change notifications.
            IServiceProvider serviceProvider = mapControl.Site;
            IComponentChangeService changeService = null;
            DesignerTransaction transaction = null;
            bool succeeded = false;
            try
            {
                if (serviceProvider != null)
                {
                    IDesignerHost host = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
                    transaction = host.CreateTransaction("Load Map");
                    changeService = (IComponentChangeService)serviceProvider.GetService(typeof(IComponentChangeService));
                    if (changeService != null)
                    {
                        try
                        {
                            // Announces the change before the dialog opens; if source control
                            // checkout is canceled, the method returns false and the finally block
                            // cancels the transaction.
                            changeService.OnComponentChanging(mapControl, null);
                        }
                        catch (CheckoutException ex)
                        {
                            if (ex == CheckoutException.Canceled)
                            {
                                return false;
                            }
                            throw ex;
                        }
                    }
                }
                try
                {
                    MapControlEditorForm dg = new MapControlEditorForm(mapControl);
                    if (dg.ShowDialog(owner) == DialogResult.OK)
                    {
                        succeeded = true;
                    }
                }
                finally
                {
                    if (succeeded && changeService != null)
                    {
                        // Only an OK result raises OnComponentChanged, so a canceled dialog leaves
                        // no change notification.
                        changeService.OnComponentChanged(mapControl, null, null, null);
                    }
                }
            }
            finally
            {
                if (transaction != null)
                {
                    // An OK result commits the "Load Map" transaction as a single unit; any other
                    // outcome, including an exception, cancels it.
                    if (succeeded)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Cancel();
                    }
                }
            }
            return succeeded;
        }
    }

    [LicenseProvider(typeof(MapControlLicenseProvider))]
    public class MapControlDesigner : ControlDesigner
    {
        private DesignerVerbCollection m_verbs;
        private MapControl m_mapControl;

        public MapControlDesigner()
        {
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            try
            {
                // A component that is not a MapControl throws here and is reported by the outer
                // catch below.
                m_mapControl = (MapControl)component;
                //此处要先把相应的脚本文件复制到ScriptFiles文件夹下

                bool scriptsCreated = true;
                // The non-short-circuit &= still calls every CreateScriptFile after an earlier one
                // fails, and any failure produces a single message.
                scriptsCreated &= DesignerUtility.CreateScriptFile(m_mapControl, "SMISMapControlIE");
                scriptsCreated &= DesignerUtility.CreateScriptFile(m_mapControl, "SMISCustomEvents");
                scriptsCreated &= DesignerUtility.CreateScriptFile(m_mapControl, "SMISMapControlNS");
                scriptsCreated &= DesignerUtility.CreateScriptFile(m_mapControl, "wz_jsgraphics");

                if (!scriptsCreated)
                {
                    MessageBox.Show("Error occurs when creating script file. " + m_mapControl.ID + "  may not run correctly.");
                }

                bool bCreateImageFileSucceed = true;
                //此处要先把相应的图片文件复制到Image文件夹下
                bCreateImageFileSucceed &= DesignerUtility.CreateImageFile(m_mapControl, "Rolling.gif");
                bCreateImageFileSucceed &= DesignerUtility.CreateImageFile(m_mapControl, "QuickPan_L.gif");
                bCreateImageFileSucceed &= DesignerUtility.CreateImageFile(m_mapControl, "QuickPan_R.gif");
                bCreateImageFileSucceed &= DesignerUtility.CreateImageFile(m_mapControl, "QuickPan_U.gif");
                bCreateImageFileSucceed &= DesignerUtility.CreateImageFile(m_mapControl, "QuickPan_D.gif");
                bCreateImageFileSucceed &= DesignerUtility.CreateImageFile(m_mapControl, "spacer.gif");

                if ( !bCreateImageFileSucceed )
                {
                    MessageBox.Show("Error occurs when creating image files. \n"+ m_mapControl.ID + " may not run correctly.");
                }
                try
                {
                    // A false result and a thrown exception are reported separately; only the
                    // exception message includes the detail text.
                    if ( !DesignerUtility.UpdateWebConfig(m_mapControl) )
                    {
                        MessageBox.Show("Error occurs when updating Web.config. \n" + m_mapControl.ID + " may not run correctly.");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error occurs when updating Web.config. \n" + m_mapControl.ID + " may not run correctly.\n Detail: " + ex.Message);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error occurs when initializing mapControl designer. \n Detail: " + e.Message);
            }

        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // As in the layer designer, verbs supplied by the base designer replace this
                // designer's own three verbs.
                if (base.Verbs.Count != 0)
                {
                    return base.Verbs;
                }
                if (m_verbs == null)
                {
                    m_verbs = new DesignerVerbCollection();
                    // The order is Load, Refresh, Clear; the handlers toggle m_verbs[2] as the
                    // Clear verb.
                    m_verbs.Add(new DesignerVerb(SR.GetString("MapControlDesigner_Verbs_LoadMap"), new EventHandler(OnItemLoadMapSelected)));
                    m_verbs.Add(new DesignerVerb(SR.GetString("MapControlDesigner_Verbs_RefreshMap"), new EventHandler(OnItemRefreshMapSelected)));
                    m_verbs.Add(new DesignerVerb(SR.GetString("MapControlDesigner_Verbs_ClearMap"), new EventHandler(OnItemClearMapSelected)));                        
                }
                return m_verbs;
            }
        }

        private void OnItemLoadMapSelected(object sender, EventArgs e)
        {
            MapControlEditor basicMapEditor = new MapControlEditor();
            // The one-argument EditComponent overload ends in the override above, without an owner
            // window; it returns true only when the dialog was accepted.
            bool result = basicMapEditor.EditComponent(Component);
            if (result) // need to reload property values when return true
            {
                m_verbs[2].Enabled = true;
                //修复bug:不设置IsDirty为true，在从属性窗口修改MapUrl时刷新页面，此时的MapUrl是修改后的，
                //而设计界面仍然停留在这之前刷新的那张图片（就是这个图片忽悠了我们去修改MapUrl）。
                IsDirty = true;
                UpdateDesignTimeHtml();
            }
        }

        private void OnItemRefreshMapSelected(object sender, EventArgs e)
        {
            // The control's default map image supplies the new URL; a null image leaves the
            // properties and the preview unchanged.
            MapImage mapImage = m_mapControl.GetDefaultMapImage();
            if (mapImage == null)
            {
                return;
            }
            // Writes the image's MapUrl into both MapUrl and Test; the preview refreshes and Clear
            // is enabled only when UpdateProps returns true.
            if(DesignerUtility.UpdateProps(m_mapControl,
                new string[] { "MapUrl", "Test" }, new object[] { mapImage.MapUrl, mapImage.MapUrl }))
            {
                m_verbs[2].Enabled = true;
                //修复bug:不设置IsDirty为true，在从属性窗口修改MapUrl时刷新页面，此时的MapUrl是修改后的，
                //而设计界面仍然停留在这之前刷新的那张图片（就是这个图片忽悠了我们去修改MapUrl）。
                IsDirty = true;
                UpdateDesignTimeHtml();
            }
        }

        private void OnItemClearMapSelected(object sender, EventArgs e)
        {
            // Sets MapUrl to an empty string through the property descriptor and then resets it,
            // so the property ends at its default value.
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(Component)["MapUrl"];
            descriptor.SetValue(Component, "");
            descriptor.ResetValue(Component);
            m_verbs[2].Enabled = false;
            //修复bug:不设置IsDirty为true，在从属性窗口修改MapUrl时刷新页面，此时的MapUrl是修改后的(是空)，
            //但设计界面仍然停留在这之前的图片
            IsDirty = true;
            UpdateDesignTimeHtml();
        }

        public override bool DesignTimeHtmlRequiresLoadComplete
        {
            get
            {
                // Returning true makes the host wait until the page has finished loading before it
                // requests the design-time HTML.
                return true;
            }
        }

        public override string GetDesignTimeHtml()
        {
            string html = String.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                string style = m_mapControl.ControlStyle.GetStyleAttributes(m_mapControl).Value;

                // Width and Height are written with their unit text, for example 300px.
                sb.Append(
                    String.Format("<div width=\"{0}\" height=\"{1}\" " +
                    "style=\"{2}; {3};\">",
                    m_mapControl.Width, m_mapControl.Height, style,
                    m_mapControl.Style.Value));

                if (m_mapControl.MapUrl != null && m_mapControl.MapUrl.Length > 0)
                {
                    // MapUrl is unescaped before it is used as the image source, so an encoded
                    // character such as %20 becomes a space in src.
                    sb.Append(String.Format("<img width=\"{0}\" height=\"{1}\" src=\"{2}\" " +
                        "style=\"border:0px; text-align:center; vertical-align:center\" />",
                        m_mapControl.Width, m_mapControl.Height, Uri.UnescapeDataString(m_mapControl.MapUrl)));

                    if (m_mapControl.QuickPan.Enabled)
                    {
                        AppendQuickPan(sb);
                    }
                }
                else
                {
                    // With no MapUrl, the preview shows a caption containing the control's
                    // UniqueID instead of an image.
                    sb.Append(
                        "<span style=\"text-align:center;\">" +
                        "SuperMap IS Web Map Control "+m_mapControl.UniqueID+
                        "</span>");
                }
                sb.Append("</div>");

                html = sb.ToString();
            }
            catch (Exception ex)
            {
                html = GetErrorDesignTimeHtml(ex);
            }

            if (html == null || html.Length == 0)
            {
                html = GetEmptyDesignTimeHtml();
            }

            return html;
        }

        protected override string GetEmptyDesignTimeHtml()
        {
            // Used when no HTML was produced, asking the user to set MapUrl.
            return CreatePlaceHolderDesignTimeHtml("<center><b>Please Set the MapUrl property of this MapControl.</b></center>");
        }

        protected override string GetErrorDesignTimeHtml(Exception e)
        {
            return CreatePlaceHolderDesignTimeHtml("There was an error while rendering the ContactInfo control.");
        }

        private void AppendQuickPan(StringBuilder sb)
        {
        }
    }
}
