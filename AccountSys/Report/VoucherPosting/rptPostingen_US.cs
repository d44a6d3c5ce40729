using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.VoucherPosting
{
    /// <summary>
    /// Typed wrapper for the embedded rptPostingen-US.rpt layout.
    /// </summary>
    public class rptPostingen_US : ReportClass
    {
        public rptPostingen_US()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPostingen-US.rpt";
            }
            set
            {
                
            }
        }
    }
}
