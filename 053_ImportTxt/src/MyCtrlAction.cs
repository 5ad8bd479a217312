/*
 * Command that first hands the text import form the active desktop workspace, which the form needs
 * before its OK button can work, then shows it as a modal dialog centred on screen.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using Application = SuperMap.Desktop.Application;

namespace ImportTxt
{
    /// <summary>
    /// MyCtrlAction 类
    /// </summary>
    internal class MyCtrlAction : SuperMap.Desktop.CtrlAction
    {
        public override void Run()
        {
            ImportTxtForm ipform = new ImportTxtForm();
            ipform.s_workspace = Application.ActiveApplication.Workspace;
            ipform.StartPosition = FormStartPosition.CenterScreen;
            ipform.ShowDialog();
        }
    }
}
