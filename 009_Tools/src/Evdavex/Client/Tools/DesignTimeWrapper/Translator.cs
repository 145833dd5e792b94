using System;

namespace Evdavex.Client.Tools.DesignTimeWrapper
{
	using System;
	using Evdavex.Globalization;

	public static class Translator
	{
		/// <summary>
		/// Starts as the enum value -1, not a chosen language, and keeps that value until the
		/// setter is called.
		/// </summary>
		private static TranslationLanguage designerLanguage = (TranslationLanguage)(-1);

		private static ITranslationService translationService;

		/// <summary>
		/// Sets the translation service.
		/// </summary>
		/// <param name="translationService">The translation service.</param>
		/// <param name="setOnlyIfOldValueIsNull">if set to true [set only if old value is null].</param>
		public static void SetTranslationService(ITranslationService translationService, Boolean setOnlyIfOldValueIsNull)
		{
			// With the flag set, a service already assigned stays in place; only a call with the
			// flag cleared can replace it or set it back to null.
			if (setOnlyIfOldValueIsNull)
			{
				if (Translator.translationService == null)
				{
					Translator.translationService = translationService;
				}
			}
			else
			{
				Translator.translationService = translationService;
			}
		}

		/// <summary>
		/// Gets or sets the designer language.
		/// </summary>
		/// <value>
		/// The designer language.
		/// </value>
		public static TranslationLanguage DesignerLanguage
		{
			get { return designerLanguage; }
			set { designerLanguage = value; }
		}

		/// <summary>
		/// Translates the specified source text.
		/// </summary>
		/// <param name="sourceText">The source text.</param>
		/// <returns></returns>
		public static String Translate(String sourceText)
		{
			if (translationService != null)
			{
				return translationService.Translate(sourceText);
			}

			// Without a service the text is only upper-cased. A null sourceText throws
			// NullReferenceException here.
			return sourceText.ToUpper();
		}
	}
}
