// Stand-in for VSLangProj.References, which Visual Studio implements: a project's references.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostReferences : VSLangProj.References
    {
        private readonly List<HostReference> m_references = new List<HostReference>();

        public int Count => m_references.Count;

        /// <summary>A reference by its place, counted from 1, or by its name.</summary>
        public VSLangProj.Reference Item(object index)
        {
            return index is int place ? m_references[place - 1] : m_references.Find(reference => reference.Name == (string)index);
        }

        public IEnumerator GetEnumerator() => m_references.GetEnumerator();

        /// <summary>
        /// Adds the assembly file; a file already referenced gives its reference back. A missing file is refused,
        /// and a bare assembly name (no folder) is kept by name, with no path.
        /// </summary>
        public VSLangProj.Reference Add(string bstrPath)
        {
            string path = string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(bstrPath)) ? string.Empty : bstrPath;
            if (path.Length > 0 && !System.IO.File.Exists(path))
            {
                throw new System.IO.FileNotFoundException("No assembly at " + path, path);
            }
            HostReference reference = path.Length > 0 ? m_references.Find(r => string.Equals(r.Path, path, StringComparison.OrdinalIgnoreCase)) : null;
            if (reference == null)
            {
                reference = new HostReference(path.Length > 0 ? System.IO.Path.GetFileNameWithoutExtension(path) : bstrPath, path);
                m_references.Add(reference);
            }
            return reference;
        }

        // Not called by the add-in.
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public object Parent => throw new NotSupportedException();
        public EnvDTE.Project ContainingProject => throw new NotSupportedException();
        public VSLangProj.Reference Find(string bstrIdentity) => throw new NotSupportedException();
        public VSLangProj.Reference AddActiveX(string bstrTypeLibGuid, int lMajorVer, int lMinorVer, int lLocaleId, string bstrWrapperTool) => throw new NotSupportedException();
        public VSLangProj.Reference AddProject(EnvDTE.Project pProject) => throw new NotSupportedException();
    }
}
