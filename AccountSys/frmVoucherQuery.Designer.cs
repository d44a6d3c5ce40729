namespace AccountSys
{
    partial class frmVoucherQuery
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
            this.Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.VoucherType_label = new System.Windows.Forms.Label();
            this.VoucherType = new System.Windows.Forms.ComboBox();
            this.VoucherNO_label = new System.Windows.Forms.Label();
            this.VoucherNO1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.VoucherNO2 = new System.Windows.Forms.TextBox();
            this.AccountDate_label = new System.Windows.Forms.Label();
            this.BeginDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.CheckOnly = new System.Windows.Forms.CheckBox();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.Location = new System.Drawing.Point(24, 22);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(125, 20);
            this.Title.TabIndex = 0;
            this.Title.Text = "Voucher Query";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(396, 40);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.VoucherType_label);
            this.groupBox1.Controls.Add(this.VoucherType);
            this.groupBox1.Controls.Add(this.VoucherNO_label);
            this.groupBox1.Controls.Add(this.VoucherNO1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.VoucherNO2);
            this.groupBox1.Controls.Add(this.AccountDate_label);
            this.groupBox1.Controls.Add(this.BeginDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.EndDate);
            this.groupBox1.Controls.Add(this.CheckOnly);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 148);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // VoucherType_label
            // 
            this.VoucherType_label.AutoSize = true;
            this.VoucherType_label.Location = new System.Drawing.Point(16, 26);
            this.VoucherType_label.Name = "VoucherType_label";
            this.VoucherType_label.Size = new System.Drawing.Size(70, 13);
            this.VoucherType_label.TabIndex = 0;
            this.VoucherType_label.Text = "Voucher type";
            // 
            // VoucherType
            // 
            this.VoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VoucherType.FormattingEnabled = true;
            this.VoucherType.Location = new System.Drawing.Point(120, 22);
            this.VoucherType.Name = "VoucherType";
            this.VoucherType.Size = new System.Drawing.Size(256, 21);
            this.VoucherType.TabIndex = 1;
            // 
            // VoucherNO_label
            // 
            this.VoucherNO_label.AutoSize = true;
            this.VoucherNO_label.Location = new System.Drawing.Point(16, 56);
            this.VoucherNO_label.Name = "VoucherNO_label";
            this.VoucherNO_label.Size = new System.Drawing.Size(64, 13);
            this.VoucherNO_label.TabIndex = 2;
            this.VoucherNO_label.Text = "Voucher no.";
            // 
            // VoucherNO1
            // 
            this.VoucherNO1.Location = new System.Drawing.Point(120, 52);
            this.VoucherNO1.Name = "VoucherNO1";
            this.VoucherNO1.Size = new System.Drawing.Size(112, 20);
            this.VoucherNO1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(241, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "~";
            // 
            // VoucherNO2
            // 
            this.VoucherNO2.Location = new System.Drawing.Point(264, 52);
            this.VoucherNO2.Name = "VoucherNO2";
            this.VoucherNO2.Size = new System.Drawing.Size(112, 20);
            this.VoucherNO2.TabIndex = 5;
            // 
            // AccountDate_label
            // 
            this.AccountDate_label.AutoSize = true;
            this.AccountDate_label.Location = new System.Drawing.Point(16, 86);
            this.AccountDate_label.Name = "AccountDate_label";
            this.AccountDate_label.Size = new System.Drawing.Size(70, 13);
            this.AccountDate_label.TabIndex = 6;
            this.AccountDate_label.Text = "Account date";
            // 
            // BeginDate
            // 
            this.BeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.BeginDate.Location = new System.Drawing.Point(120, 82);
            this.BeginDate.Name = "BeginDate";
            this.BeginDate.Size = new System.Drawing.Size(112, 20);
            this.BeginDate.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(241, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "~";
            // 
            // EndDate
            // 
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.EndDate.Location = new System.Drawing.Point(264, 82);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(112, 20);
            this.EndDate.TabIndex = 9;
            // 
            // CheckOnly
            // 
            this.CheckOnly.AutoSize = true;
            this.CheckOnly.Location = new System.Drawing.Point(120, 114);
            this.CheckOnly.Name = "CheckOnly";
            this.CheckOnly.Size = new System.Drawing.Size(137, 17);
            this.CheckOnly.TabIndex = 10;
            this.CheckOnly.Text = "Checked vouchers only";
            this.CheckOnly.UseVisualStyleBackColor = true;
            // 
            // cmdQuery
            // 
            this.cmdQuery.Location = new System.Drawing.Point(240, 218);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(80, 27);
            this.cmdQuery.TabIndex = 3;
            this.cmdQuery.Text = "&Query";
            this.cmdQuery.UseVisualStyleBackColor = true;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(328, 218);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(80, 27);
            this.cmdExit.TabIndex = 4;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmVoucherQuery
            // 
            this.AcceptButton = this.cmdQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 257);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdQuery);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVoucherQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Voucher Query";
            this.Load += new System.EventHandler(this.frmVoucherQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVoucherQuery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label VoucherType_label;
        private System.Windows.Forms.ComboBox VoucherType;
        private System.Windows.Forms.Label VoucherNO_label;
        private System.Windows.Forms.TextBox VoucherNO1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox VoucherNO2;
        private System.Windows.Forms.Label AccountDate_label;
        private System.Windows.Forms.DateTimePicker BeginDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.CheckBox CheckOnly;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdExit;
    }
}
