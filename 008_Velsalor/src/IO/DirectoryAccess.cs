using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Velsalor.IO
{
    /// <summary>
    /// Checks the access rights of the current user on directories.
    /// </summary>
    static class DirectoryAccess
    {
        /// <summary>
        /// Returns whether the current user holds the given right on the directory.
        /// </summary>
        /// <param name="directory">Directory to check.</param>
        /// <param name="right">Required right.</param>
        /// <returns>True if the right is granted.</returns>
        internal static bool HasRight(DirectoryInfo directory, FileSystemRights right)
        {
            if (directory == null)
            {
                return false;
            }
            // Mono has no access control lists (GetAccessControl throws there): the right is tried.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return HasRightByTrial(directory, right);
            }

            // Explicit allows win outright; an inherited allow only counts when no inherited deny
            // matches.
            bool allowed = false;
            bool inheritedAllowed = false;
            bool inheritedDenied = false;

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            // Includes explicit and inherited rules as security identifiers, so the
            // IdentityReference casts below hold.
            AuthorizationRuleCollection rules = directory.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

            for (int i = 0; i < rules.Count; i++)
            {
                FileSystemAccessRule rule = (FileSystemAccessRule)rules[i];
                // Skips rules for neither the user nor a group the user belongs to.
                if (!identity.User.Equals(rule.IdentityReference) && !principal.IsInRole((SecurityIdentifier)rule.IdentityReference))
                {
                    continue;
                }

                if (rule.AccessControlType == AccessControlType.Deny)
                {
                    // A deny only counts when it covers every bit of the requested right; partial
                    // denies are ignored.
                    if ((rule.FileSystemRights & right) == right)
                    {
                        if (!rule.IsInherited)
                        {
                            // An explicit deny ends the check at once, whatever allows come later.
                            return false;
                        }
                        inheritedDenied = true;
                    }
                }
                else if (rule.AccessControlType == AccessControlType.Allow && (rule.FileSystemRights & right) == right)
                {
                    if (rule.IsInherited)
                    {
                        inheritedAllowed = true;
                    }
                    else
                    {
                        allowed = true;
                    }
                }
            }

            if (allowed)
            {
                return true;
            }
            // With no matching rule at all, the result is false.
            return inheritedAllowed && !inheritedDenied;
        }

        /// <summary>
        /// Where there are no access control lists: a right that writes holds when a file can be
        /// made and removed in the directory, any other right when its entries can be listed.
        /// </summary>
        private static bool HasRightByTrial(DirectoryInfo directory, FileSystemRights right)
        {
            try
            {
                if ((right & (FileSystemRights.Write | FileSystemRights.Modify | FileSystemRights.CreateFiles)) != 0)
                {
                    string probe = Path.Combine(directory.FullName, "." + Guid.NewGuid().ToString("N"));
                    using (new FileStream(probe, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
                    {
                    }
                }
                else
                {
                    directory.GetFileSystemInfos();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
