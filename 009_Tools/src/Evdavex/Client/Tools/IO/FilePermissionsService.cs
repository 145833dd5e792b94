using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Evdavex.Client.Tools.IO
{
    /// <summary>
    /// Limits a file's access rules to a single Windows user.
    /// </summary>
    public class FilePermissionsService
    {
        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern int chmod(string path, uint mode);

        private readonly FileSecurity _fileSecurity;
        private readonly string _file;
        private readonly SecurityIdentifier _user;

        private FilePermissionsService(string file, SecurityIdentifier user)
        {
            _file = file;
            _fileSecurity = File.GetAccessControl(_file);
            _user = user;
        }

        /// <summary>
        /// Protects the file from inherited rules and removes the rules of all other identities
        /// (all rules if no identity is given). The given identity then gets full control.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="optionalIdentity">The identity that keeps access to the file.</param>
        internal static void RestrictFileToIdentity(string file, WindowsIdentity optionalIdentity)
        {
            // A missing file is ignored silently and no exception is raised.
            if( !File.Exists(file) )
            {
                return;
            }

            SecurityIdentifier userSid = optionalIdentity != null ? optionalIdentity.User : null;
            var fileInfo = File.GetAccessControl(file); 
            // Switches off inheritance without copying inherited rules, so only explicit rules are
            // left on the file.
            fileInfo.SetAccessRuleProtection(true, false); 
            var rules = Directory.GetAccessControl(file).GetAccessRules(true, true, typeof(NTAccount)); 
            foreach(FileSystemAccessRule subdir in rules) 
            {
                var subdirSid = (SecurityIdentifier)subdir.IdentityReference.Translate(typeof(SecurityIdentifier));
                // With a user given, all other users' rules are removed before full control is
                // granted; that user's own explicit rules stay.
                if(userSid != null && subdirSid.Value == userSid.Value)
                {
                    continue;
                }
                        
                fileInfo.RemoveAccessRule(subdir);
            }

            File.SetAccessControl(file, fileInfo);

            if (userSid != null)
            {
                // A second FileSecurity is read after the first one is saved, so the new rule is
                // added to the reduced rule set.
                var fileSecurity = new FilePermissionsService(file, userSid);
                var rightsToAdd = new[] { FileSystemRights.FullControl };
                foreach (var systemRights in rightsToAdd )
                {
                    fileSecurity._fileSecurity.AddAccessRule(new FileSystemAccessRule(fileSecurity._user, systemRights, AccessControlType.Allow));
                }

                File.SetAccessControl(fileSecurity._file, fileSecurity._fileSecurity);
            }


        }

        /// <summary>
        /// Restricts the file to the account running the current process.
        /// </summary>
        public static void AddSecurity(string file)
        {
            // Without Windows ACLs (Mono on Unix) the file is restricted to its owner by its mode (rw-------).
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                if (File.Exists(file) && chmod(file, 0x180) != 0)
                    throw new UnauthorizedAccessException("Cannot restrict " + file);
                return;
            }

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            RestrictFileToIdentity(file, identity);
        }
    }
}
