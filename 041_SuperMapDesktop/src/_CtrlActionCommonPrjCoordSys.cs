using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The action of one favourite coordinate system in the common projection gallery: reads the
    /// system from the file the item names and hands it on to the listeners for the item's data type.
    /// </summary>
    internal class _CtrlActionCommonPrjCoordSys : CtrlAction
    {
        public override void Run()
        {
            try
            {
                _ButtonGallery item = this.Caller as _ButtonGallery;
                if (item != null && item.Tag is DataType)
                {
                    PrjCoordSys prjCoordSys = CommonToolkit.PrjCoordSysWrap.GetPrjCoordSysFromFile(item.SuperTipSettings.Text);
                    if (prjCoordSys != null)
                    {
                        CommonToolkit.PrjCoordSysWrap.SendPrjCoordSysChanged(prjCoordSys, (DataType)item.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
