-- The voucher views that the voucher query and the voucher screen read.
SET search_path = dbo, public;

-- One row per voucher line with its voucher's header. Balance is the side of the line (group 8:
-- 1 debit, 2 credit); Amount and AmountCurrency are the line's amount in base and original
-- currency, whichever side it stands on.
CREATE VIEW V_VoucherQuery AS
SELECT m.AccountDate, m.VoucherType, m.VoucherNO, m.State, m.DepartmentID, m.ExplanationType,
       m.ExplanationName, m.DetailNum, d.LineNumber,
       CASE WHEN coalesce(d.DebitAmount, 0) <> 0 OR coalesce(d.DebitCurrency, 0) <> 0 THEN 1 ELSE 2 END AS Balance,
       d.CreditGenNO, d.SubCreditGenNO, d.CFNO, d.CurrencyID, d.TaxRate,
       coalesce(d.DebitAmount, 0) + coalesce(d.LenderAmount, 0) AS Amount,
       coalesce(d.DebitCurrency, 0) + coalesce(d.LenderCurrency, 0) AS AmountCurrency,
       d.Remark, m.InputUser, m.Checker, m.Approver, m.InputDate, m.EditDate, m.VoucherID,
       m.CompanyID, m.Poster, d.ItemNumber, d.CompanyCode
  FROM FVoucherMST m JOIN FVoucherDTL d ON d.VoucherID = m.VoucherID;

-- Voucher lines with the names of their account, sub-account (a level-2 account, customer or
-- item under the account) and cash-flow item in the three languages.
CREATE VIEW V_VoucherSubDTL AS
SELECT d.VoucherID, d.LineNumber, d.CreditGenNO, c.CreditName1, c.CreditName2, c.CreditName3,
       d.SubCreditGenNO, s.CreditName1 AS SubCreditName1, s.CreditName2 AS SubCreditName2,
       s.CreditName3 AS SubCreditName3, d.CFNO, f.ShortName1 AS CFName1, f.ShortName2 AS CFName2,
       f.ShortName3 AS CFName3, d.CurrencyID, d.TaxRate, d.DebitAmount, d.LenderAmount,
       d.DebitCurrency, d.LenderCurrency, d.Remark, d.ItemNumber, d.CompanyCode
  FROM FVoucherDTL d
  LEFT JOIN V_CreditCombo c ON c.CreditGenNO = d.CreditGenNO
  LEFT JOIN LATERAL (SELECT x.CreditName1, x.CreditName2, x.CreditName3 FROM V_CreditGenNO_Detail x
                      WHERE x.CreditNo = d.CreditGenNO AND x.CreditGenNO = d.SubCreditGenNO LIMIT 1) s ON true
  LEFT JOIN sysCFMain f ON f.CFNO = d.CFNO;
