// Stand-in for EnvDTE.AddIn, which Visual Studio implements: the host's record of a loaded add-in.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostAddIn : EnvDTE.AddIn
    {
        public HostAddIn(string progID)
        {
            ProgID = progID;
        }

        /// <summary>The add-in's class, as its registration names it.</summary>
        public string ProgID { get; }

        // Not called by the add-in.
        public string Description { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public EnvDTE.AddIns Collection => throw new NotSupportedException();
        public string Guid => throw new NotSupportedException();
        public bool Connected { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public object Object { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public string Name => throw new NotSupportedException();
        public string SatelliteDllPath => throw new NotSupportedException();
        public void Remove() => throw new NotSupportedException();
    }
}
