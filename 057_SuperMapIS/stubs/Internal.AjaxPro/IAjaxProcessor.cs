// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// the work of one asynchronous script request.
namespace Internal.AjaxPro
{
    internal interface IAjaxProcessor
    {
        /// <summary>Handles the request.</summary>
        void Run();
    }
}
