/*
 * Command bound to an integer spin box: Run casts the caller to IIntegerUpDown and writes its
 * current value to the desktop output window.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using Application = SuperMap.Desktop.Application;

namespace ImportTxt
{
    /// <summary>
    /// MyCtrlActionNum 类
    /// </summary>
    internal class MyCtrlActionNum : SuperMap.Desktop.CtrlAction
    {
        public override void Run()
        {
            //继承于CtrlAction的对象在其Run()方法中，通过获取 Caller 对象即可获得由该插件绑定的控件
            IIntegerUpDown caller = this.Caller as IIntegerUpDown;
            Application.ActiveApplication.Output.Output("This Number is: " + caller.Value.ToString());
        }
    }
}
