/*
 * Holds three strings that describe a Windows identity; they are set once in a constructor and
 * read through properties whose setters are private.
 */
using System.Security.Principal;
using Evdavex.Security;

namespace Evdavex.Client.Tools.Components
{
    public class SecurityIdentity : ISecurityIdentity
    {
        private string _user;
        private string _owner;
        private string _name;

        /// <summary>
        /// Internal, so only this assembly can supply arbitrary values directly.
        /// </summary>
        internal SecurityIdentity(string user, string owner, string name)
        {
            User = user;
            Owner = owner;
            Name = name;
        }

        /// <summary>
        /// Converts the user and owner security identifiers to string form and uses an empty string
        /// when either is null; Name is passed as is, and a null windowsIdentity throws before the
        /// chained constructor runs.
        /// </summary>
        public SecurityIdentity(WindowsIdentity windowsIdentity)
            : this(windowsIdentity.User == null ? string.Empty : windowsIdentity.User.ToString(),
                   windowsIdentity.Owner == null ? string.Empty : windowsIdentity.Owner.ToString(),
                   windowsIdentity.Name) 
        {
        }

        public string User
        {
            get
            {
                return _user;
            }
            private set
            {
                _user = value;
            }
        }

        public string Owner
        {
            get
            {
                return _owner;
            }
            private set
            {
                _owner = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            private set
            {
                _name = value;
            }
        }
    }
}
