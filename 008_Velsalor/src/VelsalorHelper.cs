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

    #region Velsalor.PathValidation
    /// <summary>
    /// Checks a path, or a character typed into one: separators and drive colons pass, the
    /// characters Windows does not allow anywhere in a path do not.
    /// </summary>
    public static class PathValidation
    {
        private static readonly char[] InvalidPathCharacters = { '"', '<', '>', '|', '*', '?' };

        /// <summary>
        /// False for a character not allowed in a path, or a control character other than
        /// Backspace.
        /// </summary>
        public static bool IsValid(string path)
        {
            foreach (char c in path)
            {
                if (Array.IndexOf(InvalidPathCharacters, c) >= 0 || (char.IsControl(c) && c != '\b'))
                {
                    return false;
                }
            }
            return true;
        }
    }
    #endregion
}
