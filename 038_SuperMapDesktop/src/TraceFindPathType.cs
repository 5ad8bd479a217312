/*
 * Four kinds take 0 to 3 by default, and None is the zero value.
 */
namespace SuperMap.Desktop
{
    internal enum TraceFindPathType
    {
        None,
        TraceFindPathUp,
        TraceFindPathDown,
        TraceFindPath
    }
}
