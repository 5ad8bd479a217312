/*
 * Menu item that saves network analysis results for the active net instance. On click, the first
 * active element decides the scope: a top-level element (no parent) saves all of its child
 * elements, and otherwise the owner's current selection is saved. It then builds a proposed
 * dataset name from the instance name and element captions. Depending on the instance type and on
 * whether the selection holds a result route, it either saves directly through SaveResultDataset
 * or opens an export dialog. Any exception has its stack trace written to the application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class SaveResultToolStripMenuItem : ToolStripMenuItemBase
    {
         public SaveResultToolStripMenuItem(_AnalystParameter owner)
            : base(owner,NetworkAnalystResources.String_SaveResultToDataset)
        {
            this.m_type = ToolStripMenuItemType.SaveResult;
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                // Only the first active element is consulted, and it decides both the scope and
                // the name.
                NetElement element = this.m_owner.ActiveNetInstance.ActiveElements[0];
                NetElementCollection selectedElements = new NetElementCollection(this.m_owner.ActiveNetInstance);
                if (element.Parent == null)
                {
                    selectedElements = element.NetElements;
                }
                else
                {
                    selectedElements = this.m_owner.GetSelectElements();
                }
                string defaultName = this.m_owner.ActiveNetInstance.Name;
                string name = String.Empty;
                if (this.m_owner.ActiveNetInstance.InstanceType == InstanceType.TraceFindPath
                    || this.m_owner.ActiveNetInstance.InstanceType == InstanceType.TraceSingle
                    || this.m_owner.ActiveNetInstance.InstanceType == InstanceType.TraceMulti)
                {
                    // For the three trace instance types, the last two characters of the instance
                    // name are dropped, so "Trace_1" becomes "Trace".
                    defaultName = defaultName.Substring(0, defaultName.Length - 2);
                }

                // The instance-name prefix is left out only for a closest-facility instance with
                // exactly one selected child element, so that name is just the element's caption.
                if (!(this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindClosestFacility
                    && element.Parent != null && selectedElements.Count == 1))
                {
                    name = defaultName + "_";
                }
                // A top-level element contributes its own caption, several selected children
                // contribute their parent's caption, and a single child contributes its own
                // caption.
                if (element.Parent == null)
                {
                    name = name + element.Caption;
                }
                else if (selectedElements.Count > 1)
                {
                    name = name + element.Parent.Caption;
                }
                else
                {
                    if (this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindClosestFacility)
                    {
                        // Closest-facility captions have the arrow replaced by "To", so "A→B"
                        // becomes "AToB".
                        name = name + element.Caption.Replace("→", "To");
                    }
                    else
                    {
                        name = name + element.Caption;
                    }

                    
                }
                // One result-route element in the selection is enough to treat the whole set as
                // routes.
                bool isRoute = false;
                foreach (NetElement selectedElement in selectedElements)
                {
                    if (selectedElement.ElementType == ElementType.ResultRoute)
                    {
                        isRoute = true;
                        break;
                    }
                }
                if (isRoute)
                {
                    // Service-area routes are saved straight to a dataset, and other route results
                    // go through FormExportRoute with the proposed name.
                    if (this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindServiceArea)
                    {
                        this.m_owner.ActiveNetInstance.SaveResultDataset(selectedElements, name);
                    }
                    else
                    {
                        FormExportRoute form = new FormExportRoute(selectedElements, this.m_owner.ActiveNetInstance, name);
                        form.ShowDialog();
                    }
                }
                else
                {
                    if (this.m_owner.ActiveNetInstance.InstanceType == InstanceType.TraceFindPath
                        || this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindClosestElement
                        || this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindConnectedElement
                        || this.m_owner.ActiveNetInstance.InstanceType == InstanceType.TraceSingle
                        || this.m_owner.ActiveNetInstance.InstanceType == InstanceType.FindCriticalElement)
                    {
                        // For these instance types, a selection of more than one element is saved
                        // directly and the method returns. A single element falls through to
                        // FormExport.
                        if (selectedElements.Count > 1)
                        {
                            this.m_owner.ActiveNetInstance.SaveResultDataset(selectedElements, name);
                            return;
                        }
                    }
                    // The elements to export are handed over through ExportElements, and the
                    // proposed name goes to the constructor.
                    FormExport form = new FormExport(this.m_owner, false, name) { ExportElements = selectedElements };
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
        }
    }
}
