/*
 * There are only two distinct values: All is 0 and None is 1. Every other name is an alias of one
 * of these two.
 */
namespace Evdavex.Client.Common.ServerOperations.Enums
{
    public enum AuthenticationPrompt
    {
        All,
        None,
        Default = All,
        Prompt = All,
        Full = All,
        User = All,
        Normal = All,
        OK = All,
        DisplayLoginGUI = All,
        CapiPrompt = All,
        ForceModal = All,
        /// <summary>
        /// The aliases from here on equal None. A switch cannot label both None and one of these
        /// aliases, because duplicate constant case labels do not compile.
        /// </summary>
        Hide = None,
        Never = None,
        Blocking = None,
        SuppressSsoPrompt = None,
        DontPrompt = None,
        DoNotDisplayLoginGUI = None,
        Detailed = None,
        Silent = None
    }
}
