using System;

namespace Evdavex.MethodExecutionLogging
{
    /// <summary>
    /// Marks a method whose execution is logged by the aspect weaver; without the weaver (PostSharp is
    /// not part of this build) the mark has no effect at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true)]
    public sealed class MethodExecutionLoggingAttribute : Attribute
    {
    }
}
