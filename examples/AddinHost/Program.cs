using System;
using EnvDTE;
using Extensibility;
using SuperMap.Tools;

namespace AddinHost
{
    /// <summary>
    /// Does what Visual Studio does with the add-in: loads it, lets it name its command, asks the command's
    /// state and runs it on the selected project, then prints the project's references.
    /// Usage: AddinHost.exe &lt;project name&gt; [&lt;reference: assembly file or name&gt;...]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: AddinHost.exe <project name> [<reference: assembly file or name>...]");
                return;
            }

            var project = new HostProject(args[0]);
            var references = ((HostVSProject)project.Object).References;
            for (int i = 1; i < args.Length; i++)
            {
                references.Add(args[i]);
            }
            var dte = new HostDte();
            dte.SelectedProjects.Add(project);

            RunAddIn(dte, Console.Out);

            Console.WriteLine("References of " + project.Name + ":");
            foreach (HostReference reference in references)
            {
                Console.WriteLine("  " + reference.Name + " " + reference.Path + (reference.CopyLocal ? "" : " (not copied)"));
            }
        }

        /// <summary>Connects the add-in as on its first setup and runs each command it named that it reports enabled.</summary>
        internal static void RunAddIn(HostDte dte, System.IO.TextWriter log)
        {
            var addIn = new iDesktopConnect();
            Array custom = new object[0];
            addIn.OnConnection(dte, ext_ConnectMode.ext_cm_UISetup, new HostAddIn(typeof(iDesktopConnect).FullName), ref custom);
            addIn.OnStartupComplete(ref custom);

            foreach (Command command in dte.Commands)
            {
                vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
                object commandText = null;
                addIn.QueryStatus(command.Name, vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref commandText);
                bool enabled = (status & vsCommandStatus.vsCommandStatusEnabled) != 0;
                log.WriteLine(command.Name + (enabled ? ": enabled" : ": not enabled"));
                if (enabled)
                {
                    object varIn = null, varOut = null;
                    bool handled = false;
                    addIn.Exec(command.Name, vsCommandExecOption.vsCommandExecOptionDoDefault, ref varIn, ref varOut, ref handled);
                    log.WriteLine(command.Name + (handled ? " ran" : " was not handled"));
                }
            }

            addIn.OnBeginShutdown(ref custom);
            addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }
    }
}
