using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal interface IProcess
    {
        int ID { get; set; }
        global::SuperMap.Desktop.IProcess GroupProcess { get; set; }
        List<IProcess> ChildProcesses { get; }
        IControlProcess ControlProcess { get; set; }
        global::SuperMap.Desktop.State State { get; set; }
        global::System.Drawing.Point NodeLocation { get; set; }
        string ProcessType { get; set; }
        string NodeText { get; set; }
        string AssemblyName { get; set; }
        string ClassName { get; set; }
        global::SuperMap.Desktop.NodeType NodeType { get; set; }
        bool IsActive { get; set; }
        global::System.Drawing.Image FillImage { get; set; }
        string HelpText { get; set; }
        global::System.Drawing.Image HelpImage { get; set; }
        bool CanExecute { get; set; }
        global::System.Drawing.Rectangle NodeRect { get; }
        global::System.Drawing.Size NodeSize { get; set; }
        bool IsReady { get; }
        global::System.Collections.Generic.List<global::SuperMap.Desktop.IProcess> PreProcessNodes { get; }
        string ErrorText { get; set; }
        bool IsPreProcessNodesReady();
        void Draw(global::System.Drawing.Graphics g, global::System.Drawing.Point mouseLocation);
        global::System.Drawing.Font NodeFont { get; set; }
        bool IsPreProcessNodesFinished();
        void Run();
        int ProgressValue { get; set; }
        void AddPreProcessNode(IProcess processNode);
        List<NodeParameter> NodeParameters { get; }
    }
}
