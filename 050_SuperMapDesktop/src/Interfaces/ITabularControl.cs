using System;

namespace SuperMap.Desktop.UI
{
    public interface ITabularControl
    {
        global::SuperMap.Data.Recordset Recordset { get; set; }
        int[] SelectionIDs { get; set; }
        event global::System.EventHandler SelectionChanged;
        event global::SuperMap.Desktop.RecordsetFieldValueChangedEventHandler RecordsetFieldValueChanged;
        event global::System.EventHandler RecordsetChanged;
    }
}
