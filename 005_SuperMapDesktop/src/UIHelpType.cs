namespace SuperMap.Desktop
{
    /// <summary>
    /// Where help is read from (_XMLTag.g_nHelpType): 0 the local help, 1 online; the two mixed modes
    /// try one source and fall back on the other.
    /// </summary>
    internal enum UIHelpType
    {
        Local = 0,
        Online = 1,
        LocalAndOnline = 2,
        OnlineAndLocal = 3
    }
}
