using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.Change_SOCredit
{
    /// <summary>
    /// Typed wrapper for the embedded rptChangeSOCreditja-JP.rpt layout.
    /// </summary>
    public class rptChangeSOCreditja_JP : ReportClass
    {
        public rptChangeSOCreditja_JP()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptChangeSOCreditja-JP.rpt";
            }
            set
            {
                
            }
        }
    }
}
