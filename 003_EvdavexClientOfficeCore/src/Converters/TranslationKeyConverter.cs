/*
 * WPF one-way value converter that treats the bound value as a translation key. TranslationService
 * has to be assigned before the first binding update; Convert.ToString turns null into an empty
 * string before the lookup, and ConvertBack always throws NotSupportedException.
 */
using System;
using Evdavex.Client.Tools.Helpers;
using System.Globalization;
using Evdavex.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Evdavex.Client.Office.Core.Converters
{
    public class TranslationKeyConverter : IValueConverter
    {
        public ITranslationService TranslationService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TranslationService.Translate(System.Convert.ToString(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
