/*
 * A plain data holder with auto-properties only, carrying account numbers, date, item, company,
 * currency, amount and remark for one line; nothing here validates or computes.
 */
using System;

namespace AccModels
{
    public class ChangeCreditGenNOInfo
    {
        public int systemID { get; set; }
        public int lineID { get; set; }
        public System.DateTime operationDate { get; set; }
        public string creditGenNO { get; set; }
        public string subCreditGenNO { get; set; }
        public string itemNumber { get; set; }
        public string companyCode { get; set; }
        public int currencyID { get; set; }
        public double amount { get; set; }
        public string remark { get; set; }
    }
}
