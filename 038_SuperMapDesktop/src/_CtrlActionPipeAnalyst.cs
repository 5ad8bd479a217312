/*
 * Runs the pipe-analysis action for a 3D network layer. Before the base action starts, it checks
 * the license, offers to import the pipe marker and line symbol templates into the workspace, and
 * warns if the linked line dataset lacks the default symbol, rotation and scale fields. Symbol
 * import backs up the current marker, line and fill libraries first. When the base class builds
 * the network instance, AddElements gives it one begin-stop element, made the only active element,
 * and a result root.
 */
using System;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using System.Diagnostics;
using System.IO;
using SuperMap.UI;
using CommonToolkit = SuperMap.Desktop.UI.CommonToolkit;
using ApplicationInfoWrap = SuperMap.Desktop.CommonToolkit.ApplicationInfoWrap;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 管线分析
    /// </summary>
    class _CtrlActionPipeAnalyst : _CtrlActionInstance3D
    {
        private const string m_markerLibPath = @"..\Templates\NetworkAnalyst\Pipe3DMarker.sym";
        private const string m_lineLibPath = @"..\Templates\NetworkAnalyst\Pipe3DLine.lsl";
        public override Instance3DType InstanceType
        {
            get
            {
                return Instance3DType.PipeAnalyst;
            }
        }

        public _CtrlActionPipeAnalyst()
        {
        }

        public _CtrlActionPipeAnalyst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            // Masking keeps only the bits of CommunityBMapSeer that the desktop type has. The
            // check passes only when all of that flag's bits are present, so a desktop type with
            // just some of them is rejected.
            LicenseType licenseType = ApplicationInfoWrap.DesktopType & LicenseType.CommunityBMapSeer;
            if (licenseType != LicenseType.CommunityBMapSeer)
            {
                MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //导入符号库
            _FormImportSymbolLibraryConfirm formImportSymbolConfirm = new _FormImportSymbolLibraryConfirm();
            // Override import is forced on and its setting disabled, so the user can only accept
            // or decline the import as a whole.
            formImportSymbolConfirm.IsOverrideImport = true;
            formImportSymbolConfirm.IsOverrideImportSettingEnabled = false;
            formImportSymbolConfirm.ShowDialog();

            if (formImportSymbolConfirm.DialogResult == DialogResult.Yes)
            {
                // Saving comes before importing so the workspace's current symbols are written to
                // their library files before the overriding import replaces entries.
                this.SaveCurrentSymbolLibrary();
                this.ImportAutoMapSymbolLibrary(formImportSymbolConfirm.IsOverrideImport);
            }
            // A missing field only shows a suggestion. The action still continues to base.Run.
            bool isExisted = this.IsDefaultFieldExisted();
            if (!isExisted)
            {
                MessageBox.Show(NetworkAnalystResources.String_Msg_SuggestBuildPipe, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
            }

            base.Run();
        }

        /// <summary>
        /// 检查关联的线数据集中是否存在默认的字段
        /// </summary>
        /// <returns></returns>
        private bool IsDefaultFieldExisted()
        {
            // Starts as true, so a missing layer, a non-vector dataset or a dataset without a
            // child dataset all count as "fields exist" and give no warning.
            bool result = true;
            Layer3D layer = this.GetLayer();
            if (layer != null)
            {
                DatasetVector dtLine = NetworkAnalystHelper.GetDataset(layer) as DatasetVector;
                if (dtLine != null && dtLine.ChildDataset != null)
                {
                    // False if any of eight default fields is missing: the line symbol field on
                    // the line dataset, or the marker symbol field or any of the six marker
                    // rotation/scale fields on its child dataset.
                    if (string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine, "LineSymbolID")) || string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine.ChildDataset, "MarkerSymbolID")) || string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine.ChildDataset, "Marker3DRotateX")) || string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine.ChildDataset, "Marker3DRotateY")) || string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine.ChildDataset, "Marker3DRotateZ")) || string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine.ChildDataset, "Marker3DScaleX")) || string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine.ChildDataset, "Marker3DScaleY")) || string.IsNullOrEmpty(NetworkAnalystHelper.GetDefaultField(dtLine.ChildDataset, "Marker3DScaleZ")))
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        private void SaveCurrentSymbolLibrary()
        {
            try
            {
                // Each destination path comes from SymbolLibraryWrap. The three writes share one
                // try block, so a failure on the marker write also skips the line and fill writes.
                string markerLibraryPath = SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.GetSymbolMarkerLibraryPath();
                string lineLibraryPath = SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.GetSymbolLineLibraryPath();
                string fillLibraryPath = SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.GetSymbolFillLibraryPath();

                Application.ActiveApplication.Workspace.Resources.MarkerLibrary.ToFile(markerLibraryPath);
                Application.ActiveApplication.Workspace.Resources.LineLibrary.ToFile(lineLibraryPath);
                Application.ActiveApplication.Workspace.Resources.FillLibrary.ToFile(fillLibraryPath);
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged, and the exception is not rethrown, so Run
                // continues to the import even if the backup failed.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        private void ImportAutoMapSymbolLibrary(bool isOverride)
        {
            try
            {
                // The template path is relative to the application base directory. GetFullPath
                // collapses the "..", so a base of D:\Desktop\Bin\ gives
                // D:\Desktop\Templates\NetworkAnalyst\Pipe3DMarker.sym.
                string markerLibraryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_markerLibPath);
                markerLibraryPath = Path.GetFullPath(markerLibraryPath);
                SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.MarkerLibrary, markerLibraryPath, isOverride);

                string lineLibraryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_lineLibPath);
                lineLibraryPath = Path.GetFullPath(lineLibraryPath);
                // If the marker import throws, this line import is skipped, because both share the
                // same try block.
                SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.LineLibrary, lineLibraryPath, isOverride);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        protected override void AddElements(NetInstance3D networkInstance)
        {
            NetElement3D currentElement = networkInstance.CreateNetElement(NetworkAnalystResources.String_PipeStop, Element3DType.BeginStop);
            // The list is cleared first so the new begin stop becomes the only active element.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(currentElement);
            networkInstance.CreateNetElement(NetworkAnalystResources.String_AnalstResult, Element3DType.ResultRoot);
        }
    }
}
