-- The report screens and the purchase and receipt lookups: the supplier invoices and the sales
-- invoices that the earlier scripts do not make, the two purchase views, and the procedures of
-- the cash-flow statement, the posting report and the two rate-change reports. Amounts follow
-- the vouchers: XxxAmount in base currency, XxxCurrency in the document's own currency.
SET search_path = dbo, public;

-- Supplier invoices and the purchase-order lines they bill (DPurchaseOrder).
CREATE TABLE FPurchaseOrderMST (
    InvoiceID int PRIMARY KEY, InvoiceNO varchar(50), Supplier varchar(20), PaymentID int,
    InputDate timestamp, InputUser varchar(50), State int, CurrencyID int,
    ExplanationType varchar(20), ExplanationName varchar(50), TaxNum int, TaxRate numeric(18,6),
    ItemID int, VoucherDate timestamp, InvoiceDate timestamp, CustomsDate timestamp,
    OtherDate timestamp, VoucherID int, VoucherNO varchar(50), Mode int, Remark varchar(200),
    Checker varchar(20), Approver varchar(20));

CREATE TABLE FPurchaseOrderDTL (
    InvoiceID int, PONO varchar(50), LineNumber int, ItemNumber varchar(50), ItemName varchar(100),
    ItemDate timestamp, BalanceQty numeric(18,4), Quantity numeric(18,4), Price numeric(18,4),
    Amount numeric(18,4), AmountCurrency numeric(18,4), BalanceAmount numeric(18,4),
    BalanceAmountCurrency numeric(18,4), ShipTaxRate numeric(18,6), ShipAmountCurrency numeric(18,4),
    PODate timestamp, PRIMARY KEY (InvoiceID, PONO, LineNumber));

-- Sales invoices (DSalesOrder); Balance and BalanceCurrency are what the customer still owes.
CREATE TABLE FSalesOrderMST (
    InvoiceID int PRIMARY KEY, InvoiceNO varchar(50), CustomerID varchar(20), PaymentID int,
    Plandate timestamp, InputDate timestamp, Remark varchar(200), InputUser varchar(50),
    SumAmount numeric(18,4), SumAmountCurrency numeric(18,4), Balance numeric(18,4),
    BalanceCurrency numeric(18,4), State int, TaxNum int, CurrencyID int, TaxRate numeric(18,6),
    ExplanationType varchar(50), ExplanationName varchar(50), InvoiceDate timestamp,
    VoucherDate timestamp, ItemID int, VoucherNO varchar(20), Mode int, Checker varchar(20),
    Approver varchar(20), VoucherID int);

-- Purchase orders line by line, with the header's dates, state and currency.
CREATE VIEW V_Purchase AS
SELECT m.POID, m.PONO, m.Supplier, m.PaymentID, m.InputDate, m.VoucherDate, m.ShipDate, m.PODate,
       m.State, m.CurrencyID, m.TaxRate, d.LineNumber, d.ItemNumber, d.ItemName, d.ItemDate,
       d.Quantity, d.Price, d.Amount, d.AmountCurrency, d.Balance
  FROM FPurchaseMST m JOIN FPurchaseDTL d ON d.POID = m.POID;

-- Supplier invoices line by line, with the purchase order (POID) each line bills.
CREATE VIEW V_PurchaseOrder AS
SELECT m.InvoiceID, m.InvoiceNO, m.Supplier, m.State, m.Mode, m.InputDate, m.VoucherDate,
       m.CurrencyID, m.TaxRate, m.ItemID, d.PONO, d.PODate, d.ItemDate, d.LineNumber, d.ItemNumber,
       d.ItemName, d.Quantity, d.BalanceQty, d.Price, d.Amount, d.AmountCurrency, d.BalanceAmount,
       d.BalanceAmountCurrency, d.ShipTaxRate, d.ShipAmountCurrency, p.POID
  FROM FPurchaseOrderMST m JOIN FPurchaseOrderDTL d ON d.InvoiceID = m.InvoiceID
  LEFT JOIN FPurchaseMST p ON p.PONO = d.PONO;

-- The rate of a currency into the company's base currency on a day (sysCurrency), 1 for the base
-- currency itself, NULL when no rate covers the day.
CREATE FUNCTION ReportRate(p_CurrencyID int, p_CompanyID int, p_Day timestamp) RETURNS numeric
LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN p_CurrencyID = c.Currency_ID THEN 1 ELSE
    (SELECT r.TaxRate FROM dbo.sysCurrency r
      WHERE r.CurrencyID1 = p_CurrencyID AND r.CurrencyID2 = c.Currency_ID
        AND p_Day::date BETWEEN r.BeginDate::date AND r.EndDate::date
      ORDER BY r.BeginDate DESC LIMIT 1) END
    FROM dbo.sysCompany c WHERE c.Company_ID = p_CompanyID
$$;

-- The voucher lines of a currency booked up to a day on a level-1 account, signed by the
-- account's side (debit minus credit for Balance 'J'), in base (amount) and own currency (cur).
CREATE FUNCTION ReportMoves(p_CurrencyID int, p_Day timestamp)
RETURNS TABLE (main_no varchar, acc_no varchar, side int, sub_no varchar, item varchar,
               company varchar, acc_date timestamp, amount numeric, cur numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.CreditNO, d.CreditGenNO, CASE WHEN trim(a.Balance) = 'J' THEN 1 ELSE 2 END,
         coalesce(d.SubCreditGenNO, ''), coalesce(d.ItemNumber, ''), coalesce(d.CompanyCode, ''),
         m.AccountDate,
         CASE WHEN trim(a.Balance) = 'J' THEN 1 ELSE -1 END * (coalesce(d.DebitAmount, 0) - coalesce(d.LenderAmount, 0)),
         CASE WHEN trim(a.Balance) = 'J' THEN 1 ELSE -1 END * (coalesce(d.DebitCurrency, 0) - coalesce(d.LenderCurrency, 0))
    FROM dbo.FVoucherDTL d
    JOIN dbo.FVoucherMST m ON m.VoucherID = d.VoucherID
    JOIN dbo.sysCreditDetail a ON a.CreditGenNO = d.CreditGenNO AND a.Levelnumber = 1
   WHERE d.CurrencyID = p_CurrencyID AND m.AccountDate::date <= p_Day::date
$$;

-- Cash-flow statement: per cash-flow item (CFNO, CFName, CFTypeID) the cash it moved in each
-- month from BeginDate's to EndDate's, one column per month named 'yyyy-MM', and their Total;
-- after the items of a type a row of the type's net cash flow, whose CFNO ('TOTAL-' and the
-- type) is longer than six characters. An item's amount is what the voucher lines naming it
-- (CFNO) moved, debit minus credit for an inflow item (Balance 'J'), else credit minus debit, in
-- base (TypeNumber 1) or own currency (2); the type's row is debit minus credit of its items.
CREATE FUNCTION sp_CFSheet(BeginDate timestamp, EndDate timestamp, CurrencyID int, TypeNumber int,
                           LanguageID int DEFAULT 2)
RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE
  c refcursor;
  cols text := '';
  mon timestamp;
BEGIN
  FOR mon IN SELECT generate_series(date_trunc('month', $1), date_trunc('month', $2), interval '1 month') LOOP
    cols := cols || format(', coalesce(sum(r.sign * v.amount) FILTER (WHERE date_trunc(''month'', v.day) = %L), 0) AS %I',
                           mon, to_char(mon, 'YYYY-MM'));
  END LOOP;
  OPEN c FOR EXECUTE
    'WITH v AS (SELECT d.CFNO, m.AccountDate AS day, CASE WHEN $4 = 2'
    ' THEN coalesce(d.DebitCurrency, 0) - coalesce(d.LenderCurrency, 0)'
    ' ELSE coalesce(d.DebitAmount, 0) - coalesce(d.LenderAmount, 0) END AS amount'
    ' FROM dbo.FVoucherDTL d JOIN dbo.FVoucherMST m ON m.VoucherID = d.VoucherID'
    ' WHERE d.CurrencyID = $3 AND m.AccountDate::date BETWEEN $1::date AND $2::date),'
    ' r AS (SELECT f.CFTypeID, 0 AS part, f.CFNO,'
    ' CASE $5 WHEN 1 THEN f.Name1 WHEN 3 THEN f.Name3 ELSE f.Name2 END AS name, f.CFNO AS item,'
    ' CASE WHEN trim(f.Balance) = ''J'' THEN 1 ELSE -1 END AS sign FROM dbo.sysCFMain f UNION ALL'
    ' SELECT t.CFTypeID, 1, ''TOTAL-'' || t.CFTypeID,'
    ' CASE $5 WHEN 1 THEN t.CFTypeName1 WHEN 3 THEN t.CFTypeName3 ELSE t.CFTypeName2 END, f.CFNO, 1'
    ' FROM dbo.sysCFType t JOIN dbo.sysCFMain f ON f.CFTypeID = t.CFTypeID)'
    ' SELECT r.CFNO AS "CFNO", r.name AS "CFName", r.CFTypeID AS "CFTypeID"' || cols ||
    ', coalesce(sum(r.sign * v.amount), 0) AS "Total" FROM r LEFT JOIN v ON v.CFNO = r.item'
    ' GROUP BY r.CFTypeID, r.part, r.CFNO, r.name ORDER BY r.CFTypeID, r.part, r.CFNO'
    USING $1, $2, $3, $4, $5;
  RETURN c;
END
$$;

-- Posting report: per account (level 1) and, from LevelNumber 2, per customer and item booked on
-- it, its balance at InputDate (BalanceAmount), what was posted on it from the start of that
-- year's first accounting period up to InputDate (PostAmount), and the balance brought forward
-- (Balance, the first less the second), each also in the currency's own amounts. sysCode is the
-- account's main code (CreditNO); BalanceCode names the account's side (group 8).
CREATE FUNCTION sp_Year_Posting(InputDate timestamp, LevelNumber int, CurrencyID int, LanguageID int)
RETURNS TABLE ("sysCode" varchar, "LevelNumber" int, "CreditGenNO" varchar, "CreditName" varchar,
               "ItemNumber" varchar, "CompanyCode" varchar, "BalanceCode" varchar,
               "CurrencyName" varchar, "BalanceAmount" numeric, "BalanceAmountCurrency" numeric,
               "PostAmount" numeric, "PostAmountCurrency" numeric, "Balance" numeric,
               "BalanceCurrency" numeric)
LANGUAGE sql STABLE AS $$
  WITH y AS (
    SELECT coalesce((SELECT min(p.BeginDate) FROM dbo.sysPeriod p
                      WHERE p.SysYear = (SELECT q.SysYear FROM dbo.sysPeriod q
                                          WHERE $1::date BETWEEN q.BeginDate::date AND q.EndDate::date LIMIT 1)),
                    date_trunc('year', $1)) AS start),
  g AS (
    SELECT v.main_no, 1 AS lvl, v.acc_no, v.side, '' AS item, '' AS company,
           sum(v.amount) AS amount, sum(v.cur) AS cur,
           coalesce(sum(v.amount) FILTER (WHERE v.acc_date >= y.start), 0) AS post,
           coalesce(sum(v.cur) FILTER (WHERE v.acc_date >= y.start), 0) AS post_cur
      FROM dbo.ReportMoves($3, $1) v, y GROUP BY v.main_no, v.acc_no, v.side
    UNION ALL
    SELECT v.main_no, 2, v.acc_no, v.side, v.item, v.company, sum(v.amount), sum(v.cur),
           coalesce(sum(v.amount) FILTER (WHERE v.acc_date >= y.start), 0),
           coalesce(sum(v.cur) FILTER (WHERE v.acc_date >= y.start), 0)
      FROM dbo.ReportMoves($3, $1) v, y
     WHERE $2 >= 2 AND (v.item <> '' OR v.company <> '')
     GROUP BY v.main_no, v.acc_no, v.side, v.item, v.company)
  SELECT g.main_no, g.lvl, g.acc_no,
         CASE WHEN g.lvl = 1 THEN (SELECT CASE $4 WHEN 1 THEN c.CreditName1 WHEN 3 THEN c.CreditName3 ELSE c.CreditName2 END
                                     FROM dbo.V_CreditCombo c WHERE c.CreditGenNO = g.acc_no LIMIT 1)
              ELSE concat_ws(' / ', (SELECT s.Company_Name FROM dbo.sysCustomer s WHERE s.Company_Code = g.company),
                             (SELECT i.Item_Name FROM dbo.sysItemMaster i WHERE i.Item_Number = g.item)) END,
         g.item, g.company, dbo.GetParameterName(8, g.side, $4), dbo.GetParameterName(1, $3, $4),
         g.amount, g.cur, g.post, g.post_cur, g.amount - g.post, g.cur - g.post_cur
    FROM g
$$;

-- Account rate change: per account (CreditGenNO, or every account when it is empty), sub-account,
-- item and customer booked in the currency up to OperationDate, its balance in base (Amount) and
-- own currency (AmountCurrency), the average rate of that balance, the rate on OperationDate, the
-- balance at that rate (CurrentAmount), the difference to book (CurrentBalance) and the rate
-- difference (TaxRateBalance). CurrencyID is the currency's name, Balance the account's side.
CREATE FUNCTION sp_Change_CreditGenNO(OperationDate timestamp, CurrencyID int, CreditGenNO varchar,
                                      CompanyID int, LanguageID int)
RETURNS TABLE ("LineID" int, "CurrencyID" varchar, "CreditGenNO" varchar, "CreditName" varchar,
               "SubCreditGenNO" varchar, "ItemNumber" varchar, "CompanyCode" varchar,
               "Balance" varchar, "Amount" numeric, "AmountCurrency" numeric, "AvgTaxRate" numeric,
               "CurrentTaxRate" numeric, "CurrentAmount" numeric, "CurrentBalance" numeric,
               "TaxRateBalance" numeric, "ColorNum" int)
LANGUAGE sql STABLE AS $$
  SELECT (row_number() OVER (ORDER BY s.acc_no, s.sub_no, s.item, s.company))::int,
         dbo.GetParameterName(1, $2, $5), s.acc_no,
         (SELECT CASE $5 WHEN 1 THEN c.CreditName1 WHEN 3 THEN c.CreditName3 ELSE c.CreditName2 END
            FROM dbo.V_CreditCombo c WHERE c.CreditGenNO = s.acc_no LIMIT 1),
         s.sub_no, s.item, s.company, dbo.GetParameterName(8, s.side, $5), s.amount, s.cur,
         round(s.amount / nullif(s.cur, 0), 6), s.rate, round(s.cur * s.rate, s.places),
         round(s.cur * s.rate, s.places) - s.amount, s.rate - round(s.amount / nullif(s.cur, 0), 6), 0
    FROM (SELECT v.acc_no, v.sub_no, v.item, v.company, v.side, sum(v.amount) AS amount,
                 sum(v.cur) AS cur, dbo.ReportRate($2, $4, $1) AS rate,
                 coalesce((SELECT k.CurrencyNO FROM dbo.sysCompany k WHERE k.Company_ID = $4), 2) AS places
            FROM dbo.ReportMoves($2, $1) v
           WHERE coalesce($3, '') = '' OR v.acc_no = $3
           GROUP BY v.acc_no, v.sub_no, v.item, v.company, v.side) s
$$;

-- Customer rate change: per sales invoice of the customer (CustomerID, or every customer when it
-- is empty) in the currency, booked (VoucherDate) up to OperationDate and still owed, the same
-- figures as above for its open balance.
CREATE FUNCTION sp_Change_SOCredit(OperationDate timestamp, CurrencyID int, CustomerID varchar,
                                   CompanyID int, LanguageID int)
RETURNS TABLE ("LineID" int, "CurrencyID" varchar, "CustomerID" varchar, "Company_Name" varchar,
               "VoucherDate" timestamp, "InvoiceDate" timestamp, "InvoiceNO" varchar,
               "Amount" numeric, "AmountCurrency" numeric, "AvgTaxRate" numeric,
               "CurrentTaxRate" numeric, "CurrentAmount" numeric, "CurrentBalance" numeric,
               "TaxRateBalance" numeric, "ColorNum" int)
LANGUAGE sql STABLE AS $$
  SELECT (row_number() OVER (ORDER BY s.CustomerID, s.InvoiceNO))::int,
         dbo.GetParameterName(1, $2, $5), s.CustomerID, c.Company_Name, s.VoucherDate,
         s.InvoiceDate, s.InvoiceNO, s.Balance, s.BalanceCurrency,
         round(s.Balance / nullif(s.BalanceCurrency, 0), 6), r.rate,
         round(s.BalanceCurrency * r.rate, r.places), round(s.BalanceCurrency * r.rate, r.places) - s.Balance,
         r.rate - round(s.Balance / nullif(s.BalanceCurrency, 0), 6), 0
    FROM dbo.FSalesOrderMST s
    LEFT JOIN dbo.sysCustomer c ON c.Company_Code = s.CustomerID
    CROSS JOIN (SELECT dbo.ReportRate($2, $4, $1) AS rate,
                       coalesce((SELECT k.CurrencyNO FROM dbo.sysCompany k WHERE k.Company_ID = $4), 2) AS places) r
   WHERE s.CurrencyID = $2 AND s.State >= 2 AND coalesce(s.BalanceCurrency, 0) <> 0
     AND s.VoucherDate::date <= $1::date AND (coalesce($3, '') = '' OR s.CustomerID = $3)
$$;
