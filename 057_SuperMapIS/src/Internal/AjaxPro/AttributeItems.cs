/*
 * Declares two class attributes for the Ajax layer. AjaxClassAttribute is marked obsolete as an
 * error, so applying it fails to compile. JavaScriptConverterAttribute records a converter type
 * and instantiates it on demand.
 */
using System;

namespace Internal.AjaxPro
{
    [AttributeUsage(AttributeTargets.Class)]
    [Obsolete("The recommended alternative is AjaxPro.AjaxNamespaceAttribute.", true)]
    class AjaxClassAttribute : Attribute
    {
        public AjaxClassAttribute(string names) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    class JavaScriptConverterAttribute : Attribute
    {
        private Type type;

        public JavaScriptConverterAttribute(Type type)
        {
            // Rejects any type that does not implement IJavaScriptConverter with
            // InvalidCastException at construction.
            if (!typeof(IJavaScriptConverter).IsAssignableFrom(type))
            {
                throw new InvalidCastException();
            }
            this.type = type;
        }

        internal IJavaScriptConverter Converter
        {
            get
            {
                // Each read creates a fresh instance, which needs a public parameterless
                // constructor.
                object converter = Activator.CreateInstance(type);

                return (IJavaScriptConverter)converter;
            }
        }
    }
}
