/*
 * Holds one typed setting value together with its id, group id, settings level and a user
 * read-only flag, and tracks whether the value has moved away from the first value ever assigned.
 * The typed Value setter records that first assignment as ValueOrigin. IsChanged compares the
 * origin with the current value through the null-tolerant IsEqual. The untyped ISettingItem.Value
 * forwards to the typed setter by cast, so both paths share the same origin tracking.
 */
namespace Evdavex.Settings
{
    using System;
    using System.Runtime.CompilerServices;


    /// <summary>
    /// Represents a Setting parameter with the ValueType 
    /// </summary>
    /// <typeparam name="TValueType">The ValueType of the setting parameter</typeparam>
    public abstract partial class SettingItem<TValueType> : ISettingItem
    {
        #region Fields

        private readonly string id;

        private readonly string groupId;

        private readonly SettingsLevel settingsLevel;

        /// <summary>
        /// Not readonly, unlike the identity fields, because IsReadOnlyForUser can be changed after
        /// construction.
        /// </summary>
        private bool isReadOnlyForUser;

        /// <summary>
        /// Becomes true on the first Value assignment and is never cleared here, so only that first
        /// assignment defines ValueOrigin.
        /// </summary>
        private bool valueOriginSet;

        private TValueType value;

        /// <summary>
        /// Baseline for IsChanged; stays default(TValueType) until Value is first set.
        /// </summary>
        private TValueType valueOrigin;

        #endregion

        #region Factory methods

        /// <summary>
        /// Chains to the four-argument constructor, passing string.Empty as the group id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SettingItem(string id, bool isReadOnly, SettingsLevel settingsLevel)
            : this(id, string.Empty, isReadOnly, settingsLevel)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SettingItem(string id, string groupId, bool isReadOnly, SettingsLevel settingsLevel)
        {
            this.id = id;
            this.groupId = groupId;
            this.isReadOnlyForUser = isReadOnly;
            this.settingsLevel = settingsLevel;
        }

        #endregion

        #region Properties

        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }

        public string GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return groupId;
            }
        }

        public Type ValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return typeof(TValueType);
            }
        }

        public SettingsLevel SettingsLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return settingsLevel;
            }
        }

        /// <summary>
        /// Example: Value = 5 sets origin 5, so IsChanged is false; Value = 7 makes it true; Value
        /// = 5 again makes it false. Before any assignment, both fields hold the default, so it is
        /// false.
        /// </summary>
        public bool IsChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return !IsEqual(ValueOrigin, Value);
            }
        }

        public bool IsReadOnlyForUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isReadOnlyForUser;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isReadOnlyForUser = value;
            }
        }

        public TValueType Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Runs before the equality check, so even a first assignment equal to the default
                // still fixes the origin.
                if (!valueOriginSet)
                {
                    this.valueOriginSet = true;
                    this.ValueOrigin = value;
                }
                // An equal value leaves the field untouched.
                if (!IsEqual(this.value, value))
                {
                    this.value = value;
                }
            }
        }

        object ISettingItem.Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A value of the wrong type throws InvalidCastException, and null throws when
                // TValueType is a value type; nothing is stored in either case.
                Value = (TValueType)value;
            }
        }

        /// <summary>
        /// Protected, so subclasses can move the baseline, for example after saving, without
        /// touching valueOriginSet.
        /// </summary>
        protected TValueType ValueOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.valueOrigin;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!IsEqual(this.valueOrigin, value))
                {
                    this.valueOrigin = value;
                }
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEqual(TValueType first, TValueType second)
        {
            // Casting to object lets the null tests work for reference types and boxed value types
            // alike. Example: null and null give true, null and "a" give false, and otherwise
            // first.Equals(second) decides.
            if ((object)first == null && (object)second == null)
            {
                return true;
            }

            if ((object)first == null || (object)second == null)
            {
                return false;
            }

            return first.Equals((object)second);
        }
    }
}
