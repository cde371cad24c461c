using System.IO;
using System.Security.AccessControl;
namespace Velsalor
{
public partial class ui_footage : System.Windows.Forms.Form
{
        /// <summary>
        /// The export dialogs' folder check: Velsalor.IO.DirectoryAccess.HasRight.
        /// </summary>
        private static bool CheckDirectoryPermission(DirectoryInfo directory, FileSystemRights right)
        {
            return Velsalor.IO.DirectoryAccess.HasRight(directory, right);
        }

        /// <summary>
        /// Exports the current image, or the images between the set-in and set-out marks (all, or
        /// every step-th), as image files through UI.Export.Images.
        /// </summary>
        private void ExportImage(string path, string name, Velsalor.Imaging.ImageFormat format, bool color, bool overlay, Velsalor.Imaging.ImageRange range, int step)
        {
            using (Velsalor.UI.Export export = new Velsalor.UI.Export())
            {
                export.Images(m_footage, path, name, format, color, overlay, range, step, m_range_footage.current_image, m_range_footage.set_in, m_range_footage.set_out);
            }
        }
}
}
