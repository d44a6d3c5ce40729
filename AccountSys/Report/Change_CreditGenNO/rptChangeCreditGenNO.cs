using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.Change_CreditGenNO
{
    /// <summary>
    /// Typed wrapper for the embedded rptChangeCreditGenNO.rpt layout.
    /// </summary>
    public class rptChangeCreditGenNO : ReportClass
    {
        public rptChangeCreditGenNO()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptChangeCreditGenNO.rpt";
            }
            set
            {
                
            }
        }
    }
}
