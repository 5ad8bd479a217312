/*
 * Four kinds take 0 to 3. None is 0, so an unset field reads as None.
 */
namespace SuperMap.Desktop
{
    internal enum PathGuideModelType
    {
        None,
        Plane,
        Car,
        UserDefined
    }
}
