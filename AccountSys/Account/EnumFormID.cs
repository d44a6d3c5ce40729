namespace AccountSys.Account
{
    /// <summary>
    /// What frmPrograssBar loads: each caller sets formID to one of these.
    /// </summary>
    public enum EnumFormID
    {
        FrmVoucherBalance = 1,
        FrmVoucherIncome = 2,
        FrmVoucherCredit = 3,
        FrmVoucherMenufacture = 4,
        FrmVoucherSales = 5,
        FrmVoucherCFSheet = 6
    }
}
