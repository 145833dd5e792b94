// Stand-in for System.DirectoryServices.AccountManagement, which Mono does not ship: only the members this
// project's code calls, behaving as Windows does on a machine in no domain: a domain context cannot be
// reached, and the current user is a local account without an e-mail address.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Machine = 0, Domain = 1, ApplicationDirectory = 2 }

    public class PrincipalServerDownException : Exception
    {
        public PrincipalServerDownException(string message) : base(message)
        {
        }
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType)
        {
            if (contextType != ContextType.Machine)
            {
                throw new PrincipalServerDownException("The server could not be contacted.");
            }
        }

        public void Dispose()
        {
        }
    }

    public class UserPrincipal
    {
        /// <summary>The local account of this machine; it has no e-mail address.</summary>
        public static UserPrincipal Current
        {
            get { return new UserPrincipal(); }
        }

        public string EmailAddress { get; set; }

        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            return null;
        }
    }
}
