/*
 * Converts between TranslationLanguage values and their two- and three-letter codes. A static
 * constructor fills one fixed list of items. The enum-to-code methods scan that list directly,
 * while GetLanguage searches one of two dictionaries that are built from the list on first use and
 * then cached. Lookups by code ignore case and return Invalid when nothing matches.
 */
namespace Evdavex.Globalization
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public static class TranslationLanguageLookUpService
  {
    /// <summary>
    /// The order matters only for scans. Each language must appear once, because ToDictionary
    /// throws on a repeated TranslationLanguage key.
    /// </summary>
    private static readonly IEnumerable<TranslationLanguageLookUpItem> LookUp;
    private static IDictionary<TranslationLanguage, string> In2;
    private static IDictionary<TranslationLanguage, string> In3;

    static TranslationLanguageLookUpService()
    {
      var list = new List<TranslationLanguageLookUpItem>();
      list.Add(new TranslationLanguageLookUpItem(TranslationLanguage.NoLanguage, "##", "###"));
      list.Add(new TranslationLanguageLookUpItem(TranslationLanguage.Deu, "de", "deu"));
      list.Add(new TranslationLanguageLookUpItem(TranslationLanguage.Eng, "en", "eng"));
      list.Add(new TranslationLanguageLookUpItem(TranslationLanguage.Fra, "fr", "fra"));
      list.Add(new TranslationLanguageLookUpItem(TranslationLanguage.Spa, "es", "spa"));
      list.Add(new TranslationLanguageLookUpItem(TranslationLanguage.Ita, "it", "ita"));
      list.Add(new TranslationLanguageLookUpItem(TranslationLanguage.Por, "pt", "por"));

      LookUp = list;
    }

    private static IDictionary<TranslationLanguage, string> Lookup2
    {
      // Built on the first two-letter query and reused after that; In2 stays null until then.
      get { return In2 ?? (In2 = LookUp.ToDictionary(tuple => tuple.TranslationLanguage, tuple => tuple.TwoLetterISOLanguageName)); }
    }

    private static IDictionary<TranslationLanguage, string> Lookup3
    {
      get { return In3 ?? (In3 = LookUp.ToDictionary(tuple => tuple.TranslationLanguage, tuple => tuple.ThreeLetterISOLanguageName)); }
    }

    public static TranslationLanguage GetLanguage(string key)
    {
      // An empty string also raises ArgumentNullException, not an out-of-range error.
      if (string.IsNullOrEmpty(key))
      {
        throw new ArgumentNullException("key");
      }

      int keyLength = key.Length;

      IDictionary<TranslationLanguage, string> dic;

      // The length alone picks the table: "DE" has length 2, so only the two-letter codes are
      // searched.
      if (keyLength == 2)
      {
        dic = Lookup2;
      }
      else if( keyLength == 3 )
      {
        dic = Lookup3;
      }
      else
      {
        throw new ArgumentOutOfRangeException("key", "The string length have to be 2 or 3.");
      }

      // A linear, case-insensitive match on the code, so "DE" finds "de" and yields Deu, and "##"
      // yields NoLanguage.
      var query = from pair in dic where string.Equals(pair.Value, key, StringComparison.OrdinalIgnoreCase) select pair;

      foreach (var pair in query)
      {
        return pair.Key;
      }

      // Reached for a code of the right length that is not in the table, such as "xx".
      return TranslationLanguage.Invalid;
    }

    public static string Get2LetterKey(TranslationLanguage key, string fallback = "en")
    {
      // Returns the first matching item's code. Invalid has no item in the list, so it falls
      // through to the fallback.
      IEnumerator<TranslationLanguageLookUpItem> enumerator = LookUp.Where(pair => pair.TranslationLanguage == key).GetEnumerator();

      try
      {
        while (enumerator.MoveNext())
        {
          return enumerator.Current.TwoLetterISOLanguageName;
        }
      }
      finally
      {
        if (enumerator != null)
          enumerator.Dispose();
      }

      return fallback;
    }

    /// <summary>
    /// Works like Get2LetterKey but returns the three-letter code, with "eng" as the default.
    /// </summary>
    public static string Get3LetterKey(TranslationLanguage key, string fallback = "eng")
    {
      IEnumerator<TranslationLanguageLookUpItem> enumerator =
          LookUp.Where(pair => pair.TranslationLanguage == key).GetEnumerator();

      try
      {
        while (enumerator.MoveNext())
        {
          return enumerator.Current.ThreeLetterISOLanguageName;
        }
      }
      finally
      {
        if (enumerator != null)
          enumerator.Dispose();
      }

      return fallback;
    }
  }
}
