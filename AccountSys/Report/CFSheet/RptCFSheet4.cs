using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.CFSheet
{
    /// <summary>
    /// Typed wrapper for the embedded RptCFSheet4.rpt layout.
    /// </summary>
    public class RptCFSheet4 : ReportClass
    {
        public RptCFSheet4()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptCFSheet4.rpt";
            }
            set
            {
                
            }
        }
    }
}
