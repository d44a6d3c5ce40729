namespace AccountSys.Account
{
    partial class frmBalance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBalance));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Year1 = new System.Windows.Forms.ComboBox();
            this.rbnMonth = new System.Windows.Forms.RadioButton();
            this.Year = new System.Windows.Forms.ComboBox();
            this.Month2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Year_label = new System.Windows.Forms.Label();
            this.Month_label = new System.Windows.Forms.Label();
            this.month1 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CFNum = new System.Windows.Forms.ComboBox();
            this.Currency_label = new System.Windows.Forms.Label();
            this.CurrencyID = new System.Windows.Forms.ComboBox();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbnPeriod = new System.Windows.Forms.RadioButton();
            this.Period_label = new System.Windows.Forms.Label();
            this.Period1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Period1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.Year1);
            this.groupBox2.Controls.Add(this.rbnMonth);
            this.groupBox2.Controls.Add(this.Year);
            this.groupBox2.Controls.Add(this.Month2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.Year_label);
            this.groupBox2.Controls.Add(this.Month_label);
            this.groupBox2.Controls.Add(this.month1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // Year1
            // 
            this.Year1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Year1.FormattingEnabled = true;
            this.Year1.Items.AddRange(new object[] {
            resources.GetString("Year1.Items"),
            resources.GetString("Year1.Items1"),
            resources.GetString("Year1.Items2"),
            resources.GetString("Year1.Items3"),
            resources.GetString("Year1.Items4"),
            resources.GetString("Year1.Items5"),
            resources.GetString("Year1.Items6"),
            resources.GetString("Year1.Items7")});
            resources.ApplyResources(this.Year1, "Year1");
            this.Year1.Name = "Year1";
            // 
            // rbnMonth
            // 
            resources.ApplyResources(this.rbnMonth, "rbnMonth");
            this.rbnMonth.Name = "rbnMonth";
            this.rbnMonth.TabStop = true;
            this.rbnMonth.UseVisualStyleBackColor = true;
            this.rbnMonth.CheckedChanged += new System.EventHandler(this.rbnMonth_CheckedChanged);
            // 
            // Year
            // 
            this.Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Year.FormattingEnabled = true;
            this.Year.Items.AddRange(new object[] {
            resources.GetString("Year.Items"),
            resources.GetString("Year.Items1"),
            resources.GetString("Year.Items2"),
            resources.GetString("Year.Items3"),
            resources.GetString("Year.Items4"),
            resources.GetString("Year.Items5"),
            resources.GetString("Year.Items6"),
            resources.GetString("Year.Items7")});
            resources.ApplyResources(this.Year, "Year");
            this.Year.Name = "Year";
            // 
            // Month2
            // 
            this.Month2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Month2.FormattingEnabled = true;
            this.Month2.Items.AddRange(new object[] {
            resources.GetString("Month2.Items"),
            resources.GetString("Month2.Items1"),
            resources.GetString("Month2.Items2"),
            resources.GetString("Month2.Items3"),
            resources.GetString("Month2.Items4"),
            resources.GetString("Month2.Items5"),
            resources.GetString("Month2.Items6"),
            resources.GetString("Month2.Items7"),
            resources.GetString("Month2.Items8"),
            resources.GetString("Month2.Items9"),
            resources.GetString("Month2.Items10"),
            resources.GetString("Month2.Items11")});
            resources.ApplyResources(this.Month2, "Month2");
            this.Month2.Name = "Month2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Year_label
            // 
            resources.ApplyResources(this.Year_label, "Year_label");
            this.Year_label.Name = "Year_label";
            // 
            // Month_label
            // 
            resources.ApplyResources(this.Month_label, "Month_label");
            this.Month_label.Name = "Month_label";
            // 
            // month1
            // 
            this.month1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.month1.FormattingEnabled = true;
            this.month1.Items.AddRange(new object[] {
            resources.GetString("month1.Items"),
            resources.GetString("month1.Items1"),
            resources.GetString("month1.Items2"),
            resources.GetString("month1.Items3"),
            resources.GetString("month1.Items4"),
            resources.GetString("month1.Items5"),
            resources.GetString("month1.Items6"),
            resources.GetString("month1.Items7"),
            resources.GetString("month1.Items8"),
            resources.GetString("month1.Items9"),
            resources.GetString("month1.Items10"),
            resources.GetString("month1.Items11")});
            resources.ApplyResources(this.month1, "month1");
            this.month1.Name = "month1";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.CFNum);
            this.groupBox4.Controls.Add(this.Currency_label);
            this.groupBox4.Controls.Add(this.CurrencyID);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // CFNum
            // 
            this.CFNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CFNum.FormattingEnabled = true;
            resources.ApplyResources(this.CFNum, "CFNum");
            this.CFNum.Name = "CFNum";
            // 
            // Currency_label
            // 
            resources.ApplyResources(this.Currency_label, "Currency_label");
            this.Currency_label.Name = "Currency_label";
            // 
            // CurrencyID
            // 
            this.CurrencyID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurrencyID.FormattingEnabled = true;
            resources.ApplyResources(this.CurrencyID, "CurrencyID");
            this.CurrencyID.Name = "CurrencyID";
            // 
            // cmdExit
            // 
            resources.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbnPeriod);
            this.groupBox1.Controls.Add(this.Period_label);
            this.groupBox1.Controls.Add(this.Period1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbnPeriod
            // 
            resources.ApplyResources(this.rbnPeriod, "rbnPeriod");
            this.rbnPeriod.Name = "rbnPeriod";
            this.rbnPeriod.TabStop = true;
            this.rbnPeriod.UseVisualStyleBackColor = true;
            this.rbnPeriod.CheckedChanged += new System.EventHandler(this.rbnPeriod_CheckedChanged);
            // 
            // Period_label
            // 
            resources.ApplyResources(this.Period_label, "Period_label");
            this.Period_label.Name = "Period_label";
            // 
            // Period1
            // 
            resources.ApplyResources(this.Period1, "Period1");
            this.Period1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Period1.Name = "Period1";
            // 
            // frmBalance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBalance";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBalance_KeyDown);
            this.Load += new System.EventHandler(this.frmBalance_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Period1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbnMonth;
        private System.Windows.Forms.ComboBox Year;
        private System.Windows.Forms.ComboBox Month2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Year_label;
        private System.Windows.Forms.Label Month_label;
        private System.Windows.Forms.ComboBox month1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CFNum;
        private System.Windows.Forms.Label Currency_label;
        private System.Windows.Forms.ComboBox CurrencyID;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbnPeriod;
        private System.Windows.Forms.Label Period_label;
        private System.Windows.Forms.NumericUpDown Period1;
        private System.Windows.Forms.ComboBox Year1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
    }
}
