/*
 * Displays one voucher read-only. frmVoucher_Load sets the caption from formName, then Load_Info
 * fills the header boxes from myLoadInfo, binds its line table to the grid and totals the debit
 * and lender columns. The caller must set myLoadInfo and formName before the form loads, because
 * Load_Info reads myLoadInfo without a null check. The Close item is removed from the system menu,
 * which leaves cmdExit and the Escape handler to close the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccModels;
using AccDAL;
using AccountSys.Properties;

namespace AccountSys
{
    /// <summary>
    /// Shows one voucher, read-only: the header handed in through myLoadInfo and its lines in
    /// myLoadInfo.vouchertb. The caption is the caller's formName.
    /// </summary>
    public partial class frmVoucher : Form
    {
        /// <summary>
        /// Stays null until the caller assigns myLoadInfo; Load_Info dereferences it directly.
        /// </summary>
        private VoucherInputInfo m_Load = null;
        private string FormName = null;
        private DParameter myDParameter = new DParameter();

        public frmVoucher()
        {
            InitializeComponent();
        }

        public VoucherInputInfo myLoadInfo
        {
            get
            {
                return m_Load;
            }
            set
            {
                m_Load = value;
            }
        }

        public string formName
        {
            get
            {
                return FormName;
            }
            set
            {
                FormName = value;
            }
        }

        /// <summary>
        /// Codes are shown by their names: voucher type group 6, state group 7, department group
        /// 22, currency group 1. Amounts use the company's decimal places.
        /// </summary>
        public void Load_Info()
        {
            VoucherType.Text = myDParameter.Parameter_GetName(6, myLoadInfo.vouchertype);
            VoucherNO.Text = myLoadInfo.voucherno;
            AccountDate.Text = myLoadInfo.accountDate.ToShortDateString();
            DetailNum.Text = myLoadInfo.detailnum.ToString();
            State.Text = myDParameter.Parameter_GetName(7, myLoadInfo.state);
            ExplanationType.Text = myLoadInfo.explanationType;
            ExplanationName.Text = myLoadInfo.explanationName;
            DepartmentID.Text = myDParameter.Parameter_GetName(22, myLoadInfo.departmentID);
            InputUser.Text = myLoadInfo.inputuser;
            InputDate.Text = myLoadInfo.inputdate.ToShortDateString();
            Checker.Text = myLoadInfo.checker;
            Approver.Text = myLoadInfo.approver;
            Poster.Text = myLoadInfo.poster;

            // The currency list is bound here so that the grid's currency column can show each
            // code's name in the current language rather than the raw code.
            CurrencyID.DataSource = myDParameter.Parameter_Select(1);
            CurrencyID.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CurrencyID.ValueMember = "CmdCode";

            // Builds a standard numeric format from the configured decimal count; for example,
            // CurrencyNO 2 gives "N2", which shows 1234.5 as 1,234.50 under culture separators.
            string format = "N" + Settings.Default.CurrencyNO;
            DebitAmount.DefaultCellStyle.Format = format;
            LenderAmount.DefaultCellStyle.Format = format;
            DebitCurrency.DefaultCellStyle.Format = format;
            LenderCurrency.DefaultCellStyle.Format = format;

            DataTable dt = myLoadInfo.vouchertb;
            dataGridView1.DataSource = dt;
            // Shades rows 0, 2, 4 and so on. This runs after the binding because the rows come
            // from the bound table.
            for (int i = 0; i < dataGridView1.Rows.Count; i = i + 2)
            {
                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
            }

            DebitTotal.Text = string.Format("{0:" + format + "}", dt.Rows.Count == 0 ? 0 : Convert.ToDouble(dt.Compute("SUM(DebitAmount)", "")));
            LenderTotal.Text = string.Format("{0:" + format + "}", dt.Rows.Count == 0 ? 0 : Convert.ToDouble(dt.Compute("SUM(LenderAmount)", "")));
        }

        private void frmVoucher_Load(object sender, EventArgs e)
        {
            Text = formName;
            Load_Info();

            // Removing SC_CLOSE also takes away the title-bar close button.
            int hMenu = Utility.GetSystemMenu(Handle.ToInt32(), 0);
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Utility.DrawLabels(this, pictureBox1, e);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Keeps the grid's own error box away when a currency code has no entry in the list.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
