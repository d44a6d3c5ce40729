/*
 * Collects a period and report options from the user, then opens the balance detail view for that
 * date range. The user picks either an accounting period number or a begin year and month through
 * an end year and month; the two radio buttons switch which inputs are enabled. On OK, the chosen
 * mode becomes a BeginDate and EndDate. That range is checked with DPeriod, handed to a progress
 * dialog that builds the data grid, and the result is shown in frmBalanceDetail. Currency and type
 * lists are filled once, in the constructor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccountSys.Report;
using AccDAL;

namespace AccountSys.Account
{
    public partial class frmBalance : Form
    {
        DVoucherReport myDVoucherReport = new DVoucherReport();
        /// <summary>
        /// Looks up the begin and end dates of a numbered period when the period mode is used.
        /// </summary>
        DPeriod myDPeriod=new DPeriod();

        /// <summary>
        /// Fills the lists before the mode is set, so the Period mode starts with only Period1
        /// enabled. Setting rbnPeriod.Checked also raises its handler, which applies mode 1 again.
        /// </summary>
        public frmBalance()
        {
            InitializeComponent();
            Load_Combo();
            checkBox_Contorl(1);
            rbnPeriod.Checked = true;
        }
     
        #region Method

        /// <summary>
        /// Each display column is the base name plus the language number from
        /// SQLHelper.AcLanguage(), so language 2 shows "CodeName2". The value member is always
        /// CmdCode, and cmdOK later reads it through SelectedValue.
        /// </summary>
        public void Load_Combo()
        {
            DParameter myDparameter = new DParameter();
            DataTable dt = myDparameter.Parameter_Select_Part(1);
            CurrencyID.DataSource = dt;
            CurrencyID.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CurrencyID.ValueMember = "CmdCode";
            DataTable ft = myDparameter.Parameter_Select(30);
            CFNum.DataSource = ft;
            CFNum.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CFNum.ValueMember="CmdCode";            
        }     
        #endregion

        #region action
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The two radio buttons sit in different group boxes, so WinForms does not uncheck one
        /// when the other is checked; this method does it by hand. Mode 1 enables only Period1,
        /// mode 2 enables only the year and month lists, and any other value changes nothing.
        /// </summary>
        public void checkBox_Contorl(int Model)
        {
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

        /// <summary>
        /// Only the button that became checked acts, so unchecking the other one inside
        /// checkBox_Contorl does not switch modes back.
        /// </summary>
        private void rbnPeriod_CheckedChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Defaults both ranges to the current year and month when the form is shown.
        /// </summary>
        private void frmBalance_Load(object sender, EventArgs e)
        {
            Year1.Text = System.DateTime.Now.Year.ToString();
            Year.Text=System.DateTime.Now.Year.ToString(); 
            month1.Text = System.DateTime.Now.Month.ToString();
            Month2.Text = System.DateTime.Now.Month.ToString();

            // Removes Close from the window's system menu, so the form closes only through cmdExit
            // or Escape.
            int menu = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            Utility.RemoveMenu(menu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }
        #endregion

        private void cmdOK_Click(object sender, EventArgs e)
        {
            DateTime BeginDate = DateTime.Today;
            DateTime EndDate = DateTime.Today;

            if (rbnPeriod.Checked==true)
            {
                if (Period1.Value.ToString()=="0"&&Period1.Value.ToString().Length==0)
                {
                    return;
                 }
             
                int PeriodNum = Convert.ToInt32(Period1.Value);
                // If the period has no row, the click ends without opening anything. Otherwise the
                // first row's dates are used.
                DataTable dt = myDPeriod.Period_Select_Period(PeriodNum);
                if (dt.Rows.Count == 0 || dt==null)
                {
                    return;
                }
                BeginDate = Convert.ToDateTime(dt.Rows[0]["BeginDate"]);
                EndDate = Convert.ToDateTime(dt.Rows[0]["EndDate"]);
            }
            else if (rbnMonth.Checked == true)
            {
                // Year supplies the begin year and Year1 supplies the end year.
                string StrBeginYear = Year.Text.ToString();
                string StrMonthYear1 = Year1.Text.ToString();
                string StrBeginMonth = month1.Text.ToString();
                string StrEndMonth = Month2.Text.ToString();

                string StrBeginDate = StrBeginYear + "-" + StrBeginMonth + "-" + "1";
                BeginDate = Convert.ToDateTime(StrBeginDate);

                // The last day is found by going to the first day of the next month and stepping
                // back one day. For example, end month 4 builds Y-5-1, which gives Y-4-30. Month
                // 12 is written out as Y-12-31 because month 13 would not parse.
                if (StrEndMonth != "12")
                {
                    string StrEndDate = StrMonthYear1 + "-" + Convert.ToString(Convert.ToInt32(StrEndMonth) + 1) + "-" + "1";
                    EndDate = Convert.ToDateTime(StrEndDate).AddDays(-1);
                }
                else
                {
                    EndDate = Convert.ToDateTime(StrMonthYear1 + "-" + "12" + "-" + "31");
                }
            } 
            
            DPeriod periodCheck = new DPeriod();
            // A result of 1 blocks the report and shows a warning instead.
            if(periodCheck.Period_Date_EXISTS(BeginDate,EndDate)==1)
            {
                MessageBox.Show(this,Properties.Resources.AccountMonth, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {

                frmBalanceDetail myFrmBalanceDetail = new frmBalanceDetail();
                myFrmBalanceDetail.currencyID = CurrencyID.Text.ToString();
                myFrmBalanceDetail.typeNum = CFNum.Text.ToString();
                myFrmBalanceDetail.level="7";
                myFrmBalanceDetail.periodDate = BeginDate.Year + " - " + BeginDate.Month + "  to  " + EndDate.Year + " - " + EndDate.Month;
                frmPrograssBar FrmProessBar = new frmPrograssBar();
                FrmProessBar.beginDate = BeginDate;
                FrmProessBar.endDate = EndDate ;
                FrmProessBar.levelNumber = 7;
                // The detail form gets the visible Text of the lists, while the progress dialog
                // gets the CmdCode values as integers.
                FrmProessBar.currencyID = Convert.ToInt32(CurrencyID.SelectedValue);
                FrmProessBar.typeNumber = Convert.ToInt32(CFNum.SelectedValue);
                FrmProessBar.languageID = SQLHelper.AcLanguage();
                FrmProessBar.formID = (int)EnumFormID.FrmVoucherBalance;

                // The detail form is shown even when the dialog is not OK, but then it gets no
                // grid and no dates.
                if (FrmProessBar.ShowDialog() == DialogResult.OK)
                {
                    myFrmBalanceDetail.datagrid = FrmProessBar.dataGrid;
                    myFrmBalanceDetail.BeginDate = BeginDate;
                    myFrmBalanceDetail.EndDate = EndDate;
                }
                myFrmBalanceDetail.ShowDialog();
            }
        }

        /// <summary>
        /// Escape reaches this handler even when a child control has focus, because KeyPreview is
        /// set in the designer.
        /// </summary>
        private void frmBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }  


    }
}
