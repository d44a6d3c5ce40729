/*
 * Lets the user pick a date range for the sales voucher report, either by period number or by a
 * start and end year and month. The user also picks a currency and a type number, and the form
 * then opens the report. The constructor fills the currency and type lists and starts the form in
 * period mode. The two radio buttons sit in separate group boxes, so checkBox_Contorl both enables
 * the matching inputs and unchecks the other button. On OK the range is built from the active mode
 * and checked with DPeriod.Period_Date_EXISTS. Then either a warning is shown, or a progress
 * dialog loads the data and hands its grid to the detail window.
 */
using System;
using System.Data;
using System.Windows.Forms;

using AccDAL;

namespace AccountSys.Account
{
    /// <summary>
    ///  filter Sales Voucher By date
    /// </summary>
    public partial class frmSales : Form
    {
        #region  Variable declaration

        AccDAL.DVoucherReport myDVoucherReport = new AccDAL.DVoucherReport();
        /// <summary>
        /// Used by cmdOK_Click to look up the begin and end dates of the chosen period number.
        /// </summary>
        AccDAL.DPeriod myDPeriod = new AccDAL.DPeriod();
        #endregion

        #region Constructor
        public frmSales()
        {
            InitializeComponent();
            Load_Combo();
            checkBox_Contorl(1);

            // Setting Checked raises rbnPeriod_CheckedChanged, which calls checkBox_Contorl(1)
            // again; the direct call above has already put the controls in period state.
            rbnPeriod.Checked = true;
        }
        #endregion


        #region [Method]
        //load Combobox
        public void Load_Combo()
        {
            AccDAL.DParameter myDParameter = new AccDAL.DParameter();

            DataTable mydtCurrency = myDParameter.Parameter_Select_Part(1);//Currency 
            CurrencyID.DataSource = mydtCurrency;
            // The display column name is "CodeName" followed by whatever SQLHelper.AcLanguage
            // returns, so each language reads its own column; the value column is CmdCode for both
            // lists.
            CurrencyID.DisplayMember = "CodeName" + (SQLHelper.AcLanguage());
            CurrencyID.ValueMember = "CmdCode";

            DataTable mydt1 = myDParameter.Parameter_Select(30);//type number
            CFNum.DataSource = mydt1;
            CFNum.DisplayMember = "CodeName" + (SQLHelper.AcLanguage());
            CFNum.ValueMember = "CmdCode";
        }
        //the condition radio button
        public void checkBox_Contorl(int Model)
        {
            // Model 1 is period mode and 2 is month mode; any other number changes nothing. The
            // opposite radio button is unchecked by hand because the two buttons are in different
            // group boxes, and WinForms does not clear them for each other.
            if (Model == 1)
            {
                Period1.Enabled = true;

                Year1.Enabled = false;
                Year.Enabled = false;
                month1.Enabled = false;
                Month2.Enabled = false;
                rbnMonth.Checked = false;
            }
            else if (Model == 2)
            {
                Period1.Enabled = false;

                Year1.Enabled = true;
                Year.Enabled = true;
                month1.Enabled = true;
                Month2.Enabled = true;
                rbnPeriod.Checked = false;
            }
        }
        #endregion

        #region Events

        private void rbnPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler acts only when its own button becomes checked, so the uncheck done
            // inside checkBox_Contorl raises the other handler with no effect and cannot loop.
            if (rbnPeriod.Checked)
            {
                checkBox_Contorl(1);
            }
        }

        private void rbnMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnMonth.Checked)
            {
                checkBox_Contorl(2);
            }
        }

        private void frmSales_Load(object sender, EventArgs e)
        {
            int intHandle = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            // Removes the Close item from the window's system menu, so the form is left through
            // cmdExit or the Escape key.
            Utility.RemoveMenu(intHandle, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);

            // These combo boxes are drop-down lists, so setting Text selects an item only when the
            // item list holds the current year or month number as text.
            Year1.Text = DateTime.Now.Year.ToString();
            Year.Text = DateTime.Now.Year.ToString();
            month1.Text = DateTime.Now.Month.ToString();
            Month2.Text = DateTime.Now.Month.ToString();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Both dates start as today, and they stay that way if neither radio button is
            // checked.
            DateTime dtBegindate = DateTime.Today;
            DateTime dtEnddate = DateTime.Today;
            if (rbnPeriod.Checked)//select Period
            {
                if (Period1.Value.ToString() == "0" && Period1.Value.ToString().Length == 0) return;//Nothing returned
                // The designer lets Period1 run from 0 to 1000; the first row of the lookup
                // supplies the range, and an empty result ends the click with no message.
                int periodNumber = Convert.ToInt32(Period1.Value);
                System.Data.DataTable myDatatable = myDPeriod.Period_Select_Period(periodNumber);
                if (myDatatable.Rows.Count == 0 || myDatatable == null) return;
                dtBegindate = Convert.ToDateTime(myDatatable.Rows[0]["BeginDate"]);//start date
                dtEnddate = Convert.ToDateTime(myDatatable.Rows[0]["EndDate"]);//end date
            }
            else if (rbnMonth.Checked)//select month 
            {

                string y1 = this.Year.Text.ToString(); string m1 = this.month1.Text.ToString();
                string m2 = this.Month2.Text.ToString(); string y2 = this.Year1.Text.ToString();

                // The start is day 1 of month1 in the Year box, while the end uses Month2 with the
                // Year1 box, so the two years may differ.
                string b1 = y1 + "-" + m1 + "-1";//start date
                dtBegindate = Convert.ToDateTime(b1);
                // Below month 12 the end is day 1 of the next month minus one day. For example,
                // Month2 = 2 builds day 1 of month 3 and steps back to the last day of month 2,
                // whatever its length. Month 12 is written out as day 31 because month 13 would
                // not parse.
                if (m2 != "12")
                {
                    string r2 = y2 + "-" + Convert.ToString(Convert.ToInt32(m2) + 1) + "-1";//end date
                    dtEnddate = Convert.ToDateTime(r2).AddDays(-1);
                }
                else
                {
                    dtEnddate = Convert.ToDateTime(y2 + "-12-31");
                }

            }

            DPeriod myDPeriodCheck = new DPeriod();
            // When the check returns 1, only the warning is shown and no report opens; any other
            // value goes on to build the report.
            if (myDPeriodCheck.Period_Date_EXISTS(dtBegindate, dtEnddate) == 1)//To determine whether the start time and end time in between and the corresponding period number
            {
                MessageBox.Show(this, Properties.Resources.AccountMonth, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                int level = 10;
                int languageID = SQLHelper.AcLanguage();
                frmSalesDetail myFrmSaleDetail = new frmSalesDetail();
                // The detail window gets the displayed text of the currency and type lists, while
                // the progress dialog below gets their CmdCode values converted to int.
                myFrmSaleDetail.currencyID = CurrencyID.Text.ToString();
                myFrmSaleDetail.typeNum = CFNum.Text.ToString();
                myFrmSaleDetail.level = "10";
                myFrmSaleDetail.BeginDate = dtBegindate;
                myFrmSaleDetail.EndDate = dtEnddate;
                myFrmSaleDetail.periodDate = dtBegindate.Year + " - " + dtBegindate.Month + "  to  " + dtEnddate.Year + " - " + dtEnddate.Month;//title of the new window
                frmPrograssBar frmPrograss = new frmPrograssBar();
                frmPrograss.beginDate = dtBegindate;
                frmPrograss.endDate = dtEnddate;
                frmPrograss.levelNumber = level;
                frmPrograss.currencyID = Convert.ToInt32(CurrencyID.SelectedValue);
                frmPrograss.typeNumber = Convert.ToInt32(CFNum.SelectedValue);
                frmPrograss.languageID = languageID;
                frmPrograss.formID = (int)EnumFormID.FrmVoucherSales;
                if (frmPrograss.ShowDialog() == DialogResult.OK)
                {
                    // The detail window is shown even if the progress dialog does not return OK;
                    // in that case this method gives it no datagrid.
                    myFrmSaleDetail.datagrid = frmPrograss.dataGrid;
                }

                myFrmSaleDetail.ShowDialog();
            }
        }

        /// <summary>
        /// Close the form when Escape is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSales_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so this handler sees Escape even while a child control
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        #endregion
    }
}
