using System;
using System.Runtime.CompilerServices;

namespace Evdavex.DataStorage.Attributes
{
    /// <summary>
    /// Mapping attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class MappingAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingAttribute"/> class.
        /// </summary>
        /// <param name="mappingType">Mapping type</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MappingAttribute(Type mappingType)
            : this(true, mappingType)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingAttribute"/> class.
        /// </summary>
        /// <param name="isMapped">Determines whether the property should be mapped by the name when you use automatic mapping</param>
        /// <param name="mappingType">Mapping type</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MappingAttribute(bool isMapped, Type mappingType = null)
        {
            // The one-argument constructor always passes true here, so a mapping type given alone
            // implies the property is mapped by name.
            this.IsMapped = isMapped;
            // Null is allowed and is the default when only the flag is given, so readers of
            // MappingType must handle a missing type.
            this.MappingType = mappingType;
        }

        /// <summary>
        /// Gets or sets the mapping type
        /// </summary>
        public Type MappingType { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        /// <summary>
        /// Gets or sets a value indicating whether the property should be mapped by the name when you use automatic mapping
        /// </summary>
        public bool IsMapped { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
    }
}
