using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Evdavex.Globalization
{
    /// <summary>
    /// Object that wraps a translatable string for transparent (dynamic) strings
    /// The text will be provided by calling <see cref="ITranslationService.Translate"/>
    /// </summary>
    public interface ITranslationObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the translation key.
        /// </summary>
        string TranslationKey { get; set; }

        /// <summary>
        /// Gets list to format translation objects.
        /// Initialize this list for dynamic formatting / replacing $1 with "test"
        /// </summary>
        List<Func<object>> FormatObjects { get; }

        /// <summary>
        /// Raise changed event for FormatObjects property
        /// </summary>
        void RaiseFormatObjectsChanged();

        /// <summary>
        /// Gets the text.
        /// </summary>
        string Text { get; }
    }
}
