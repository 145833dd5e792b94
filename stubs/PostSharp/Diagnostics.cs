// Stand-in for PostSharp Diagnostics' [Log] attribute (PostSharp.Patterns.Diagnostics): a marker the core puts on
// classes and methods; PostSharp's weaver, which turns it into trace calls, is not part of the stand-in.
using System;

namespace PostSharp.Patterns.Diagnostics
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class LogAttribute : Attribute
    {
    }
}
