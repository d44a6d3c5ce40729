-- First data: what a fresh install needs to log in and use the master-data screens.
SET search_path = dbo, public;

-- Codes the screens read, by group (SysCode); names in English, Chinese and Japanese.
INSERT INTO sysParameter (SysCode, CmdCode, CodeName1, CodeName2, CodeName3) VALUES
 (1, 1, 'CNY', '人民币', '人民元'), (1, 2, 'JPY', '日元', '日本円'),
 (1, 3, 'HKD', '港币', '香港ドル'), (1, 4, 'USD', '美元', '米ドル'),
 (2, 1, 'General', '一般', '一般'), (2, 2, 'Receipt', '收款', '入金'), (2, 3, 'Payment', '付款', '出金'),
 (3, 1, 'Customer', '客户', '得意先'), (3, 2, 'Supplier', '供应商', '仕入先'),
 (6, 1, 'All', '全部', '全て'), (6, 2, 'Receipt', '收款凭证', '入金伝票'),
 (6, 3, 'Payment', '付款凭证', '出金伝票'), (6, 4, 'Transfer', '转账凭证', '振替伝票'),
 (7, 1, 'All', '全部', '全て'), (7, 2, 'Not checked', '未审核', '未検査'), (7, 3, 'Checked', '已审核', '検査済'),
 (7, 4, 'Approved', '已批准', '承認済'), (7, 5, 'Posted', '已过账', '転記済'),
 (8, 1, 'Debit', '借方', '借方'), (8, 2, 'Credit', '贷方', '貸方'),
 (18, 1, 'Piece', '个', '個'), (18, 2, 'Set', '套', 'セット'), (18, 3, 'kg', '千克', 'kg'),
 (19, 1, 'Raw material', '原材料', '原材料'), (19, 2, 'Finished goods', '产成品', '製品'),
 (22, 1, 'Administration', '管理部', '管理部'), (22, 2, 'Sales', '销售部', '営業部'),
 (25, 2, 'Not checked', '未审核', '未検査'), (25, 3, 'Checked', '已审核', '検査済'),
 (25, 4, 'Approved', '已批准', '承認済'), (25, 5, 'Posted', '已过账', '転記済'),
 (26, 3, 'Received', '已收款', '入金済'), (26, 4, 'Returned', '已退款', '返金済'),
 (27, 2, 'Entered', '已录入', '入力済'), (27, 5, 'Paid', '已付款', '支払済'),
 (27, 6, 'Returned', '已退货', '返品済'), (27, 7, 'Paid, voucher made', '已付款已制证', '支払済伝票済'),
 (27, 8, 'Returned, voucher made', '已退货已制证', '返品済伝票済'),
 (30, 1, 'Base currency', '本位币', '基軸通貨'), (30, 2, 'Original currency', '原币', '原通貨'),
 (32, 1, 'Purchase', '采购', '購買'), (32, 2, 'Sales', '销售', '販売'), (32, 3, 'Other', '其他', 'その他'),
 (37, 1, 'Cash', '现金', '現金'), (37, 2, 'Bank transfer', '银行转账', '振込'), (37, 3, 'Bill', '票据', '手形'),
 (38, 10, '10th', '10日', '10日'), (38, 20, '20th', '20日', '20日'), (38, 25, '25th', '25日', '25日'),
 (38, 31, 'End of month', '月末', '月末'),
 (39, 1, 'This month', '当月', '当月'), (39, 2, 'Next month', '次月', '翌月'),
 (39, 3, 'Month after next', '第三个月', '翌々月'),
 (40, 1, 'Payment', '付款', '支払'), (40, 2, 'Receipt', '收款', '入金'),
 -- frmPayment stores the month from the combo's text, so these names are the numbers themselves.
 (41, 1, '1', '1', '1'), (41, 2, '2', '2', '2'), (41, 3, '3', '3', '3'),
 (45, 1, 'Round', '四舍五入', '四捨五入'), (45, 2, 'Round up', '进位', '切上げ'),
 (45, 3, 'Round down', '舍去', '切捨て');

-- One company: base currency CNY (group 1 code 1), amounts with 2 decimal places.
INSERT INTO sysCompany (Company_ID, CompanyName, Currency_ID, CurrencyNO) VALUES (1, 'My Company', 1, 2);

-- First login: admin / admin.
INSERT INTO sysUser (UserNO, UserName, UserPwd, CompanyID, DepartmentID)
VALUES ('admin', 'Administrator', 'admin', 1, 1);

-- admin may use every button the screens check (form Tag, button Tag).
INSERT INTO sysRights (UserNO, MenuItem, SubMenuItem, isCheck)
SELECT 'admin', m, s, true FROM (VALUES
 (12, 1), (12, 2), (72, 1), (72, 3), (72, 4), (73, 1), (73, 2), (73, 3), (73, 4),
 (74, 1), (74, 3), (74, 8), (76, 1), (76, 2), (76, 3), (77, 1), (77, 2), (77, 3), (77, 4)) AS r (m, s);

-- The twelve monthly periods of the current year.
INSERT INTO sysPeriod (SysYear, Period, BeginDate, EndDate)
SELECT y, m, make_date(y, m, 1), make_date(y, m, 1) + interval '1 month - 1 day'
  FROM (SELECT extract(year FROM current_date)::int AS y) AS c, generate_series(1, 12) AS m;

-- A few accounts; raw materials and finished goods take the item types 1 and 2.
INSERT INTO sysCreditDetail (CreditNO, CreditGenNO, CreditName1, CreditName2, CreditName3,
  SubAccount, Balance, Currency, Effective, Levelnumber, SubItem, ItemID, BS, PL, MRP, SP,
  CreditCodeType) VALUES
 ('11', '1110', 'Cash', '现金', '現金', false, 'J', false, true, 1, false, NULL, true, false, false, false, 1),
 ('11', '1120', 'Bank deposits', '银行存款', '預金', false, 'J', true, true, 1, false, NULL, true, false, false, false, 1),
 ('12', '1231', 'Accounts receivable', '应收账款', '売掛金', true, 'J', true, true, 1, false, NULL, true, false, false, false, 1),
 ('14', '1441', 'Finished goods', '产成品', '製品', false, 'J', false, true, 1, false, 2, true, false, false, false, 1),
 ('14', '1461', 'Raw materials', '原材料', '原材料', false, 'J', false, true, 1, false, 1, true, false, false, false, 1);
