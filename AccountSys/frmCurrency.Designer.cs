namespace AccountSys
{
    partial class frmCurrency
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCurrency));
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle beginDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle endDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle taxRateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdExit = new System.Windows.Forms.Button();
            this.TaxRate_label = new System.Windows.Forms.Label();
            this.TaxRate = new System.Windows.Forms.TextBox();
            this.cmdNew = new System.Windows.Forms.Button();
            this.CurrencyID_label = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CurrencyID2 = new System.Windows.Forms.ComboBox();
            this.CurrencyID2_label = new System.Windows.Forms.Label();
            this.CurrencyID1 = new System.Windows.Forms.ComboBox();
            this.CurrencyID1_label = new System.Windows.Forms.Label();
            this.CurrencyID = new System.Windows.Forms.ComboBox();
            this.LineNumber = new System.Windows.Forms.TextBox();
            this.EndDate_label = new System.Windows.Forms.Label();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.BeginDate_label = new System.Windows.Forms.Label();
            this.BeginDate = new System.Windows.Forms.DateTimePicker();
            this.QueryCurrency2 = new System.Windows.Forms.ComboBox();
            this.Title = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.LineNumber1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrencyID11 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CurrencyID22 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BeginDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxRate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.QueryDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.QueryCurrency1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // cmdExit
            // 
            resources.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // TaxRate_label
            // 
            resources.ApplyResources(this.TaxRate_label, "TaxRate_label");
            this.TaxRate_label.Name = "TaxRate_label";
            // 
            // TaxRate
            // 
            resources.ApplyResources(this.TaxRate, "TaxRate");
            this.TaxRate.Name = "TaxRate";
            this.TaxRate.TextChanged += new System.EventHandler(this.TaxRate_TextChanged);
            // 
            // cmdNew
            // 
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Tag = "1";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // CurrencyID_label
            // 
            resources.ApplyResources(this.CurrencyID_label, "CurrencyID_label");
            this.CurrencyID_label.Name = "CurrencyID_label";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Tag = "2";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Tag = "3";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CurrencyID2);
            this.groupBox1.Controls.Add(this.CurrencyID2_label);
            this.groupBox1.Controls.Add(this.CurrencyID1);
            this.groupBox1.Controls.Add(this.CurrencyID1_label);
            this.groupBox1.Controls.Add(this.CurrencyID);
            this.groupBox1.Controls.Add(this.LineNumber);
            this.groupBox1.Controls.Add(this.EndDate_label);
            this.groupBox1.Controls.Add(this.EndDate);
            this.groupBox1.Controls.Add(this.BeginDate_label);
            this.groupBox1.Controls.Add(this.BeginDate);
            this.groupBox1.Controls.Add(this.CurrencyID_label);
            this.groupBox1.Controls.Add(this.cmdDelete);
            this.groupBox1.Controls.Add(this.TaxRate);
            this.groupBox1.Controls.Add(this.TaxRate_label);
            this.groupBox1.Controls.Add(this.cmdSave);
            this.groupBox1.Controls.Add(this.cmdNew);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // CurrencyID2
            // 
            this.CurrencyID2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurrencyID2.FormattingEnabled = true;
            resources.ApplyResources(this.CurrencyID2, "CurrencyID2");
            this.CurrencyID2.Name = "CurrencyID2";
            // 
            // CurrencyID2_label
            // 
            resources.ApplyResources(this.CurrencyID2_label, "CurrencyID2_label");
            this.CurrencyID2_label.Name = "CurrencyID2_label";
            // 
            // CurrencyID1
            // 
            this.CurrencyID1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurrencyID1.FormattingEnabled = true;
            resources.ApplyResources(this.CurrencyID1, "CurrencyID1");
            this.CurrencyID1.Name = "CurrencyID1";
            // 
            // CurrencyID1_label
            // 
            resources.ApplyResources(this.CurrencyID1_label, "CurrencyID1_label");
            this.CurrencyID1_label.Name = "CurrencyID1_label";
            // 
            // CurrencyID
            // 
            this.CurrencyID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CurrencyID, "CurrencyID");
            this.CurrencyID.FormattingEnabled = true;
            this.CurrencyID.Name = "CurrencyID";
            // 
            // LineNumber
            // 
            resources.ApplyResources(this.LineNumber, "LineNumber");
            this.LineNumber.Name = "LineNumber";
            // 
            // EndDate_label
            // 
            resources.ApplyResources(this.EndDate_label, "EndDate_label");
            this.EndDate_label.Name = "EndDate_label";
            // 
            // EndDate
            // 
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate, "EndDate");
            this.EndDate.Name = "EndDate";
            // 
            // BeginDate_label
            // 
            resources.ApplyResources(this.BeginDate_label, "BeginDate_label");
            this.BeginDate_label.Name = "BeginDate_label";
            // 
            // BeginDate
            // 
            this.BeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.BeginDate, "BeginDate");
            this.BeginDate.Name = "BeginDate";
            // 
            // QueryCurrency2
            // 
            this.QueryCurrency2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.QueryCurrency2.FormattingEnabled = true;
            resources.ApplyResources(this.QueryCurrency2, "QueryCurrency2");
            this.QueryCurrency2.Name = "QueryCurrency2";
            // 
            // Title
            // 
            resources.ApplyResources(this.Title, "Title");
            this.Title.Name = "Title";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNumber1,
            this.CurrencyID11,
            this.CurrencyID22,
            this.BeginDate1,
            this.EndDate1,
            this.TaxRate1});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // LineNumber1
            // 
            this.LineNumber1.DataPropertyName = "LineNumber";
            resources.ApplyResources(this.LineNumber1, "LineNumber1");
            this.LineNumber1.Name = "LineNumber1";
            this.LineNumber1.ReadOnly = true;
            // 
            // CurrencyID11
            // 
            this.CurrencyID11.DataPropertyName = "CurrencyID1";
            this.CurrencyID11.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.CurrencyID11, "CurrencyID11");
            this.CurrencyID11.Name = "CurrencyID11";
            this.CurrencyID11.ReadOnly = true;
            this.CurrencyID11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // CurrencyID22
            // 
            this.CurrencyID22.DataPropertyName = "CurrencyID2";
            this.CurrencyID22.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.CurrencyID22, "CurrencyID22");
            this.CurrencyID22.Name = "CurrencyID22";
            this.CurrencyID22.ReadOnly = true;
            this.CurrencyID22.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CurrencyID22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // BeginDate1
            // 
            this.BeginDate1.DataPropertyName = "BeginDate";
            beginDateStyle.Format = "d";
            beginDateStyle.NullValue = null;
            this.BeginDate1.DefaultCellStyle = beginDateStyle;
            resources.ApplyResources(this.BeginDate1, "BeginDate1");
            this.BeginDate1.Name = "BeginDate1";
            this.BeginDate1.ReadOnly = true;
            this.BeginDate1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // EndDate1
            // 
            this.EndDate1.DataPropertyName = "EndDate";
            endDateStyle.Format = "d";
            endDateStyle.NullValue = null;
            this.EndDate1.DefaultCellStyle = endDateStyle;
            resources.ApplyResources(this.EndDate1, "EndDate1");
            this.EndDate1.Name = "EndDate1";
            this.EndDate1.ReadOnly = true;
            this.EndDate1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // TaxRate1
            // 
            this.TaxRate1.DataPropertyName = "TaxRate";
            taxRateStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            taxRateStyle.Format = "N6";
            taxRateStyle.NullValue = null;
            this.TaxRate1.DefaultCellStyle = taxRateStyle;
            resources.ApplyResources(this.TaxRate1, "TaxRate1");
            this.TaxRate1.Name = "TaxRate1";
            this.TaxRate1.ReadOnly = true;
            this.TaxRate1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdQuery);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.QueryCurrency2);
            this.groupBox2.Controls.Add(this.QueryDate);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.QueryCurrency1);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmdQuery
            // 
            resources.ApplyResources(this.cmdQuery, "cmdQuery");
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Tag = "4";
            this.cmdQuery.UseVisualStyleBackColor = true;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // QueryDate
            // 
            this.QueryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.QueryDate, "QueryDate");
            this.QueryDate.Name = "QueryDate";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // QueryCurrency1
            // 
            this.QueryCurrency1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.QueryCurrency1.FormattingEnabled = true;
            resources.ApplyResources(this.QueryCurrency1, "QueryCurrency1");
            this.QueryCurrency1.Name = "QueryCurrency1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmCurrency
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCurrency";
            this.ShowInTaskbar = false;
            this.Tag = "77";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCurrency_KeyDown);
            this.Load += new System.EventHandler(this.frmCurrency_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Label TaxRate_label;
        private System.Windows.Forms.TextBox TaxRate;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Label CurrencyID_label;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label EndDate_label;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.Label BeginDate_label;
        private System.Windows.Forms.DateTimePicker BeginDate;
        private System.Windows.Forms.TextBox LineNumber;
        private System.Windows.Forms.ComboBox CurrencyID;
        private System.Windows.Forms.ComboBox CurrencyID2;
        private System.Windows.Forms.Label CurrencyID2_label;
        private System.Windows.Forms.ComboBox CurrencyID1;
        private System.Windows.Forms.Label CurrencyID1_label;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox QueryCurrency2;
        private System.Windows.Forms.DateTimePicker QueryDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox QueryCurrency1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNumber1;
        private System.Windows.Forms.DataGridViewComboBoxColumn CurrencyID11;
        private System.Windows.Forms.DataGridViewComboBoxColumn CurrencyID22;
        private System.Windows.Forms.DataGridViewTextBoxColumn BeginDate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndDate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxRate1;
    }
}
