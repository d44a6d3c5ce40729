/*
 * Shows a Crystal Reports report in a full-window viewer. The caller sets DataSheet, CurrencyID,
 * OperationDate, CreditGenNO and FormName before the form loads. The Load handler then sets the
 * window title and calls Load_Info. Load_Info picks a report class by the language setting, fills
 * its formula fields from those properties, and binds DataSheet as the data source.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using AccountSys;
namespace AccountSys.Report.Change_CreditGenNO
{
    public partial class frmChangeCreditGenNO : Form
    {
        public frmChangeCreditGenNO()
        {
            InitializeComponent();
        }
      
        /// <summary>
        /// Language 1 picks the en_US report, 2 picks rptChangeCreditGenNO, and any other value
        /// picks ja_JP. Each branch sets the same four formula fields. If any step throws, for
        /// example when DataSheet is null, the empty catch leaves the viewer with no report and
        /// shows no message.
        /// </summary>
        public void Load_Info()
        {
            try
            {
                // The table name is set before SetDataSource so the report can match this table by
                // name.
                DataSheet.TableName = "ChangeCreditGenNO";

                if (AccDAL.SQLHelper.AcLanguage() == 1)
                {
                    rptChangeCreditGenNOen_US rpt = new rptChangeCreditGenNOen_US();
                    // Each value is wrapped in double quotes so the formula evaluates as a string
                    // literal; for example, CurrencyID USD becomes the formula text "USD".
                    rpt.DataDefinition.FormulaFields["User"].Text = "\"" + AccountSys.Properties.Settings.Default.User.ToString() + "\"";
                    rpt.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                    // ToShortDateString follows the current culture, so the printed date format
                    // depends on the machine running the form.
                    rpt.DataDefinition.FormulaFields["OperationDate"].Text = "\"" + OperationDate.ToShortDateString() + "\"";
                    rpt.DataDefinition.FormulaFields["CreditGenNO"].Text = "\"" + CreditGenNO.ToString() + "\"";

                    rpt.SetDataSource(DataSheet);
                    crystalReportViewer1.ReportSource = rpt;
                }
                else if (AccDAL.SQLHelper.AcLanguage() == 2)
                {
                    rptChangeCreditGenNO rpt = new rptChangeCreditGenNO();
                    rpt.DataDefinition.FormulaFields["User"].Text = "\"" + AccountSys.Properties.Settings.Default.User.ToString() + "\"";
                    rpt.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                    rpt.DataDefinition.FormulaFields["OperationDate"].Text = "\"" + OperationDate.ToShortDateString() + "\"";
                    rpt.DataDefinition.FormulaFields["CreditGenNO"].Text = "\"" + CreditGenNO.ToString() + "\"";

                    rpt.SetDataSource(DataSheet);
                    crystalReportViewer1.ReportSource = rpt;
                }
                else
                {
                    rptChangeCreditGenNOja_JP rpt = new rptChangeCreditGenNOja_JP();
                    rpt.DataDefinition.FormulaFields["User"].Text = "\"" + AccountSys.Properties.Settings.Default.User.ToString() + "\"";
                    rpt.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                    rpt.DataDefinition.FormulaFields["OperationDate"].Text = "\"" + OperationDate.ToShortDateString() + "\"";
                    rpt.DataDefinition.FormulaFields["CreditGenNO"].Text = "\"" + CreditGenNO.ToString() + "\"";

                    rpt.SetDataSource(DataSheet);
                    crystalReportViewer1.ReportSource = rpt;
                }

            }

            catch
            {
            }
        }

        public DataTable DataSheet
        {
            get { return _DataSheet; }
            set { _DataSheet = value; }
        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Falls back to today's date when the caller never sets OperationDate.
        /// </summary>
        private DateTime _OperationDate = DateTime.Today;
        public DateTime OperationDate
        {
            get { return _OperationDate; }
            set { _OperationDate = value; }
        }

		private string _CurrencyID = "";
        public String CurrencyID
        {
            get { return _CurrencyID; }
            set { _CurrencyID = value; }
        }

        private string _CreditGenNO = "";
        public String CreditGenNO
        {
            get { return _CreditGenNO; }
            set { _CreditGenNO = value; }
        }
		
        private string _FormName = "";
        public string FormName
        {
           get { return _FormName; }
           set { _FormName = value; }
        }

        private DataTable _DataSheet;

        private void frmChangeCreditGenNO_Load(object sender, EventArgs e)
        {
           // FormName defaults to empty, so an unset title shows blank.
           this.Text = FormName;
           Load_Info();
        }

     
    }
}
