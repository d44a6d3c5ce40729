using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.VoucherPosting
{
    /// <summary>
    /// Typed wrapper for the embedded rptPosting.rpt layout.
    /// </summary>
    public class rptPosting : ReportClass
    {
        public rptPosting()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPosting.rpt";
            }
            set
            {
                
            }
        }
    }
}
