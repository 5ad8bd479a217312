/*
 * Male, Female and Car take 0 to 2, and Custom is fixed at 10.
 */
namespace SuperMap.Desktop
{
    internal enum NodeModelType
    {
        Male,
        Female,
        Car,
        Custom = 10
    }
}
