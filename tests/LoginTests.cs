/*
 * Checks the login helper against saved settings. A saved login signs in without showing a dialog,
 * leaves a session and keeps the password only in encrypted form, and the main menu's reset entry
 * then clears server, login id and password. A wrong saved password shows the server's reason and
 * then the login dialog, which is cancelled here.
 */
using System.Windows.Forms;
using OfficeClip.Tools.Utility;
using TimeExpense.Properties;
using Xunit;

namespace TimeExpense.Tests
{
    public class LoginTests : TestBase
    {
        [Fact]
        public void SavedLoginSignsInSilentlyAndResetLoginDataForgetsIt()
        {
            Assert.True(OCDataHelper.GetInstance().Login());

            Assert.True(Helper.OfficeClipDriver.IsSessionExists());
            // The stored password differs from the plain one but decrypts back to it.
            Assert.NotEqual("secret1", Settings.Default.password);
            Assert.Equal("secret1", Security.DecryptString(Settings.Default.password, "ENCRYPTION_KEY_PLACEHOLDER"));

            MenuStrip menu = OpenMain().MdiParent.MainMenuStrip;
            ((ToolStripMenuItem)menu.Items["toolsMenu"]).DropDownItems["resetLoginDataToolStripMenuItem"].PerformClick();
            // Joining the three settings gives an empty string only if every one of them is empty.
            Assert.Equal(string.Empty, Settings.Default.server + Settings.Default.loginId + Settings.Default.password);
        }

        [Fact]
        public void AWrongSavedPasswordShowsTheReasonAndTheDialog()
        {
            SaveLogin("jane@example.com", "wrong");
            // signedIn starts as true, so the assert afterwards proves Login actually returned
            // false.
            bool signedIn = true;

            Answer(DialogResult.Cancel, () => signedIn = OCDataHelper.GetInstance().Login());

            Assert.False(signedIn);
            Assert.Equal(new[] { "The email address or the password is not correct." }, Messages);
        }
    }
}
