// Stand-in for the engine's SuperMap.UI.SymbolDialog: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class SymbolDialog
    {
        public bool UseApplyButton { get; set; }
        public global::SuperMap.Data.Resources Resources { get; set; }
        public global::SuperMap.Data.SymbolType Type { get; set; }
        public global::SuperMap.Data.GeoStyle Style { get; set; }
        public global::SuperMap.Data.GeoStyle3D Style3D { get; set; }
        public void Dispose() { }
        public event GeoStyleChangedEventHandler GeoStyleChanged;
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;
        public DisplaySymbolType DisplaySymbolType { get; set; }
        // The engine's symbol dialog is not rebuilt: the stand-in shows nothing and reports a cancel.
        public global::System.Windows.Forms.DialogResult ShowDialog() { return global::System.Windows.Forms.DialogResult.Cancel; }
        public static bool UsingDefaultSize { get; set; }
        public static bool UsingDefaultColor { get; set; }
        // The engine's symbol dialog is not rebuilt: shown over an owner, the stand-in shows nothing either and reports a cancel.
        public global::System.Windows.Forms.DialogResult ShowDialog(global::System.Windows.Forms.IWin32Window owner) { return ShowDialog(); }
        // Whether the dialogs open at their default size rather than the size last used.
            public bool FillSettingOpaqueControlEnabled { get; set; }
}
}
