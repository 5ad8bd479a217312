// Stand-in for EnvDTE80.DTE2, which Visual Studio implements: its automation root, with the selected projects and the commands that add-ins name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace AddinHost
{
    internal class HostDte : EnvDTE80.DTE2
    {
        private readonly HostCommands m_commands = new HostCommands();

        /// <summary>The projects selected in the solution explorer, first the one the user clicked.</summary>
        public List<EnvDTE.Project> SelectedProjects { get; } = new List<EnvDTE.Project>();

        public object ActiveSolutionProjects => SelectedProjects.ToArray();

        public EnvDTE.Commands Commands => m_commands;

        // Not called by the add-in.
        public string Name => throw new NotSupportedException();
        public string FileName => throw new NotSupportedException();
        public string Version => throw new NotSupportedException();
        public object CommandBars => throw new NotSupportedException();
        public EnvDTE.Windows Windows => throw new NotSupportedException();
        public EnvDTE.Events Events => throw new NotSupportedException();
        public EnvDTE.AddIns AddIns => throw new NotSupportedException();
        public EnvDTE.Window MainWindow => throw new NotSupportedException();
        public EnvDTE.Window ActiveWindow => throw new NotSupportedException();
        public EnvDTE.vsDisplay DisplayMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public EnvDTE.Solution Solution => throw new NotSupportedException();
        public EnvDTE.Properties get_Properties(string Category, string Page) => throw new NotSupportedException();
        public EnvDTE.SelectedItems SelectedItems => throw new NotSupportedException();
        public string CommandLineArguments => throw new NotSupportedException();
        public bool get_IsOpenFile(string ViewKind, string FileName) => throw new NotSupportedException();
        public EnvDTE.DTE DTE => throw new NotSupportedException();
        public int LocaleID => throw new NotSupportedException();
        public EnvDTE.WindowConfigurations WindowConfigurations => throw new NotSupportedException();
        public EnvDTE.Documents Documents => throw new NotSupportedException();
        public EnvDTE.Document ActiveDocument => throw new NotSupportedException();
        public EnvDTE.Globals Globals => throw new NotSupportedException();
        public EnvDTE.StatusBar StatusBar => throw new NotSupportedException();
        public string FullName => throw new NotSupportedException();
        public bool UserControl { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public EnvDTE.ObjectExtenders ObjectExtenders => throw new NotSupportedException();
        public EnvDTE.Find Find => throw new NotSupportedException();
        public EnvDTE.vsIDEMode Mode => throw new NotSupportedException();
        public EnvDTE.ItemOperations ItemOperations => throw new NotSupportedException();
        public EnvDTE.UndoContext UndoContext => throw new NotSupportedException();
        public EnvDTE.Macros Macros => throw new NotSupportedException();
        public EnvDTE.DTE MacrosIDE => throw new NotSupportedException();
        public string RegistryRoot => throw new NotSupportedException();
        public EnvDTE.DTE Application => throw new NotSupportedException();
        public EnvDTE.ContextAttributes ContextAttributes => throw new NotSupportedException();
        public EnvDTE.SourceControl SourceControl => throw new NotSupportedException();
        public bool SuppressUI { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public EnvDTE.Debugger Debugger => throw new NotSupportedException();
        public string Edition => throw new NotSupportedException();
        public EnvDTE80.ToolWindows ToolWindows => throw new NotSupportedException();
        public void Quit() => throw new NotSupportedException();
        public object GetObject(string Name) => throw new NotSupportedException();
        public EnvDTE.Window OpenFile(string ViewKind, string FileName) => throw new NotSupportedException();
        public void ExecuteCommand(string CommandName, string CommandArgs) => throw new NotSupportedException();
        public EnvDTE.wizardResult LaunchWizard(string VSZFile, ref object[] ContextParams) => throw new NotSupportedException();
        public string SatelliteDllPath(string Path, string Name) => throw new NotSupportedException();
        public uint GetThemeColor(EnvDTE80.vsThemeColors Element) => throw new NotSupportedException();
    }
}
