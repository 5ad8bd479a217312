// Stands in for AjaxPro's AjaxNamespaceAttribute: the script namespace under which a class's methods are offered to the browser.
using System;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class AjaxNamespaceAttribute : Attribute
    {
        public AjaxNamespaceAttribute(string clientNamespace)
        {
            ClientNamespace = clientNamespace;
        }

        public string ClientNamespace { get; private set; }
    }
}
