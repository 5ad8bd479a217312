using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using MainWindow = Tests.P026_SuperMapDesktop.MapEditorTests.MainWindow;

namespace Tests.P006_SuperMapDesktop
{
    /// <summary>
    /// The property dock bar that the data view's .config registers: the core merges the work environment's dock bars and
    /// builds the bar's control from the XML when a command of another plugin (the map editor's text style property) asks for it.
    /// </summary>
    [Collection("Windows Forms")]
    public class PropertyDockBarTests
    {
        [Fact]
        public void WorkEnvironmentRegistersThePropertyDockBarWhichTheTextStylePropertyCommandBuildsAndTurnsToTheGeometryPage()
        {
            Assert.Equal("Properties from SuperMap.Desktop.DataView, hidden, not built; hidden, PropertyControl on GeometryGraph, empty", Support.DesktopDomain.Run(Fill));
        }

        /// <summary>The desktop with a main window holding the work environment's configurations' dock bars, merged as the core merges them.</summary>
        internal static MainWindow StartWithWorkEnvironmentDockBars()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            WorkEnvironment environment = new WorkEnvironment("Default");
            environment.InitializePluginInfos();
            DockBars bars = new DockBars();
            bars.AddRange(new WorkEnvironment(environment).PluginInfos.ApplicationDockBars.DockBars.OfType<XMLDockBar>().Select(x => new DockBar(x)));
            MainWindow main = new MainWindow { DockBarManager = bars };
            DesktopApplication.ActiveApplication.MainForm = main;
            return main;
        }

        private static string Fill()
        {
            MainWindow main = StartWithWorkEnvironmentDockBars();
            IDockBar bar = main.DockBarManager[typeof(PropertyControl)];
            XMLDockBar xml = ((DockBar)bar).Xml;
            string result = bar.Text + " from " + xml.PluginInfoList[0].Name + (bar.Visible ? ", shown" : ", hidden") + (bar.Control == null ? ", not built" : ", built");
            // An active map window. Its geometry property manager, which would show the panel with the selected objects, waits
            // behind the licence (the workspace's maps, the map view plugin): the command builds the panel and turns it to the geometry page.
            FormMap window = new FormMap { Actived = true };
            main.ActiveForm = window;
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.MapEditor.config"));
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs["MapEditor"].Items["MapEditor_Text"].Items["MapEditor_TextStyleProperty"];
            command.BuildCtrlAction(null, window);
            command.CtrlAction.Run();
            PropertyControl control = (PropertyControl)bar.Control;
            return result + "; " + (bar.Visible ? "shown, " : "hidden, ") + control.GetType().Name + " on " + control.CurrentNodeType + (control.LeftControl == null ? ", empty" : ", " + control.LeftControl.GetType().Name);
        }

        /// <summary>The main window's dock bars, found by their control's full name as its dock bar manager finds them.</summary>
        private sealed class DockBars : List<IDockBar>, IDockBarManager
        {
            public event EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingEvent { add { } remove { } }
            public IDockBar this[Type controlType] { get { return this.FirstOrDefault(b => b.ControlName.Equals(controlType.ToString(), StringComparison.CurrentCultureIgnoreCase)); } }
        }

        /// <summary>A dock bar of the main window without its native panel: built, it holds the control that the core makes from its XML.</summary>
        internal sealed class DockBar : IDockBar
        {
            public DockBar(XMLDockBar xml) { Xml = xml; Visible = xml.Visible; }
            public XMLDockBar Xml { get; }
            public string Text { get { return Xml.Label; } set { } }
            public bool Visible { get; set; }
            public System.Drawing.Point FloatingLocation { get; set; }
            public string ControlName { get { return Xml.ControlClass; } }
            public string AssemblyName { get; set; }
            public string HelpURL { get; set; }
            public PluginInfo PluginInfo { get { return null; } }
            public Janus.Windows.UI.Dock.PanelDockState DockState { get; set; }
            public DockStyle DockStyle { get; set; }
            public bool AutoHide { get; set; }
            public Control Control { get; set; }
            public void Build() { Control = Control ?? Xml.CreateControl(); }
            public void Active() { }
        }
    }
}
