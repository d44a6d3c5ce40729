namespace AccountSys.Account
{
    /// <summary>
    /// Shows the income statement that frmPrograssBar computed.
    /// </summary>
    public class frmIncomeDetail : frmStatementDetail
    {
        public frmIncomeDetail()
        {
            this.Name = "frmIncomeDetail";
            this.Text = "Income Statement";
        }
    }
}
