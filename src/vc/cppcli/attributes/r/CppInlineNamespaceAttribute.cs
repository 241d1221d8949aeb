/*
 * Assembly-level attribute that can be applied many times and takes an inline namespace name.
 */
using System;

namespace vc.cppcli.attributes.r
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string inlineNamespace)
        {
        }
    }
}
