/*
 * Unit tests for shared parts of the program: the application settings singleton, string lookup
 * with a fallback, the file logger, the IPv4 address box and Base64 text conversion. Each test
 * puts back or removes what it changes (the stored language, the loaded localization, a log folder
 * of its own), so no test depends on another having run first.
 */
using System;
using System.IO;
using Velsalor.Controls.IPv4TextBox;
using Velsalor.Resource;
using Xunit;

namespace Velsalor.Tests
{
    public class BaseTests
    {
        [Fact]
        public void SettingIsWrittenAndReadBack()
        {
            Configuration.Application settings = Configuration.Application.GetInstance();
            Language before = settings.Language();
            try
            {
                settings.Language(Language.FRENCH);
                // Deleting the instance before asking again means the language is checked as read
                // back from storage, not as held by the object that was just changed.
                Configuration.Application.Delete();
                Assert.Equal(Language.FRENCH, Configuration.Application.GetInstance().Language());
            }
            finally
            {
                // The finally block runs on whatever instance exists then, so the language from
                // before the test is stored again even when the assertion fails.
                Configuration.Application.GetInstance().Language(before);
            }
        }

        [Fact]
        public void GetStringFallsBackToItsDefault()
        {
            // The resource file does not exist, so every lookup has to fall back to the default
            // passed to GetString.
            Localization.Init(Language.GERMAN, Path.Combine(Path.GetTempPath(), "missing.resources"));
            try
            {
                Assert.Equal("Language", Localization.GetString("RSTR_LANGUAGE", "Language"));
            }
            finally
            {
                Localization.Delete();
            }
        }

        [Fact]
        public void LoggerWritesItsFileAtItsLevel()
        {
            // A new GUID gives each run its own folder, so a log left by an earlier run cannot
            // satisfy the Contains check.
            string folder = Path.Combine(Path.GetTempPath(), "velsalor-log-" + Guid.NewGuid().ToString("N"));
            using (Velsalor.Application.Logging logger = new Velsalor.Application.Logging(folder, "test.log"))
            {
                // The info line is expected to be dropped and the error line kept; the
                // DoesNotContain check below is what shows the logger's level sits above info.
                logger.LogMessageInfo("not written");
                logger.LogMessageError("disk full");
            }

            string text;
            // FileShare.ReadWrite lets the file be opened even while another handle to it is still
            // open.
            using (FileStream file = new FileStream(Path.Combine(folder, "test.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(file))
                text = reader.ReadToEnd();
            Assert.Contains("<ERROR>: disk full", text);
            Assert.DoesNotContain("not written", text);
        }

        [Fact]
        public void IPv4TextBoxAcceptsValidAndRefusesInvalidAddress()
        {
            using (IPv4TextBox box = new IPv4TextBox())
            {
                box.Text = "192.0.2.17";
                Assert.Equal("192.0.2.17", box.Text);
                // 256 is no valid octet, so the box keeps the address it had.
                box.Text = "192.0.2.256";
                Assert.Equal("192.0.2.17", box.Text);
                // A field left with more digits than a long holds is clamped like any large value.
                System.Windows.Forms.Control octet = box.Controls.Find("m_tbOctet_01", true)[0];
                octet.Text = "99999999999999999999";
                // HandleLeave is private, so it is called through reflection with the octet box as
                // its argument, as when the focus leaves that field.
                box.GetType().GetMethod("HandleLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { octet });
                // The overlong first field becomes 255 and the other three octets stay as they
                // were.
                Assert.Equal("255.0.2.17", box.Text);
            }
        }

        [Fact]
        public void Base64RoundTrip()
        {
            string encoded = null, decoded = null;
            Assert.True(Serialize.Base64.FromStringUnicode("Velsalor ä", ref encoded));
            Assert.True(Serialize.Base64.ToStringUnicode(encoded, ref decoded));
            Assert.Equal("Velsalor ä", decoded);
            // Text that is not Base64 makes ToStringUnicode return false instead of throwing.
            Assert.False(Serialize.Base64.ToStringUnicode("not base64!", ref decoded));
        }
    }
}
