using System;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

using Extensibility;
using EnvDTE;
using EnvDTE80;
using VSLangProj;
using VSLangProj80;

namespace SuperMap.Tools
{
    /// <summary>SuperMap Desktop引用管理工具插件类。</summary>
    /// <remarks>The object for implementing an Add-in.</remarks>
    /// <seealso class='IDTExtensibility2' />
    public partial class iDesktopConnect : IDTExtensibility2, IDTCommandTarget
    {
        private DTE2 _applicationObject;
        private AddIn _addInInstance;

        /// <summary>
        /// Implements the constructor for the Add-in object.
        /// Place your initialization code within this method.
        /// </summary>
        public iDesktopConnect()
        {
        }

        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
        }

        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />		
        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being unloaded.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref System.Array custom)
        {
        }

        /// <summary>Implements the QueryStatus method of the IDTCommandTarget interface. This is called when the command's availability is updated</summary>
        /// <param term='commandName'>The name of the command to determine state for.</param>
        /// <param term='neededText'>Text that is needed for the command.</param>
        /// <param term='status'>The state of the command in the user interface.</param>
        /// <param term='commandText'>Text requested by the neededText parameter.</param>
        /// <seealso class='Exec' />
        public void QueryStatus(string commandName, vsCommandStatusTextWanted neededText, ref vsCommandStatus status, ref object commandText)
        {
            if(neededText == vsCommandStatusTextWanted.vsCommandStatusTextWantedNone)
            {
                // Only this fully qualified command name is reported as enabled and supported;
                // other commands leave status unchanged.
                if(commandName == "SuperMap.Tools.iDesktopConnect.AddSuperMapiDesktopReferences")
                {
                    status = (vsCommandStatus)vsCommandStatus.vsCommandStatusEnabled | vsCommandStatus.vsCommandStatusSupported;
                }
            }
        }

        /// <summary>Implements the Exec method of the IDTCommandTarget interface. This is called when the command is invoked.</summary>
        /// <param term='commandName'>The name of the command to execute.</param>
        /// <param term='executeOption'>Describes how the command should be run.</param>
        /// <param term='varIn'>Parameters passed from the caller to the command handler.</param>
        /// <param term='varOut'>Parameters passed from the command handler to the caller.</param>
        /// <param term='handled'>Informs the caller if the command was handled or not.</param>
        /// <seealso class='Exec' />
        public void Exec(string commandName, vsCommandExecOption executeOption, ref object varIn, ref object varOut, ref bool handled)
        {
            // Stays false unless this add-in's command runs under the default execute option.
            handled = false;
            if(executeOption == vsCommandExecOption.vsCommandExecOptionDoDefault)
            {
                if(commandName == "SuperMap.Tools.iDesktopConnect.AddSuperMapiDesktopReferences")
                {
                    AddSuperMapReferences();
                    handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 获取当前选中的项目
        /// </summary>
        /// <returns></returns>
        private VSProject2 GetSelectedProject()
        {
            VSProject2 curProject = null;
            try
            {
                // Only the first selected project is used. Any failure, such as no selected
                // project, is swallowed and yields null.
                Array solutionSelectedProjs = ((Array)_applicationObject.ActiveSolutionProjects);
                // A project whose automation object is not VSProject2 also yields null.
                curProject = ((EnvDTE.Project)solutionSelectedProjs.GetValue(0)).Object as VSProject2;
            }
            catch { }

            return curProject;
        }

        /// <summary>
        /// 添加SuperMap引用到当前项目。
        /// </summary>
        private void AddSuperMapReferences()
        {
            FormReferencesAdded dlg = new FormReferencesAdded();
            // A null result means no suitable project is selected, so nothing is done.
            VSProject2 selectedVSProject = GetSelectedProject();
            if (selectedVSProject == null)
                return;
            
            //添加已经存在的SuperMap引用到列表中
            int iRefCount = selectedVSProject.References.Count;
            // DTE collections are 1-based, so the loop runs from 1 to Count inclusive.
            for(int i = 1; i <= iRefCount; i++)
            {
                Reference3 curRef = (Reference3)selectedVSProject.References.Item(i);
                // The Name check is case-sensitive, while the matching below ignores case.
                if(curRef != null && curRef.Name.Contains("SuperMap"))
                {
                    bool bMatched = false;
                    foreach (ReferenceInfo refInfo in dlg.m_SuperMapRefrences)
                    {
                        // An entry with the same name but a different path is marked not selected.
                        // Its Resolved flag is forced true, so only an exact path match copies the
                        // project's real resolution state.
                        if (curRef.Name.Equals(refInfo.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            bool bEquals = curRef.Path.Equals(refInfo.Location, StringComparison.OrdinalIgnoreCase);
                            // The last same-name entry with a different path wins. A later exact
                            // match stops the search and leaves Selected true on that entry.
                            refInfo.Selected = bEquals;
                            refInfo.Resolved = true;
                            if (bEquals)
                            {
                                refInfo.Resolved = curRef.Resolved;
                                bMatched = true;
                                break;
                            }
                        }
                    }
                    if (!bMatched)
                    {
                        ReferenceInfo refInfo = null;
                        // A reference without a path cannot be read from file, so a minimal entry
                        // is built from its name and treated as selected and resolved.
                        if (!string.IsNullOrEmpty(curRef.Path))
                        {
                            // The result is used without a null check, so a null return from
                            // BuildRefInfoFromFile throws on the next line.
                            refInfo = FormReferencesAdded.BuildRefInfoFromFile(curRef.Path);
                        }
                        else
                        {
                            refInfo = new ReferenceInfo();
                            refInfo.Selected = true;
                            refInfo.Resolved = true;
                            refInfo.Name = curRef.Name;
                        }
                        refInfo.OnlyInProject = true;
                        dlg.m_SuperMapRefrences.Add(refInfo);
                    }
                }
            }

            // 显示当前工作项目的名称
            dlg.ProjectName = selectedVSProject.Project.Name;

            // References are added only when the dialog returns OK. Cancel leaves the project
            // unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // OK 则将选中的组件依次注册到当前项目
                    foreach (ReferenceInfo refInfo in dlg.GetSelectedReferencesGroup().RefInfoList)
                    {
                        // Each add has its own try block, so one failing library does not stop the
                        // rest from being added. Failures are silently ignored.
                        try
                        {
                            Reference3 reference3 = selectedVSProject.References.Add(
                                refInfo.Location) as Reference3;
                            // Setting CopyLocal to false keeps the libraries out of the build
                            // output. If Add returns something other than Reference3, this line
                            // throws and the inner catch skips the reference.
                            reference3.CopyLocal = false;
                        }
                        catch (System.Exception ex)
                        { 
                            
                        }
                    }
                }
                catch(Exception ex)
                {
                }
                finally
                {
                    // The cursor is reset in finally, so it returns to normal even if enumerating
                    // the selection throws.
                    Cursor.Current = Cursors.Default;
                }
            }
        }
    }
}
