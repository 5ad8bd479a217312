/*
 * Command bound to a combo box: Run casts the caller to IComboBox and writes its selected index,
 * not its text, to the desktop output window.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using Application = SuperMap.Desktop.Application;

namespace ImportTxt
{
    /// <summary>
    /// MyCtrlActionComboBox 类
    /// </summary>
    internal class MyCtrlActionComboBox : SuperMap.Desktop.CtrlAction
    {
        public override void Run()
        {
            //继承于CtrlAction的对象在其Run()方法中，通过获取 Caller 对象即可获得由该插件绑定的控件
            IComboBox caller = this.Caller as IComboBox;
            Application.ActiveApplication.Output.Output("This ComboBox Select Item: " + caller.SelectedIndex);
        }
    }
}
