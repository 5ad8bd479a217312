/*
 * Declares the handler signatures for output, plugin loading and unloading, recordset field value
 * changes, saving and ribbon item running events. Each takes the sender and its own event
 * arguments.
 */
using System;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    public delegate void OutputtingEventHandler(System.Object sender, OutputtingEventArgs e);
    public delegate void PluginLoadingEventHandler(System.Object sender, PluginLoadingEventArgs e);
    public delegate void PluginLoadedEventHandler(System.Object sender, PluginLoadedEventArgs e);
    public delegate void PluginUnloadingEventHandler(System.Object sender, PluginUnloadingEventArgs e);
    public delegate void PluginUnloadedEventHandler(System.Object sender, PluginUnloadedEventArgs e);
    public delegate void RecordsetFieldValueChangedEventHandler(System.Object sender, RecordsetFieldValueChangedEventArgs e);
    /// <summary>
    /// Saving passes the framework's CancelEventArgs, whose Cancel flag a handler may set.
    /// </summary>
    public delegate void SavingEventHandler(System.Object sender, CancelEventArgs e);
    internal delegate void RibbonItemRunningHandler(System.Object sender, RibbonItemRunningEventArgs eventArgs);
}
