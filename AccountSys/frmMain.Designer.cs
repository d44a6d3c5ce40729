namespace AccountSys
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuBase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurrency = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExplanation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVoucher = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVoucherQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIncome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMenuFacture = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSales = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCFSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPosting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeCreditGenNO = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeSOCredit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadPOQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPOPaymentQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSOPaymentQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBase,
            this.mnuVoucher,
            this.mnuStatement,
            this.mnuReport,
            this.mnuInvoice});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuBase
            // 
            this.mnuBase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCurrency,
            this.mnuExplanation,
            this.mnuPayment,
            this.mnuCF,
            this.mnuItemMaster});
            this.mnuBase.Name = "mnuBase";
            this.mnuBase.Text = "Basic Data";
            // 
            // mnuCurrency
            // 
            this.mnuCurrency.Name = "mnuCurrency";
            this.mnuCurrency.Text = "Currencies";
            this.mnuCurrency.Click += new System.EventHandler(this.mnuCurrency_Click);
            // 
            // mnuExplanation
            // 
            this.mnuExplanation.Name = "mnuExplanation";
            this.mnuExplanation.Text = "Explanations";
            this.mnuExplanation.Click += new System.EventHandler(this.mnuExplanation_Click);
            // 
            // mnuPayment
            // 
            this.mnuPayment.Name = "mnuPayment";
            this.mnuPayment.Text = "Payment Terms";
            this.mnuPayment.Click += new System.EventHandler(this.mnuPayment_Click);
            // 
            // mnuCF
            // 
            this.mnuCF.Name = "mnuCF";
            this.mnuCF.Text = "Cash-Flow Items";
            this.mnuCF.Click += new System.EventHandler(this.mnuCF_Click);
            // 
            // mnuItemMaster
            // 
            this.mnuItemMaster.Name = "mnuItemMaster";
            this.mnuItemMaster.Text = "Item Master";
            this.mnuItemMaster.Click += new System.EventHandler(this.mnuItemMaster_Click);
            // 
            // mnuVoucher
            // 
            this.mnuVoucher.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVoucherQuery});
            this.mnuVoucher.Name = "mnuVoucher";
            this.mnuVoucher.Text = "Vouchers";
            // 
            // mnuVoucherQuery
            // 
            this.mnuVoucherQuery.Name = "mnuVoucherQuery";
            this.mnuVoucherQuery.Text = "Voucher Query";
            this.mnuVoucherQuery.Click += new System.EventHandler(this.mnuVoucherQuery_Click);
            // 
            // mnuStatement
            // 
            this.mnuStatement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBalance,
            this.mnuIncome,
            this.mnuMenuFacture,
            this.mnuSales});
            this.mnuStatement.Name = "mnuStatement";
            this.mnuStatement.Text = "Statements";
            // 
            // mnuBalance
            // 
            this.mnuBalance.Name = "mnuBalance";
            this.mnuBalance.Text = "Balance Sheet";
            this.mnuBalance.Click += new System.EventHandler(this.mnuBalance_Click);
            // 
            // mnuIncome
            // 
            this.mnuIncome.Name = "mnuIncome";
            this.mnuIncome.Text = "Income Statement";
            this.mnuIncome.Click += new System.EventHandler(this.mnuIncome_Click);
            // 
            // mnuMenuFacture
            // 
            this.mnuMenuFacture.Name = "mnuMenuFacture";
            this.mnuMenuFacture.Text = "Manufacturing Cost";
            this.mnuMenuFacture.Click += new System.EventHandler(this.mnuMenuFacture_Click);
            // 
            // mnuSales
            // 
            this.mnuSales.Name = "mnuSales";
            this.mnuSales.Text = "Selling Expenses";
            this.mnuSales.Click += new System.EventHandler(this.mnuSales_Click);
            // 
            // mnuReport
            // 
            this.mnuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCFSheet,
            this.mnuPosting,
            this.mnuChangeCreditGenNO,
            this.mnuChangeSOCredit});
            this.mnuReport.Name = "mnuReport";
            this.mnuReport.Text = "Reports";
            // 
            // mnuCFSheet
            // 
            this.mnuCFSheet.Name = "mnuCFSheet";
            this.mnuCFSheet.Text = "Cash-Flow Statement";
            this.mnuCFSheet.Click += new System.EventHandler(this.mnuCFSheet_Click);
            // 
            // mnuPosting
            // 
            this.mnuPosting.Name = "mnuPosting";
            this.mnuPosting.Text = "Posting Report";
            this.mnuPosting.Click += new System.EventHandler(this.mnuPosting_Click);
            // 
            // mnuChangeCreditGenNO
            // 
            this.mnuChangeCreditGenNO.Name = "mnuChangeCreditGenNO";
            this.mnuChangeCreditGenNO.Text = "Account Rate Change";
            this.mnuChangeCreditGenNO.Click += new System.EventHandler(this.mnuChangeCreditGenNO_Click);
            // 
            // mnuChangeSOCredit
            // 
            this.mnuChangeSOCredit.Name = "mnuChangeSOCredit";
            this.mnuChangeSOCredit.Text = "Customer Rate Change";
            this.mnuChangeSOCredit.Click += new System.EventHandler(this.mnuChangeSOCredit_Click);
            // 
            // mnuInvoice
            // 
            this.mnuInvoice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoadPOQuery,
            this.mnuPOPaymentQuery,
            this.mnuSOPaymentQuery});
            this.mnuInvoice.Name = "mnuInvoice";
            this.mnuInvoice.Text = "Invoices";
            // 
            // mnuLoadPOQuery
            // 
            this.mnuLoadPOQuery.Name = "mnuLoadPOQuery";
            this.mnuLoadPOQuery.Text = "Purchase Orders";
            this.mnuLoadPOQuery.Click += new System.EventHandler(this.mnuLoadPOQuery_Click);
            // 
            // mnuPOPaymentQuery
            // 
            this.mnuPOPaymentQuery.Name = "mnuPOPaymentQuery";
            this.mnuPOPaymentQuery.Text = "Supplier Payments";
            this.mnuPOPaymentQuery.Click += new System.EventHandler(this.mnuPOPaymentQuery_Click);
            // 
            // mnuSOPaymentQuery
            // 
            this.mnuSOPaymentQuery.Name = "mnuSOPaymentQuery";
            this.mnuSOPaymentQuery.Text = "Customer Receipts";
            this.mnuSOPaymentQuery.Click += new System.EventHandler(this.mnuSOPaymentQuery_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(784, 541);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Account System";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuBase;
        private System.Windows.Forms.ToolStripMenuItem mnuCurrency;
        private System.Windows.Forms.ToolStripMenuItem mnuExplanation;
        private System.Windows.Forms.ToolStripMenuItem mnuPayment;
        private System.Windows.Forms.ToolStripMenuItem mnuCF;
        private System.Windows.Forms.ToolStripMenuItem mnuItemMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuVoucher;
        private System.Windows.Forms.ToolStripMenuItem mnuVoucherQuery;
        private System.Windows.Forms.ToolStripMenuItem mnuStatement;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance;
        private System.Windows.Forms.ToolStripMenuItem mnuIncome;
        private System.Windows.Forms.ToolStripMenuItem mnuMenuFacture;
        private System.Windows.Forms.ToolStripMenuItem mnuSales;
        private System.Windows.Forms.ToolStripMenuItem mnuReport;
        private System.Windows.Forms.ToolStripMenuItem mnuCFSheet;
        private System.Windows.Forms.ToolStripMenuItem mnuPosting;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeCreditGenNO;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeSOCredit;
        private System.Windows.Forms.ToolStripMenuItem mnuInvoice;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadPOQuery;
        private System.Windows.Forms.ToolStripMenuItem mnuPOPaymentQuery;
        private System.Windows.Forms.ToolStripMenuItem mnuSOPaymentQuery;
    }
}
