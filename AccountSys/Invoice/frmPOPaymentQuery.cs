/*
 * Lets the user search purchase-order return records and pick one for the calling form. The
 * constructor binds the lookup lists, Load sets the default filter mode, and cmdQuery_Click fills
 * the grid from voucher number, supplier code, state and one of two date ranges. Confirming a row
 * (OK button or double-click) loads that record's master fields and detail rows into a
 * POReturnInfo, which the caller reads through myporeturnInfo once DialogResult is OK. The two
 * check boxes work as an exclusive pair: the checked one picks which pair of date pickers is
 * active and which filterType is sent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using AccDAL;
using AccModels;
using System.Resources;
namespace AccountSys.Invoice
{
    public partial class frmPOPaymentQuery : Form
    {
        /// <summary>
        /// Serves both the supplier list for the grid column and the code-to-name lookup in
        /// Supplier1_TextChanged.
        /// </summary>
        DCustomer myDCustomer = new DCustomer();
        DPurchaseOrder myDPurchaseOrder = new DPurchaseOrder();
        DParameter myDParameter = new DParameter();
        DPOReturn myDPOReturn = new DPOReturn();
        /// <summary>
        /// Filled only by cmdOK_Click, so its contents mean something only after the form closes
        /// with DialogResult OK.
        /// </summary>
        POReturnInfo myPOReturnInfo = new POReturnInfo();
        public POReturnInfo myporeturnInfo
        {
            get
            {
                return myPOReturnInfo;
            }
            set
            {
                myPOReturnInfo = value;
            }
        }
        public frmPOPaymentQuery()
        {
            // Load_Combo must run after InitializeComponent, because it sets data sources on the
            // combo box and grid columns created there.
            InitializeComponent();

            Load_Combo();
        }
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public void Load_Combo()
        {
            ///首先得到供應商table並作為Supplier的DataSource
            DataTable dt = myDCustomer.Customer_Combo(2);
            // The grid stores Company_Code in each row and shows the matching Company_Name. A code
            // missing from this table raises DataError, which the empty handler below swallows.
            this.Supplier.DataSource = dt;
            this.Supplier.DisplayMember = "Company_Name";
            this.Supplier.ValueMember = "Company_Code";

            DataTable PO_Other = myDParameter.Parameter_Select(27);
            string ft = "";
            DataRow[] newRows = null;
            // Builds the filter "CmdCode=5 OR CmdCode=6 OR CmdCode=7 OR CmdCode=8", so only those
            // four codes reach the state lists.
            ft = ft + "CmdCode=" + 5;
            ft = ft + " OR CmdCode=" + 6;
            ft = ft + " OR CmdCode=" + 7;
            ft = ft + " OR CmdCode=" + 8;
            newRows = PO_Other.Select(ft);
            //////新建一個和PO_Other一樣的table，且dt5就是用PO_Other克隆的
            DataTable dt5 = PO_Other.Clone();
            // Clone copies only the schema, so each selected row has to be imported into dt5.
            foreach (DataRow dr in newRows)
                dt5.ImportRow(dr);
            State1.DataSource = dt5;
            // The display column name is "CodeName" plus whatever SQLHelper.AcLanguage returns, so
            // captions follow the language setting.
            State1.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            State1.ValueMember = "CmdCode";

            // The filter box and the grid column share dt5, so a state code shows the same text in
            // both.
            State.DataSource = dt5;
            State.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            State.ValueMember = "CmdCode";
        }

        private void frmPOPaymentQuery_Load(object sender, EventArgs e)
        {
            ////// Remove the close menu option
            int hMenu = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            // With SC_CLOSE removed, the form closes only through cmdExit, the Escape key or a
            // confirmed selection.
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
            //////Loading the new infomation
            this.State1.SelectedValue = 0;
            // The enable settings below repeat checkBox1's handler, because no CheckedChanged
            // event fires if the box is already checked.
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = false;
            this.BeginDate.Enabled = true;
            this.EndDate.Enabled = true;
            this.BeginDate1.Enabled = false;
            this.EndDate1.Enabled = false;
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            string supplierId = null;
            int state = 0;
            int filterType = 0;
            string voucherId = this.VoucherNO1.Text.ToString();
            DateTime beginDate = DateTime.Today;
            DateTime endDate = DateTime.Today;
            // When nothing is selected, SelectedValue is null and Convert.ToInt32 gives 0.
            state = Convert.ToInt32(this.State1.SelectedValue);
            supplierId = this.Supplier1.Text.ToString();
            // checkBox1 sends filterType 0 with BeginDate/EndDate, and checkBox2 sends 1 with
            // BeginDate1/EndDate1. If the user unchecks the active box, both are clear and the
            // query returns silently.
            if (checkBox1.Checked == true)
            {
                filterType = 0;
                // The short-format text holds no time of day, so both bounds parse to midnight.
                beginDate = Convert.ToDateTime(this.BeginDate.Text);
                endDate = Convert.ToDateTime(this.EndDate.Text);
            }
            else if (checkBox2.Checked == true)
            {
                filterType = 1;
                beginDate = Convert.ToDateTime(BeginDate1.Text);
                endDate = Convert.ToDateTime(EndDate1.Text);
            }
            else
            {
                return;
            }
            DPeriod myDPeriod = new DPeriod();
            // A result of 1 blocks the search and shows the AccountMonth warning. Any other result
            // runs the search.
            if (myDPeriod.Period_Date_EXISTS(beginDate, endDate) == 1)
            {
                MessageBox.Show(this,
                       AccountSys.Properties.Resources.AccountMonth,
                       "Fabrikam System Service",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Warning);
            }
            else
            {
                System.Data.DataTable dt = myDPOReturn.POReturn_Search(voucherId, supplierId, beginDate, endDate, state, filterType);
                this.dataGridView1.DataSource = dt;
                this.dataGridView1.Focus();
                // Sum shows the number of rows found, not an amount.
                this.Sum.Text = dt.Rows.Count.ToString();
                if (dataGridView1.Rows.Count != 0)
                {
                    // Stepping by 2 shades every other row. For example, 5 rows shades rows 0, 2
                    // and 4.
                    for (int i = 0; i < dataGridView1.Rows.Count; i += 2)
                    {
                        this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                    }
                }
                else
                {
                    MessageBox.Show(this,
                        AccountSys.Properties.Resources.NODATA,
                        "Fabrikam System Service",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }


        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid leaves CurrentRow null, which throws. The catch below swallows
                // that, so OK does nothing. An empty ReturnID also returns early.
                if (this.dataGridView1.CurrentRow.Cells["ReturnID"].Value.ToString().Length == 0) return;
                int returnId = Convert.ToInt32(dataGridView1.CurrentRow.Cells["ReturnID"].Value);
                // Every field below reads Rows[0]. If there is no master row, or a converted
                // column holds DBNull, the catch leaves the form open, and fields already assigned
                // keep their new values.
                DataTable mstDt = myDPOReturn.POReturnMST_Select(returnId);
                myporeturnInfo.returnID = returnId;
                myporeturnInfo.supplier = mstDt.Rows[0]["Supplier"].ToString();
                myporeturnInfo.returnDate = Convert.ToDateTime(mstDt.Rows[0]["ReturnDate"]);
                myporeturnInfo.taxRate = Convert.ToDouble(mstDt.Rows[0]["TaxRate"]);
                myporeturnInfo.paymentID = Convert.ToInt32(mstDt.Rows[0]["PaymentID"]);
                myporeturnInfo.currencyID = Convert.ToInt32(mstDt.Rows[0]["CurrencyID"]);
                myporeturnInfo.returnAmount = Convert.ToDouble(mstDt.Rows[0]["ReturnAmount"]);
                myporeturnInfo.returnAmountCurrency = Convert.ToDouble(mstDt.Rows[0]["ReturnAmountCurrency"]);
                myporeturnInfo.returnCurrencyID = Convert.ToInt32(mstDt.Rows[0]["ReturnCurrencyID"]);
                myporeturnInfo.returnTaxRate = Convert.ToDouble(mstDt.Rows[0]["ReturnTaxRate"]);
                myporeturnInfo.offsetAmount = Convert.ToDouble(mstDt.Rows[0]["OffsetAmount"]);
                myporeturnInfo.offsetAmountCurrency = Convert.ToDouble(mstDt.Rows[0]["OffsetAmountCurrency"]);
                myporeturnInfo.offsetCurrencyID = Convert.ToInt32(mstDt.Rows[0]["OffsetCurrencyID"]);
                myporeturnInfo.offsetTaxRate = Convert.ToDouble(mstDt.Rows[0]["OffsetTaxRate"]);
                myporeturnInfo.remark = mstDt.Rows[0]["Remark"].ToString();
                myporeturnInfo.inputDate = Convert.ToDateTime(mstDt.Rows[0]["InputDate"]);
                myporeturnInfo.inputUser = mstDt.Rows[0]["InputUser"].ToString();
                myporeturnInfo.state = Convert.ToInt32(mstDt.Rows[0]["State"]);
                myporeturnInfo.explanationType = mstDt.Rows[0]["ExplanationType"].ToString();
                myporeturnInfo.explanationName = mstDt.Rows[0]["ExplanationName"].ToString();
                myporeturnInfo.customerID = mstDt.Rows[0]["CustomerID"].ToString();
                myporeturnInfo.voucherDate = Convert.ToDateTime(mstDt.Rows[0]["VoucherDate"]);
                myporeturnInfo.creditGenNO = mstDt.Rows[0]["CreditGenNO"].ToString();
                myporeturnInfo.subCreditGenNO = mstDt.Rows[0]["SubCreditGenNO"].ToString();
                myporeturnInfo.voucherNO = mstDt.Rows[0]["VoucherNO"].ToString();
                // An empty VoucherID is stored as 0, because converting DBNull to Int32 would
                // throw.
                if (mstDt.Rows[0]["VoucherID"].ToString().Length == 0)
                {
                    myporeturnInfo.voucherID = 0;
                }
                else
                {
                    myporeturnInfo.voucherID = Convert.ToInt32(mstDt.Rows[0]["VoucherID"]);
                }
                // DialogResult is set only after the detail rows load, so the caller sees OK only
                // when every step succeeded.
                myporeturnInfo.datagrid = myDPOReturn.POReturnDTL_Select(returnId);
                DialogResult = DialogResult.OK;
                this.Close();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Date pickers and filter mode are left as they are. Clearing Supplier1 also fires its
        /// TextChanged handler, which blanks the name too.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            this.Supplier1.Text = "";
            this.SupplierName.Text = "";
            this.State1.SelectedValue = 0;
            this.VoucherNO1.Text = "";
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            cmdOK_Click(sender, e);
        }

        /// <summary>
        /// Both handlers act only on checking. The box being unchecked fires its own handler, which
        /// does nothing, so there is no loop.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                checkBox2.Checked = false;
                //////////Enable the Voucher query function
                this.BeginDate.Enabled = true;
                this.EndDate.Enabled = true;
                this.BeginDate1.Enabled = false;
                this.EndDate1.Enabled = false;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                checkBox1.Checked = false;
                //////Enable the return date function
                this.BeginDate.Enabled = false;
                this.EndDate.Enabled = false;
                this.BeginDate1.Enabled = true;
                this.EndDate1.Enabled = true;
            }
        }

        /// <summary>
        /// Supplier1 is read-only, so this runs only when code sets the text: a supplier pick or
        /// Clear.
        /// </summary>
        private void Supplier1_TextChanged(object sender, EventArgs e)
        {
            //////////If the text supplier is empty, automatically fill the supplier name lable with nothing.
            string companyCode = this.Supplier1.Text;
            if (companyCode.Length == 0)
            {
                this.SupplierName.Text = "";
            }
            else
            {
                SqlDataReader myData = myDCustomer.Customer_CompanyCode(companyCode);
                //////////Eliminate the errors if the supplier doesn't exist
                try
                {
                    // If several rows come back, the last one read decides the name. A non-empty
                    // column 15 shows column 1; otherwise the name is blanked.
                    while (myData.Read())
                    {
                        if (myData[15].ToString().Length != 0)
                        {
                            this.SupplierName.Text = myData[1].ToString();
                        }
                        else
                        {
                            this.SupplierName.Text = "";
                        }
                    }
                }
                catch
                {
                    this.SupplierName.Text = "";
                }
                finally
                {
                    // Closes the reader whether the read succeeded or failed.
                    myData.Close();
                }
            }
        }

        private void Supplier1_DoubleClick(object sender, EventArgs e)
        {
            //////Call the supplier for query
            frmCustomerQuery frmCustomer = new frmCustomerQuery();
            // Uses the same 2 as Customer_Combo(2) in Load_Combo.
            frmCustomer.customerType = 2;
            if (frmCustomer.ShowDialog() == DialogResult.OK)
            {
                // Setting Supplier1 first fires the lookup in TextChanged. The next line then
                // overwrites the name with the one the dialog returned.
                this.Supplier1.Text = ((frmCustomerQuery)frmCustomer).companyCode;
                this.SupplierName.Text = ((frmCustomerQuery)frmCustomer).companyName;
            }
        }

        private void frmPOPaymentQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Left empty so the grid shows no error dialog when a Supplier or State value has no match
        /// in its combo column's list.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
