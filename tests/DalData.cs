using System;
using AccDAL;
using AccModels;

namespace AccTests
{
    // Data that the database tests put in through the DAL and take out again.
    internal static class DalData
    {
        // A key no other test run uses: the prefix and eight hex digits.
        public static string Key(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // A one-line voucher in the given currency, naming the explanation, cash-flow item and item.
        // The tests date theirs in past years, outside what other tests query.
        public static void AddVoucher(int id, DateTime date, int currencyID, string explanationNO, string cfno, string itemNumber)
        {
            new DVoucherMst().VoucherMST_Opertion(id, 2, id.ToString(), 1, date.Year, date.Month, 1, date, DateTime.Now, "admin", DateTime.Now, "admin", explanationNO, "", 1, 2, 1);
            new DVoucherDTL().VoucherDTL_Opertion(id, 1, "", "1110", 100m, 0m, currencyID, 1m, 100m, 0m, "", cfno, "", itemNumber, 1);
        }

        public static void DeleteVoucher(int id)
        {
            new DVoucherDTL().VoucherDTL_Delete(id, 1);
            new DVoucherMst().VoucherMST_Delete(id);
        }

        // A customer with the given payment term.
        public static CustomerInfo Customer(string code, int paymentID)
        {
            CustomerInfo c = new CustomerInfo();
            c.company_code = code;
            c.company_name = c.find_name = c.english_name = code;
            c.address_JP_1 = c.address_EN_1 = c.phone_number = c.fax_number = c.bank_name = "";
            c.account_number = c.email_address = c.responsible = c.responsibleRH = c.remark = "";
            c.creditGenNO = "1231";
            c.subCreditGenNO = "";
            c.customertype = 1;
            c.settle_date = 0;
            c.peyment_code = paymentID;
            c.currency_code = 1;
            c.inputDate = DateTime.Now;
            c.inputUser = "admin";
            return c;
        }
    }
}
