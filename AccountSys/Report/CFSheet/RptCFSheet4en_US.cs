using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.CFSheet
{
    /// <summary>
    /// Typed wrapper for the embedded RptCFSheet4en-US.rpt layout.
    /// </summary>
    public class RptCFSheet4en_US : ReportClass
    {
        public RptCFSheet4en_US()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptCFSheet4en-US.rpt";
            }
            set
            {
                
            }
        }
    }
}
