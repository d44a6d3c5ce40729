namespace AccountSys.Account
{
    /// <summary>
    /// Shows the selling expenses statement that frmPrograssBar computed.
    /// </summary>
    public class frmSalesDetail : frmStatementDetail
    {
        public frmSalesDetail()
        {
            this.Name = "frmSalesDetail";
            this.Text = "Selling Expenses";
        }
    }
}
