using System;
using System.Runtime.CompilerServices;

namespace Evdavex.DataStorage.Attributes
{
    /// <summary>
    /// Attribute to mark property to be not saved
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyStorageAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets a value indicating whether not to save property
        /// </summary>
        public bool NotSaved { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
    }
}
