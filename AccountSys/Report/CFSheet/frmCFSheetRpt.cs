/*
 * Shows a cash-flow report in a Crystal Reports viewer that fills the form. The caller sets
 * BalanceSheet, BeginDate, EndDate, CurrencyID and FormName before the form is shown. The Load
 * event then calls Load_Info, which counts the months in the date range and picks one of six
 * report classes by that count and by SQLHelper.AcLanguage(). Load_Info points the report's
 * formula fields at the table's columns: each month gets a slot holding a yyyy-MM column reference
 * and a header, the last used slot holds Total, and unused slots are blanked. Load_Info also
 * advances the BeginDate property as it goes, so the form's state changes during the call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using AccDAL;
using AccountSys.Properties;

namespace AccountSys.Report.CFSheet
{
    /// <summary>
    /// 现金流量表窗体
    /// </summary>
	public partial class frmCFSheetRpt : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source rows for the report. The formulas built in Load_Info expect columns CFNO, CFName,
		/// Total and one column per month named like 2020-01.
		/// </summary>
		private System.Data.DataTable _BalanceSheet;
		/// <summary>
		/// First month of the range. Load_Info moves it forward one month per column slot, so after
		/// loading it no longer holds the value the caller set.
		/// </summary>
		private System.DateTime _BeginDate;
		private System.DateTime _EndDate;
		/// <summary>
		/// Shown in the report as a quoted text constant through the CurrencyID formula.
		/// </summary>
		private string _CurrencyID;
		/// <summary>
		/// Becomes the window caption in the Load handler.
		/// </summary>
		private string _FormName;

		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		
		public string FormName
		{
			get
			{
				return _FormName;
			}
			set
			{
				_FormName = value;
			}
		}
		public string CurrencyID
		{
			get
			{
				return _CurrencyID;
			}
			set
			{
				_CurrencyID = value;
			}
		}
		public System.DateTime BeginDate
		{
			get
			{
				return _BeginDate;
			}
			set
			{
				_BeginDate = value;
			}
		}
		public System.DateTime EndDate
		{
			get
			{
				return _EndDate;
			}
			set
			{
				_EndDate = value;
			}
		}

		/// <summary>
		/// Must be set to a non-null table before the form loads, because Load_Info renames the
		/// table before anything else touches it.
		/// </summary>
		public System.Data.DataTable BalanceSheet
		{
			get
			{
				return _BalanceSheet;
			}
			set
			{
				_BalanceSheet = value;
			}
		}


		public frmCFSheetRpt()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Configures and attaches the report. The six branches differ only in the report class and
        /// in the last slot index they blank. Each one sets the header formulas, fills one slot per
        /// month plus a Total slot, clears the remaining slots, then binds the table and hands the
        /// report to the viewer.
        /// </summary>
        public void Load_Info()
        {
                // Copies used only for counting, so the count does not disturb the properties; the
                // real BeginDate is stepped later while filling the slots.
                DateTime tempBeginDate = BeginDate;
                DateTime tempEndDate = EndDate;
                // Starts at 1 so the count includes the extra Total slot on top of the month
                // columns.
                int myMonthCount = 1;
                int i = 0, j = 0;

                // Adds one for every month step needed before tempBeginDate reaches EndDate. For
                // example, 2020-01-01 to 2020-03-31 steps through Feb 1, Mar 1 and Apr 1, giving
                // 4: three month slots plus the Total slot. If BeginDate is not before EndDate,
                // the count stays 1 and only Total is shown.
                for (; tempBeginDate < tempEndDate; myMonthCount++, tempBeginDate = tempBeginDate.AddMonths(1)) ;

                // The field references below are written as {BalanceSheet.column}, so the table
                // must carry this name for SetDataSource to match them.
                BalanceSheet.TableName = "BalanceSheet";


                // Counts above 8 use the wider report classes, whose slot clearing runs up to
                // index 12. The other branch clears only up to index 7.
                if (myMonthCount > 8)
                {
                    // Language code 1, 2 or 3 selects the report class. With any other value no
                    // report is assigned and the viewer stays empty.
                    if (SQLHelper.AcLanguage() == 1)
                    {
                        RptCFSheeten_US myCFSheet = new RptCFSheeten_US();
                        // Formula text in braces is a Crystal field reference, evaluated for each
                        // row of the bound table.
                        myCFSheet.DataDefinition.FormulaFields["CFNO"].Text = "{BalanceSheet.CFNO}";
                        myCFSheet.DataDefinition.FormulaFields["CFName"].Text = "{BalanceSheet.CFName}";
                        // Values wrapped in double quotes become string constants in the Crystal
                        // formula, so the user name, currency and dates print as fixed text.
                        myCFSheet.DataDefinition.FormulaFields["User"].Text = "\"" + Settings.Default.User.ToString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                        // Set before the loop because the loop moves BeginDate forward.
                        // ToShortDateString follows the current culture's date format.
                        myCFSheet.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + BeginDate.ToShortDateString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["EndDate"].Text = "\"" + EndDate.ToShortDateString() + "\"";

                        // Fills the slots starting at myField0 and myParaField0. The myField slot
                        // holds the data column and the matching myParaField slot holds its header
                        // text.
                        for (i = 0; i < myMonthCount; i++)
                        {
                            // Column name for the current month, such as 2020-02. The table must
                            // have a column with exactly this name.
                            string myDate = BeginDate.ToString("yyyy-MM");

                            // The last slot is reserved for the row total rather than a month.
                            // With a count of 4, slots 0 to 2 get months and slot 3 gets Total.
                            if (i == (myMonthCount - 1))
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet.Total}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"Total\"";
                            }
                            else
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet." + myDate + "}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"" + myDate + "\"";
                            }

                            // Steps the property itself, not a local copy. This is why the
                            // BeginDate header formula is written before the loop.
                            BeginDate = BeginDate.AddMonths(1);
                        }

                        // After the loop, i equals myMonthCount. The slots from index myMonthCount
                        // through 12 get empty formula text, so they show nothing.
                        for (j = i - 1; j < 12; j++)
                        {
                            myCFSheet.DataDefinition.FormulaFields["myField" + (j + 1).ToString()].Text = "";
                            myCFSheet.DataDefinition.FormulaFields["myParaField" + (j + 1).ToString()].Text = "";
                        }
                        // Binds the table only after all formulas are set, then gives the report
                        // to the viewer for display.
                        myCFSheet.SetDataSource(this.BalanceSheet);
                        this.crystalReportViewer1.ReportSource = myCFSheet;
                    }
                    else if (SQLHelper.AcLanguage() == 2)
                    {
                        // Code 2 uses RptCFSheet, with the same formulas as the branch above.
                        RptCFSheet myCFSheet = new RptCFSheet();
                        myCFSheet.DataDefinition.FormulaFields["CFNO"].Text = "{BalanceSheet.CFNO}";
                        myCFSheet.DataDefinition.FormulaFields["CFName"].Text = "{BalanceSheet.CFName}";
                        myCFSheet.DataDefinition.FormulaFields["User"].Text = "\"" + Settings.Default.User.ToString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                        myCFSheet.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + BeginDate.ToShortDateString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["EndDate"].Text = "\"" + EndDate.ToShortDateString() + "\"";

                        for (i = 0; i < myMonthCount; i++)
                        {
                            string myDate = BeginDate.ToString("yyyy-MM");

                            if (i == (myMonthCount - 1))
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet.Total}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"Total\"";
                            }
                            else
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet." + myDate + "}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"" + myDate + "\"";
                            }

                            BeginDate = BeginDate.AddMonths(1);
                        }

                        // Same clearing as above. With a count of 10, j runs 9 to 11, so slots 10,
                        // 11 and 12 are blanked.
                        for (j = i - 1; j < 12; j++)
                        {
                            myCFSheet.DataDefinition.FormulaFields["myField" + (j + 1).ToString()].Text = "";
                            myCFSheet.DataDefinition.FormulaFields["myParaField" + (j + 1).ToString()].Text = "";
                        }
                        myCFSheet.SetDataSource(this.BalanceSheet);
                        this.crystalReportViewer1.ReportSource = myCFSheet;
                    }
                    else if (SQLHelper.AcLanguage() == 3)
                    {
                        // Code 3 uses RptCFSheetja_JP, again with the same formula setup.
                        RptCFSheetja_JP myCFSheet = new RptCFSheetja_JP();
                        myCFSheet.DataDefinition.FormulaFields["CFNO"].Text = "{BalanceSheet.CFNO}";
                        myCFSheet.DataDefinition.FormulaFields["CFName"].Text = "{BalanceSheet.CFName}";
                        myCFSheet.DataDefinition.FormulaFields["User"].Text = "\"" + Settings.Default.User.ToString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                        myCFSheet.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + BeginDate.ToShortDateString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["EndDate"].Text = "\"" + EndDate.ToShortDateString() + "\"";

                        for (i = 0; i < myMonthCount; i++)
                        {
                            string myDate = BeginDate.ToString("yyyy-MM");

                            if (i == (myMonthCount - 1))
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet.Total}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"Total\"";
                            }
                            else
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet." + myDate + "}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"" + myDate + "\"";
                            }

                            BeginDate = BeginDate.AddMonths(1);
                        }

                        for (j = i - 1; j < 12; j++)
                        {
                            myCFSheet.DataDefinition.FormulaFields["myField" + (j + 1).ToString()].Text = "";
                            myCFSheet.DataDefinition.FormulaFields["myParaField" + (j + 1).ToString()].Text = "";
                        }
                        myCFSheet.SetDataSource(this.BalanceSheet);
                        this.crystalReportViewer1.ReportSource = myCFSheet;
                    }
                }
                else 
                {
                    // Counts from 1 to 8 use the narrower report classes below, chosen by the same
                    // language codes.
                    if (SQLHelper.AcLanguage() == 1)
                    {
                        // Code 1 here uses RptCFSheet4en_US.
                        RptCFSheet4en_US myCFSheet = new RptCFSheet4en_US();
                        myCFSheet.DataDefinition.FormulaFields["CFNO"].Text = "{BalanceSheet.CFNO}";
                        myCFSheet.DataDefinition.FormulaFields["CFName"].Text = "{BalanceSheet.CFName}";
                        myCFSheet.DataDefinition.FormulaFields["User"].Text = "\"" + Settings.Default.User.ToString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                        myCFSheet.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + BeginDate.ToShortDateString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["EndDate"].Text = "\"" + EndDate.ToShortDateString() + "\"";

                        for (i = 0; i < myMonthCount; i++)
                        {
                            string myDate = BeginDate.ToString("yyyy-MM");

                            if (i == (myMonthCount - 1))
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet.Total}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"Total\"";
                            }
                            else
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet." + myDate + "}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"" + myDate + "\"";
                            }

                            BeginDate = BeginDate.AddMonths(1);
                        }

                        // Blanks slots from index myMonthCount through 7. With a count of 4, j
                        // runs 3 to 6 and slots 4 to 7 are cleared. With a count of 8 the loop
                        // does not run, because every slot is in use.
                        for (j = i - 1; j < 7; j++)
                        {
                            myCFSheet.DataDefinition.FormulaFields["myField" + (j + 1).ToString()].Text = "";
                            myCFSheet.DataDefinition.FormulaFields["myParaField" + (j + 1).ToString()].Text = "";
                        }
                        myCFSheet.SetDataSource(this.BalanceSheet);
                        this.crystalReportViewer1.ReportSource = myCFSheet;
                    }
                    else if (SQLHelper.AcLanguage() == 2)
                    {
                        // Code 2 here uses RptCFSheet4, with the same narrower slot clearing.
                        RptCFSheet4 myCFSheet = new RptCFSheet4();
                        myCFSheet.DataDefinition.FormulaFields["CFNO"].Text = "{BalanceSheet.CFNO}";
                        myCFSheet.DataDefinition.FormulaFields["CFName"].Text = "{BalanceSheet.CFName}";
                        myCFSheet.DataDefinition.FormulaFields["User"].Text = "\"" + Settings.Default.User.ToString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                        myCFSheet.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + BeginDate.ToShortDateString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["EndDate"].Text = "\"" + EndDate.ToShortDateString() + "\"";

                        for (i = 0; i < myMonthCount; i++)
                        {
                            string myDate = BeginDate.ToString("yyyy-MM");

                            if (i == (myMonthCount - 1))
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet.Total}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"Total\"";
                            }
                            else
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet." + myDate + "}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"" + myDate + "\"";
                            }

                            BeginDate = BeginDate.AddMonths(1);
                        }

                        for (j = i - 1; j < 7; j++)
                        {
                            myCFSheet.DataDefinition.FormulaFields["myField" + (j + 1).ToString()].Text = "";
                            myCFSheet.DataDefinition.FormulaFields["myParaField" + (j + 1).ToString()].Text = "";
                        }
                        myCFSheet.SetDataSource(this.BalanceSheet);
                        this.crystalReportViewer1.ReportSource = myCFSheet;
                    }
                    else if (SQLHelper.AcLanguage() == 3)
                    {
                        // Code 3 here uses RptCFSheet4ja_JP, again clearing up to slot 7.
                        RptCFSheet4ja_JP myCFSheet = new RptCFSheet4ja_JP();
                        myCFSheet.DataDefinition.FormulaFields["CFNO"].Text = "{BalanceSheet.CFNO}";
                        myCFSheet.DataDefinition.FormulaFields["CFName"].Text = "{BalanceSheet.CFName}";
                        myCFSheet.DataDefinition.FormulaFields["User"].Text = "\"" + Settings.Default.User.ToString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                        myCFSheet.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + BeginDate.ToShortDateString() + "\"";
                        myCFSheet.DataDefinition.FormulaFields["EndDate"].Text = "\"" + EndDate.ToShortDateString() + "\"";

                        for (i = 0; i < myMonthCount; i++)
                        {
                            string myDate = BeginDate.ToString("yyyy-MM");

                            if (i == (myMonthCount - 1))
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet.Total}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"Total\"";
                            }
                            else
                            {
                                myCFSheet.DataDefinition.FormulaFields["myField" + i.ToString()].Text = "{BalanceSheet." + myDate + "}";
                                myCFSheet.DataDefinition.FormulaFields["myParaField" + i.ToString()].Text = "\"" + myDate + "\"";
                            }

                            BeginDate = BeginDate.AddMonths(1);
                        }

                        for (j = i - 1; j < 7; j++)
                        {
                            myCFSheet.DataDefinition.FormulaFields["myField" + (j + 1).ToString()].Text = "";
                            myCFSheet.DataDefinition.FormulaFields["myParaField" + (j + 1).ToString()].Text = "";
                        }
                        myCFSheet.SetDataSource(this.BalanceSheet);
                        this.crystalReportViewer1.ReportSource = myCFSheet;
                    }
                }


               

        }
        /// <summary>
        /// Handler for the form's Load event, wired in InitializeComponent.
        /// </summary>
        private void frmCFSheetRpt_Load(object sender, System.EventArgs e)
        {
            // Runs before the form is first shown, so the caller must set every property
            // beforehand.
            Load_Info();
            // FormName must be non-null here, since ToString is called on it.
            this.Text = FormName.ToString();
        }
	}
}
