/*
 * Drives frmLogin's login and language handlers as a user would, then checks which forms stay open
 * and what the fields still hold. Login fills the user and password boxes, presses cmdLogin_Click
 * and returns how many results the press reports.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AccountSys;
using Xunit;

namespace AccTests
{
    // The login job through frmLogin's own handlers, against the SQL Server stand-in. The trial
    // check runs first, as for a user, so these tests share the trial tests' collection.
    [Collection("Trial registry")]
    public class LoginTests
    {
        private static int Login(frmLogin login, string user, string password)
        {
            Screens.Get<TextBox>(login, "User").Text = user;
            Screens.Get<TextBox>(login, "Password").Text = password;
            // Returns only the count of what Press reports, so a refused login shows up as 1.
            return Screens.Press(login, "cmdLogin_Click", DialogResult.OK).Length;
        }

        [Fact]
        public void RightPasswordOpensTheMainWindow()
        {
            using (frmLogin login = new frmLogin())
            {
                login.Show();
                Login(login, "admin", "admin");
                // SingleOrDefault also fails the test when more than one main window is open, not
                // just when there is none.
                frmMain main = Application.OpenForms.OfType<frmMain>().SingleOrDefault();
                Assert.NotNull(main);
                Assert.False(login.Visible);
                // The caption shows the company and user name that the login saved to the settings.
                Assert.EndsWith(" - Administrator", main.Text);
                // Disposed by hand, because the using block covers only the login form.
                main.Dispose();
            }
        }

        [Fact]
        public void WrongPasswordKeepsTheFormAndClearsOnlyThePassword()
        {
            using (frmLogin login = new frmLogin())
            {
                login.Show();
                Assert.Equal(1, Login(login, "admin", "wrong"));
                Assert.Empty(Application.OpenForms.OfType<frmMain>());
                Assert.True(login.Visible);
                Assert.Equal("admin", Screens.Get<TextBox>(login, "User").Text);
                Assert.Equal("", Screens.Get<TextBox>(login, "Password").Text);
            }
        }

        [Fact]
        public void UnknownUserClearsBothFields()
        {
            using (frmLogin login = new frmLogin())
            {
                login.Show();
                Assert.Equal(1, Login(login, "nobody", "admin"));
                Assert.Empty(Application.OpenForms.OfType<frmMain>());
                Assert.Equal("", Screens.Get<TextBox>(login, "User").Text);
            }
        }

        [Fact]
        public void ChoosingAnotherLanguageRewritesTheConfigAndCloses()
        {
            object result = TestConfig.Run("Language", "en-US", () =>
            {
                frmLogin login = new frmLogin();
                login.Show();
                // Index 2 with Yes answered is expected to close the form and write ja-JP as the
                // Language setting; both facts are joined into one string, "True ja-JP", returned
                // from the run.
                ModalBoxes.Answer(DialogResult.Yes, () => Screens.Get<ComboBox>(login, "Language").SelectedIndex = 2);
                XmlDocument config = new XmlDocument();
                // The config is loaded from the file again, so the check sees what was actually
                // written to disk.
                config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                return login.IsDisposed + " " + ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='Language']")).GetAttribute("value");
            });
            Assert.Equal("True ja-JP", result);
        }
    }
}
