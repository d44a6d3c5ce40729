namespace AccountSys.Report {
    /// <summary>
    ///表示强类型数据集。
    ///</summary>
    public partial class DataSet1 : global::System.Data.DataSet {
        /// <summary>
        ///表示 V_VoucherReport 表中的强类型行。
        ///</summary>
        public partial class V_VoucherReportRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExplanationType {
                get {
                    try {
                        return ((string)(this[this.tableV_VoucherReport.ExplanationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“ExplanationType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.ExplanationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExplanationName {
                get {
                    try {
                        return ((string)(this[this.tableV_VoucherReport.ExplanationNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“ExplanationName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.ExplanationNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Checker {
                get {
                    try {
                        return ((string)(this[this.tableV_VoucherReport.CheckerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“Checker”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.CheckerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Approver {
                get {
                    try {
                        return ((string)(this[this.tableV_VoucherReport.ApproverColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“Approver”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.ApproverColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineNumber {
                get {
                    try {
                        return ((int)(this[this.tableV_VoucherReport.LineNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“LineNumber”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.LineNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditGenNO {
                get {
                    try {
                        return ((string)(this[this.tableV_VoucherReport.CreditGenNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“CreditGenNO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.CreditGenNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DebitAmount {
                get {
                    try {
                        return ((decimal)(this[this.tableV_VoucherReport.DebitAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“DebitAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.DebitAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal LenderAmount {
                get {
                    try {
                        return ((decimal)(this[this.tableV_VoucherReport.LenderAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“LenderAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.LenderAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CurrencyName {
                get {
                    try {
                        return ((string)(this[this.tableV_VoucherReport.CurrencyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“CurrencyName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.CurrencyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TaxRate {
                get {
                    try {
                        return ((decimal)(this[this.tableV_VoucherReport.TaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“TaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.TaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableV_VoucherReport.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DetailNum {
                get {
                    try {
                        return ((int)(this[this.tableV_VoucherReport.DetailNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“DetailNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.DetailNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DebitCurrency {
                get {
                    try {
                        return ((decimal)(this[this.tableV_VoucherReport.DebitCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“DebitCurrency”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.DebitCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal LenderCurrency {
                get {
                    try {
                        return ((decimal)(this[this.tableV_VoucherReport.LenderCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“V_VoucherReport”中列“LenderCurrency”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableV_VoucherReport.LenderCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVoucherIDNull() {
                return this.IsNull(this.tableV_VoucherReport.VoucherIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVoucherIDNull() {
                this[this.tableV_VoucherReport.VoucherIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVoucherTypeNameNull() {
                return this.IsNull(this.tableV_VoucherReport.VoucherTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVoucherTypeNameNull() {
                this[this.tableV_VoucherReport.VoucherTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVoucherNONull() {
                return this.IsNull(this.tableV_VoucherReport.VoucherNOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVoucherNONull() {
                this[this.tableV_VoucherReport.VoucherNOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableV_VoucherReport.CompanyNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNameNull() {
                this[this.tableV_VoucherReport.CompanyNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDepartmentNameNull() {
                return this.IsNull(this.tableV_VoucherReport.DepartmentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDepartmentNameNull() {
                this[this.tableV_VoucherReport.DepartmentNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountDateNull() {
                return this.IsNull(this.tableV_VoucherReport.AccountDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountDateNull() {
                this[this.tableV_VoucherReport.AccountDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInputDateNull() {
                return this.IsNull(this.tableV_VoucherReport.InputDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInputDateNull() {
                this[this.tableV_VoucherReport.InputDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInputUserNull() {
                return this.IsNull(this.tableV_VoucherReport.InputUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInputUserNull() {
                this[this.tableV_VoucherReport.InputUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExplanationTypeNull() {
                return this.IsNull(this.tableV_VoucherReport.ExplanationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExplanationTypeNull() {
                this[this.tableV_VoucherReport.ExplanationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExplanationNameNull() {
                return this.IsNull(this.tableV_VoucherReport.ExplanationNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExplanationNameNull() {
                this[this.tableV_VoucherReport.ExplanationNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckerNull() {
                return this.IsNull(this.tableV_VoucherReport.CheckerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckerNull() {
                this[this.tableV_VoucherReport.CheckerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApproverNull() {
                return this.IsNull(this.tableV_VoucherReport.ApproverColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApproverNull() {
                this[this.tableV_VoucherReport.ApproverColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLineNumberNull() {
                return this.IsNull(this.tableV_VoucherReport.LineNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLineNumberNull() {
                this[this.tableV_VoucherReport.LineNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditGenNONull() {
                return this.IsNull(this.tableV_VoucherReport.CreditGenNOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditGenNONull() {
                this[this.tableV_VoucherReport.CreditGenNOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDebitAmountNull() {
                return this.IsNull(this.tableV_VoucherReport.DebitAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDebitAmountNull() {
                this[this.tableV_VoucherReport.DebitAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLenderAmountNull() {
                return this.IsNull(this.tableV_VoucherReport.LenderAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLenderAmountNull() {
                this[this.tableV_VoucherReport.LenderAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrencyNameNull() {
                return this.IsNull(this.tableV_VoucherReport.CurrencyNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrencyNameNull() {
                this[this.tableV_VoucherReport.CurrencyNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxRateNull() {
                return this.IsNull(this.tableV_VoucherReport.TaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxRateNull() {
                this[this.tableV_VoucherReport.TaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableV_VoucherReport.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableV_VoucherReport.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDetailNumNull() {
                return this.IsNull(this.tableV_VoucherReport.DetailNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDetailNumNull() {
                this[this.tableV_VoucherReport.DetailNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDebitCurrencyNull() {
                return this.IsNull(this.tableV_VoucherReport.DebitCurrencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDebitCurrencyNull() {
                this[this.tableV_VoucherReport.DebitCurrencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLenderCurrencyNull() {
                return this.IsNull(this.tableV_VoucherReport.LenderCurrencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLenderCurrencyNull() {
                this[this.tableV_VoucherReport.LenderCurrencyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示 CreditBalance 表中的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CreditBalanceRow : global::System.Data.DataRow {
            
            private CreditBalanceDataTable tableCreditBalance;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CreditBalanceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCreditBalance = ((CreditBalanceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditGenNO {
                get {
                    try {
                        return ((string)(this[this.tableCreditBalance.CreditGenNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“CreditGenNO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.CreditGenNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditName {
                get {
                    try {
                        return ((string)(this[this.tableCreditBalance.CreditNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“CreditName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.CreditNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double BeforeDebit {
                get {
                    try {
                        return ((double)(this[this.tableCreditBalance.BeforeDebitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“BeforeDebit”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.BeforeDebitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double BeforeLender {
                get {
                    try {
                        return ((double)(this[this.tableCreditBalance.BeforeLenderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“BeforeLender”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.BeforeLenderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DebitAmount {
                get {
                    try {
                        return ((double)(this[this.tableCreditBalance.DebitAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“DebitAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.DebitAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LenderAmount {
                get {
                    try {
                        return ((double)(this[this.tableCreditBalance.LenderAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“LenderAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.LenderAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MonthDebit {
                get {
                    try {
                        return ((double)(this[this.tableCreditBalance.MonthDebitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“MonthDebit”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.MonthDebitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MonthLender {
                get {
                    try {
                        return ((double)(this[this.tableCreditBalance.MonthLenderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“MonthLender”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.MonthLenderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineNumber {
                get {
                    return ((int)(this[this.tableCreditBalance.LineNumberColumn]));
                }
                set {
                    this[this.tableCreditBalance.LineNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LevelNumber {
                get {
                    try {
                        return ((int)(this[this.tableCreditBalance.LevelNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“LevelNumber”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.LevelNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditCode {
                get {
                    try {
                        return ((string)(this[this.tableCreditBalance.CreditCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditBalance”中列“CreditCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditBalance.CreditCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditGenNONull() {
                return this.IsNull(this.tableCreditBalance.CreditGenNOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditGenNONull() {
                this[this.tableCreditBalance.CreditGenNOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditNameNull() {
                return this.IsNull(this.tableCreditBalance.CreditNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditNameNull() {
                this[this.tableCreditBalance.CreditNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBeforeDebitNull() {
                return this.IsNull(this.tableCreditBalance.BeforeDebitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBeforeDebitNull() {
                this[this.tableCreditBalance.BeforeDebitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBeforeLenderNull() {
                return this.IsNull(this.tableCreditBalance.BeforeLenderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBeforeLenderNull() {
                this[this.tableCreditBalance.BeforeLenderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDebitAmountNull() {
                return this.IsNull(this.tableCreditBalance.DebitAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDebitAmountNull() {
                this[this.tableCreditBalance.DebitAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLenderAmountNull() {
                return this.IsNull(this.tableCreditBalance.LenderAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLenderAmountNull() {
                this[this.tableCreditBalance.LenderAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonthDebitNull() {
                return this.IsNull(this.tableCreditBalance.MonthDebitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonthDebitNull() {
                this[this.tableCreditBalance.MonthDebitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonthLenderNull() {
                return this.IsNull(this.tableCreditBalance.MonthLenderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonthLenderNull() {
                this[this.tableCreditBalance.MonthLenderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLevelNumberNull() {
                return this.IsNull(this.tableCreditBalance.LevelNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLevelNumberNull() {
                this[this.tableCreditBalance.LevelNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditCodeNull() {
                return this.IsNull(this.tableCreditBalance.CreditCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditCodeNull() {
                this[this.tableCreditBalance.CreditCodeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示 CreditDetail 表中的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CreditDetailRow : global::System.Data.DataRow {
            
            private CreditDetailDataTable tableCreditDetail;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CreditDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCreditDetail = ((CreditDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime AccountDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditDetail.AccountDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“AccountDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.AccountDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VoucherType {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.VoucherTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“VoucherType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.VoucherTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VoucherNO {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.VoucherNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“VoucherNO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.VoucherNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineNumber {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.LineNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“LineNumber”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.LineNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExplanationType {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.ExplanationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“ExplanationType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.ExplanationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExplanationNO {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.ExplanationNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“ExplanationNO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.ExplanationNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditGenNO1 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CreditGenNO1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“CreditGenNO1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CreditGenNO1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OtherCreditGenNO {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.OtherCreditGenNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“OtherCreditGenNO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.OtherCreditGenNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubCreditGenNO {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.SubCreditGenNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“SubCreditGenNO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.SubCreditGenNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DebitAmount {
                get {
                    try {
                        return ((double)(this[this.tableCreditDetail.DebitAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“DebitAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.DebitAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LenderAmount {
                get {
                    try {
                        return ((double)(this[this.tableCreditDetail.LenderAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“LenderAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.LenderAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double BalanceSum {
                get {
                    try {
                        return ((double)(this[this.tableCreditDetail.BalanceSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“BalanceSum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.BalanceSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VoucherID {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.VoucherIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CreditDetail”中列“VoucherID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.VoucherIDColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
