using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.CFSheet
{
    /// <summary>
    /// Typed wrapper for the embedded RptCFSheet4ja-JP.rpt layout.
    /// </summary>
    public class RptCFSheet4ja_JP : ReportClass
    {
        public RptCFSheet4ja_JP()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptCFSheet4ja-JP.rpt";
            }
            set
            {
                
            }
        }
    }
}
