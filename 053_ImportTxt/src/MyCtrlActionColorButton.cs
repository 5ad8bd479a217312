/*
 * Command bound to a colour button: Run casts the calling control to IColorButton, takes its
 * current colour and shows the red, green and blue components in a message box.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop;

namespace ImportTxt
{
    /// <summary>
    /// MyCtrlActionColorButton 类
    /// </summary>
    internal class MyCtrlActionColorButton : SuperMap.Desktop.CtrlAction
    {
        public override void Run()
        {
            //继承于CtrlAction的对象在其Run()方法中，通过获取 Caller 对象即可获得由该插件绑定的控件
            IColorButton caller = this.Caller as IColorButton;
            Color selectedColor = caller.Color;
            MessageBox.Show(string.Format("This Color is: {0},{1},{2}", selectedColor.R, selectedColor.G, selectedColor.B));
        }
    }
}
