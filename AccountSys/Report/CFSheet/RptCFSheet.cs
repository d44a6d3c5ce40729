using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.CFSheet
{
    /// <summary>
    /// Typed wrapper for the embedded RptCFSheet.rpt layout.
    /// </summary>
    public class RptCFSheet : ReportClass
    {
        public RptCFSheet()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptCFSheet.rpt";
            }
            set
            {
                
            }
        }
    }
}
