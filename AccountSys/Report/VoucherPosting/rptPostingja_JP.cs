using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.VoucherPosting
{
    /// <summary>
    /// Typed wrapper for the embedded rptPostingja-JP.rpt layout.
    /// </summary>
    public class rptPostingja_JP : ReportClass
    {
        public rptPostingja_JP()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPostingja-JP.rpt";
            }
            set
            {
                
            }
        }
    }
}
