/*
 * Looks up a translation key, formats it with arguments under the current UI culture and puts the
 * result into a control's Text or AccessibleName. The required variant appends " *" to the visible
 * text.
 */
using System;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using System.Globalization;

namespace Evdavex.Client.Office.Core.Translations
{
  public static class TranslationExtension
  {
    public static void SetTranslatedText(this System.Windows.Forms.Control control, string translationKey, params object[] parameters)
    {
        control.Text = translationKey.TranslateKey(parameters);
    }

    public static void SetRequiredTranslatedText(this System.Windows.Forms.Control control, string translationKey, params object[] parameters)
    {
        control.Text = translationKey.TranslateKey(parameters) + " *";
    }

    public static void SetTranslatedAccessibleName(this System.Windows.Forms.Control control, string translationKey, params object[] parameters)
    {
        control.AccessibleName = translationKey.TranslateKey(parameters);
    }

    public static string TranslateKey(this string translationKey, params object[] parameters)
    {
      // Placeholders in the translation are filled from parameters, so a translation "{0} files"
      // with argument 3 gives "3 files"; braces in a translation still need valid format syntax
      // even with no arguments.
      return String.Format(CultureInfo.CurrentUICulture,
        DesignTime.TranslationService.Translate(translationKey),
        parameters);
    }
  }
}
