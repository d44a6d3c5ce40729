-- The program's tables (PostgreSQL, schema dbo). Columns follow the DAL's INSERT statements and
-- the SqlDbType of their parameters; tables read with SELECT * by position keep that order.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;

CREATE TABLE sysCompany (
    Company_ID int PRIMARY KEY, CompanyName varchar(50) NOT NULL, English_Name varchar(50),
    TaxNO varchar(20), AccountMonth int, AccountDay int, Color int, Currency_ID int NOT NULL,
    Comput_ID int, CurrencyNO int, Tel varchar(50), Fax varchar(50), Manager varchar(25),
    AddressEn varchar(250), Address varchar(250), Positions varchar(250), PostCode varchar(50),
    Remark varchar(250));

CREATE TABLE sysUser (
    UserNO varchar(10) PRIMARY KEY, UserName varchar(20), UserPwd varchar(20), CompanyID int,
    DepartmentID int);

CREATE TABLE sysRights (
    UserNO varchar(20), MenuItem int, SubMenuItem int, isCheck boolean,
    PRIMARY KEY (UserNO, MenuItem, SubMenuItem));

CREATE TABLE sysParameter (
    SysCode int, CmdCode int, CodeName1 varchar(50), CodeName2 varchar(50), CodeName3 varchar(50),
    isSystem int NOT NULL DEFAULT 0, PRIMARY KEY (SysCode, CmdCode));

CREATE TABLE sysPeriod (
    SysYear int, Period int, BeginDate timestamp, EndDate timestamp, PRIMARY KEY (SysYear, Period));

CREATE TABLE sysCurrency (
    LineNumber int PRIMARY KEY, CurrencyID1 int, CurrencyID2 int, TaxRate numeric(18,6),
    BeginDate timestamp, EndDate timestamp);

CREATE TABLE sysExplanation (
    ExplanationNO varchar(20) PRIMARY KEY, ExplanationType int, ExplanationName1 varchar(50),
    ExplanationName2 varchar(50), ExplanationName3 varchar(50));

CREATE TABLE sysPayment (
    PaymentID int PRIMARY KEY, PaymentNO varchar(50), Name1 varchar(50), Name2 varchar(50),
    Name3 varchar(50), ItemID int, MonthItem int, PaymentType int, PeriodMonth int, PeriodDay int,
    PeriodNum int, PaymentCondition int);

CREATE TABLE sysCFType (
    CFTypeID int PRIMARY KEY, CFTypeName1 varchar(50), CFTypeName2 varchar(50),
    CFTypeName3 varchar(50));

CREATE TABLE sysCFMain (
    CFID int PRIMARY KEY, CFNO varchar(50), Name1 varchar(50), Name2 varchar(50), Name3 varchar(50),
    ShortName1 varchar(50), ShortName2 varchar(50), ShortName3 varchar(50), CFTypeID int,
    Balance varchar(10));

CREATE TABLE sysItemMaster (
    Item_Number varchar(50) PRIMARY KEY, Item_Name varchar(200), Short_Name varchar(50),
    CreditGenNO varchar(50), CreditName varchar(50), Tool_Size varchar(50), Item_Type int,
    Stardard_Code int, Currency_Code int, Price numeric(18,4), Address_Code varchar(20),
    Order_Type int, Remark varchar(200), InputDate timestamp, InputUser varchar(20),
    EditDate timestamp, EditUser varchar(20));

CREATE TABLE sysCustomer (
    Company_Code varchar(20) PRIMARY KEY, Company_Name varchar(50), Find_Name varchar(20),
    CustomerType int, English_Name varchar(50), Address_JP_1 varchar(200), Address_EN_1 varchar(200),
    Phone_Number varchar(20), Fax_Number varchar(20), Settle_Date int, Bank_Name varchar(50),
    Account_Number varchar(50), Responsible varchar(20), Email_Address varchar(50),
    ResponsibleRH varchar(20), Peyment_Code int, Currency_Code int, Remark varchar(100),
    CreditGenNO varchar(20), SubCreditGenNO varchar(20), TaxNum int, ShipNum int, ShipTax int,
    PONum int, POTax int, SONum int, SOTax int, InputDate timestamp, InputUser varchar(20),
    EditDate timestamp, EditUser varchar(20));

CREATE TABLE sysCreditMain (
    CreditNO varchar(20), CreditGenNO varchar(20) PRIMARY KEY, CreditName1 varchar(50),
    CreditName2 varchar(50), CreditName3 varchar(50), Balance varchar(50), LevelNumber int,
    SystemCredit boolean, CreditCodeType int, BS boolean, PL boolean, MRP boolean, SP boolean,
    CreditCode varchar(20));

-- Levelnumber 1: an account under a sysCreditMain code (CreditNO); 2: a sub-account of the
-- account in CreditNO. ItemID is the item type (sysParameter group 19) booked on the account.
CREATE TABLE sysCreditDetail (
    CreditNO varchar(20), CreditGenNO varchar(20), CreditName1 varchar(50), CreditName2 varchar(50),
    CreditName3 varchar(50), SubAccount boolean, Balance varchar(10), Currency boolean,
    Effective boolean, Levelnumber int, SubItem boolean, ItemID int, BS boolean, PL boolean,
    MRP boolean, SP boolean, DebitCFNO varchar(50), LenderCFNO varchar(50), CreditCodeType int,
    PRIMARY KEY (CreditNO, CreditGenNO));

-- Vouchers and the purchase and return documents (the "in use" functions read them).
CREATE TABLE FVoucherMST (
    VoucherID int PRIMARY KEY, VoucherType int, VoucherNO varchar(8), DetailNum int, SysYear int,
    Period int, CompanyID int, AccountDate timestamp, InputDate timestamp, InputUser varchar(20),
    EditDate timestamp, ExplanationType varchar(50), ExplanationName varchar(50), DepartmentID int,
    State int, EditUser varchar(20), Checker varchar(20), Approver varchar(20), Poster varchar(20),
    isCheck boolean);

CREATE TABLE FVoucherDTL (
    VoucherID int, LineNumber int, Remark varchar(100), CreditGenNO varchar(20),
    DebitAmount numeric(18,4), LenderAmount numeric(18,4), CurrencyID int, TaxRate numeric(18,6),
    DebitCurrency numeric(18,4), LenderCurrency numeric(18,4), SubCreditGenNO varchar(20),
    CFNO varchar(20), CompanyCode varchar(20), ItemNumber varchar(20),
    PRIMARY KEY (VoucherID, LineNumber));

CREATE TABLE FPurchaseMST (
    POID int PRIMARY KEY, PONO varchar(50), Supplier varchar(50), PaymentID int, InputDate timestamp,
    Remark varchar(200), InputUser varchar(50), State int, CurrencyID int, ShipDate timestamp,
    Address varchar(200), PODate timestamp, VoucherDate timestamp, ExplanationType varchar(50),
    ExplanationName varchar(100), TaxNum int, TaxRate numeric(18,6), VoucherNO varchar(20),
    ItemID int, Checker varchar(20), Approver varchar(20));

CREATE TABLE FPurchaseDTL (
    POID int, LineNumber int, ItemNumber varchar(50), ItemName varchar(100), Quantity numeric(18,4),
    Price numeric(18,4), Amount numeric(18,4), ItemDate varchar(20), Balance numeric(18,4),
    AmountCurrency numeric(18,4), State int, PRIMARY KEY (POID, LineNumber));

CREATE TABLE FPOReturnMST (
    ReturnID int PRIMARY KEY, Supplier varchar(20), ReturnDate timestamp, CurrencyID int,
    TaxRate numeric(18,6), PaymentID int, ReturnAmount numeric(18,4),
    ReturnAmountCurrency numeric(18,4), ReturnCurrencyID int, ReturnTaxRate numeric(18,6),
    OffsetAmount numeric(18,4), OffsetAmountCurrency numeric(18,4), OffsetCurrencyID int,
    OffsetTaxRate numeric(18,6), Remark varchar(200), InputDate timestamp, InputUser varchar(20),
    State int, ExplanationType varchar(20), ExplanationName varchar(50), CustomerID varchar(20),
    VoucherDate timestamp, CreditGenNO varchar(50), SubCreditGenNO varchar(50),
    VoucherNO varchar(50), VoucherID int);

CREATE TABLE FPOReturnDTL (
    ReturnID int, InvoiceNO varchar(20), PONO varchar(50), LineNumber int, VoucherDate timestamp,
    ItemID int, CurrencyID int, TaxRate numeric(18,6), Amount numeric(18,4),
    AmountCurrency numeric(18,4), ReturnAmount numeric(18,4), ReturnAmountCurrency numeric(18,4));

CREATE TABLE FSOReturnMST (
    ReturnID int PRIMARY KEY, CustomerID varchar(20), CurrencyID int, PaymentID int,
    ReturnAmount numeric(18,4), ReturnAmountCurrency numeric(18,4), BankAmount numeric(18,4),
    BankAmountCurrency numeric(18,4), OffsetAmount numeric(18,4), OffsetAmountCurrency numeric(18,4),
    Remark varchar(200), InputDate timestamp, InputUser varchar(20), State int,
    ExplanationType varchar(50), ExplanationName varchar(200), VoucherDate timestamp,
    ReturnTaxRate numeric(18,6), ReturnCurrencyID int, BankTaxRate numeric(18,6),
    BankCurrencyID int, OffsetTaxRate numeric(18,6), OffsetCurrencyID int, CreditGenNO varchar(50),
    SubCreditGenNO varchar(50), VoucherNO varchar(50), VoucherID int);

CREATE TABLE FSOReturnDTL (
    ReturnID int, InvoiceID int, InvoiceNO varchar(20), VoucherDate timestamp, InputDate timestamp,
    PlanDate timestamp, TaxNum int, CurrencyID int, TaxRate numeric(18,6), Amount numeric(18,4),
    AmountCurrency numeric(18,4), ReturnAmount numeric(18,4), ReturnAmountCurrency numeric(18,4));
