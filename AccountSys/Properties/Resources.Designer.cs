#pragma warning disable 1591

namespace AccountSys.Properties {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AccountSys.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string AccountDate {
            get {
                return ResourceManager.GetString("AccountDate", resourceCulture);
            }
        }
        internal static string AccountLock {
            get {
                return ResourceManager.GetString("AccountLock", resourceCulture);
            }
        }
        internal static string AccountMonth {
            get {
                return ResourceManager.GetString("AccountMonth", resourceCulture);
            }
        }
        internal static string ADDRESSITEM {
            get {
                return ResourceManager.GetString("ADDRESSITEM", resourceCulture);
            }
        }
        internal static string ALL {
            get {
                return ResourceManager.GetString("ALL", resourceCulture);
            }
        }
        internal static string ALLRIGHTS {
            get {
                return ResourceManager.GetString("ALLRIGHTS", resourceCulture);
            }
        }
        internal static string ALLRIGHTSOK {
            get {
                return ResourceManager.GetString("ALLRIGHTSOK", resourceCulture);
            }
        }
        internal static string AMOUNT {
            get {
                return ResourceManager.GetString("AMOUNT", resourceCulture);
            }
        }
        internal static string AMOUNTCURRENCY {
            get {
                return ResourceManager.GetString("AMOUNTCURRENCY", resourceCulture);
            }
        }
        internal static string APPOVERNO {
            get {
                return ResourceManager.GetString("APPOVERNO", resourceCulture);
            }
        }
        internal static string APPROVER {
            get {
                return ResourceManager.GetString("APPROVER", resourceCulture);
            }
        }
        internal static string APPROVERCANCEL {
            get {
                return ResourceManager.GetString("APPROVERCANCEL", resourceCulture);
            }
        }
        internal static string APPROVEROK {
            get {
                return ResourceManager.GetString("APPROVEROK", resourceCulture);
            }
        }
        internal static string APROVERCHECK {
            get {
                return ResourceManager.GetString("APROVERCHECK", resourceCulture);
            }
        }
        internal static string AUDIT {
            get {
                return ResourceManager.GetString("AUDIT", resourceCulture);
            }
        }
        internal static string AUDITCheck {
            get {
                return ResourceManager.GetString("AUDITCheck", resourceCulture);
            }
        }
        internal static string AUDITER {
            get {
                return ResourceManager.GetString("AUDITER", resourceCulture);
            }
        }
        internal static string AUDITNO {
            get {
                return ResourceManager.GetString("AUDITNO", resourceCulture);
            }
        }
        internal static string AUDITOK {
            get {
                return ResourceManager.GetString("AUDITOK", resourceCulture);
            }
        }
        internal static string AUDITOKCANCEL {
            get {
                return ResourceManager.GetString("AUDITOKCANCEL", resourceCulture);
            }
        }
        internal static string BALANCE {
            get {
                return ResourceManager.GetString("BALANCE", resourceCulture);
            }
        }
        internal static string BASECURRENCY {
            get {
                return ResourceManager.GetString("BASECURRENCY", resourceCulture);
            }
        }
        internal static string CANCELRIGHTS {
            get {
                return ResourceManager.GetString("CANCELRIGHTS", resourceCulture);
            }
        }
        internal static string CANCELRIGHTSOK {
            get {
                return ResourceManager.GetString("CANCELRIGHTSOK", resourceCulture);
            }
        }
        internal static string CFCASH {
            get {
                return ResourceManager.GetString("CFCASH", resourceCulture);
            }
        }
        internal static string CFNO {
            get {
                return ResourceManager.GetString("CFNO", resourceCulture);
            }
        }
        internal static string CFNOEXISTS {
            get {
                return ResourceManager.GetString("CFNOEXISTS", resourceCulture);
            }
        }
        internal static string CFSAVE {
            get {
                return ResourceManager.GetString("CFSAVE", resourceCulture);
            }
        }
        internal static string CHANGE {
            get {
                return ResourceManager.GetString("CHANGE", resourceCulture);
            }
        }
        internal static string CHANGECREDITGENNO {
            get {
                return ResourceManager.GetString("CHANGECREDITGENNO", resourceCulture);
            }
        }
        internal static string CHANGEREMARK {
            get {
                return ResourceManager.GetString("CHANGEREMARK", resourceCulture);
            }
        }
        internal static string CHECKPWD {
            get {
                return ResourceManager.GetString("CHECKPWD", resourceCulture);
            }
        }
        internal static string COMPANYLOCK {
            get {
                return ResourceManager.GetString("COMPANYLOCK", resourceCulture);
            }
        }
        internal static string CREDITGENNOCHECK {
            get {
                return ResourceManager.GetString("CREDITGENNOCHECK", resourceCulture);
            }
        }
        internal static string CREDITGENO {
            get {
                return ResourceManager.GetString("CREDITGENO", resourceCulture);
            }
        }
        internal static string CREDITGROUP {
            get {
                return ResourceManager.GetString("CREDITGROUP", resourceCulture);
            }
        }
        internal static string CREDITOK {
            get {
                return ResourceManager.GetString("CREDITOK", resourceCulture);
            }
        }
        internal static string CreditSUM {
            get {
                return ResourceManager.GetString("CreditSUM", resourceCulture);
            }
        }
        internal static string CREDITTYPE {
            get {
                return ResourceManager.GetString("CREDITTYPE", resourceCulture);
            }
        }
        internal static string CURRENCY {
            get {
                return ResourceManager.GetString("CURRENCY", resourceCulture);
            }
        }
        internal static string CURRENCYCHECK {
            get {
                return ResourceManager.GetString("CURRENCYCHECK", resourceCulture);
            }
        }
        internal static string CURRENCYDATE {
            get {
                return ResourceManager.GetString("CURRENCYDATE", resourceCulture);
            }
        }
        internal static string CURRENCYNOTINPUT {
            get {
                return ResourceManager.GetString("CURRENCYNOTINPUT", resourceCulture);
            }
        }
        internal static string CURRENCYOUT {
            get {
                return ResourceManager.GetString("CURRENCYOUT", resourceCulture);
            }
        }
        internal static string CUSTOMERLOAD {
            get {
                return ResourceManager.GetString("CUSTOMERLOAD", resourceCulture);
            }
        }
        internal static string CUSTOMERNO {
            get {
                return ResourceManager.GetString("CUSTOMERNO", resourceCulture);
            }
        }
        internal static string CUSTOMERNULL {
            get {
                return ResourceManager.GetString("CUSTOMERNULL", resourceCulture);
            }
        }
        internal static string DATAUPDATE {
            get {
                return ResourceManager.GetString("DATAUPDATE", resourceCulture);
            }
        }
        internal static string DEBIT {
            get {
                return ResourceManager.GetString("DEBIT", resourceCulture);
            }
        }
        internal static string DELETE {
            get {
                return ResourceManager.GetString("DELETE", resourceCulture);
            }
        }
        internal static string DELETE1 {
            get {
                return ResourceManager.GetString("DELETE1", resourceCulture);
            }
        }
        internal static string DELETEALL {
            get {
                return ResourceManager.GetString("DELETEALL", resourceCulture);
            }
        }
        internal static string DELETED {
            get {
                return ResourceManager.GetString("DELETED", resourceCulture);
            }
        }
        internal static string DELETED1 {
            get {
                return ResourceManager.GetString("DELETED1", resourceCulture);
            }
        }
        internal static string Develop {
            get {
                return ResourceManager.GetString("Develop", resourceCulture);
            }
        }
        internal static string DISCONNECT {
            get {
                return ResourceManager.GetString("DISCONNECT", resourceCulture);
            }
        }
        internal static string Duplicate {
            get {
                return ResourceManager.GetString("Duplicate", resourceCulture);
            }
        }
        internal static string Effective {
            get {
                return ResourceManager.GetString("Effective", resourceCulture);
            }
        }
        internal static string ENTER {
            get {
                return ResourceManager.GetString("ENTER", resourceCulture);
            }
        }
        internal static string ERPAGAIN {
            get {
                return ResourceManager.GetString("ERPAGAIN", resourceCulture);
            }
        }
        internal static string ERPOK {
            get {
                return ResourceManager.GetString("ERPOK", resourceCulture);
            }
        }
        internal static string ERPQUERY {
            get {
                return ResourceManager.GetString("ERPQUERY", resourceCulture);
            }
        }
        internal static string EXCEED_REG_DAYS {
            get {
                return ResourceManager.GetString("EXCEED_REG_DAYS", resourceCulture);
            }
        }
        internal static string EXCEL {
            get {
                return ResourceManager.GetString("EXCEL", resourceCulture);
            }
        }
        internal static string EXIT {
            get {
                return ResourceManager.GetString("EXIT", resourceCulture);
            }
        }
        internal static string EXITCANCEL {
            get {
                return ResourceManager.GetString("EXITCANCEL", resourceCulture);
            }
        }
        internal static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        internal static string GETINVOICE {
            get {
                return ResourceManager.GetString("GETINVOICE", resourceCulture);
            }
        }
        internal static string HaveExists {
            get {
                return ResourceManager.GetString("HaveExists", resourceCulture);
            }
        }
        internal static string INPUT {
            get {
                return ResourceManager.GetString("INPUT", resourceCulture);
            }
        }
        internal static string INPUTUSER {
            get {
                return ResourceManager.GetString("INPUTUSER", resourceCulture);
            }
        }
        internal static string INVOICE {
            get {
                return ResourceManager.GetString("INVOICE", resourceCulture);
            }
        }
        internal static string INVOICELOCK {
            get {
                return ResourceManager.GetString("INVOICELOCK", resourceCulture);
            }
        }
        internal static string INVOICENOEXISTS {
            get {
                return ResourceManager.GetString("INVOICENOEXISTS", resourceCulture);
            }
        }
        internal static string INVOICETEXITSOK {
            get {
                return ResourceManager.GetString("INVOICETEXITSOK", resourceCulture);
            }
        }
        internal static string ISNUMBER {
            get {
                return ResourceManager.GetString("ISNUMBER", resourceCulture);
            }
        }
        internal static string ITEMCHECK {
            get {
                return ResourceManager.GetString("ITEMCHECK", resourceCulture);
            }
        }
        internal static string ITEMCREDIT {
            get {
                return ResourceManager.GetString("ITEMCREDIT", resourceCulture);
            }
        }
        internal static string ITEMLEVEL {
            get {
                return ResourceManager.GetString("ITEMLEVEL", resourceCulture);
            }
        }
        internal static string ITEMLOAD {
            get {
                return ResourceManager.GetString("ITEMLOAD", resourceCulture);
            }
        }
        internal static string ITEMNULL {
            get {
                return ResourceManager.GetString("ITEMNULL", resourceCulture);
            }
        }
        internal static string LENDER {
            get {
                return ResourceManager.GetString("LENDER", resourceCulture);
            }
        }
        internal static string LOAD {
            get {
                return ResourceManager.GetString("LOAD", resourceCulture);
            }
        }
        internal static string LOADOK {
            get {
                return ResourceManager.GetString("LOADOK", resourceCulture);
            }
        }
        internal static string LOCK {
            get {
                return ResourceManager.GetString("LOCK", resourceCulture);
            }
        }
        internal static string LOGOFF {
            get {
                return ResourceManager.GetString("LOGOFF", resourceCulture);
            }
        }
        internal static string MASTER {
            get {
                return ResourceManager.GetString("MASTER", resourceCulture);
            }
        }
        internal static string MENUID {
            get {
                return ResourceManager.GetString("MENUID", resourceCulture);
            }
        }
        internal static string MISRETURN {
            get {
                return ResourceManager.GetString("MISRETURN", resourceCulture);
            }
        }
        internal static string MUSTCHECK {
            get {
                return ResourceManager.GetString("MUSTCHECK", resourceCulture);
            }
        }
        internal static string NODATA {
            get {
                return ResourceManager.GetString("NODATA", resourceCulture);
            }
        }
        internal static string NODELETE {
            get {
                return ResourceManager.GetString("NODELETE", resourceCulture);
            }
        }
        internal static string NOTINVALIDATE {
            get {
                return ResourceManager.GetString("NOTINVALIDATE", resourceCulture);
            }
        }
        internal static string NOTNULL {
            get {
                return ResourceManager.GetString("NOTNULL", resourceCulture);
            }
        }
        internal static string NUAPPROVER {
            get {
                return ResourceManager.GetString("NUAPPROVER", resourceCulture);
            }
        }
        internal static string OFFCUSTOMER {
            get {
                return ResourceManager.GetString("OFFCUSTOMER", resourceCulture);
            }
        }
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        internal static string OKCHECK {
            get {
                return ResourceManager.GetString("OKCHECK", resourceCulture);
            }
        }
        internal static string PASSWORD {
            get {
                return ResourceManager.GetString("PASSWORD", resourceCulture);
            }
        }
        internal static string PAYMENT {
            get {
                return ResourceManager.GetString("PAYMENT", resourceCulture);
            }
        }
        internal static string POCANCEL {
            get {
                return ResourceManager.GetString("POCANCEL", resourceCulture);
            }
        }
        internal static string POSHIP {
            get {
                return ResourceManager.GetString("POSHIP", resourceCulture);
            }
        }
        internal static string POSTING {
            get {
                return ResourceManager.GetString("POSTING", resourceCulture);
            }
        }
        internal static string POSUPPLIER {
            get {
                return ResourceManager.GetString("POSUPPLIER", resourceCulture);
            }
        }
        internal static string POVOUCHER {
            get {
                return ResourceManager.GetString("POVOUCHER", resourceCulture);
            }
        }
        internal static string PRINT {
            get {
                return ResourceManager.GetString("PRINT", resourceCulture);
            }
        }
        internal static string QUERYALL {
            get {
                return ResourceManager.GetString("QUERYALL", resourceCulture);
            }
        }
        internal static string RATE {
            get {
                return ResourceManager.GetString("RATE", resourceCulture);
            }
        }
        internal static string RETURNAMOUNT {
            get {
                return ResourceManager.GetString("RETURNAMOUNT", resourceCulture);
            }
        }
        internal static string RIGHTS {
            get {
                return ResourceManager.GetString("RIGHTS", resourceCulture);
            }
        }
        internal static string SAVE {
            get {
                return ResourceManager.GetString("SAVE", resourceCulture);
            }
        }
        internal static string SAVE1 {
            get {
                return ResourceManager.GetString("SAVE1", resourceCulture);
            }
        }
        internal static string SAVED {
            get {
                return ResourceManager.GetString("SAVED", resourceCulture);
            }
        }
        internal static string SAVED1 {
            get {
                return ResourceManager.GetString("SAVED1", resourceCulture);
            }
        }
        internal static string SOACCOUNTDATE {
            get {
                return ResourceManager.GetString("SOACCOUNTDATE", resourceCulture);
            }
        }
        internal static string SOINVOICE {
            get {
                return ResourceManager.GetString("SOINVOICE", resourceCulture);
            }
        }
        internal static string SOINVOICEBUG {
            get {
                return ResourceManager.GetString("SOINVOICEBUG", resourceCulture);
            }
        }
        internal static string SOINVOICEDATE {
            get {
                return ResourceManager.GetString("SOINVOICEDATE", resourceCulture);
            }
        }
        internal static string SUBCredit {
            get {
                return ResourceManager.GetString("SUBCredit", resourceCulture);
            }
        }
        internal static string SUBCREDITGENNO {
            get {
                return ResourceManager.GetString("SUBCREDITGENNO", resourceCulture);
            }
        }
        internal static string SUBCREDITGENNOCHECK {
            get {
                return ResourceManager.GetString("SUBCREDITGENNOCHECK", resourceCulture);
            }
        }
        internal static string SUBCREDITNO {
            get {
                return ResourceManager.GetString("SUBCREDITNO", resourceCulture);
            }
        }
        internal static string SUPPLIERNO {
            get {
                return ResourceManager.GetString("SUPPLIERNO", resourceCulture);
            }
        }
        internal static string SUPPLIERNULL {
            get {
                return ResourceManager.GetString("SUPPLIERNULL", resourceCulture);
            }
        }
        internal static string SYSCredit {
            get {
                return ResourceManager.GetString("SYSCredit", resourceCulture);
            }
        }
        internal static string TAXRATE {
            get {
                return ResourceManager.GetString("TAXRATE", resourceCulture);
            }
        }
        internal static string TOTAL {
            get {
                return ResourceManager.GetString("TOTAL", resourceCulture);
            }
        }
        internal static string TOTALCHECK {
            get {
                return ResourceManager.GetString("TOTALCHECK", resourceCulture);
            }
        }
        internal static string UNAUDIT {
            get {
                return ResourceManager.GetString("UNAUDIT", resourceCulture);
            }
        }
        internal static string USERFITST {
            get {
                return ResourceManager.GetString("USERFITST", resourceCulture);
            }
        }
        internal static string USERNO {
            get {
                return ResourceManager.GetString("USERNO", resourceCulture);
            }
        }
        internal static string USERPWD {
            get {
                return ResourceManager.GetString("USERPWD", resourceCulture);
            }
        }
        internal static string VOUCHEROK {
            get {
                return ResourceManager.GetString("VOUCHEROK", resourceCulture);
            }
        }
        internal static string ZERO {
            get {
                return ResourceManager.GetString("ZERO", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
