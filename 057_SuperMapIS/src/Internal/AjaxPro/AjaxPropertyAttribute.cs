/*
 * A marker attribute with no members, allowed once on a field or property.
 */
using System;

namespace Internal.AjaxPro
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    internal class AjaxPropertyAttribute : Attribute
    {
    }
}
