namespace Evdavex.Globalization
{
    /// <summary>
    /// Different translation languages that exist in Evdavex Secure Client
    /// </summary>
    public enum TranslationLanguage : int
    {
        /// <summary>
        /// The input language
        /// </summary>
        InputLanguage = -4,

        /// <summary>
        /// The operating system
        /// </summary>
        OperationSystem = -3,

        /// <summary>
        /// The force fallback
        /// </summary>
        ForceFallback = -2,

        /// <summary>
        /// The development
        /// </summary>
        Dev = -1,

        /// <summary>
        /// The key
        /// </summary>
        Key = 0,

        /// <summary>
        /// English (unknown country)
        /// </summary>
        Eng = 1,

        /// <summary>
        /// German (Germany)
        /// </summary>
        Deu = 2,

        /// <summary>
        /// French (France)
        /// </summary>
        Fra = 3,

        /// <summary>
        /// Spanish (Spain)
        /// </summary>
        Spa = 4,

        /// <summary>
        /// Italian (Italy)
        /// </summary>
        Ita = 5,

        /// <summary>
        /// Portugese (Portugal)
        /// </summary>
        Por = 6,

        // The names the callers use that have no member above.
        Unknown = -5,
        Invalid = -6,
        NoLanguage = -7,
        Other = -8,
    }
}
