// Stand-in for VSLangProj80.VSProject2, which Visual Studio implements: the C# project model behind a project, with its references.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostVSProject : VSLangProj80.VSProject2
    {
        private readonly HostReferences m_references = new HostReferences();

        public HostVSProject(EnvDTE.Project project)
        {
            Project = project;
        }

        public VSLangProj.References References => m_references;

        public EnvDTE.Project Project { get; }

        // Not called by the add-in.
        public VSLangProj.BuildManager BuildManager => throw new NotSupportedException();
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public EnvDTE.ProjectItem WebReferencesFolder => throw new NotSupportedException();
        public string TemplatePath => throw new NotSupportedException();
        public bool WorkOffline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public VSLangProj.Imports Imports => throw new NotSupportedException();
        public VSLangProj.VSProjectEvents Events => throw new NotSupportedException();
        public object PublishManager => throw new NotSupportedException();
        public VSLangProj80.VSProjectEvents2 Events2 => throw new NotSupportedException();
        public EnvDTE.ProjectItem CreateWebReferencesFolder() => throw new NotSupportedException();
        public EnvDTE.ProjectItem AddWebReference(string bstrUrl) => throw new NotSupportedException();
        public void Refresh() => throw new NotSupportedException();
        public void CopyProject(string bstrDestFolder, string bstrDestUNCPath, VSLangProj.prjCopyProjectOption copyProjectOption, string bstrUsername, string bstrPassword) => throw new NotSupportedException();
        public void Exec(VSLangProj.prjExecCommand command, int bSuppressUI, object varIn, out object pVarOut) => throw new NotSupportedException();
        public void GenerateKeyPairFiles(string strPublicPrivateFile, string strPublicOnlyFile) => throw new NotSupportedException();
        public string GetUniqueFilename(object pDispatch, string bstrRoot, string bstrDesiredExt) => throw new NotSupportedException();
    }
}
