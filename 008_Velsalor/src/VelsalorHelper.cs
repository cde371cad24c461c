using System;

namespace Velsalor
{
    #region Velsalor.VelsalorHelper
    /// <summary>
    /// Checks names that the user types for folders and files.
    /// </summary>
    public static class VelsalorHelper
    {
        /// <summary>
        /// The characters Windows does not allow in a file or folder name. They are spelled out
        /// because on Mono Path.GetInvalidFileNameChars() returns only '\0' and '/'.
        /// </summary>
        private static readonly char[] InvalidNameCharacters = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>
        /// False when the text holds a character not allowed in a folder name, or a control
        /// character other than Backspace (a typed Backspace must still edit the text box).
        /// </summary>
        public static bool CheckDirectoryName(string name)
        {
            foreach (char c in name)
            {
                if (Array.IndexOf(InvalidNameCharacters, c) >= 0 || (char.IsControl(c) && c != '\b'))
                {
                    return false;
                }
            }
            return true;
        }
    }
    #endregion

    #region Velsalor.Projects
    /// <summary>
    /// The new-project dialog's name check: a project is a folder, so its name follows
    /// VelsalorHelper.CheckDirectoryName.
    /// </summary>
    public static class Projects
    {
        public static bool IsValidName(string name)
        {
            return VelsalorHelper.CheckDirectoryName(name);
        }
    }
    #endregion

    #region Velsalor.FilenameVerfificationClass
    /// <summary>
    /// The export video dialog's name check: VelsalorHelper.CheckDirectoryName under the name it
    /// calls.
    /// </summary>
    public static class FilenameVerfificationClass
    {
        public static bool CheckFilenameSyntax(string name)
        {
            return VelsalorHelper.CheckDirectoryName(name);
        }
    }
    #endregion

    #region Velsalor.PathValidation
    /// <summary>
    /// Checks a path: each of its folder names between the separators follows
    /// VelsalorHelper.CheckDirectoryName, and a drive ("C:") may stand first.
    /// </summary>
    public static class PathValidation
    {
        public static bool IsValid(string path)
        {
            string[] parts = path.Split('\\', '/');
            for (int i = 0; i < parts.Length; i++)
            {
                bool drive = i == 0 && parts[i].Length == 2 && char.IsLetter(parts[i][0]) && parts[i][1] == ':';
                if (!drive && !VelsalorHelper.CheckDirectoryName(parts[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
    #endregion
}

/// <summary>
/// The global Module1's names for the name check and the folder access check.
/// </summary>
internal partial class Module1
{
    internal static bool IsValidNameCharacter(string name)
    {
        return Velsalor.VelsalorHelper.CheckDirectoryName(name);
    }

    internal static bool CheckDirAccessible(System.IO.DirectoryInfo directory, System.Security.AccessControl.FileSystemRights right)
    {
        return Velsalor.IO.DirectoryAccess.HasRight(directory, right);
    }
}
