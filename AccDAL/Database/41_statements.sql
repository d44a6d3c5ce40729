-- The four statements (balance sheet, income statement, manufacturing cost, selling expenses):
-- the procedures frmPrograssBar calls. A statement's rows are the accounts of sysCreditDetail
-- that carry its flag (BS, PL, MRP, SP) up to the requested level; an account's amount comes from
-- the voucher lines booked on it in the requested currency, debit minus credit for a debit-side
-- account (Balance 'J'), credit minus debit otherwise, in base (TypeNumber 1) or original
-- currency (2). The balance sheet shows balances at each month's end, the other three the
-- movement of each month and their Total over the months of the range.
SET search_path = dbo, public;

-- The accounts of a statement in display order, with the name in language 1 (en-US), 2 (zh-CN)
-- or 3 (ja-JP); a level-2 account follows the account it belongs to.
CREATE FUNCTION StatementAccounts(p_Flag text, p_Level int, p_Language int)
RETURNS TABLE (line int, parent_no varchar, acc_no varchar, acc_name varchar)
LANGUAGE sql STABLE AS $$
  SELECT (row_number() OVER (ORDER BY CASE WHEN a.Levelnumber = 2 THEN a.CreditNO ELSE a.CreditGenNO END,
                                      a.Levelnumber, a.CreditGenNO))::int,
         a.CreditNO, a.CreditGenNO,
         CASE p_Language WHEN 1 THEN a.CreditName1 WHEN 3 THEN a.CreditName3 ELSE a.CreditName2 END
    FROM dbo.sysCreditDetail a
   WHERE a.Levelnumber <= p_Level
     AND CASE p_Flag WHEN 'BS' THEN a.BS WHEN 'PL' THEN a.PL WHEN 'MRP' THEN a.MRP ELSE a.SP END
$$;

-- Each voucher line of the currency as a signed amount on the account it is booked on: a level-1
-- account by the line's CreditGenNO, a level-2 account by the line's SubCreditGenNO under it.
CREATE FUNCTION StatementMoves(p_CurrencyID int, p_TypeNumber int)
RETURNS TABLE (parent_no varchar, acc_no varchar, acc_date timestamp, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.CreditNO, a.CreditGenNO, m.AccountDate,
         CASE WHEN trim(a.Balance) = 'J' THEN 1 ELSE -1 END *
         CASE WHEN p_TypeNumber = 2 THEN coalesce(d.DebitCurrency, 0) - coalesce(d.LenderCurrency, 0)
              ELSE coalesce(d.DebitAmount, 0) - coalesce(d.LenderAmount, 0) END
    FROM dbo.FVoucherDTL d
    JOIN dbo.FVoucherMST m ON m.VoucherID = d.VoucherID
    JOIN dbo.sysCreditDetail a ON CASE WHEN a.Levelnumber = 2
                                       THEN a.CreditNO = d.CreditGenNO AND a.CreditGenNO = d.SubCreditGenNO
                                       ELSE a.CreditGenNO = d.CreditGenNO END
   WHERE d.CurrencyID = p_CurrencyID
$$;

-- Per account of a statement (every level) the sum of its amounts dated from p_From (NULL: from
-- the first voucher) to before p_To.
CREATE FUNCTION StatementSums(p_Flag text, p_From timestamp, p_To timestamp, p_CurrencyID int, p_TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.acc_no, coalesce(sum(v.amount), 0)
    FROM dbo.StatementAccounts(p_Flag, 2147483647, 1) a
    LEFT JOIN dbo.StatementMoves(p_CurrencyID, p_TypeNumber) v
      ON v.parent_no = a.parent_no AND v.acc_no = a.acc_no
     AND (p_From IS NULL OR v.acc_date >= p_From) AND v.acc_date < p_To
   GROUP BY a.acc_no
$$;

-- The first day of a 'yyyy-MM' month.
CREATE FUNCTION StatementMonth(p_Month varchar) RETURNS timestamp
LANGUAGE sql IMMUTABLE AS $$ SELECT to_date(p_Month || '-01', 'YYYY-MM-DD')::timestamp $$;

-- A statement's grid: LineNumber, CreditGenNO, CreditName, then for the balance sheet
-- BeforeAmount (the balance before p_BeginDate) and each month's closing balance, for the others
-- each month's movement and Total. One column per month, named 'yyyy-MM', from the month of
-- p_BeginDate to that of p_EndDate.
CREATE FUNCTION StatementCursor(p_Flag text, p_BeginDate timestamp, p_EndDate timestamp, p_Level int,
                                p_CurrencyID int, p_TypeNumber int, p_Language int)
RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE
  c refcursor;
  bounds timestamp[];
  cols text := '';
BEGIN
  bounds := ARRAY(SELECT generate_series(date_trunc('month', p_BeginDate),
                                         date_trunc('month', p_EndDate) + interval '1 month', interval '1 month'));
  IF p_Flag = 'BS' THEN
    cols := ', coalesce(sum(CASE WHEN v.acc_date < $5 THEN v.amount END), 0) AS "BeforeAmount"';
  END IF;
  FOR i IN 1 .. array_length(bounds, 1) - 1 LOOP
    cols := cols || format(', coalesce(sum(CASE WHEN v.acc_date < $4[%s]%s THEN v.amount END), 0) AS %I',
                           i + 1, CASE WHEN p_Flag = 'BS' THEN '' ELSE format(' AND v.acc_date >= $4[%s]', i) END,
                           to_char(bounds[i], 'YYYY-MM'));
  END LOOP;
  IF p_Flag <> 'BS' THEN
    cols := cols || ', coalesce(sum(CASE WHEN v.acc_date >= $4[1] AND v.acc_date < $4[array_length($4, 1)] THEN v.amount END), 0) AS "Total"';
  END IF;
  OPEN c FOR EXECUTE
    'SELECT a.line AS "LineNumber", a.acc_no AS "CreditGenNO", a.acc_name AS "CreditName"' || cols ||
    ' FROM dbo.StatementAccounts($1, $2, $3) a LEFT JOIN dbo.StatementMoves($6, $7) v' ||
    ' ON v.parent_no = a.parent_no AND v.acc_no = a.acc_no GROUP BY a.line, a.acc_no, a.acc_name ORDER BY a.line'
    USING p_Flag, p_Level, p_Language, bounds, p_BeginDate, p_CurrencyID, p_TypeNumber;
  RETURN c;
END
$$;

CREATE FUNCTION sp_Voucher_Balance(BeginDate timestamp, EndDate timestamp, LevelNumber int, CurrencyID int,
                                   TypeNumber int, LanguageID int)
RETURNS refcursor LANGUAGE sql AS $$ SELECT dbo.StatementCursor('BS', $1, $2, $3, $4, $5, $6) $$;

CREATE FUNCTION sp_Voucher_InCome(BeginDate timestamp, EndDate timestamp, LevelNumber int, CurrencyID int,
                                  TypeNumber int, LanguageID int)
RETURNS refcursor LANGUAGE sql AS $$ SELECT dbo.StatementCursor('PL', $1, $2, $3, $4, $5, $6) $$;

CREATE FUNCTION sp_Voucher_MenuFacture(BeginDate timestamp, EndDate timestamp, LevelNumber int, CurrencyID int,
                                       TypeNumber int, LanguageID int)
RETURNS refcursor LANGUAGE sql AS $$ SELECT dbo.StatementCursor('MRP', $1, $2, $3, $4, $5, $6) $$;

CREATE FUNCTION sp_Voucher_Sales(BeginDate timestamp, EndDate timestamp, LevelNumber int, CurrencyID int,
                                 TypeNumber int, LanguageID int)
RETURNS refcursor LANGUAGE sql AS $$ SELECT dbo.StatementCursor('SP', $1, $2, $3, $4, $5, $6) $$;

-- Balance sheet: each account's balance at the end of the month AccountDate ('yyyy-MM'), and
-- before that month begins.
CREATE FUNCTION sp_getSumValue(AccountDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('BS', NULL, dbo.StatementMonth($1) + interval '1 month', $2, $3) $$;

CREATE FUNCTION sp_getSumValue_Before(AccountDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('BS', NULL, dbo.StatementMonth($1), $2, $3) $$;

-- The other statements: each account's movement in the month AccountDate, and from the month
-- BeginDate to the month EndDate.
CREATE FUNCTION sp_getSumValue_Income(AccountDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('PL', dbo.StatementMonth($1), dbo.StatementMonth($1) + interval '1 month', $2, $3) $$;

CREATE FUNCTION sp_getSumValue_MenuFacture(AccountDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('MRP', dbo.StatementMonth($1), dbo.StatementMonth($1) + interval '1 month', $2, $3) $$;

CREATE FUNCTION sp_getSumValue_Sales(AccountDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('SP', dbo.StatementMonth($1), dbo.StatementMonth($1) + interval '1 month', $2, $3) $$;

CREATE FUNCTION sp_getSumValue_IncomeTotal(BeginDate varchar, EndDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('PL', dbo.StatementMonth($1), dbo.StatementMonth($2) + interval '1 month', $3, $4) $$;

CREATE FUNCTION sp_getSumValue_MenuFactureTotal(BeginDate varchar, EndDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('MRP', dbo.StatementMonth($1), dbo.StatementMonth($2) + interval '1 month', $3, $4) $$;

CREATE FUNCTION sp_getSumValue_SalesTotal(BeginDate varchar, EndDate varchar, CurrencyID int, TypeNumber int)
RETURNS TABLE ("CreditGenNO" varchar, "Amount" numeric) LANGUAGE sql STABLE AS $$
  SELECT * FROM dbo.StatementSums('SP', dbo.StatementMonth($1), dbo.StatementMonth($2) + interval '1 month', $3, $4) $$;
