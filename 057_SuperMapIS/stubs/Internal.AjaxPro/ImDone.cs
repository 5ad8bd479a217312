// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// the signal that an asynchronous request's work has finished.
namespace Internal.AjaxPro
{
    internal delegate void ImDone();
}
