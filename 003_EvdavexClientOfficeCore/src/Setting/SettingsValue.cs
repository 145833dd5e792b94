using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Evdavex.Client.Office.Core.Setting
{
    /// <summary>Represents a settings value.</summary>
    public class SettingsValue<T> : ISettingsValue<T>, INotifyPropertyChanged
    {
        private IThreadDispatcherService _threadDispatcherService;
        private PropertyChangedEventHandler _propertyChanged;
        private string _nameKey;
        private string _categoryKey;
        private SettingsVisibilityLevel _level;
        private T _value;
        private bool _isReadOnly;

        /// <summary>Initializes a new instance of <see cref="SettingsValue"/>.</summary>
        public SettingsValue() : this(string.Empty, string.Empty, SettingsVisibilityLevel.User)
        {
        }

        /// <summary>Initializes a new instance of <see cref="SettingsValue"/>.</summary>
        /// <param name="nameKey">The name key of the value.</param>
        public SettingsValue(string nameKey) : this(nameKey, string.Empty, SettingsVisibilityLevel.User)
        {
        }

        /// <summary>Initializes a new instance of <see cref="SettingsValue"/>.</summary>
        /// <param name="nameKey">The name key of the value.</param>
        /// <param name="categoryKey">The category key of the value.</param>
        /// <param name="level">The <see cref="SettingsVisibilityLevel"/> of the value.</param>
        public SettingsValue(string nameKey, string categoryKey, SettingsVisibilityLevel level)
        {
            // Keys and level are set only here; their setters are private, so they stay fixed for
            // the object's lifetime.
            NameKey = nameKey;
            CategoryKey = categoryKey;
            Level = level;
        }

        #region ISettingsValue Members

        /// <summary>Gets or sets the <see cref="IThreadDispatcherService"/> to use.</summary>
        [XmlIgnore]
        public IThreadDispatcherService ThreadDispatcherService
        {
            get { return _threadDispatcherService; }
            set { _threadDispatcherService = value; }
        }

        /// <summary>
        /// Occurs, when the value itself or it's IsReadOnly property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free subscribe: combine onto a snapshot of the handler list and publish it only
            // if no other thread replaced the field in between, otherwise retry with the newer
            // list. A plain += here would replace the compiler's default accessor and could lose
            // concurrent subscriptions.
            add 
            {
                // Snapshot taken once before the loop; each retry reuses the value returned by
                // CompareExchange, so the field is re-read only through the exchange.
                PropertyChangedEventHandler originalHandler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler combinedHandler;
                do
                {
                    newHandler = originalHandler;
                    combinedHandler = (PropertyChangedEventHandler)Delegate.Combine(newHandler, value);
                    // CompareExchange returns the field's content before the attempt; equality
                    // with newHandler means our combined list was stored and the loop ends.
                    originalHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combinedHandler, newHandler);
                }
                while (originalHandler != newHandler);            
            }
            // Same retry pattern as add; removing a handler that is not subscribed leaves the list
            // unchanged, and the exchange still succeeds.
            remove 
            {
                PropertyChangedEventHandler originalHandler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler combinedHandler;
                do
                {
                    newHandler = originalHandler;
                    combinedHandler = (PropertyChangedEventHandler)Delegate.Remove(newHandler, value);
                    originalHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combinedHandler, newHandler);
                }
                while (originalHandler != newHandler);            
            }              
        }

        /// <summary>Fires the <see cref="PropertyChanged"/> event.</summary>
        /// <param name="propertyName">The name of the property, that has changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no dispatcher set, or when already on the interface thread, listeners run
            // synchronously on the calling thread.
            if (ThreadDispatcherService == null || !ThreadDispatcherService.IsInvokeRequired)
            {
                // The field is read twice, so a concurrent unsubscribe between the check and the
                // call can leave a null delegate to invoke.
                if (_propertyChanged != null)
                    _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            else
            {
                // Re-enters this method on the interface thread, where IsInvokeRequired is
                // expected to be false, so the event fires there. The setter returns before
                // listeners run, and they may see a newer Value than the one that triggered them.
                ThreadDispatcherService.InvokeAsync(() => OnPropertyChanged(propertyName));
            }
        }

        /// <summary>
        /// Gets the name key of the setting value or the empty string.
        /// </summary>
        public string NameKey
        {
            get { return _nameKey; }
            private set { _nameKey = value; }
        }

        /// <summary>
        /// Gets the category key of the setting value or the empty string.
        /// </summary>
        public string CategoryKey
        {
            get { return _categoryKey; }
            private set { _categoryKey = value; }
        }

        /// <summary>
        /// Gets the <see cref="Evdavex.Client.Common.Enums.SettingsVisibilityLevel"/> of the setting
        /// value.
        /// </summary>
        public SettingsVisibilityLevel Level
        {
            get { return _level; }
            private set { _level = value; }
        }

        /// <summary>Gets or sets the actual value.</summary>
        public T Value
        {
            get { return _value; }
            set
            {
                // Every assignment notifies, even when the new value equals the old one, and
                // IsReadOnly is not checked here.
                _value = value;
                OnPropertyChanged("Value");
            }
        }
        
        /// <summary>Gets or sets wether the value is read only.</summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                // Notifies on every assignment, including unchanged values.
                _isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }

        #endregion
    }
}
