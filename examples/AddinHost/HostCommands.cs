// Stand-in for EnvDTE80.Commands2, which Visual Studio implements: its command table, the commands that add-ins name at setup.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostCommands : EnvDTE80.Commands2
    {
        private readonly List<EnvDTE.Command> m_commands = new List<EnvDTE.Command>();

        /// <summary>Names the command "ProgID.Name" after the add-in; a name given twice is refused.</summary>
        public EnvDTE.Command AddNamedCommand2(EnvDTE.AddIn AddInInstance, string Name, string ButtonText, string Tooltip, bool MSOButton, object Bitmap, ref object[] ContextUIGUIDs, int vsCommandStatusValue, int CommandStyleFlags, EnvDTE80.vsCommandControlType ControlType)
        {
            string fullName = AddInInstance.ProgID + "." + Name;
            if (m_commands.Exists(command => command.Name == fullName))
            {
                throw new ArgumentException("The command " + fullName + " is already there.");
            }
            var added = new HostCommand(fullName);
            m_commands.Add(added);
            return added;
        }

        public int Count => m_commands.Count;

        public IEnumerator GetEnumerator() => m_commands.GetEnumerator();

        // Not called by the add-in.
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public EnvDTE.DTE Parent => throw new NotSupportedException();
        public void Add(string Guid, int ID, ref object Control) => throw new NotSupportedException();
        public void Raise(string Guid, int ID, ref object CustomIn, ref object CustomOut) => throw new NotSupportedException();
        public void CommandInfo(object CommandBarControl, out string Guid, out int ID) => throw new NotSupportedException();
        public EnvDTE.Command Item(object index, int ID) => throw new NotSupportedException();
        public EnvDTE.Command AddNamedCommand(EnvDTE.AddIn AddInInstance, string Name, string ButtonText, string Tooltip, bool MSOButton, int Bitmap, ref object[] ContextUIGUIDs, int vsCommandDisabledFlagsValue) => throw new NotSupportedException();
        public object AddCommandBar(string Name, EnvDTE.vsCommandBarType Type, object CommandBarParent, int Position) => throw new NotSupportedException();
        public void RemoveCommandBar(object CommandBar) => throw new NotSupportedException();
        public void UpdateCommandUI(bool PerformImmediately) => throw new NotSupportedException();
    }
}
