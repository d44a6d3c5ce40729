using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.Change_SOCredit
{
    /// <summary>
    /// Typed wrapper for the embedded rptChangeSOCredit.rpt layout.
    /// </summary>
    public class rptChangeSOCredit : ReportClass
    {
        public rptChangeSOCredit()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptChangeSOCredit.rpt";
            }
            set
            {
                
            }
        }
    }
}
