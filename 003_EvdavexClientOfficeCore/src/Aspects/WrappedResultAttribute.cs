using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Marks a method returning an IWrappedResult whose exceptions the aspect weaver turns into a failed
    /// result; without the weaver (PostSharp is not part of this build) the mark has no effect at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class WrappedResultAttribute : Attribute
    {
    }
}
