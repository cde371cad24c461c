using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Velsalor.Tests
{
    public class SsdTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void FootageSaveDialogTakesOnlyATitleThatCanNameFiles()
        {
            using (ui_camera_footage_save dialog = new ui_camera_footage_save(true))
            {
                Button ok = Find<Button>(dialog, "m_btnOk");
                Assert.False(ok.Enabled);
                dialog.SetTitle("Run:1");
                Assert.False(ok.Enabled);
                dialog.SetTitle("Run 1");
                Assert.True(ok.Enabled);
                Assert.Equal("Run 1", dialog.GetTitle());
            }
        }
    }
}
