namespace AccountSys.Account
{
    /// <summary>
    /// Shows the balance sheet that frmPrograssBar computed.
    /// </summary>
    public class frmBalanceDetail : frmStatementDetail
    {
        public frmBalanceDetail()
        {
            this.Name = "frmBalanceDetail";
            this.Text = "Balance Sheet";
        }
    }
}
