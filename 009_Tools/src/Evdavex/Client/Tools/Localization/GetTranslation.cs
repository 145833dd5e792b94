namespace Evdavex.Client.Tools.Localization
{
    /// <summary>
    /// Delegate translation method.
    /// </summary>
    /// <param name="key">Key for a translation.</param>
    /// <returns>The corresponding value.</returns>
    public delegate string GetTranslation(string key);
}
