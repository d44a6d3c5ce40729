using CrystalDecisions.CrystalReports.Engine;


namespace AccountSys.Report.Change_SOCredit
{
    /// <summary>
    /// Typed wrapper for the embedded rptChangeSOCrediten-US.rpt layout.
    /// </summary>
    public class rptChangeSOCrediten_US : ReportClass
    {
        public rptChangeSOCrediten_US()
        {
        }

        /// <summary>
        /// This names the embedded report file. Any value assigned is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptChangeSOCrediten-US.rpt";
            }
            set
            {
                
            }
        }
    }
}
