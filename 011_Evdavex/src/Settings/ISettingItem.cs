using System;

namespace Evdavex.Settings
{
    /// <summary>
    /// Interface of a setting item that will have a pair key / value and other properties that describes the option;
    /// </summary>
    public interface ISettingItem
    {        
        /// <summary>
        /// Gets the identifier of the setting.
        /// </summary>
        /// <value>The identifier of the setting.</value>
        string Id { get; }

        /// <summary>
        /// Gets the identifier of the group that contains the setting.
        /// </summary>
        /// <value>The identifier of the group.</value>
        string GroupId { get; }

        /// <summary>
        /// Gets the level of the setting.
        /// </summary>
        /// <value>The level of the setting.</value>
        SettingsLevel SettingsLevel { get; }

        /// <summary>
        /// Gets or sets the value of the setting.
        /// </summary>
        /// <value>The value.</value>
        object Value { get; set; }

        /// <summary>
        /// Gets the type of the value.
        /// </summary>
        /// <value>The type of the value.</value>
        Type ValueType { get; }

        /// <summary>
        /// Gets or sets a boolean that indicates whether the value is readonly
        /// </summary>
        bool IsReadOnlyForUser { get; set; }
    }
}
