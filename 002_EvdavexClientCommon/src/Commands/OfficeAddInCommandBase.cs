/*
 * Gives Office add-in commands a shared base. Execute runs the subclass's ExecuteInner only when
 * CanExecute allows it, and CanExecute always allows it unless a subclass overrides it. The
 * Images, AccessibleName and ToolTipKey setters raise PropertyChanged only when the new value
 * differs, so bound UI refreshes only on real changes. The translation service is kept for
 * subclasses to use.
 */
using Evdavex.Globalization;
using System.Collections.Generic;
using System.ComponentModel;

namespace Evdavex.Client.Common.Commands
{
    public abstract class OfficeAddInCommandBase : IOfficeAddInCommand, INotifyPropertyChanged
    {
        protected readonly ITranslationService _translationService;

        protected OfficeAddInCommandBase(ITranslationService translationService)
        {
            _translationService = translationService;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A subclass gets the guard for free by putting its work in ExecuteInner instead of
        /// overriding this method.
        /// </summary>
        public void Execute()
        {
            if (CanExecute())
            {
                ExecuteInner();
            }
        }

        public virtual bool CanExecute()
        {
            return true;
        }

        protected abstract void ExecuteInner();

        private IEnumerable<ICommandImage> _Images;

        public IEnumerable<ICommandImage> Images
        {
            get { return _Images; }
            set
            {
                // This compares references, so a new collection with the same items still raises
                // PropertyChanged.
                if (this._Images != value)
                {
                    this._Images = value;
                    // The string must match the property name exactly, or bindings on Images will
                    // not refresh.
                    this.OnPropertyChanged("Images");
                }
            }
        }

        private string _DisplayName;

        public string AccessibleName
        {
            get { return _DisplayName; }
            set
            {
                // For strings this compares values, so setting an equal string raises no event.
                if (this._DisplayName != value)
                {
                    this._DisplayName = value;
                    this.OnPropertyChanged("AccessibleName");
                }
            }
        }

        private string _ToolTipKey;

        public string ToolTipKey
        {
            get { return _ToolTipKey; }
            set
            {
                if (this._ToolTipKey != value)
                {
                    this._ToolTipKey = value;
                    this.OnPropertyChanged("ToolTipKey");
                }
            }
        }
    }
}
