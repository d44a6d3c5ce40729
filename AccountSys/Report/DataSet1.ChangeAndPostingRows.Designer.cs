namespace AccountSys.Report {
    using System;
    
    
    /// <summary>
    ///表示强类型数据集。
    ///</summary>
    public partial class DataSet1 : global::System.Data.DataSet {
        
        /// <summary>
        ///表示类型为“ChangePOShip”的数据表中的强类型行。
        ///</summary>
        public partial class ChangePOShipRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VoucherDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableChangePOShip.VoucherDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“VoucherDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.VoucherDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ItemDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableChangePOShip.ItemDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“ItemDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.ItemDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PONO {
                get {
                    try {
                        return ((string)(this[this.tableChangePOShip.PONOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“PONO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.PONOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Amount {
                get {
                    try {
                        return ((double)(this[this.tableChangePOShip.AmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“Amount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AmountCurrency {
                get {
                    try {
                        return ((double)(this[this.tableChangePOShip.AmountCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“AmountCurrency”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.AmountCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AvgTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableChangePOShip.AvgTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“AvgTaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.AvgTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CurrentTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableChangePOShip.CurrentTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“CurrentTaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.CurrentTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CurrentAmount {
                get {
                    try {
                        return ((double)(this[this.tableChangePOShip.CurrentAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“CurrentAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.CurrentAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CurrentBalance {
                get {
                    try {
                        return ((double)(this[this.tableChangePOShip.CurrentBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“CurrentBalance”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.CurrentBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxRateBalance {
                get {
                    try {
                        return ((double)(this[this.tableChangePOShip.TaxRateBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“TaxRateBalance”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.TaxRateBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ColorNum {
                get {
                    try {
                        return ((int)(this[this.tableChangePOShip.ColorNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“ColorNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.ColorNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineID {
                get {
                    try {
                        return ((int)(this[this.tableChangePOShip.LineIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOShip”中列“LineID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOShip.LineIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrencyIDNull() {
                return this.IsNull(this.tableChangePOShip.CurrencyIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrencyIDNull() {
                this[this.tableChangePOShip.CurrencyIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplierNull() {
                return this.IsNull(this.tableChangePOShip.SupplierColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplierNull() {
                this[this.tableChangePOShip.SupplierColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompany_NameNull() {
                return this.IsNull(this.tableChangePOShip.Company_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompany_NameNull() {
                this[this.tableChangePOShip.Company_NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVoucherDateNull() {
                return this.IsNull(this.tableChangePOShip.VoucherDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVoucherDateNull() {
                this[this.tableChangePOShip.VoucherDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemDateNull() {
                return this.IsNull(this.tableChangePOShip.ItemDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemDateNull() {
                this[this.tableChangePOShip.ItemDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPONONull() {
                return this.IsNull(this.tableChangePOShip.PONOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPONONull() {
                this[this.tableChangePOShip.PONOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountNull() {
                return this.IsNull(this.tableChangePOShip.AmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountNull() {
                this[this.tableChangePOShip.AmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountCurrencyNull() {
                return this.IsNull(this.tableChangePOShip.AmountCurrencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountCurrencyNull() {
                this[this.tableChangePOShip.AmountCurrencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAvgTaxRateNull() {
                return this.IsNull(this.tableChangePOShip.AvgTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAvgTaxRateNull() {
                this[this.tableChangePOShip.AvgTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentTaxRateNull() {
                return this.IsNull(this.tableChangePOShip.CurrentTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentTaxRateNull() {
                this[this.tableChangePOShip.CurrentTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentAmountNull() {
                return this.IsNull(this.tableChangePOShip.CurrentAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentAmountNull() {
                this[this.tableChangePOShip.CurrentAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentBalanceNull() {
                return this.IsNull(this.tableChangePOShip.CurrentBalanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentBalanceNull() {
                this[this.tableChangePOShip.CurrentBalanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxRateBalanceNull() {
                return this.IsNull(this.tableChangePOShip.TaxRateBalanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxRateBalanceNull() {
                this[this.tableChangePOShip.TaxRateBalanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColorNumNull() {
                return this.IsNull(this.tableChangePOShip.ColorNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColorNumNull() {
                this[this.tableChangePOShip.ColorNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLineIDNull() {
                return this.IsNull(this.tableChangePOShip.LineIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLineIDNull() {
                this[this.tableChangePOShip.LineIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示类型为“ChangePOCredit”的数据表中的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChangePOCreditRow : global::System.Data.DataRow {
            
            private ChangePOCreditDataTable tableChangePOCredit;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChangePOCreditRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableChangePOCredit = ((ChangePOCreditDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CurrencyID {
                get {
                    try {
                        return ((string)(this[this.tableChangePOCredit.CurrencyIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“CurrencyID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.CurrencyIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Supplier {
                get {
                    try {
                        return ((string)(this[this.tableChangePOCredit.SupplierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“Supplier”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.SupplierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Company_Name {
                get {
                    try {
                        return ((string)(this[this.tableChangePOCredit.Company_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“Company_Name”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.Company_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VoucherDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableChangePOCredit.VoucherDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“VoucherDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.VoucherDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvoiceDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableChangePOCredit.InvoiceDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“InvoiceDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.InvoiceDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvoiceNO {
                get {
                    try {
                        return ((string)(this[this.tableChangePOCredit.InvoiceNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“InvoiceNO”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.InvoiceNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Amount {
                get {
                    try {
                        return ((double)(this[this.tableChangePOCredit.AmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“Amount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AmountCurrency {
                get {
                    try {
                        return ((double)(this[this.tableChangePOCredit.AmountCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“AmountCurrency”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.AmountCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AvgTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableChangePOCredit.AvgTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“AvgTaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.AvgTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CurrentTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableChangePOCredit.CurrentTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“CurrentTaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.CurrentTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CurrentAmount {
                get {
                    try {
                        return ((double)(this[this.tableChangePOCredit.CurrentAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“CurrentAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.CurrentAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CurrentBalance {
                get {
                    try {
                        return ((double)(this[this.tableChangePOCredit.CurrentBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“CurrentBalance”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.CurrentBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxRateBalance {
                get {
                    try {
                        return ((double)(this[this.tableChangePOCredit.TaxRateBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“TaxRateBalance”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.TaxRateBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ColorNum {
                get {
                    try {
                        return ((int)(this[this.tableChangePOCredit.ColorNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“ColorNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.ColorNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineID {
                get {
                    try {
                        return ((int)(this[this.tableChangePOCredit.LineIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ChangePOCredit”中列“LineID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableChangePOCredit.LineIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrencyIDNull() {
                return this.IsNull(this.tableChangePOCredit.CurrencyIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrencyIDNull() {
                this[this.tableChangePOCredit.CurrencyIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplierNull() {
                return this.IsNull(this.tableChangePOCredit.SupplierColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplierNull() {
                this[this.tableChangePOCredit.SupplierColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompany_NameNull() {
                return this.IsNull(this.tableChangePOCredit.Company_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompany_NameNull() {
                this[this.tableChangePOCredit.Company_NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVoucherDateNull() {
                return this.IsNull(this.tableChangePOCredit.VoucherDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVoucherDateNull() {
                this[this.tableChangePOCredit.VoucherDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceDateNull() {
                return this.IsNull(this.tableChangePOCredit.InvoiceDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceDateNull() {
                this[this.tableChangePOCredit.InvoiceDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceNONull() {
                return this.IsNull(this.tableChangePOCredit.InvoiceNOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceNONull() {
                this[this.tableChangePOCredit.InvoiceNOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountNull() {
                return this.IsNull(this.tableChangePOCredit.AmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountNull() {
                this[this.tableChangePOCredit.AmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountCurrencyNull() {
                return this.IsNull(this.tableChangePOCredit.AmountCurrencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountCurrencyNull() {
                this[this.tableChangePOCredit.AmountCurrencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAvgTaxRateNull() {
                return this.IsNull(this.tableChangePOCredit.AvgTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAvgTaxRateNull() {
                this[this.tableChangePOCredit.AvgTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentTaxRateNull() {
                return this.IsNull(this.tableChangePOCredit.CurrentTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentTaxRateNull() {
                this[this.tableChangePOCredit.CurrentTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentAmountNull() {
                return this.IsNull(this.tableChangePOCredit.CurrentAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentAmountNull() {
                this[this.tableChangePOCredit.CurrentAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentBalanceNull() {
                return this.IsNull(this.tableChangePOCredit.CurrentBalanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentBalanceNull() {
                this[this.tableChangePOCredit.CurrentBalanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxRateBalanceNull() {
                return this.IsNull(this.tableChangePOCredit.TaxRateBalanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxRateBalanceNull() {
                this[this.tableChangePOCredit.TaxRateBalanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColorNumNull() {
                return this.IsNull(this.tableChangePOCredit.ColorNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColorNumNull() {
                this[this.tableChangePOCredit.ColorNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLineIDNull() {
                return this.IsNull(this.tableChangePOCredit.LineIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLineIDNull() {
                this[this.tableChangePOCredit.LineIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示类型为“VoucherPosting”的数据表中的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VoucherPostingRow : global::System.Data.DataRow {
            
            private VoucherPostingDataTable tableVoucherPosting;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VoucherPostingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVoucherPosting = ((VoucherPostingDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LevelNumber {
                get {
                    return ((int)(this[this.tableVoucherPosting.LevelNumberColumn]));
                }
                set {
                    this[this.tableVoucherPosting.LevelNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditGenNO {
                get {
                    return ((string)(this[this.tableVoucherPosting.CreditGenNOColumn]));
                }
                set {
                    this[this.tableVoucherPosting.CreditGenNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditName {
                get {
                    try {
                        return ((string)(this[this.tableVoucherPosting.CreditNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“CreditName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.CreditNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CurrencyName {
                get {
                    try {
                        return ((string)(this[this.tableVoucherPosting.CurrencyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“CurrencyName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.CurrencyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalanceAmount {
                get {
                    try {
                        return ((decimal)(this[this.tableVoucherPosting.BalanceAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“BalanceAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.BalanceAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalanceAmountCurrency {
                get {
                    try {
                        return ((decimal)(this[this.tableVoucherPosting.BalanceAmountCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“BalanceAmountCurrency”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.BalanceAmountCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PostAmount {
                get {
                    try {
                        return ((decimal)(this[this.tableVoucherPosting.PostAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“PostAmount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.PostAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PostAmountCurrency {
                get {
                    try {
                        return ((decimal)(this[this.tableVoucherPosting.PostAmountCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“PostAmountCurrency”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.PostAmountCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Balance {
                get {
                    try {
                        return ((decimal)(this[this.tableVoucherPosting.BalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“Balance”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.BalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BalanceCurrency {
                get {
                    try {
                        return ((decimal)(this[this.tableVoucherPosting.BalanceCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“BalanceCurrency”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.BalanceCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string sysCode {
                get {
                    return ((string)(this[this.tableVoucherPosting.sysCodeColumn]));
                }
                set {
                    this[this.tableVoucherPosting.sysCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemNumber {
                get {
                    try {
                        return ((string)(this[this.tableVoucherPosting.ItemNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“ItemNumber”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.ItemNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCode {
                get {
                    try {
                        return ((string)(this[this.tableVoucherPosting.CompanyCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“CompanyCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.CompanyCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BalanceCode {
                get {
                    try {
                        return ((string)(this[this.tableVoucherPosting.BalanceCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“VoucherPosting”中列“BalanceCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVoucherPosting.BalanceCodeColumn] = value;
                }
            }
        }
    }
}
