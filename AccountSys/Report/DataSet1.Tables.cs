/*
 * Defines the typed DataSet1 and its six DataTable classes, each a fixed list of named, typed
 * columns with no keys, constraints or relations between tables. Building a DataSet1 runs its
 * InitClass, which creates one instance of every table and adds it to Tables. Each table's own
 * constructor names the table and runs its own InitClass to add the columns. Rows come from the
 * NewRowFromBuilder and GetRowType overrides, so NewRow on a table returns that table's row class,
 * and the row constructors shown keep a typed reference back to their table.
 */
namespace AccountSys.Report {
    
    /// <summary>
    /// The tables of DataSet1, whose row classes are in DataSet1.VoucherAndCreditRows.Designer.cs and
    /// DataSet1.ChangeAndPostingRows.Designer.cs.
    /// The columns are the ones those rows read; V_VoucherReport has the columns of
    /// DVoucherReport.Voucher_Report_One's query.
    ///</summary>
    public partial class DataSet1 : global::System.Data.DataSet {
        
        /// <summary>
        /// Each field is assigned once in InitClass and read by the matching property. There is no
        /// setter, so callers cannot swap a table for another instance.
        /// </summary>
        private V_VoucherReportDataTable tableV_VoucherReport;
        private CreditBalanceDataTable tableCreditBalance;
        private CreditDetailDataTable tableCreditDetail;
        private ChangePOShipDataTable tableChangePOShip;
        private ChangePOCreditDataTable tableChangePOCredit;
        private VoucherPostingDataTable tableVoucherPosting;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSet1() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public V_VoucherReportDataTable V_VoucherReport {
            // This returns the same instance that sits in Tables, so rows added through this
            // property are the rows Tables["V_VoucherReport"] sees. Removing the table from Tables
            // does not clear this field.
            get {
                return this.tableV_VoucherReport;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CreditBalanceDataTable CreditBalance {
            get {
                return this.tableCreditBalance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CreditDetailDataTable CreditDetail {
            get {
                return this.tableCreditDetail;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ChangePOShipDataTable ChangePOShip {
            get {
                return this.tableChangePOShip;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ChangePOCreditDataTable ChangePOCredit {
            get {
                return this.tableChangePOCredit;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public VoucherPostingDataTable VoucherPosting {
            // Like the other five table properties, this is read-only and returns the instance
            // created in InitClass.
            get {
                return this.tableVoucherPosting;
            }
        }
        
        /// <summary>
        /// Runs from the constructor, so each DataSet1 creates its own six table instances rather
        /// than sharing them with another DataSet1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written as XML by
            // WriteXml or GetXml.
            this.DataSetName = "DataSet1";
            // The order of the Add calls fixes each table's index in Tables: V_VoucherReport is
            // Tables[0], CreditBalance Tables[1], and so on up to VoucherPosting at Tables[5]. Any
            // code that indexes tables by position depends on this order.
            this.tableV_VoucherReport = new V_VoucherReportDataTable();
            // Tables.Add throws DuplicateNameException when a table with the same TableName is
            // already present, so the six names set in the table constructors must stay distinct.
            base.Tables.Add(this.tableV_VoucherReport);
            this.tableCreditBalance = new CreditBalanceDataTable();
            base.Tables.Add(this.tableCreditBalance);
            this.tableCreditDetail = new CreditDetailDataTable();
            base.Tables.Add(this.tableCreditDetail);
            this.tableChangePOShip = new ChangePOShipDataTable();
            base.Tables.Add(this.tableChangePOShip);
            this.tableChangePOCredit = new ChangePOCreditDataTable();
            base.Tables.Add(this.tableChangePOCredit);
            this.tableVoucherPosting = new VoucherPostingDataTable();
            base.Tables.Add(this.tableVoucherPosting);
        }
        
        /// <summary>
        ///The V_VoucherReport table; its rows are V_VoucherReportRow.
        ///</summary>
        public class V_VoucherReportDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The table can also be used on its own: it gets its name and all 22 columns here,
            /// whether or not it is later added to a DataSet1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public V_VoucherReportDataTable() {
                // TableName is set before the table reaches DataSet1.InitClass, so Tables.Add
                // files it under this name instead of a generated default such as Table1.
                this.TableName = "V_VoucherReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Each column property is set once in InitClass from the DataColumn that Columns.Add
            /// returns. The setter is private, so code outside this table can only read the column
            /// object.
            /// </summary>
            internal global::System.Data.DataColumn VoucherIDColumn { get; private set; }
            internal global::System.Data.DataColumn VoucherTypeNameColumn { get; private set; }
            internal global::System.Data.DataColumn VoucherNOColumn { get; private set; }
            internal global::System.Data.DataColumn CompanyNameColumn { get; private set; }
            internal global::System.Data.DataColumn DepartmentNameColumn { get; private set; }
            internal global::System.Data.DataColumn AccountDateColumn { get; private set; }
            internal global::System.Data.DataColumn InputDateColumn { get; private set; }
            internal global::System.Data.DataColumn InputUserColumn { get; private set; }
            internal global::System.Data.DataColumn ExplanationTypeColumn { get; private set; }
            internal global::System.Data.DataColumn ExplanationNameColumn { get; private set; }
            internal global::System.Data.DataColumn CheckerColumn { get; private set; }
            internal global::System.Data.DataColumn ApproverColumn { get; private set; }
            internal global::System.Data.DataColumn LineNumberColumn { get; private set; }
            internal global::System.Data.DataColumn CreditGenNOColumn { get; private set; }
            internal global::System.Data.DataColumn DebitAmountColumn { get; private set; }
            internal global::System.Data.DataColumn LenderAmountColumn { get; private set; }
            internal global::System.Data.DataColumn CurrencyNameColumn { get; private set; }
            internal global::System.Data.DataColumn TaxRateColumn { get; private set; }
            internal global::System.Data.DataColumn RemarkColumn { get; private set; }
            internal global::System.Data.DataColumn DetailNumColumn { get; private set; }
            internal global::System.Data.DataColumn DebitCurrencyColumn { get; private set; }
            internal global::System.Data.DataColumn LenderCurrencyColumn { get; private set; }
            
            /// <summary>
            /// NewRow, Rows.Add with a value array, and DataAdapter loading all create rows through
            /// this factory. Every row of this table is therefore a V_VoucherReportRow that callers
            /// can cast to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new V_VoucherReportRow(builder);
            }
            
            /// <summary>
            /// GetRowType must name the same class that NewRowFromBuilder builds, because the
            /// DataTable uses it to type the row arrays it creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(V_VoucherReportRow);
            }
            
            /// <summary>
            /// Columns.Add appends, so each column's ordinal follows this order: VoucherID is 0,
            /// VoucherTypeName 1, and LenderCurrency, the 22nd, is 21. ItemArray and any positional
            /// access depend on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // No column here sets AllowDBNull or DefaultValue, so each keeps the DataColumn
                // defaults: DBNull.Value is allowed and is what a new row holds until a value is
                // set.
                this.VoucherIDColumn = base.Columns.Add("VoucherID", typeof(int));
                this.VoucherTypeNameColumn = base.Columns.Add("VoucherTypeName", typeof(string));
                this.VoucherNOColumn = base.Columns.Add("VoucherNO", typeof(string));
                this.CompanyNameColumn = base.Columns.Add("CompanyName", typeof(string));
                this.DepartmentNameColumn = base.Columns.Add("DepartmentName", typeof(string));
                this.AccountDateColumn = base.Columns.Add("AccountDate", typeof(global::System.DateTime));
                this.InputDateColumn = base.Columns.Add("InputDate", typeof(global::System.DateTime));
                this.InputUserColumn = base.Columns.Add("InputUser", typeof(string));
                this.ExplanationTypeColumn = base.Columns.Add("ExplanationType", typeof(string));
                this.ExplanationNameColumn = base.Columns.Add("ExplanationName", typeof(string));
                this.CheckerColumn = base.Columns.Add("Checker", typeof(string));
                this.ApproverColumn = base.Columns.Add("Approver", typeof(string));
                // A value stored in a typed column is converted to that type on assignment.
                // Setting the string "12" on LineNumber stores the int 12, while text that does
                // not convert, such as "A", raises an ArgumentException.
                this.LineNumberColumn = base.Columns.Add("LineNumber", typeof(int));
                this.CreditGenNOColumn = base.Columns.Add("CreditGenNO", typeof(string));
                // DebitAmount and LenderAmount are decimal here, as are the Currency pair below,
                // while CreditBalance and CreditDetail hold their amounts as double.
                this.DebitAmountColumn = base.Columns.Add("DebitAmount", typeof(decimal));
                this.LenderAmountColumn = base.Columns.Add("LenderAmount", typeof(decimal));
                this.CurrencyNameColumn = base.Columns.Add("CurrencyName", typeof(string));
                this.TaxRateColumn = base.Columns.Add("TaxRate", typeof(decimal));
                this.RemarkColumn = base.Columns.Add("Remark", typeof(string));
                this.DetailNumColumn = base.Columns.Add("DetailNum", typeof(int));
                this.DebitCurrencyColumn = base.Columns.Add("DebitCurrency", typeof(decimal));
                // LenderCurrency is the last column, so a new column appended after it leaves
                // every existing ordinal unchanged.
                this.LenderCurrencyColumn = base.Columns.Add("LenderCurrency", typeof(decimal));
            }
        }
        
        /// <summary>
        ///The CreditBalance table; its rows are CreditBalanceRow.
        ///</summary>
        public class CreditBalanceDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreditBalanceDataTable() {
                // TableName is the key for Tables["CreditBalance"], and a DataAdapter Fill into
                // this DataSet with the source table name "CreditBalance" loads this table rather
                // than adding a new one.
                this.TableName = "CreditBalance";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// This table has eleven columns. The six amount columns between CreditName and
            /// LineNumber are all double.
            /// </summary>
            internal global::System.Data.DataColumn CreditGenNOColumn { get; private set; }
            internal global::System.Data.DataColumn CreditNameColumn { get; private set; }
            internal global::System.Data.DataColumn BeforeDebitColumn { get; private set; }
            internal global::System.Data.DataColumn BeforeLenderColumn { get; private set; }
            internal global::System.Data.DataColumn DebitAmountColumn { get; private set; }
            internal global::System.Data.DataColumn LenderAmountColumn { get; private set; }
            internal global::System.Data.DataColumn MonthDebitColumn { get; private set; }
            internal global::System.Data.DataColumn MonthLenderColumn { get; private set; }
            internal global::System.Data.DataColumn LineNumberColumn { get; private set; }
            internal global::System.Data.DataColumn LevelNumberColumn { get; private set; }
            internal global::System.Data.DataColumn CreditCodeColumn { get; private set; }
            
            /// <summary>
            /// Because of this override, CreditBalance.NewRow() returns a CreditBalanceRow, so
            /// casting its result to CreditBalanceRow succeeds for this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CreditBalanceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CreditBalanceRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // CreditGenNO comes first here, so it is ordinal 0 in this table but ordinal 13 in
                // V_VoucherReport. The same name does not mean the same position.
                this.CreditGenNOColumn = base.Columns.Add("CreditGenNO", typeof(string));
                this.CreditNameColumn = base.Columns.Add("CreditName", typeof(string));
                // These amounts are double, so a sum such as 0.1 + 0.2 is held as
                // 0.30000000000000004, not 0.3. An exact comparison of totals from this table
                // meets such remainders.
                this.BeforeDebitColumn = base.Columns.Add("BeforeDebit", typeof(double));
                this.BeforeLenderColumn = base.Columns.Add("BeforeLender", typeof(double));
                this.DebitAmountColumn = base.Columns.Add("DebitAmount", typeof(double));
                this.LenderAmountColumn = base.Columns.Add("LenderAmount", typeof(double));
                this.MonthDebitColumn = base.Columns.Add("MonthDebit", typeof(double));
                this.MonthLenderColumn = base.Columns.Add("MonthLender", typeof(double));
                this.LineNumberColumn = base.Columns.Add("LineNumber", typeof(int));
                this.LevelNumberColumn = base.Columns.Add("LevelNumber", typeof(int));
                this.CreditCodeColumn = base.Columns.Add("CreditCode", typeof(string));
            }
        }
        
        /// <summary>
        ///The CreditDetail table; its rows are CreditDetailRow.
        ///</summary>
        public class CreditDetailDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// This constructor also leaves the table ready with all fourteen columns when it is
            /// used outside DataSet1, so a standalone CreditDetailDataTable can be filled directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreditDetailDataTable() {
                this.TableName = "CreditDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            internal global::System.Data.DataColumn AccountDateColumn { get; private set; }
            internal global::System.Data.DataColumn VoucherTypeColumn { get; private set; }
            internal global::System.Data.DataColumn VoucherNOColumn { get; private set; }
            internal global::System.Data.DataColumn LineNumberColumn { get; private set; }
            internal global::System.Data.DataColumn ExplanationTypeColumn { get; private set; }
            internal global::System.Data.DataColumn ExplanationNOColumn { get; private set; }
            /// <summary>
            /// This column is named CreditGenNO1, so Columns["CreditGenNO"] on this table returns
            /// null. Code that copies between this table and CreditBalance by name has to map that
            /// column.
            /// </summary>
            internal global::System.Data.DataColumn CreditGenNO1Column { get; private set; }
            internal global::System.Data.DataColumn OtherCreditGenNOColumn { get; private set; }
            internal global::System.Data.DataColumn SubCreditGenNOColumn { get; private set; }
            internal global::System.Data.DataColumn RemarkColumn { get; private set; }
            internal global::System.Data.DataColumn DebitAmountColumn { get; private set; }
            internal global::System.Data.DataColumn LenderAmountColumn { get; private set; }
            internal global::System.Data.DataColumn BalanceSumColumn { get; private set; }
            internal global::System.Data.DataColumn VoucherIDColumn { get; private set; }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CreditDetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CreditDetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.AccountDateColumn = base.Columns.Add("AccountDate", typeof(global::System.DateTime));
                this.VoucherTypeColumn = base.Columns.Add("VoucherType", typeof(string));
                // VoucherNO is int here but string in V_VoucherReport. A voucher number with
                // non-digit characters fits only there, and the conversion on assignment throws
                // for it here.
                this.VoucherNOColumn = base.Columns.Add("VoucherNO", typeof(int));
                this.LineNumberColumn = base.Columns.Add("LineNumber", typeof(int));
                this.ExplanationTypeColumn = base.Columns.Add("ExplanationType", typeof(string));
                this.ExplanationNOColumn = base.Columns.Add("ExplanationNO", typeof(string));
                this.CreditGenNO1Column = base.Columns.Add("CreditGenNO1", typeof(string));
                this.OtherCreditGenNOColumn = base.Columns.Add("OtherCreditGenNO", typeof(string));
                this.SubCreditGenNOColumn = base.Columns.Add("SubCreditGenNO", typeof(string));
                this.RemarkColumn = base.Columns.Add("Remark", typeof(string));
                this.DebitAmountColumn = base.Columns.Add("DebitAmount", typeof(double));
                this.LenderAmountColumn = base.Columns.Add("LenderAmount", typeof(double));
                this.BalanceSumColumn = base.Columns.Add("BalanceSum", typeof(double));
                // VoucherID is the last column here, at ordinal 13, but the first in
                // V_VoucherReport.
                this.VoucherIDColumn = base.Columns.Add("VoucherID", typeof(int));
            }
        }
        
        /// <summary>
        ///The ChangePOShip table; its rows are ChangePOShipRow.
        ///</summary>
        public class ChangePOShipDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChangePOShipDataTable() {
                this.TableName = "ChangePOShip";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// CurrencyID is a string column here, while DCompany.Company_CurrencyID returns an
            /// int. An int stored into it is kept as its text, so 1 becomes "1".
            /// </summary>
            internal global::System.Data.DataColumn CurrencyIDColumn { get; private set; }
            internal global::System.Data.DataColumn SupplierColumn { get; private set; }
            internal global::System.Data.DataColumn Company_NameColumn { get; private set; }
            internal global::System.Data.DataColumn VoucherDateColumn { get; private set; }
            internal global::System.Data.DataColumn ItemDateColumn { get; private set; }
            internal global::System.Data.DataColumn PONOColumn { get; private set; }
            internal global::System.Data.DataColumn AmountColumn { get; private set; }
            internal global::System.Data.DataColumn AmountCurrencyColumn { get; private set; }
            internal global::System.Data.DataColumn AvgTaxRateColumn { get; private set; }
            internal global::System.Data.DataColumn CurrentTaxRateColumn { get; private set; }
            internal global::System.Data.DataColumn CurrentAmountColumn { get; private set; }
            internal global::System.Data.DataColumn CurrentBalanceColumn { get; private set; }
            internal global::System.Data.DataColumn TaxRateBalanceColumn { get; private set; }
            internal global::System.Data.DataColumn ColorNumColumn { get; private set; }
            internal global::System.Data.DataColumn LineIDColumn { get; private set; }
            
            /// <summary>
            /// Returns ChangePOShipRow, whose constructor below stores the typed table reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChangePOShipRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ChangePOShipRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // ChangePOShip and ChangePOCredit add fifteen columns of the same types in the
                // same order. Only ordinals 4 and 5 differ, ItemDate and PONO here against
                // InvoiceDate and InvoiceNO there, so an ItemArray taken from one fits the other's
                // columns.
                this.CurrencyIDColumn = base.Columns.Add("CurrencyID", typeof(string));
                this.SupplierColumn = base.Columns.Add("Supplier", typeof(string));
                this.Company_NameColumn = base.Columns.Add("Company_Name", typeof(string));
                this.VoucherDateColumn = base.Columns.Add("VoucherDate", typeof(global::System.DateTime));
                this.ItemDateColumn = base.Columns.Add("ItemDate", typeof(global::System.DateTime));
                this.PONOColumn = base.Columns.Add("PONO", typeof(string));
                this.AmountColumn = base.Columns.Add("Amount", typeof(double));
                this.AmountCurrencyColumn = base.Columns.Add("AmountCurrency", typeof(double));
                this.AvgTaxRateColumn = base.Columns.Add("AvgTaxRate", typeof(double));
                this.CurrentTaxRateColumn = base.Columns.Add("CurrentTaxRate", typeof(double));
                this.CurrentAmountColumn = base.Columns.Add("CurrentAmount", typeof(double));
                this.CurrentBalanceColumn = base.Columns.Add("CurrentBalance", typeof(double));
                this.TaxRateBalanceColumn = base.Columns.Add("TaxRateBalance", typeof(double));
                // ColorNum and LineID are the only int columns. The amounts and rates before them
                // are all double.
                this.ColorNumColumn = base.Columns.Add("ColorNum", typeof(int));
                this.LineIDColumn = base.Columns.Add("LineID", typeof(int));
            }
        }
        
        /// <summary>
        ///The ChangePOCredit table; its rows are ChangePOCreditRow.
        ///</summary>
        public class ChangePOCreditDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChangePOCreditDataTable() {
                // The name differs from ChangePOShip's, which keeps the two tables distinct in
                // Tables even though their column lists match in all but two names.
                this.TableName = "ChangePOCredit";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            internal global::System.Data.DataColumn CurrencyIDColumn { get; private set; }
            internal global::System.Data.DataColumn SupplierColumn { get; private set; }
            internal global::System.Data.DataColumn Company_NameColumn { get; private set; }
            internal global::System.Data.DataColumn VoucherDateColumn { get; private set; }
            internal global::System.Data.DataColumn InvoiceDateColumn { get; private set; }
            internal global::System.Data.DataColumn InvoiceNOColumn { get; private set; }
            internal global::System.Data.DataColumn AmountColumn { get; private set; }
            internal global::System.Data.DataColumn AmountCurrencyColumn { get; private set; }
            internal global::System.Data.DataColumn AvgTaxRateColumn { get; private set; }
            internal global::System.Data.DataColumn CurrentTaxRateColumn { get; private set; }
            internal global::System.Data.DataColumn CurrentAmountColumn { get; private set; }
            internal global::System.Data.DataColumn CurrentBalanceColumn { get; private set; }
            internal global::System.Data.DataColumn TaxRateBalanceColumn { get; private set; }
            internal global::System.Data.DataColumn ColorNumColumn { get; private set; }
            internal global::System.Data.DataColumn LineIDColumn { get; private set; }
            
            /// <summary>
            /// Returns ChangePOCreditRow. Rows still cannot move between this table and
            /// ChangePOShip, because a DataRow belongs to the table that made it, and adding it to
            /// another table throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChangePOCreditRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ChangePOCreditRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.CurrencyIDColumn = base.Columns.Add("CurrencyID", typeof(string));
                this.SupplierColumn = base.Columns.Add("Supplier", typeof(string));
                this.Company_NameColumn = base.Columns.Add("Company_Name", typeof(string));
                this.VoucherDateColumn = base.Columns.Add("VoucherDate", typeof(global::System.DateTime));
                this.InvoiceDateColumn = base.Columns.Add("InvoiceDate", typeof(global::System.DateTime));
                this.InvoiceNOColumn = base.Columns.Add("InvoiceNO", typeof(string));
                this.AmountColumn = base.Columns.Add("Amount", typeof(double));
                this.AmountCurrencyColumn = base.Columns.Add("AmountCurrency", typeof(double));
                this.AvgTaxRateColumn = base.Columns.Add("AvgTaxRate", typeof(double));
                this.CurrentTaxRateColumn = base.Columns.Add("CurrentTaxRate", typeof(double));
                this.CurrentAmountColumn = base.Columns.Add("CurrentAmount", typeof(double));
                this.CurrentBalanceColumn = base.Columns.Add("CurrentBalance", typeof(double));
                this.TaxRateBalanceColumn = base.Columns.Add("TaxRateBalance", typeof(double));
                this.ColorNumColumn = base.Columns.Add("ColorNum", typeof(int));
                this.LineIDColumn = base.Columns.Add("LineID", typeof(int));
            }
        }
        
        /// <summary>
        ///The VoucherPosting table; its rows are VoucherPostingRow.
        ///</summary>
        public class VoucherPostingDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VoucherPostingDataTable() {
                this.TableName = "VoucherPosting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            internal global::System.Data.DataColumn LevelNumberColumn { get; private set; }
            internal global::System.Data.DataColumn CreditGenNOColumn { get; private set; }
            internal global::System.Data.DataColumn CreditNameColumn { get; private set; }
            internal global::System.Data.DataColumn CurrencyNameColumn { get; private set; }
            internal global::System.Data.DataColumn BalanceAmountColumn { get; private set; }
            internal global::System.Data.DataColumn BalanceAmountCurrencyColumn { get; private set; }
            internal global::System.Data.DataColumn PostAmountColumn { get; private set; }
            internal global::System.Data.DataColumn PostAmountCurrencyColumn { get; private set; }
            internal global::System.Data.DataColumn BalanceColumn { get; private set; }
            internal global::System.Data.DataColumn BalanceCurrencyColumn { get; private set; }
            internal global::System.Data.DataColumn sysCodeColumn { get; private set; }
            internal global::System.Data.DataColumn ItemNumberColumn { get; private set; }
            internal global::System.Data.DataColumn CompanyCodeColumn { get; private set; }
            internal global::System.Data.DataColumn BalanceCodeColumn { get; private set; }
            
            /// <summary>
            /// Like the other tables, the factory and GetRowType below both name VoucherPostingRow.
            /// Changing one without the other breaks the typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VoucherPostingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VoucherPostingRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each amount column here has a Currency counterpart in the next ordinal:
                // BalanceAmount 4 with BalanceAmountCurrency 5, PostAmount 6 with 7, and Balance 8
                // with BalanceCurrency 9.
                this.LevelNumberColumn = base.Columns.Add("LevelNumber", typeof(int));
                this.CreditGenNOColumn = base.Columns.Add("CreditGenNO", typeof(string));
                this.CreditNameColumn = base.Columns.Add("CreditName", typeof(string));
                this.CurrencyNameColumn = base.Columns.Add("CurrencyName", typeof(string));
                // Decimal keeps amounts exact, so 0.10 + 0.20 is exactly 0.30 here, unlike in the
                // double columns of CreditBalance.
                this.BalanceAmountColumn = base.Columns.Add("BalanceAmount", typeof(decimal));
                this.BalanceAmountCurrencyColumn = base.Columns.Add("BalanceAmountCurrency", typeof(decimal));
                this.PostAmountColumn = base.Columns.Add("PostAmount", typeof(decimal));
                this.PostAmountCurrencyColumn = base.Columns.Add("PostAmountCurrency", typeof(decimal));
                this.BalanceColumn = base.Columns.Add("Balance", typeof(decimal));
                this.BalanceCurrencyColumn = base.Columns.Add("BalanceCurrency", typeof(decimal));
                // Column lookup by name ignores case when only one column matches, so
                // Columns["SysCode"] also finds sysCode.
                this.sysCodeColumn = base.Columns.Add("sysCode", typeof(string));
                this.ItemNumberColumn = base.Columns.Add("ItemNumber", typeof(string));
                this.CompanyCodeColumn = base.Columns.Add("CompanyCode", typeof(string));
                this.BalanceCodeColumn = base.Columns.Add("BalanceCode", typeof(string));
            }
        }
        
        public partial class V_VoucherReportRow {
            
            /// <summary>
            /// This is a typed reference to the owning table, set once in the constructor. It holds
            /// the same table as the row's Table property.
            /// </summary>
            private V_VoucherReportDataTable tableV_VoucherReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal V_VoucherReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds when the builder comes from a V_VoucherReportDataTable, as it
                // does from that table's NewRowFromBuilder. A builder from any other table would
                // make it throw InvalidCastException.
                this.tableV_VoucherReport = ((V_VoucherReportDataTable)(this.Table));
            }
        }
        
        public partial class ChangePOShipRow {
            
            /// <summary>
            /// The reference stays valid for the row's lifetime, since a DataRow cannot be moved to
            /// another table.
            /// </summary>
            private ChangePOShipDataTable tableChangePOShip;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChangePOShipRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast to ChangePOShipDataTable works the same way as in V_VoucherReportRow:
                // it succeeds for rows built by that table's NewRowFromBuilder.
                this.tableChangePOShip = ((ChangePOShipDataTable)(this.Table));
            }
        }
    }
}
