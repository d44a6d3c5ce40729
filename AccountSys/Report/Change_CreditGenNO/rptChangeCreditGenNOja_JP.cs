using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.Change_CreditGenNO
{
    /// <summary>
    /// Typed wrapper for the embedded rptChangeCreditGenNOja-JP.rpt layout.
    /// </summary>
    public class rptChangeCreditGenNOja_JP : ReportClass
    {
        public rptChangeCreditGenNOja_JP()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptChangeCreditGenNOja-JP.rpt";
            }
            set
            {
                
            }
        }
    }
}
