using System;
using System.Data;
using System.Windows.Forms;
using AccountSys.Properties;

namespace AccountSys.Account
{
    /// <summary>
    /// The result screen the four statements share: the table frmPrograssBar computed, read-only,
    /// under its period, currency and amount type. datagrid stays null when the progress dialog
    /// did not return OK, and the grid is then empty.
    /// </summary>
    public partial class frmStatementDetail : Form
    {
        public string currencyID { get; set; }
        public string typeNum { get; set; }
        public string level { get; set; }
        public string periodDate { get; set; }
        public DataTable datagrid { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }

        public frmStatementDetail()
        {
            InitializeComponent();
        }

        private void frmStatementDetail_Load(object sender, EventArgs e)
        {
            lblPeriod.Text = "Period: " + periodDate;
            lblCurrency.Text = "Currency: " + currencyID;
            lblType.Text = "Amount type: " + typeNum;
            dataGridView1.DataSource = datagrid;
            // Amounts show with the company's decimal places.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                if (column.ValueType == typeof(decimal) || column.ValueType == typeof(double))
                    column.DefaultCellStyle.Format = "N" + Settings.Default.CurrencyNO;
            }
        }
    }
}
