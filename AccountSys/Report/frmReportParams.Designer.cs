namespace AccountSys.Report
{
    partial class frmReportParams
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
            this.BeginDate_label = new System.Windows.Forms.Label();
            this.BeginDate = new System.Windows.Forms.DateTimePicker();
            this.EndDate_label = new System.Windows.Forms.Label();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.CurrencyID_label = new System.Windows.Forms.Label();
            this.CurrencyID = new System.Windows.Forms.ComboBox();
            this.TypeNumber_label = new System.Windows.Forms.Label();
            this.TypeNumber = new System.Windows.Forms.ComboBox();
            this.Code_label = new System.Windows.Forms.Label();
            this.Code = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BeginDate_label
            // 
            this.BeginDate_label.AutoSize = true;
            this.BeginDate_label.Location = new System.Drawing.Point(12, 16);
            this.BeginDate_label.Name = "BeginDate_label";
            this.BeginDate_label.Text = "Date";
            // 
            // BeginDate
            // 
            this.BeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.BeginDate.Location = new System.Drawing.Point(100, 12);
            this.BeginDate.Name = "BeginDate";
            this.BeginDate.Size = new System.Drawing.Size(160, 20);
            this.BeginDate.TabIndex = 0;
            // 
            // EndDate_label
            // 
            this.EndDate_label.AutoSize = true;
            this.EndDate_label.Location = new System.Drawing.Point(12, 44);
            this.EndDate_label.Name = "EndDate_label";
            this.EndDate_label.Text = "To";
            // 
            // EndDate
            // 
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.EndDate.Location = new System.Drawing.Point(100, 40);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(160, 20);
            this.EndDate.TabIndex = 1;
            // 
            // CurrencyID_label
            // 
            this.CurrencyID_label.AutoSize = true;
            this.CurrencyID_label.Location = new System.Drawing.Point(12, 72);
            this.CurrencyID_label.Name = "CurrencyID_label";
            this.CurrencyID_label.Text = "Currency";
            // 
            // CurrencyID
            // 
            this.CurrencyID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurrencyID.Location = new System.Drawing.Point(100, 68);
            this.CurrencyID.Name = "CurrencyID";
            this.CurrencyID.Size = new System.Drawing.Size(160, 21);
            this.CurrencyID.TabIndex = 2;
            // 
            // TypeNumber_label
            // 
            this.TypeNumber_label.AutoSize = true;
            this.TypeNumber_label.Location = new System.Drawing.Point(12, 100);
            this.TypeNumber_label.Name = "TypeNumber_label";
            this.TypeNumber_label.Text = "Amounts";
            // 
            // TypeNumber
            // 
            this.TypeNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeNumber.Location = new System.Drawing.Point(100, 96);
            this.TypeNumber.Name = "TypeNumber";
            this.TypeNumber.Size = new System.Drawing.Size(160, 21);
            this.TypeNumber.TabIndex = 3;
            // 
            // Code_label
            // 
            this.Code_label.AutoSize = true;
            this.Code_label.Location = new System.Drawing.Point(12, 128);
            this.Code_label.Name = "Code_label";
            // 
            // Code
            // 
            this.Code.Location = new System.Drawing.Point(100, 124);
            this.Code.Name = "Code";
            this.Code.Size = new System.Drawing.Size(160, 20);
            this.Code.TabIndex = 4;
            this.Code.DoubleClick += new System.EventHandler(this.Code_DoubleClick);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(104, 160);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.Location = new System.Drawing.Point(185, 160);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(75, 23);
            this.cmdExit.TabIndex = 6;
            this.cmdExit.Text = "Exit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmReportParams
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new System.Drawing.Size(276, 196);
            this.Controls.Add(this.BeginDate_label);
            this.Controls.Add(this.BeginDate);
            this.Controls.Add(this.EndDate_label);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.CurrencyID_label);
            this.Controls.Add(this.CurrencyID);
            this.Controls.Add(this.TypeNumber_label);
            this.Controls.Add(this.TypeNumber);
            this.Controls.Add(this.Code_label);
            this.Controls.Add(this.Code);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label BeginDate_label;
        private System.Windows.Forms.DateTimePicker BeginDate;
        private System.Windows.Forms.Label EndDate_label;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.Label CurrencyID_label;
        private System.Windows.Forms.ComboBox CurrencyID;
        private System.Windows.Forms.Label TypeNumber_label;
        private System.Windows.Forms.ComboBox TypeNumber;
        private System.Windows.Forms.Label Code_label;
        private System.Windows.Forms.TextBox Code;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdExit;
    }
}
