namespace Evdavex.Client.Common.ServerOperations.Enums
{
    /// <summary>
    /// Whether authentication may prompt the user or must run silently.
    /// </summary>
    public enum AuthenticationPrompt
    {
        All,
        None
    }
}
