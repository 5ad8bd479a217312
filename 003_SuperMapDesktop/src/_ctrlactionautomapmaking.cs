/*
 * Runs the automatic map-making command. After a confirmation dialog, it can first write the
 * workspace's current marker, line and fill symbol libraries back to their files, then import
 * three bundled libraries, and finally open the map-making wizard. The three bundled paths are
 * built once per instance from a resource root, and the compare, import and replace helpers all
 * share them. Enable offers the command only while the workspace holds at least one writable
 * datasource. Each helper catches its own exceptions and writes the stack trace to the output
 * window.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionAutoMapMaking : CtrlAction
    {
        /// <summary>
        /// Each bundled path is the resource root plus a fixed file, one per library type (marker,
        /// line, fill). The helpers compare against, import from or load these exact strings.
        /// </summary>
        private string m_autoMapSymbolMarkerLibPath = Properties.CoreResources.String_AutoMapMaking_SymbolDictionaryPathRoot + @"StandardSymbol\Marker.sym";
        private string m_autoMapSymbolLineLibPath = Properties.CoreResources.String_AutoMapMaking_SymbolDictionaryPathRoot + @"StandardSymbol\Line.lsl";
        private string m_autoMapSymbolFillLibPath = Properties.CoreResources.String_AutoMapMaking_SymbolDictionaryPathRoot + @"StandardSymbol\Fill.bru";

        public _CtrlActionAutoMapMaking()
        {

        }

        /// <summary>
        /// A Yes result saves, then imports, then opens the wizard. A No result opens the wizard
        /// without touching the libraries. Any other dialog result ends the command with no wizard.
        /// </summary>
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapMake_AutoMapMaking);

            //判断是否更新符号库
            _FormImportSymbolLibraryConfirm formConfirm = new _FormImportSymbolLibraryConfirm();
            formConfirm.ShowDialog();
            // The choice is read from the form's DialogResult after the modal ShowDialog returns.
            if (formConfirm.DialogResult == DialogResult.Yes)
            {
                //导出之前，先将工作空间原始符号库导出
                SaveCurrentSymbolLibrary();
                //更新制图符号库
                ImportAutoMapSymbolLibrary(formConfirm.IsOverrideImport);
                _FormMapMakingWizard formWarning = new _FormMapMakingWizard();
                formWarning.ShowDialog();
            }
            else if (formConfirm.DialogResult == DialogResult.No)
            {
                _FormMapMakingWizard formWarning = new _FormMapMakingWizard();
                formWarning.ShowDialog();
            }
        }

        /// <summary>
        /// Returns true only when all three workspace library paths equal the bundled paths
        /// exactly, using ordinal, case-sensitive Equals. An exception in any path getter is logged
        /// and yields false.
        /// </summary>
        private bool IsAutoMapSymbolLibraryInWorkspace()
        {
            bool result = false;

            try
            {
                string symbolMarkerLibPath = UI.CommonToolkit.SymbolLibraryWrap.GetSymbolMarkerLibraryPath();//来自工作空间中的点符号库
                string symbolLineLibPath = UI.CommonToolkit.SymbolLibraryWrap.GetSymbolLineLibraryPath();//来自工作空间中的线符号库
                string symbolFillLibPath = UI.CommonToolkit.SymbolLibraryWrap.GetSymbolFillLibraryPath();//来自工作空间中的面符号库

                if (symbolMarkerLibPath.Equals(m_autoMapSymbolMarkerLibPath)
                    && symbolLineLibPath.Equals(m_autoMapSymbolLineLibPath)
                    && symbolFillLibPath.Equals(m_autoMapSymbolFillLibPath))
                {
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// Imports in marker, line, fill order, passing isOverride to each import unchanged. An
        /// exception skips the remaining imports, while earlier ones stay applied.
        /// </summary>
        private void ImportAutoMapSymbolLibrary(bool isOverride)
        {
            try
            {
                UI.CommonToolkit.SymbolLibraryWrap.ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.MarkerLibrary, m_autoMapSymbolMarkerLibPath, isOverride);
                UI.CommonToolkit.SymbolLibraryWrap.ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.LineLibrary, m_autoMapSymbolLineLibPath, isOverride);
                UI.CommonToolkit.SymbolLibraryWrap.ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.FillLibrary, m_autoMapSymbolFillLibPath, isOverride);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Unlike the import helper, this loads each workspace library straight from its bundled
        /// file with FromFile. It uses the same order and also stops at the first error.
        /// </summary>
        private void ReplaceAutoMapSymbolLibrary()
        {
            try
            {
                Application.ActiveApplication.Workspace.Resources.MarkerLibrary.FromFile(m_autoMapSymbolMarkerLibPath);
                Application.ActiveApplication.Workspace.Resources.LineLibrary.FromFile(m_autoMapSymbolLineLibPath);
                Application.ActiveApplication.Workspace.Resources.FillLibrary.FromFile(m_autoMapSymbolFillLibPath);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes each workspace library to the path its getter reports, which are the same paths
        /// the comparison method checks. Run calls this before importing, so the libraries are
        /// saved before any import changes them.
        /// </summary>
        private void SaveCurrentSymbolLibrary()
        {
            try
            {
                string symbolMarkerLibPath = UI.CommonToolkit.SymbolLibraryWrap.GetSymbolMarkerLibraryPath();
                string symbolLineLibPath = UI.CommonToolkit.SymbolLibraryWrap.GetSymbolLineLibraryPath();
                string symbolFillLibPath = UI.CommonToolkit.SymbolLibraryWrap.GetSymbolFillLibraryPath();

                Application.ActiveApplication.Workspace.Resources.MarkerLibrary.ToFile(symbolMarkerLibPath);
                Application.ActiveApplication.Workspace.Resources.LineLibrary.ToFile(symbolLineLibPath);
                Application.ActiveApplication.Workspace.Resources.FillLibrary.ToFile(symbolFillLibPath);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Scans the datasources and stops at the first writable one. A null or empty
                // collection, or an exception, leaves the result false.
                if (Application.ActiveApplication.Workspace.Datasources != null && Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    foreach (SuperMap.Data.Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Always reports Unchecked, whatever the workspace state.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
