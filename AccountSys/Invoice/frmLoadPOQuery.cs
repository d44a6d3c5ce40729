/*
 * Lets the user filter purchase orders by number, supplier, state and one of three date ranges,
 * then shows the matches in a read-only grid. The constructor fills the combo sources before Load
 * runs, and Load then sets the default filter state. cmdQuery_Click reads the filters, checks the
 * accounting period and binds the result of PO_Query. On confirm, cmdOK_Click (also reached by
 * double-clicking the grid) copies the chosen order's header and detail rows into a POInfo, sets
 * DialogResult to OK and closes the form, after which the caller reads the order through mypoinfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccountSys.Properties;

using AccModels;
using AccDAL;


namespace AccountSys.Invoice
{
    public partial class frmLoadPOQuery : Form
    {
        public frmLoadPOQuery()
        {
            InitializeComponent();
            // Load_Combo must run after InitializeComponent, because it binds State1 and the
            // grid's State and Supplier columns, which are created there.
            Load_Combo();
        }

        private DParameter myDParameter = new DParameter();
        private DCustomer myDCustomer = new DCustomer();
        private DPO myDPO = new DPO();
        private POInfo myPOInfo = new POInfo();

        /// <summary>
        /// Filled by cmdOK_Click just before DialogResult becomes OK, so a caller should read it
        /// only after ShowDialog returns OK.
        /// </summary>
        public POInfo mypoinfo
        {
            get
            {
                return myPOInfo;
            }
            set
            {
                myPOInfo = value;
            }
        }


        #region Load_Combo
        public void Load_Combo()
        {
            // Only rows whose CmdCode equals 2 are kept. Clone copies the schema without rows, and
            // ImportRow then copies each matching row into the new table.
            DataTable ParameterMst_StateDT = myDParameter.Parameter_Select(27);
            string selString = "";
            DataRow[] selRow = null;

            selString = "CmdCode=2";
            selRow = ParameterMst_StateDT.Select(selString);
            DataTable dtstate = ParameterMst_StateDT.Clone();

            foreach (DataRow row in selRow)
            {
                dtstate.ImportRow(row);
            }

            this.State1.DataSource = dtstate;
            // The display column name ends with the suffix from SQLHelper.AcLanguage, so state
            // names follow the current language.
            this.State1.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            this.State1.ValueMember = "CmdCode";

            // The filter combo and the grid column share one table, so a State code in a result
            // row shows the same name as in the filter.
            this.State.DataSource = dtstate;
            this.State.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            this.State.ValueMember = "CmdCode";

            // The grid's Supplier column maps the Company_Code stored in each row to its
            // Company_Name.
            this.Supplier.DataSource = myDCustomer.Customer_Select();
            this.Supplier.DisplayMember = "Company_Name";
            this.Supplier.ValueMember = "Company_Code";

        }
        #endregion

        private void frmLoadPOQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // This works even when a child control has focus, because the designer sets KeyPreview
            // to true.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmLoadPOQuery_Load(object sender, EventArgs e)
        {
            int hMenu = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            // This removes Close from the system menu, so Escape and cmdExit are the ways out.
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);

            State1.SelectedValue = 0;
            Supplier1.Text = "";
            SupplierName.Text = "";

            // Checking checkBox1 raises its handler, which enables date range 1. The lines below
            // also disable ranges 2 and 3.
            checkBox1.Checked = true;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            BeginDate2.Enabled = false;
            EndDate2.Enabled = false;
            BeginDate3.Enabled = false;
            EndDate3.Enabled = false;

        }
        #region Supplier1 Control
        //when the Supplier text is Changed 
        private void Supplier1_TextChanged(object sender, EventArgs e)
        {
            // Supplier1 is read-only, so its text changes only through code: the double-click
            // dialog, Clear, or Load.
            string Supplier = Supplier1.Text;
            System.Data.SqlClient.SqlDataReader reader;

            if (Supplier.Length == 0)
            {
                SupplierName.Text = "";
            }
            else
            {
                reader = myDCustomer.Customer_CompanyCode(Supplier);
                try
                {
                    while (reader.Read())
                    {
                        // The name is taken only from a row whose column 15 is non-empty. If
                        // several rows qualify, the last one wins. If none does, SupplierName
                        // keeps its previous text. Any read error is swallowed, and the reader is
                        // still closed in finally.
                        if (reader[15].ToString().Length > 0)
                        {
                            SupplierName.Text = reader[1].ToString();
                        }
                    }
                }
                catch
                {   //do nothing
                }
                finally
                {
                    reader.Close();
                }
            }

        }
        //when the Supplier text doubleclick
        private void Supplier1_DoubleClick(object sender, EventArgs e)
        {
            frmCustomerQuery myfrmCustomerQuery = new frmCustomerQuery();
            myfrmCustomerQuery.customerType = 2;
            if (myfrmCustomerQuery.ShowDialog() == DialogResult.OK)
            {
                // Setting the code first raises TextChanged, which runs the lookup. The dialog's
                // name then overwrites whatever the lookup set.
                Supplier1.Text = myfrmCustomerQuery.companyCode;
                SupplierName.Text = myfrmCustomerQuery.companyName;
            }
        }

        #endregion

        /// <summary>
        /// Only the supplier and PO-number filters are reset; the dates and the state are left as
        /// they are.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            Supplier1.Text = "";
            SupplierName.Text = "";
            PONO1.Text = "";
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            string Supplier;
            int StateCmdCode;
            // The three check boxes select Method: 0, 1 or 2. If the user unchecks the active box
            // so that none is checked, Method stays 0 and both dates stay at today.
            int Method = 0;
            DateTime BeginDate = System.DateTime.Today;
            DateTime EndDate = System.DateTime.Today;
            string PONO = PONO1.Text.ToString();
            // A null SelectedValue converts to 0.
            StateCmdCode = Convert.ToInt32(State1.SelectedValue);
            try
            {
                Supplier = Supplier1.Text.ToString();
            }
            catch
            {
                Supplier = "";
            }

            if (checkBox1.Checked)
            {
                // The pickers use the Short format, so their Text parses back to a date with no
                // time part.
                BeginDate = Convert.ToDateTime(BeginDate1.Text);
                EndDate = Convert.ToDateTime(EndDate1.Text);
                Method = 0;
            }
            else if (checkBox2.Checked)
            {
                BeginDate = Convert.ToDateTime(BeginDate2.Text);
                EndDate = Convert.ToDateTime(EndDate2.Text);
                Method = 1;
            }
            else if (checkBox3.Checked)
            {
                BeginDate = Convert.ToDateTime(BeginDate3.Text);
                EndDate = Convert.ToDateTime(EndDate3.Text);
                Method = 2;
            }
            #region GetBeginEndDate
            DPeriod myPeriod = new DPeriod();
            // A period check of 1 (dates outside the accounting periods) warns the user and
            // leaves the grid unchanged.
            if (myPeriod.Period_Date_EXISTS(BeginDate, EndDate) == 1)
            {
                MessageBox.Show(this, Resources.AccountMonth, "ITS System Service", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            #endregion
            DataTable result = myDPO.PO_Query(PONO, Supplier, BeginDate, EndDate,StateCmdCode,Method);
            dataGridView1.DataSource = result;

            dataGridView1.Focus();
            // Sum shows the number of rows returned.
            Sum.Text = result.Rows.Count.ToString();

            if (dataGridView1.Rows.Count > 0)
            {
                // Rows 0, 2, 4 and so on get the AliceBlue tint, so alternate rows are shaded.
                for (var i = 0; i < dataGridView1.Rows.Count; i = i + 2)
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                }
            }
            else
            {
                MessageBox.Show(this, Resources.NODATA, "ITS System Service", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

            }
        }

        #region GetBeginEndDate
        /// <summary>
        /// Each handler acts only when its own box becomes checked. Unchecking the other boxes
        /// raises their handlers, but those do nothing because their box is now unchecked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                checkBox1.Checked = true;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                BeginDate1.Enabled = true;
                EndDate1.Enabled = true;

                BeginDate2.Enabled = false;
                EndDate2.Enabled = false;
                BeginDate3.Enabled = false;
                EndDate3.Enabled = false;
            }

        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                checkBox1.Checked = false;
                checkBox2.Checked = true;
                checkBox3.Checked = false;
                BeginDate1.Enabled = false;
                EndDate1.Enabled = false;

                BeginDate2.Enabled = true;
                EndDate2.Enabled = true;

                BeginDate3.Enabled = false;
                EndDate3.Enabled = false;

            }
        }
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked == true)
            {
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = true;
                BeginDate1.Enabled = false;
                EndDate1.Enabled = false;
                BeginDate2.Enabled = false;
                EndDate2.Enabled = false;

                BeginDate3.Enabled = true;
                EndDate3.Enabled = true;
            }
        }
        #endregion

        #region cmdOK_Click
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row, CurrentRow is null; the resulting exception is caught and
                // nothing happens.
                if (dataGridView1.CurrentRow.Cells["POID"].Value.ToString().Length == 0) { return; }

                int Poid = Convert.ToInt32(dataGridView1.CurrentRow.Cells["POID"].Value);

                // Only the first row of the header query is used. A missing row, or a DBNull in
                // any converted column, throws; the exception is swallowed, the dialog stays open,
                // and fields already assigned keep their new values.
                DataTable result = myDPO.PurchaseMST_POID(Poid);

                myPOInfo.poid = Convert.ToInt32(result.Rows[0]["POID"]);
                myPOInfo.pono = result.Rows[0]["PONO"].ToString();
                myPOInfo.supplier = result.Rows[0]["Supplier"].ToString();
                myPOInfo.paymentID = Convert.ToInt32(result.Rows[0]["PaymentID"]);
                myPOInfo.inputDate = Convert.ToDateTime(result.Rows[0]["InputDate"]);
                myPOInfo.inputUser = result.Rows[0]["InputUser"].ToString();
                myPOInfo.currencyID = Convert.ToInt32(result.Rows[0]["CurrencyID"]);
                myPOInfo.explanationType = result.Rows[0]["ExplanationType"].ToString();
                myPOInfo.explanationName = result.Rows[0]["ExplanationName"].ToString();
                myPOInfo.shipDate = Convert.ToDateTime(result.Rows[0]["ShipDate"]);
                myPOInfo.poDate = Convert.ToDateTime(result.Rows[0]["PODate"]);
                myPOInfo.itemID = Convert.ToInt32(result.Rows[0]["ItemID"]);
                myPOInfo.taxNum = Convert.ToInt32(result.Rows[0]["TaxNum"]);
                myPOInfo.taxRate = Convert.ToDouble(result.Rows[0]["TaxRate"]);
                myPOInfo.remark = result.Rows[0]["Remark"].ToString();
                myPOInfo.state = Convert.ToInt32(result.Rows[0]["State"]);
                myPOInfo.voucherNO = result.Rows[0]["VoucherNO"].ToString();

                // The order's detail rows travel with the header in dataGrid.
                myPOInfo.dataGrid = myDPO.PurchaseDTL_POLoad(Poid);

                // DialogResult is set before Close, so ShowDialog returns OK to the caller.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch 
            {
            }
        }
        #endregion

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the grid loads the current row the same way the OK button does.
            cmdOK_Click(sender, e);
        }

        /// <summary>
        /// Handling this event stops the grid from showing its default error dialog, for example
        /// when a Supplier or State value is not in its combo column's list.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

    }
}
