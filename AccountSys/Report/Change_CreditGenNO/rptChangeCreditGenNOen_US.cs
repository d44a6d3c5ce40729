using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.Change_CreditGenNO
{
    /// <summary>
    /// Typed wrapper for the embedded rptChangeCreditGenNOen-US.rpt layout.
    /// </summary>
    public class rptChangeCreditGenNOen_US : ReportClass
    {
        public rptChangeCreditGenNOen_US()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptChangeCreditGenNOen-US.rpt";
            }
            set
            {
                
            }
        }
    }
}
