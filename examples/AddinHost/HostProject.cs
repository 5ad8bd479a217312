// Stand-in for EnvDTE.Project, which Visual Studio implements: a project of the open solution.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostProject : EnvDTE.Project
    {
        public HostProject(string name)
        {
            Name = name;
            Object = new HostVSProject(this);
        }

        public string Name { get; set; }

        public object Object { get; }

        // Not called by the add-in.
        public string FileName => throw new NotSupportedException();
        public bool IsDirty { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public EnvDTE.Projects Collection => throw new NotSupportedException();
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public string Kind => throw new NotSupportedException();
        public EnvDTE.ProjectItems ProjectItems => throw new NotSupportedException();
        public EnvDTE.Properties Properties => throw new NotSupportedException();
        public string UniqueName => throw new NotSupportedException();
        public object get_Extender(string ExtenderName) => throw new NotSupportedException();
        public object ExtenderNames => throw new NotSupportedException();
        public string ExtenderCATID => throw new NotSupportedException();
        public string FullName => throw new NotSupportedException();
        public bool Saved { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public EnvDTE.ConfigurationManager ConfigurationManager => throw new NotSupportedException();
        public EnvDTE.Globals Globals => throw new NotSupportedException();
        public EnvDTE.ProjectItem ParentProjectItem => throw new NotSupportedException();
        public EnvDTE.CodeModel CodeModel => throw new NotSupportedException();
        public void SaveAs(string NewFileName) => throw new NotSupportedException();
        public void Save(string FileName) => throw new NotSupportedException();
        public void Delete() => throw new NotSupportedException();
    }
}
