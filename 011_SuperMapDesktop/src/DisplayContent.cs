/*
 * Enumerates which entries to show; FileAndDirectory is File (1) plus Directory (2).
 */
namespace SuperMap.Desktop
{
    internal enum DisplayContent : int
    {
        None = 0,
        File = 1,
        Directory = 2,
        FileAndDirectory = 3,
    }
}
