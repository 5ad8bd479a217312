// Stand-in for Janus.Windows.Ribbon.ContainerControlCommand: a ribbon command that hosts a Windows Forms control.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class ContainerControlCommand : CommandBase
    {
    }
}
