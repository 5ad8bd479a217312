// Stand-in for VSLangProj80.Reference3, which Visual Studio implements: one reference of a project.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostReference : VSLangProj80.Reference3
    {
        public HostReference(string name, string path)
        {
            Name = name;
            Path = path;
            CopyLocal = true;
        }

        public string Name { get; }

        public string Path { get; }

        /// <summary>Whether the referenced file is there now.</summary>
        public bool Resolved => System.IO.File.Exists(Path);

        public bool CopyLocal { get; set; }

        // Not called by the add-in.
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public VSLangProj.References Collection => throw new NotSupportedException();
        public EnvDTE.Project ContainingProject => throw new NotSupportedException();
        public VSLangProj.prjReferenceType Type => throw new NotSupportedException();
        public string Identity => throw new NotSupportedException();
        public string Description => throw new NotSupportedException();
        public string Culture => throw new NotSupportedException();
        public int MajorVersion => throw new NotSupportedException();
        public int MinorVersion => throw new NotSupportedException();
        public int RevisionNumber => throw new NotSupportedException();
        public int BuildNumber => throw new NotSupportedException();
        public bool StrongName => throw new NotSupportedException();
        public EnvDTE.Project SourceProject => throw new NotSupportedException();
        public object ExtenderNames => throw new NotSupportedException();
        public string ExtenderCATID => throw new NotSupportedException();
        public string PublicKeyToken => throw new NotSupportedException();
        public string Version => throw new NotSupportedException();
        public string RuntimeVersion => throw new NotSupportedException();
        public bool SpecificVersion { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string SubType { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool Isolated { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Aliases { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public uint RefType => throw new NotSupportedException();
        public bool AutoReferenced => throw new NotSupportedException();
        public void Remove() => throw new NotSupportedException();
        public object get_Extender(string extenderName) => throw new NotSupportedException();
    }
}
