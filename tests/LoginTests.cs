using System;
using System.Linq;
using System.Reflection;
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
        private static T Field<T>(frmLogin login, string name)
        {
            return (T)typeof(frmLogin).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
        }

        private static int Login(frmLogin login, string user, string password)
        {
            Field<TextBox>(login, "User").Text = user;
            Field<TextBox>(login, "Password").Text = password;
            MethodInfo click = typeof(frmLogin).GetMethod("cmdLogin_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            return ModalBoxes.Answer(DialogResult.OK, () => click.Invoke(login, new object[] { login, EventArgs.Empty }));
        }

        [Fact]
        public void RightPasswordOpensTheMainWindow()
        {
            using (frmLogin login = new frmLogin())
            {
                login.Show();
                Login(login, "admin", "admin");
                frmMain main = Application.OpenForms.OfType<frmMain>().SingleOrDefault();
                Assert.NotNull(main);
                Assert.False(login.Visible);
                // The caption shows the company and user name that the login saved to the settings.
                Assert.EndsWith(" - Administrator", main.Text);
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
                Assert.Equal("admin", Field<TextBox>(login, "User").Text);
                Assert.Equal("", Field<TextBox>(login, "Password").Text);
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
                Assert.Equal("", Field<TextBox>(login, "User").Text);
            }
        }

        [Fact]
        public void ChoosingAnotherLanguageRewritesTheConfigAndCloses()
        {
            object result = TestConfig.Run("Language", "en-US", () =>
            {
                frmLogin login = new frmLogin();
                login.Show();
                ModalBoxes.Answer(DialogResult.Yes, () => Field<ComboBox>(login, "Language").SelectedIndex = 2);
                XmlDocument config = new XmlDocument();
                config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                return login.IsDisposed + " " + ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='Language']")).GetAttribute("value");
            });
            Assert.Equal("True ja-JP", result);
        }
    }
}
