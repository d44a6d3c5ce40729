-- Views and scalar functions the screens reach.
SET search_path = dbo, public;

-- Accounts that vouchers and combos name: the level-1 accounts of sysCreditDetail.
CREATE VIEW V_CreditCombo AS
SELECT CreditGenNO, CreditName1, CreditName2, CreditName3 FROM sysCreditDetail WHERE Levelnumber = 1;

-- What can stand under an account (CreditNo): its sub-accounts, and the customers and items booked
-- on it.
CREATE VIEW V_CreditGenNO_Detail AS
SELECT CreditNO AS CreditNo, CreditGenNO, CreditName1, CreditName2, CreditName3
  FROM sysCreditDetail WHERE Levelnumber = 2
UNION ALL
SELECT CreditGenNO, Company_Code, Company_Name, Company_Name, Company_Name FROM sysCustomer
UNION ALL
SELECT CreditGenNO, Item_Number, Short_Name, Short_Name, Short_Name FROM sysItemMaster;

-- The name of a sysParameter code in the language 1 (en-US), 2 (zh-CN) or 3 (ja-JP).
CREATE FUNCTION GetParameterName(p_SysCode int, p_CmdCode int, p_LanguageID int) RETURNS varchar
LANGUAGE sql STABLE AS $$
  SELECT CASE p_LanguageID WHEN 1 THEN CodeName1 WHEN 3 THEN CodeName3 ELSE CodeName2 END
    FROM dbo.sysParameter WHERE SysCode = p_SysCode AND CmdCode = p_CmdCode
$$;

-- 1 when a voucher line or a purchase or return document in the rate's first currency is dated
-- within the rate's period, the rate converting into p_CurrencyID (the base currency); else 0.
CREATE FUNCTION GetDisplayTaxRate(p_LineNumber int, p_CurrencyID int) RETURNS int
LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN EXISTS (
    SELECT 1 FROM dbo.sysCurrency r
     WHERE r.LineNumber = p_LineNumber AND r.CurrencyID2 = p_CurrencyID AND (
       EXISTS (SELECT 1 FROM dbo.FVoucherDTL d JOIN dbo.FVoucherMST m ON m.VoucherID = d.VoucherID
                WHERE d.CurrencyID = r.CurrencyID1
                  AND m.AccountDate::date BETWEEN r.BeginDate::date AND r.EndDate::date)
       OR EXISTS (SELECT 1 FROM dbo.FPurchaseMST p WHERE p.CurrencyID = r.CurrencyID1
                  AND p.VoucherDate::date BETWEEN r.BeginDate::date AND r.EndDate::date)
       OR EXISTS (SELECT 1 FROM dbo.FPOReturnMST p WHERE p.CurrencyID = r.CurrencyID1
                  AND p.VoucherDate::date BETWEEN r.BeginDate::date AND r.EndDate::date)
       OR EXISTS (SELECT 1 FROM dbo.FSOReturnMST p WHERE p.CurrencyID = r.CurrencyID1
                  AND p.VoucherDate::date BETWEEN r.BeginDate::date AND r.EndDate::date)))
  THEN 1 ELSE 0 END
$$;

-- 1 when a voucher or document names the explanation, else 0.
CREATE FUNCTION GetDisplayExplanation(p_ExplanationNO varchar) RETURNS int
LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN EXISTS (SELECT 1 FROM dbo.FVoucherMST WHERE ExplanationType = p_ExplanationNO)
    OR EXISTS (SELECT 1 FROM dbo.FPurchaseMST WHERE ExplanationType = p_ExplanationNO)
    OR EXISTS (SELECT 1 FROM dbo.FPOReturnMST WHERE ExplanationType = p_ExplanationNO)
    OR EXISTS (SELECT 1 FROM dbo.FSOReturnMST WHERE ExplanationType = p_ExplanationNO)
  THEN 1 ELSE 0 END
$$;

-- 1 when a voucher line or a purchase line names the item, else 0.
CREATE FUNCTION GetDisplayItemMaster(p_ItemNumber varchar) RETURNS int
LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN EXISTS (SELECT 1 FROM dbo.FVoucherDTL WHERE ItemNumber = p_ItemNumber)
    OR EXISTS (SELECT 1 FROM dbo.FPurchaseDTL WHERE ItemNumber = p_ItemNumber)
  THEN 1 ELSE 0 END
$$;

-- 1 when a customer or a document uses the payment term, else 0.
CREATE FUNCTION GetDisplayPayment(p_PaymentID int) RETURNS int
LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN EXISTS (SELECT 1 FROM dbo.sysCustomer WHERE Peyment_Code = p_PaymentID)
    OR EXISTS (SELECT 1 FROM dbo.FPurchaseMST WHERE PaymentID = p_PaymentID)
    OR EXISTS (SELECT 1 FROM dbo.FPOReturnMST WHERE PaymentID = p_PaymentID)
    OR EXISTS (SELECT 1 FROM dbo.FSOReturnMST WHERE PaymentID = p_PaymentID)
  THEN 1 ELSE 0 END
$$;

-- 1 when the begin or the end date lies in no accounting period of sysPeriod, else 0.
CREATE FUNCTION GetDisplayDate(p_BeginDate timestamp, p_EndDate timestamp) RETURNS int
LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN EXISTS (SELECT 1 FROM dbo.sysPeriod
                            WHERE p_BeginDate::date BETWEEN BeginDate::date AND EndDate::date)
               AND EXISTS (SELECT 1 FROM dbo.sysPeriod
                            WHERE p_EndDate::date BETWEEN BeginDate::date AND EndDate::date)
  THEN 0 ELSE 1 END
$$;
