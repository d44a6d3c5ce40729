using System;
using System.Configuration;
using System.Windows.Forms;

namespace AccountSys
{
    /// <summary>
    /// Edits the appSettings that SQLHelper.connectionString() reads and saves them to the config
    /// file through frmLogin.SaveConfig, on the login form that opened this dialog.
    /// </summary>
    public partial class frmConnect : Form
    {
        public frmConnect()
        {
            InitializeComponent();
        }

        private void frmConnect_Load(object sender, EventArgs e)
        {
            UserSys.Text = ConfigurationManager.AppSettings["UserSys"];
            Database.Text = ConfigurationManager.AppSettings["Database"];
            User.Text = ConfigurationManager.AppSettings["User"];
            Password.Text = ConfigurationManager.AppSettings["Password"];
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            frmLogin login = (frmLogin)Application.OpenForms["frmLogin"];
            login.SaveConfig(UserSys.Text, "UserSys");
            login.SaveConfig(Database.Text, "Database");
            login.SaveConfig(User.Text, "User");
            login.SaveConfig(Password.Text, "Password");
            this.DialogResult = DialogResult.OK;
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
