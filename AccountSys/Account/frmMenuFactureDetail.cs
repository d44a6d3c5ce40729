namespace AccountSys.Account
{
    /// <summary>
    /// Shows the manufacturing cost statement that frmPrograssBar computed.
    /// </summary>
    public class frmMenuFactureDetail : frmStatementDetail
    {
        public frmMenuFactureDetail()
        {
            this.Name = "frmMenuFactureDetail";
            this.Text = "Manufacturing Cost";
        }
    }
}
