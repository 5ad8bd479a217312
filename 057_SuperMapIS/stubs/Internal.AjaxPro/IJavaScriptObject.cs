// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// a value read from or written to browser script.
namespace Internal.AjaxPro
{
    internal interface IJavaScriptObject
    {
        /// <summary>The value in its script form.</summary>
        string Value { get; }
    }
}
