namespace AccountSys
{
    partial class frmVoucher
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle taxRateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle debitAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle lenderAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle debitCurrencyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle lenderCurrencyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.VoucherType_label = new System.Windows.Forms.Label();
            this.VoucherType = new System.Windows.Forms.TextBox();
            this.VoucherNO_label = new System.Windows.Forms.Label();
            this.VoucherNO = new System.Windows.Forms.TextBox();
            this.AccountDate_label = new System.Windows.Forms.Label();
            this.AccountDate = new System.Windows.Forms.TextBox();
            this.DetailNum_label = new System.Windows.Forms.Label();
            this.DetailNum = new System.Windows.Forms.TextBox();
            this.State_label = new System.Windows.Forms.Label();
            this.State = new System.Windows.Forms.TextBox();
            this.ExplanationType_label = new System.Windows.Forms.Label();
            this.ExplanationType = new System.Windows.Forms.TextBox();
            this.ExplanationName = new System.Windows.Forms.TextBox();
            this.DepartmentID_label = new System.Windows.Forms.Label();
            this.DepartmentID = new System.Windows.Forms.TextBox();
            this.InputUser_label = new System.Windows.Forms.Label();
            this.InputUser = new System.Windows.Forms.TextBox();
            this.InputDate_label = new System.Windows.Forms.Label();
            this.InputDate = new System.Windows.Forms.TextBox();
            this.Checker_label = new System.Windows.Forms.Label();
            this.Checker = new System.Windows.Forms.TextBox();
            this.Approver_label = new System.Windows.Forms.Label();
            this.Approver = new System.Windows.Forms.TextBox();
            this.Poster_label = new System.Windows.Forms.Label();
            this.Poster = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.LineNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditGenNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubCreditGenNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubCreditName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrencyID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DebitAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LenderAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DebitCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LenderCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DebitTotal_label = new System.Windows.Forms.Label();
            this.DebitTotal = new System.Windows.Forms.TextBox();
            this.LenderTotal_label = new System.Windows.Forms.Label();
            this.LenderTotal = new System.Windows.Forms.TextBox();
            this.cmdExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.Location = new System.Drawing.Point(24, 22);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(70, 20);
            this.Title.TabIndex = 0;
            this.Title.Text = "Voucher";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(936, 40);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.VoucherType_label);
            this.groupBox1.Controls.Add(this.VoucherType);
            this.groupBox1.Controls.Add(this.VoucherNO_label);
            this.groupBox1.Controls.Add(this.VoucherNO);
            this.groupBox1.Controls.Add(this.AccountDate_label);
            this.groupBox1.Controls.Add(this.AccountDate);
            this.groupBox1.Controls.Add(this.DetailNum_label);
            this.groupBox1.Controls.Add(this.DetailNum);
            this.groupBox1.Controls.Add(this.State_label);
            this.groupBox1.Controls.Add(this.State);
            this.groupBox1.Controls.Add(this.ExplanationType_label);
            this.groupBox1.Controls.Add(this.ExplanationType);
            this.groupBox1.Controls.Add(this.ExplanationName);
            this.groupBox1.Controls.Add(this.DepartmentID_label);
            this.groupBox1.Controls.Add(this.DepartmentID);
            this.groupBox1.Controls.Add(this.InputUser_label);
            this.groupBox1.Controls.Add(this.InputUser);
            this.groupBox1.Controls.Add(this.InputDate_label);
            this.groupBox1.Controls.Add(this.InputDate);
            this.groupBox1.Controls.Add(this.Checker_label);
            this.groupBox1.Controls.Add(this.Checker);
            this.groupBox1.Controls.Add(this.Approver_label);
            this.groupBox1.Controls.Add(this.Approver);
            this.groupBox1.Controls.Add(this.Poster_label);
            this.groupBox1.Controls.Add(this.Poster);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(936, 112);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // VoucherType_label
            // 
            this.VoucherType_label.AutoSize = true;
            this.VoucherType_label.Location = new System.Drawing.Point(12, 24);
            this.VoucherType_label.Name = "VoucherType_label";
            this.VoucherType_label.Size = new System.Drawing.Size(72, 13);
            this.VoucherType_label.TabIndex = 0;
            this.VoucherType_label.Text = "Voucher type";
            // 
            // VoucherType
            // 
            this.VoucherType.Location = new System.Drawing.Point(84, 20);
            this.VoucherType.Name = "VoucherType";
            this.VoucherType.ReadOnly = true;
            this.VoucherType.Size = new System.Drawing.Size(104, 20);
            this.VoucherType.TabIndex = 1;
            // 
            // VoucherNO_label
            // 
            this.VoucherNO_label.AutoSize = true;
            this.VoucherNO_label.Location = new System.Drawing.Point(196, 24);
            this.VoucherNO_label.Name = "VoucherNO_label";
            this.VoucherNO_label.Size = new System.Drawing.Size(66, 13);
            this.VoucherNO_label.TabIndex = 2;
            this.VoucherNO_label.Text = "Voucher no.";
            // 
            // VoucherNO
            // 
            this.VoucherNO.Location = new System.Drawing.Point(268, 20);
            this.VoucherNO.Name = "VoucherNO";
            this.VoucherNO.ReadOnly = true;
            this.VoucherNO.Size = new System.Drawing.Size(104, 20);
            this.VoucherNO.TabIndex = 3;
            // 
            // AccountDate_label
            // 
            this.AccountDate_label.AutoSize = true;
            this.AccountDate_label.Location = new System.Drawing.Point(380, 24);
            this.AccountDate_label.Name = "AccountDate_label";
            this.AccountDate_label.Size = new System.Drawing.Size(72, 13);
            this.AccountDate_label.TabIndex = 4;
            this.AccountDate_label.Text = "Account date";
            // 
            // AccountDate
            // 
            this.AccountDate.Location = new System.Drawing.Point(452, 20);
            this.AccountDate.Name = "AccountDate";
            this.AccountDate.ReadOnly = true;
            this.AccountDate.Size = new System.Drawing.Size(104, 20);
            this.AccountDate.TabIndex = 5;
            // 
            // DetailNum_label
            // 
            this.DetailNum_label.AutoSize = true;
            this.DetailNum_label.Location = new System.Drawing.Point(564, 24);
            this.DetailNum_label.Name = "DetailNum_label";
            this.DetailNum_label.Size = new System.Drawing.Size(66, 13);
            this.DetailNum_label.TabIndex = 6;
            this.DetailNum_label.Text = "Attachments";
            // 
            // DetailNum
            // 
            this.DetailNum.Location = new System.Drawing.Point(636, 20);
            this.DetailNum.Name = "DetailNum";
            this.DetailNum.ReadOnly = true;
            this.DetailNum.Size = new System.Drawing.Size(104, 20);
            this.DetailNum.TabIndex = 7;
            // 
            // State_label
            // 
            this.State_label.AutoSize = true;
            this.State_label.Location = new System.Drawing.Point(748, 24);
            this.State_label.Name = "State_label";
            this.State_label.Size = new System.Drawing.Size(30, 13);
            this.State_label.TabIndex = 8;
            this.State_label.Text = "State";
            // 
            // State
            // 
            this.State.Location = new System.Drawing.Point(820, 20);
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.Size = new System.Drawing.Size(104, 20);
            this.State.TabIndex = 9;
            // 
            // ExplanationType_label
            // 
            this.ExplanationType_label.AutoSize = true;
            this.ExplanationType_label.Location = new System.Drawing.Point(12, 54);
            this.ExplanationType_label.Name = "ExplanationType_label";
            this.ExplanationType_label.Size = new System.Drawing.Size(66, 13);
            this.ExplanationType_label.TabIndex = 10;
            this.ExplanationType_label.Text = "Explanation";
            // 
            // ExplanationType
            // 
            this.ExplanationType.Location = new System.Drawing.Point(84, 50);
            this.ExplanationType.Name = "ExplanationType";
            this.ExplanationType.ReadOnly = true;
            this.ExplanationType.Size = new System.Drawing.Size(50, 20);
            this.ExplanationType.TabIndex = 11;
            // 
            // ExplanationName
            // 
            this.ExplanationName.Location = new System.Drawing.Point(140, 50);
            this.ExplanationName.Name = "ExplanationName";
            this.ExplanationName.ReadOnly = true;
            this.ExplanationName.Size = new System.Drawing.Size(596, 20);
            this.ExplanationName.TabIndex = 12;
            // 
            // DepartmentID_label
            // 
            this.DepartmentID_label.AutoSize = true;
            this.DepartmentID_label.Location = new System.Drawing.Point(748, 54);
            this.DepartmentID_label.Name = "DepartmentID_label";
            this.DepartmentID_label.Size = new System.Drawing.Size(60, 13);
            this.DepartmentID_label.TabIndex = 13;
            this.DepartmentID_label.Text = "Department";
            // 
            // DepartmentID
            // 
            this.DepartmentID.Location = new System.Drawing.Point(820, 50);
            this.DepartmentID.Name = "DepartmentID";
            this.DepartmentID.ReadOnly = true;
            this.DepartmentID.Size = new System.Drawing.Size(104, 20);
            this.DepartmentID.TabIndex = 14;
            // 
            // InputUser_label
            // 
            this.InputUser_label.AutoSize = true;
            this.InputUser_label.Location = new System.Drawing.Point(12, 84);
            this.InputUser_label.Name = "InputUser_label";
            this.InputUser_label.Size = new System.Drawing.Size(60, 13);
            this.InputUser_label.TabIndex = 15;
            this.InputUser_label.Text = "Input user";
            // 
            // InputUser
            // 
            this.InputUser.Location = new System.Drawing.Point(84, 80);
            this.InputUser.Name = "InputUser";
            this.InputUser.ReadOnly = true;
            this.InputUser.Size = new System.Drawing.Size(104, 20);
            this.InputUser.TabIndex = 16;
            // 
            // InputDate_label
            // 
            this.InputDate_label.AutoSize = true;
            this.InputDate_label.Location = new System.Drawing.Point(196, 84);
            this.InputDate_label.Name = "InputDate_label";
            this.InputDate_label.Size = new System.Drawing.Size(60, 13);
            this.InputDate_label.TabIndex = 17;
            this.InputDate_label.Text = "Input date";
            // 
            // InputDate
            // 
            this.InputDate.Location = new System.Drawing.Point(268, 80);
            this.InputDate.Name = "InputDate";
            this.InputDate.ReadOnly = true;
            this.InputDate.Size = new System.Drawing.Size(104, 20);
            this.InputDate.TabIndex = 18;
            // 
            // Checker_label
            // 
            this.Checker_label.AutoSize = true;
            this.Checker_label.Location = new System.Drawing.Point(380, 84);
            this.Checker_label.Name = "Checker_label";
            this.Checker_label.Size = new System.Drawing.Size(42, 13);
            this.Checker_label.TabIndex = 19;
            this.Checker_label.Text = "Checker";
            // 
            // Checker
            // 
            this.Checker.Location = new System.Drawing.Point(452, 80);
            this.Checker.Name = "Checker";
            this.Checker.ReadOnly = true;
            this.Checker.Size = new System.Drawing.Size(104, 20);
            this.Checker.TabIndex = 20;
            // 
            // Approver_label
            // 
            this.Approver_label.AutoSize = true;
            this.Approver_label.Location = new System.Drawing.Point(564, 84);
            this.Approver_label.Name = "Approver_label";
            this.Approver_label.Size = new System.Drawing.Size(48, 13);
            this.Approver_label.TabIndex = 21;
            this.Approver_label.Text = "Approver";
            // 
            // Approver
            // 
            this.Approver.Location = new System.Drawing.Point(636, 80);
            this.Approver.Name = "Approver";
            this.Approver.ReadOnly = true;
            this.Approver.Size = new System.Drawing.Size(104, 20);
            this.Approver.TabIndex = 22;
            // 
            // Poster_label
            // 
            this.Poster_label.AutoSize = true;
            this.Poster_label.Location = new System.Drawing.Point(748, 84);
            this.Poster_label.Name = "Poster_label";
            this.Poster_label.Size = new System.Drawing.Size(36, 13);
            this.Poster_label.TabIndex = 23;
            this.Poster_label.Text = "Poster";
            // 
            // Poster
            // 
            this.Poster.Location = new System.Drawing.Point(820, 80);
            this.Poster.Name = "Poster";
            this.Poster.ReadOnly = true;
            this.Poster.Size = new System.Drawing.Size(104, 20);
            this.Poster.TabIndex = 24;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNumber,
            this.CreditGenNO,
            this.CreditName,
            this.SubCreditGenNO,
            this.SubCreditName,
            this.CFNO,
            this.CFName,
            this.CurrencyID,
            this.TaxRate,
            this.DebitAmount,
            this.LenderAmount,
            this.DebitCurrency,
            this.LenderCurrency,
            this.Remark,
            this.ItemNumber,
            this.CompanyCode});
            this.dataGridView1.Location = new System.Drawing.Point(12, 180);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(936, 320);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // LineNumber
            // 
            this.LineNumber.DataPropertyName = "LineNumber";
            this.LineNumber.HeaderText = "Line";
            this.LineNumber.Name = "LineNumber";
            this.LineNumber.ReadOnly = true;
            this.LineNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LineNumber.Width = 40;
            // 
            // CreditGenNO
            // 
            this.CreditGenNO.DataPropertyName = "CreditGenNO";
            this.CreditGenNO.HeaderText = "Account";
            this.CreditGenNO.Name = "CreditGenNO";
            this.CreditGenNO.ReadOnly = true;
            this.CreditGenNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CreditGenNO.Width = 80;
            // 
            // CreditName
            // 
            this.CreditName.DataPropertyName = "CreditName";
            this.CreditName.HeaderText = "Account Name";
            this.CreditName.Name = "CreditName";
            this.CreditName.ReadOnly = true;
            this.CreditName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CreditName.Width = 130;
            // 
            // SubCreditGenNO
            // 
            this.SubCreditGenNO.DataPropertyName = "SubCreditGenNO";
            this.SubCreditGenNO.HeaderText = "Sub-account";
            this.SubCreditGenNO.Name = "SubCreditGenNO";
            this.SubCreditGenNO.ReadOnly = true;
            this.SubCreditGenNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SubCreditGenNO.Width = 80;
            // 
            // SubCreditName
            // 
            this.SubCreditName.DataPropertyName = "SubCreditName";
            this.SubCreditName.HeaderText = "Sub-account Name";
            this.SubCreditName.Name = "SubCreditName";
            this.SubCreditName.ReadOnly = true;
            this.SubCreditName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SubCreditName.Width = 130;
            // 
            // CFNO
            // 
            this.CFNO.DataPropertyName = "CFNO";
            this.CFNO.HeaderText = "Cash Flow";
            this.CFNO.Name = "CFNO";
            this.CFNO.ReadOnly = true;
            this.CFNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFNO.Width = 60;
            // 
            // CFName
            // 
            this.CFName.DataPropertyName = "CFName";
            this.CFName.HeaderText = "Cash Flow Name";
            this.CFName.Name = "CFName";
            this.CFName.ReadOnly = true;
            this.CFName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFName.Width = 110;
            // 
            // CurrencyID
            // 
            this.CurrencyID.DataPropertyName = "CurrencyID";
            this.CurrencyID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.CurrencyID.HeaderText = "Currency";
            this.CurrencyID.Name = "CurrencyID";
            this.CurrencyID.ReadOnly = true;
            this.CurrencyID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrencyID.Width = 70;
            // 
            // TaxRate
            // 
            this.TaxRate.DataPropertyName = "TaxRate";
            taxRateStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            taxRateStyle.Format = "N6";
            this.TaxRate.DefaultCellStyle = taxRateStyle;
            this.TaxRate.HeaderText = "Rate";
            this.TaxRate.Name = "TaxRate";
            this.TaxRate.ReadOnly = true;
            this.TaxRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TaxRate.Width = 70;
            // 
            // DebitAmount
            // 
            this.DebitAmount.DataPropertyName = "DebitAmount";
            debitAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DebitAmount.DefaultCellStyle = debitAmountStyle;
            this.DebitAmount.HeaderText = "Debit";
            this.DebitAmount.Name = "DebitAmount";
            this.DebitAmount.ReadOnly = true;
            this.DebitAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DebitAmount.Width = 100;
            // 
            // LenderAmount
            // 
            this.LenderAmount.DataPropertyName = "LenderAmount";
            lenderAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LenderAmount.DefaultCellStyle = lenderAmountStyle;
            this.LenderAmount.HeaderText = "Credit";
            this.LenderAmount.Name = "LenderAmount";
            this.LenderAmount.ReadOnly = true;
            this.LenderAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LenderAmount.Width = 100;
            // 
            // DebitCurrency
            // 
            this.DebitCurrency.DataPropertyName = "DebitCurrency";
            debitCurrencyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DebitCurrency.DefaultCellStyle = debitCurrencyStyle;
            this.DebitCurrency.HeaderText = "Debit (Currency)";
            this.DebitCurrency.Name = "DebitCurrency";
            this.DebitCurrency.ReadOnly = true;
            this.DebitCurrency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DebitCurrency.Width = 100;
            // 
            // LenderCurrency
            // 
            this.LenderCurrency.DataPropertyName = "LenderCurrency";
            lenderCurrencyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LenderCurrency.DefaultCellStyle = lenderCurrencyStyle;
            this.LenderCurrency.HeaderText = "Credit (Currency)";
            this.LenderCurrency.Name = "LenderCurrency";
            this.LenderCurrency.ReadOnly = true;
            this.LenderCurrency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LenderCurrency.Width = 100;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Remark.Width = 150;
            // 
            // ItemNumber
            // 
            this.ItemNumber.DataPropertyName = "ItemNumber";
            this.ItemNumber.HeaderText = "Item";
            this.ItemNumber.Name = "ItemNumber";
            this.ItemNumber.ReadOnly = true;
            this.ItemNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemNumber.Width = 80;
            // 
            // CompanyCode
            // 
            this.CompanyCode.DataPropertyName = "CompanyCode";
            this.CompanyCode.HeaderText = "Company";
            this.CompanyCode.Name = "CompanyCode";
            this.CompanyCode.ReadOnly = true;
            this.CompanyCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CompanyCode.Width = 80;
            // 
            // DebitTotal_label
            // 
            this.DebitTotal_label.AutoSize = true;
            this.DebitTotal_label.Location = new System.Drawing.Point(12, 516);
            this.DebitTotal_label.Name = "DebitTotal_label";
            this.DebitTotal_label.Size = new System.Drawing.Size(58, 13);
            this.DebitTotal_label.TabIndex = 4;
            this.DebitTotal_label.Text = "Debit total";
            // 
            // DebitTotal
            // 
            this.DebitTotal.Location = new System.Drawing.Point(84, 512);
            this.DebitTotal.Name = "DebitTotal";
            this.DebitTotal.ReadOnly = true;
            this.DebitTotal.Size = new System.Drawing.Size(120, 20);
            this.DebitTotal.TabIndex = 5;
            this.DebitTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LenderTotal_label
            // 
            this.LenderTotal_label.AutoSize = true;
            this.LenderTotal_label.Location = new System.Drawing.Point(224, 516);
            this.LenderTotal_label.Name = "LenderTotal_label";
            this.LenderTotal_label.Size = new System.Drawing.Size(60, 13);
            this.LenderTotal_label.TabIndex = 6;
            this.LenderTotal_label.Text = "Credit total";
            // 
            // LenderTotal
            // 
            this.LenderTotal.Location = new System.Drawing.Point(296, 512);
            this.LenderTotal.Name = "LenderTotal";
            this.LenderTotal.ReadOnly = true;
            this.LenderTotal.Size = new System.Drawing.Size(120, 20);
            this.LenderTotal.TabIndex = 7;
            this.LenderTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(868, 509);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(80, 27);
            this.cmdExit.TabIndex = 8;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new System.Drawing.Size(960, 548);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.LenderTotal);
            this.Controls.Add(this.LenderTotal_label);
            this.Controls.Add(this.DebitTotal);
            this.Controls.Add(this.DebitTotal_label);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVoucher";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Voucher";
            this.Load += new System.EventHandler(this.frmVoucher_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVoucher_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label VoucherType_label;
        private System.Windows.Forms.TextBox VoucherType;
        private System.Windows.Forms.Label VoucherNO_label;
        private System.Windows.Forms.TextBox VoucherNO;
        private System.Windows.Forms.Label AccountDate_label;
        private System.Windows.Forms.TextBox AccountDate;
        private System.Windows.Forms.Label DetailNum_label;
        private System.Windows.Forms.TextBox DetailNum;
        private System.Windows.Forms.Label State_label;
        private System.Windows.Forms.TextBox State;
        private System.Windows.Forms.Label ExplanationType_label;
        private System.Windows.Forms.TextBox ExplanationType;
        private System.Windows.Forms.TextBox ExplanationName;
        private System.Windows.Forms.Label DepartmentID_label;
        private System.Windows.Forms.TextBox DepartmentID;
        private System.Windows.Forms.Label InputUser_label;
        private System.Windows.Forms.TextBox InputUser;
        private System.Windows.Forms.Label InputDate_label;
        private System.Windows.Forms.TextBox InputDate;
        private System.Windows.Forms.Label Checker_label;
        private System.Windows.Forms.TextBox Checker;
        private System.Windows.Forms.Label Approver_label;
        private System.Windows.Forms.TextBox Approver;
        private System.Windows.Forms.Label Poster_label;
        private System.Windows.Forms.TextBox Poster;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditGenNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubCreditGenNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubCreditName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFName;
        private System.Windows.Forms.DataGridViewComboBoxColumn CurrencyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DebitAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn LenderAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DebitCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn LenderCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyCode;
        private System.Windows.Forms.Label DebitTotal_label;
        private System.Windows.Forms.TextBox DebitTotal;
        private System.Windows.Forms.Label LenderTotal_label;
        private System.Windows.Forms.TextBox LenderTotal;
        private System.Windows.Forms.Button cmdExit;
    }
}
