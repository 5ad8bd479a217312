// Stand-in for the native conversion library's name (ConversionPro.DLL_NAME) that the raster settings' P/Invoke
// copies name. No such library is here: a call through it fails with DllNotFoundException.
internal static class ConversionPro
{
    internal const string DLL_NAME = "conversion_native";
}
