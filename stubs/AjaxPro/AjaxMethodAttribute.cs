// Stands in for AjaxPro's AjaxMethodAttribute: marks a method that browser script may call.
using System;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class AjaxMethodAttribute : Attribute
    {
    }
}
