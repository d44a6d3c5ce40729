-- First data for the statements: the liability and equity accounts of the balance sheet and the
-- accounts of the income statement, manufacturing cost and selling expenses (credit-side
-- accounts have Balance 'D').
SET search_path = dbo, public;

INSERT INTO sysCreditDetail (CreditNO, CreditGenNO, CreditName1, CreditName2, CreditName3,
  SubAccount, Balance, Currency, Effective, Levelnumber, SubItem, ItemID, BS, PL, MRP, SP,
  CreditCodeType) VALUES
 ('21', '2121', 'Accounts payable', '应付账款', '買掛金', false, 'D', true, true, 1, false, NULL, true, false, false, false, 1),
 ('31', '3101', 'Paid-in capital', '实收资本', '資本金', false, 'D', false, true, 1, false, NULL, true, false, false, false, 1),
 ('41', '4105', 'Manufacturing overhead', '制造费用', '製造間接費', false, 'J', false, true, 1, false, NULL, false, false, true, false, 1),
 ('51', '5101', 'Sales revenue', '主营业务收入', '売上高', false, 'D', false, true, 1, false, NULL, false, true, false, false, 1),
 ('54', '5401', 'Cost of sales', '主营业务成本', '売上原価', false, 'J', false, true, 1, false, NULL, false, true, false, false, 1),
 ('55', '5501', 'Selling expenses', '销售费用', '販売費', false, 'J', false, true, 1, false, NULL, false, true, false, true, 1);
