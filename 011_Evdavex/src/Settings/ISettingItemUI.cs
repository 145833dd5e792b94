using System.ComponentModel;

namespace Evdavex.Settings
{
    /// <summary>
    /// Interface of a UI setting item on settings panel
    /// </summary>
    public interface ISettingItemUI : ISettingItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets a value indicating the key of item name.
        /// </summary>
        /// <value>The key of the name.</value>
        string NameKey { get; }

        /// <summary>
        /// Gets a value indicating the key of group name.
        /// </summary>
        /// <value>The key of the name.</value>
        string GroupKey { get; }

        /// <summary>
        /// Gets a value indicating if the value of the item is changed.
        /// </summary>
        /// <value><c>true</c> if the value is changed; otherwise, <c>false</c>.</value>
        bool IsChanged { get; }

        /// <summary>
        /// Writes the value.
        /// </summary>
        void Save();

        /// <summary>
        /// Revert value to the original value
        /// </summary>
        void Discard();
    }
}
