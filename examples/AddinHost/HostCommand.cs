// Stand-in for EnvDTE.Command, which Visual Studio implements: one command named by an add-in.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostCommand : EnvDTE.Command
    {
        public HostCommand(string name)
        {
            Name = name;
        }

        public string Name { get; }

        // Not called by the add-in.
        public EnvDTE.Commands Collection => throw new NotSupportedException();
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public string Guid => throw new NotSupportedException();
        public int ID => throw new NotSupportedException();
        public bool IsAvailable => throw new NotSupportedException();
        public object Bindings { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string LocalizedName => throw new NotSupportedException();
        public object AddControl(object Owner, int Position) => throw new NotSupportedException();
        public void Delete() => throw new NotSupportedException();
    }
}
