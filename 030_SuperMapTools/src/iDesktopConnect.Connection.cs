using System;
using Extensibility;
using EnvDTE;
using EnvDTE80;
using SuperMap.Tools.Properties;

namespace SuperMap.Tools
{
    public partial class iDesktopConnect
    {
        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
        /// <param term='application'>Root object of the host application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            _applicationObject = (DTE2)application;
            _addInInstance = (AddIn)addInInst;

            // The command is named once, when the host first sets the add-in up; the host then
            // calls QueryStatus and Exec with its full name "<add-in ProgID>.AddSuperMapiDesktopReferences".
            if (connectMode == ext_ConnectMode.ext_cm_UISetup)
            {
                object[] contextGUIDS = new object[] { };
                Commands2 commands = (Commands2)_applicationObject.Commands;
                try
                {
                    commands.AddNamedCommand2(_addInInstance, "AddSuperMapiDesktopReferences", VSAddinResources.String_Title, VSAddinResources.String_Title,
                        true, 59, ref contextGUIDS, (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled,
                        (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
                }
                catch (ArgumentException)
                {
                    // The host already holds the command from an earlier setup.
                }
            }
        }
    }
}
