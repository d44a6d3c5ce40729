using System;
using System.Windows.Forms;
using AccountSys.Account;
using AccountSys.Properties;

namespace AccountSys
{
    /// <summary>
    /// The main window after a login. It hides the login form, which stays the application's main
    /// form, opens each screen from its menu as a dialog, and ends the program when it closes.
    /// </summary>
    public partial class frmMain : Form
    {
        private frmLogin myLogin;

        public frmMain(frmLogin p_Form)
        {
            InitializeComponent();
            myLogin = p_Form;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            myLogin.Hide();
            this.Text = this.Text + " - " + Settings.Default.CompanyName + " - " + Settings.Default.User;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void OpenForm(Form form)
        {
            form.ShowDialog(this);
            form.Dispose();
        }

        private void mnuCurrency_Click(object sender, EventArgs e)
        {
            OpenForm(new frmCurrency());
        }

        private void mnuExplanation_Click(object sender, EventArgs e)
        {
            OpenForm(new frmExplanation());
        }

        private void mnuPayment_Click(object sender, EventArgs e)
        {
            OpenForm(new frmPayment());
        }

        private void mnuCF_Click(object sender, EventArgs e)
        {
            OpenForm(new frmCF());
        }

        private void mnuItemMaster_Click(object sender, EventArgs e)
        {
            OpenForm(new frmItemMaster());
        }

        private void mnuVoucherQuery_Click(object sender, EventArgs e)
        {
            OpenForm(new frmVoucherQuery());
        }

        private void mnuBalance_Click(object sender, EventArgs e)
        {
            OpenForm(new frmBalance());
        }

        private void mnuIncome_Click(object sender, EventArgs e)
        {
            OpenForm(new frmIncome());
        }

        private void mnuMenuFacture_Click(object sender, EventArgs e)
        {
            OpenForm(new frmMenuFacture());
        }

        private void mnuSales_Click(object sender, EventArgs e)
        {
            OpenForm(new frmSales());
        }
    }
}
