using System;
using System.Data;
using System.Windows.Forms;
using AccDAL;

namespace AccountSys.Report
{
    /// <summary>
    /// Asks what a report's data call needs: a date or a date range, the currency, and for some
    /// reports the amount type (base or original currency) and an account or customer code (empty
    /// for all). The caller reads the properties after ShowDialog returns DialogResult.OK.
    /// </summary>
    public partial class frmReportParams : Form
    {
        private int _CustomerType;

        /// <summary>
        /// dateRange shows the end date and the amount type; codeLabel names the code box (null
        /// hides it); customerType 1 lets a double-click on the code box pick a customer.
        /// </summary>
        public frmReportParams(string title, bool dateRange, string codeLabel, int customerType)
        {
            InitializeComponent();
            Text = title;
            BeginDate_label.Text = dateRange ? "From" : "Date";
            EndDate_label.Visible = EndDate.Visible = dateRange;
            TypeNumber_label.Visible = TypeNumber.Visible = dateRange;
            Code_label.Visible = Code.Visible = codeLabel != null;
            Code_label.Text = codeLabel;
            _CustomerType = customerType;

            // The shown rows stand one under the other, the buttons below them.
            Control[] rows = { BeginDate, EndDate, CurrencyID, TypeNumber, Code };
            bool[] shown = { true, dateRange, true, dateRange, codeLabel != null };
            int top = 12;
            for (int i = 0; i < rows.Length; i++)
            {
                if (!shown[i]) continue;
                rows[i].Top = top;
                Controls[rows[i].Name + "_label"].Top = top + 4;
                top += 28;
            }
            cmdOK.Top = cmdExit.Top = top + 8;
            ClientSize = new System.Drawing.Size(ClientSize.Width, top + 44);

            DParameter myDParameter = new DParameter();
            CurrencyID.DataSource = myDParameter.Parameter_Select_Part(1);
            CurrencyID.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CurrencyID.ValueMember = "CmdCode";
            TypeNumber.DataSource = myDParameter.Parameter_Select(30);
            TypeNumber.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            TypeNumber.ValueMember = "CmdCode";
        }

        public DateTime beginDate
        {
            get { return BeginDate.Value.Date; }
        }

        public DateTime endDate
        {
            get { return EndDate.Value.Date; }
        }

        public int currencyID
        {
            get { return Convert.ToInt32(CurrencyID.SelectedValue); }
        }

        public string currencyName
        {
            get { return CurrencyID.Text; }
        }

        public int typeNumber
        {
            get { return Convert.ToInt32(TypeNumber.SelectedValue); }
        }

        public string code
        {
            get { return Code.Text.Trim(); }
        }

        private void Code_DoubleClick(object sender, EventArgs e)
        {
            if (_CustomerType == 0) return;
            frmCustomerQuery myfrmCustomerQuery = new frmCustomerQuery();
            myfrmCustomerQuery.customerType = _CustomerType;
            if (myfrmCustomerQuery.ShowDialog(this) == DialogResult.OK)
            {
                Code.Text = myfrmCustomerQuery.companyCode;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
