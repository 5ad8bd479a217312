/*
 * Applies a saved style template to the layout elements the base class selects. The caller is a
 * drop-down button, and either opening the drop-down or calling Run builds a template picker and
 * shows it under the button. When the user picks a file, its XML is read into a GeoStyle and
 * passed to SetEnableGeoStyle, which merges it through ChangeGeoStyle. How much of the template is
 * copied depends on EnableType. Subclasses set EnableType, GeometryType and m_funID.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionStyleTemplate : _CtrlActionLayoutStyleBase
    {
        /// <summary>
        /// The DropDown subscription goes through a WeakEventHandler. RemoveDelegateCode gives that
        /// wrapper the means to detach itself from buttonDropDown.DropDown. Caller must be an
        /// IButtonDropDown, or the subscription throws.
        /// </summary>
        public _CtrlActionStyleTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonDropDown buttonDropDown = this.Caller as IButtonDropDown;
            this.WeakEventDelegate = new System.EventHandler(this.dropdownButton_DropDown);
            WeakEventHandler weakHandler;
            weakHandler = new WeakEventHandler(this.WeakEventDelegate);
            weakHandler.RemoveDelegateCode = delegate(System.EventHandler weakEventHandler)
            {
                buttonDropDown.DropDown -= weakEventHandler;
            };
            buttonDropDown.DropDown += weakHandler;
        }
        /// <summary>
        /// Set by subclasses. It picks the symbol type and the template root folder the picker
        /// opens.
        /// </summary>
        protected GeometryType m_geometryType;
        protected GeometryType GeometryType
        {
            set
            {
                m_geometryType = value;
            }
            get
            {
                return m_geometryType;
            }
        }

        /// <summary>
        /// The picker shown last. It is replaced on each show and is read by Check.
        /// </summary>
        private _StyleTemplatePickerDropDown m_styleTemplatePickerDropDown;
        private EventHandler WeakEventDelegate;
        /// <summary>
        /// Builds a new picker each time and subscribes to its path change. It fills in the
        /// workspace resources and the symbol type and template root for m_geometryType. It then
        /// shows the picker at the caller's left and bottom screen bounds and gives it focus.
        /// </summary>
        private void ShowSymbolPickerControl()
        {
            try
            {
                m_styleTemplatePickerDropDown = new _StyleTemplatePickerDropDown();

                m_styleTemplatePickerDropDown.StylePathChanged += m_styleTemplatePickerDropDown_StylePathChanged;
                
                Resources resources = Application.ActiveApplication.Workspace.Resources;
                m_styleTemplatePickerDropDown.Resources = resources;
                m_styleTemplatePickerDropDown.SymbolType = _ControlRegularStyleTemplate.GetSymbolType(m_geometryType);
                m_styleTemplatePickerDropDown.StyleTemplatePath = CommonToolkit.PathWrap.GetTemplateFilePathRoot(m_geometryType);

                IBaseItem baseItem = Caller;
                m_styleTemplatePickerDropDown.Show(baseItem.DesktopBounds.Left, baseItem.DesktopBounds.Bottom);
                m_styleTemplatePickerDropDown.Focus();

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, m_funID);

            }
        }

        /// <summary>
        /// changeData must be a GeoStyle. For Line, only the line color, symbol and width are
        /// copied onto style. For Region, a clone of the template replaces the style, but the
        /// element's own line settings are put back, so only the other settings change. Any other
        /// type takes the template clone whole. If the cast fails, the error is logged and the
        /// original style is returned.
        /// </summary>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                GeoStyle geoStyleXml = (GeoStyle)changeData;
                if (this.EnableType == _StyleCtrlAction.EnableType.Line)
                {
                    style.LineColor = geoStyleXml.LineColor;
                    style.LineSymbolID = geoStyleXml.LineSymbolID;
                    style.LineWidth = geoStyleXml.LineWidth;
                }
                else if (this.EnableType == _StyleCtrlAction.EnableType.Region)
                {
                    // The copy has to be taken before style is reassigned, because the old line
                    // values are needed afterwards.
                    GeoStyle geoStyleTemp = new GeoStyle(style);
                    style = geoStyleXml.Clone();

                    style.LineColor = geoStyleTemp.LineColor;
                    style.LineSymbolID = geoStyleTemp.LineSymbolID;
                    style.LineWidth = geoStyleTemp.LineWidth;
                }
                else
                {
                    style = geoStyleXml.Clone();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// Follows the same rules as the overload above but parses the template from XML. For
        /// Region and other types it updates style in place with FromXML rather than replacing it.
        /// </summary>
        private GeoStyle ChangeGeoStyle(GeoStyle style, string xml)
        {
            try
            {
                if (this.EnableType == _StyleCtrlAction.EnableType.Line)
                {
                    GeoStyle geoStyleXml = new GeoStyle();
                    geoStyleXml.FromXML(xml);
                    style.LineColor = geoStyleXml.LineColor;
                    style.LineSymbolID = geoStyleXml.LineSymbolID;
                    style.LineWidth = geoStyleXml.LineWidth;                   
                }
                else if (this.EnableType == _StyleCtrlAction.EnableType.Region)
                {
                    GeoStyle geoStyleTemp = new GeoStyle(style);
                    style.FromXML(xml);
                  
                    style.LineColor = geoStyleTemp.LineColor;
                    style.LineSymbolID = geoStyleTemp.LineSymbolID;
                    style.LineWidth = geoStyleTemp.LineWidth;
                }
                else
                {
                    style.FromXML(xml);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return style;
        }
        /// <summary>
        /// Empty or missing paths are skipped silently. Otherwise the whole file is parsed as
        /// GeoStyle XML and applied to the enabled elements.
        /// </summary>
        private void m_styleTemplatePickerDropDown_StylePathChanged(object sender, StylePathChangedEventArgs e)
        {
            Recordset recordset=null;
            try
            {
                if (!string.IsNullOrEmpty(e.StylePath) && System.IO.File.Exists(e.StylePath))
                {
                    string strFile = System.IO.File.ReadAllText(e.StylePath);
                    GeoStyle style = new GeoStyle();
                    style.FromXML(strFile);
                    SetEnableGeoStyle(style);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }
        /// <summary>
        /// Shows a wait cursor while the picker is built. Errors are swallowed so that the cursor
        /// is always restored.
        /// </summary>
        private void dropdownButton_DropDown(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form mainform = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
            mainform.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                ShowSymbolPickerControl();
            }
            catch
            {
            }
            mainform.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Does the same as the drop-down handler, and first logs the function use.
        /// </summary>
        public override void Run()
        {
            System.Windows.Forms.Form mainform = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
            mainform.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                ShowSymbolPickerControl();
            }
            catch
            {
            }

            mainform.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Checked while the last picker shown is still visible.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                if (m_styleTemplatePickerDropDown != null && m_styleTemplatePickerDropDown.Visible)
                {
                    state = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
