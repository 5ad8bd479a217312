/*
 * Declares internal interfaces for a modal settings dialog that exposes its setting object and
 * raises an event when its chamfer setting changes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal interface  IFormSetting
    {
        event EventHandler<ChamferSettingChangedEventArgs> ChamferSettingChanged;
        IBaseSetting Setting { get; }
        DialogResult FormShowDialog();
    }

    internal interface IBaseSetting
    {
        bool IsClipSourceLine { set; get; }
    }
}
