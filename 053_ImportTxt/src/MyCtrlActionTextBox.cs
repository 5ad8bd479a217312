/*
 * Command bound to a text box: Run casts the caller to ITextBox and writes its current text to the
 * desktop output window.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using Application = SuperMap.Desktop.Application;

namespace ImportTxt
{
    /// <summary>
    /// MyCtrlActionTextBox 类
    /// </summary>
    internal class MyCtrlActionTextBox : SuperMap.Desktop.CtrlAction
    {
        public override void Run()
        {
            //继承于CtrlAction的对象在其Run()方法中，通过获取 Caller 对象即可获得由该插件绑定的控件
            ITextBox caller = this.Caller as ITextBox;
            Application.ActiveApplication.Output.Output("This Text is: " + caller.Text);
        }
    }
}
