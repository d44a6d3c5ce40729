using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.CFSheet
{
    /// <summary>
    /// Typed wrapper for the embedded RptCFSheeten-US.rpt layout.
    /// </summary>
    public class RptCFSheeten_US : ReportClass
    {
        public RptCFSheeten_US()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptCFSheeten-US.rpt";
            }
            set
            {
                
            }
        }
    }
}
