/*
 * A Windows Forms dialog for searching sales-order return records by voucher number, customer,
 * state and one of two date ranges. It shows matches in a read-only grid and, once a row is
 * confirmed, copies that record's header and detail into the SOReturnInfo behind mysoreturnInfo,
 * then closes with DialogResult.OK. The constructor binds the lookup lists first, and the Load
 * handler then sets the default filters. A query must pass an accounting-period check before
 * SOReturn_Query runs. The caller should read mysoreturnInfo only after ShowDialog returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccountSys;
using AccountSys.Invoice;
using AccDAL;
using AccModels;

namespace AccountSys.Invoice
{
	/// <summary>
	/// frmSOPaymentQuery
	/// </summary>
	public class frmSOPaymentQuery : System.Windows.Forms.Form
	{
		/// <summary>
		/// cmdOK_Click writes into the fields of this existing object rather than replacing it, so
		/// a caller that passed its own instance sees the results in that same object.
		/// </summary>
		public AccModels.SOReturnInfo mysoreturnInfo
		{
			get{return this.mySOReturnInfo;}
			set{this.mySOReturnInfo = value;}
		}
		private DCustomer myDCustomer = new DCustomer();
		private DSalesOrder myDSalesOrder = new DSalesOrder();
		private DParameter myDParameter = new DParameter();
		private DSOReturn myDSOReturn = new DSOReturn();
		private SOReturnInfo mySOReturnInfo = new SOReturnInfo();

        private System.Windows.Forms.Label State_label;
        private System.Windows.Forms.ComboBox State1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label Sum_label;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label CustomerID_label;
        private System.Windows.Forms.Label EndDate_label;
        private System.Windows.Forms.DateTimePicker EndDate1;
        private System.Windows.Forms.DateTimePicker BeginDate1;
        private System.Windows.Forms.TextBox VoucherNO1;
        private System.Windows.Forms.Label ReturnID_label;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.TextBox Sum;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker EndDate3;
        private System.Windows.Forms.DateTimePicker BeginDate3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox CustomerName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox CustomerCode;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn VoucherNO;
        private System.Windows.Forms.DataGridViewComboBoxColumn CustomerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnID;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSOPaymentQuery()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Must follow InitializeComponent because it binds the combo column and list created
			// there, and precede Load so the default state set in the Load handler has a populated
			// list to select from.
			Load_Combo();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSOPaymentQuery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.State_label = new System.Windows.Forms.Label();
            this.State1 = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.VoucherNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AccountDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ReturnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sum_label = new System.Windows.Forms.Label();
            this.cmdExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CustomerName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CustomerCode = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.EndDate3 = new System.Windows.Forms.DateTimePicker();
            this.BeginDate3 = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.CustomerID_label = new System.Windows.Forms.Label();
            this.EndDate_label = new System.Windows.Forms.Label();
            this.EndDate1 = new System.Windows.Forms.DateTimePicker();
            this.BeginDate1 = new System.Windows.Forms.DateTimePicker();
            this.VoucherNO1 = new System.Windows.Forms.TextBox();
            this.ReturnID_label = new System.Windows.Forms.Label();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.Sum = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // State_label
            // 
            resources.ApplyResources(this.State_label, "State_label");
            this.State_label.Name = "State_label";
            // 
            // State1
            // 
            this.State1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.State1.ForeColor = System.Drawing.Color.Black;
            this.State1.FormattingEnabled = true;
            resources.ApplyResources(this.State1, "State1");
            this.State1.Name = "State1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VoucherNO,
            this.CustomerID,
            this.AccountDate,
            this.InputDate,
            this.State,
            this.ReturnID});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // VoucherNO
            // 
            this.VoucherNO.DataPropertyName = "VoucherNO";
            resources.ApplyResources(this.VoucherNO, "VoucherNO");
            this.VoucherNO.Name = "VoucherNO";
            this.VoucherNO.ReadOnly = true;
            this.VoucherNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // CustomerID
            // 
            this.CustomerID.DataPropertyName = "CustomerID";
            this.CustomerID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.CustomerID, "CustomerID");
            this.CustomerID.Name = "CustomerID";
            this.CustomerID.ReadOnly = true;
            this.CustomerID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CustomerID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // AccountDate
            // 
            this.AccountDate.DataPropertyName = "VoucherDate";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.AccountDate.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.AccountDate, "AccountDate");
            this.AccountDate.Name = "AccountDate";
            this.AccountDate.ReadOnly = true;
            this.AccountDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // InputDate
            // 
            this.InputDate.DataPropertyName = "InputDate";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.InputDate.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.InputDate, "InputDate");
            this.InputDate.Name = "InputDate";
            this.InputDate.ReadOnly = true;
            this.InputDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // State
            // 
            this.State.DataPropertyName = "State";
            this.State.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.State, "State");
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ReturnID
            // 
            this.ReturnID.DataPropertyName = "ReturnID";
            resources.ApplyResources(this.ReturnID, "ReturnID");
            this.ReturnID.Name = "ReturnID";
            this.ReturnID.ReadOnly = true;
            // 
            // Sum_label
            // 
            resources.ApplyResources(this.Sum_label, "Sum_label");
            this.Sum_label.Name = "Sum_label";
            // 
            // cmdExit
            // 
            resources.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CustomerName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CustomerCode);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.EndDate3);
            this.groupBox1.Controls.Add(this.BeginDate3);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.State_label);
            this.groupBox1.Controls.Add(this.State1);
            this.groupBox1.Controls.Add(this.CustomerID_label);
            this.groupBox1.Controls.Add(this.EndDate_label);
            this.groupBox1.Controls.Add(this.EndDate1);
            this.groupBox1.Controls.Add(this.BeginDate1);
            this.groupBox1.Controls.Add(this.VoucherNO1);
            this.groupBox1.Controls.Add(this.ReturnID_label);
            this.groupBox1.Controls.Add(this.cmdClear);
            this.groupBox1.Controls.Add(this.cmdQuery);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // CustomerName
            // 
            resources.ApplyResources(this.CustomerName, "CustomerName");
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // CustomerCode
            // 
            this.CustomerCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.CustomerCode, "CustomerCode");
            this.CustomerCode.Name = "CustomerCode";
            this.CustomerCode.ReadOnly = true;
            this.CustomerCode.DoubleClick += new System.EventHandler(this.CustomerCode_DoubleClick);
            this.CustomerCode.TextChanged += new System.EventHandler(this.CustomerCode_TextChanged);
            this.CustomerCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerCode_KeyDown);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // EndDate3
            // 
            this.EndDate3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate3, "EndDate3");
            this.EndDate3.Name = "EndDate3";
            // 
            // BeginDate3
            // 
            this.BeginDate3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.BeginDate3, "BeginDate3");
            this.BeginDate3.Name = "BeginDate3";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // CustomerID_label
            // 
            resources.ApplyResources(this.CustomerID_label, "CustomerID_label");
            this.CustomerID_label.Name = "CustomerID_label";
            // 
            // EndDate_label
            // 
            resources.ApplyResources(this.EndDate_label, "EndDate_label");
            this.EndDate_label.Name = "EndDate_label";
            // 
            // EndDate1
            // 
            this.EndDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate1, "EndDate1");
            this.EndDate1.Name = "EndDate1";
            // 
            // BeginDate1
            // 
            this.BeginDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.BeginDate1, "BeginDate1");
            this.BeginDate1.Name = "BeginDate1";
            // 
            // VoucherNO1
            // 
            resources.ApplyResources(this.VoucherNO1, "VoucherNO1");
            this.VoucherNO1.Name = "VoucherNO1";
            // 
            // ReturnID_label
            // 
            resources.ApplyResources(this.ReturnID_label, "ReturnID_label");
            this.ReturnID_label.Name = "ReturnID_label";
            // 
            // cmdClear
            // 
            resources.ApplyResources(this.cmdClear, "cmdClear");
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdQuery
            // 
            resources.ApplyResources(this.cmdQuery, "cmdQuery");
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.UseVisualStyleBackColor = true;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // Sum
            // 
            this.Sum.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Sum, "Sum");
            this.Sum.Name = "Sum";
            this.Sum.ReadOnly = true;
            // 
            // frmSOPaymentQuery
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Sum_label);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.Sum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSOPaymentQuery";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSOPaymentQuery_KeyDown);
            this.Load += new System.EventHandler(this.frmSOPaymentQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		public void Load_Combo()
		{System.Data.DataTable mytable;
			// The grid's customer column stores Company_Code values and shows the matching
			// Company_Name; a code missing from this table raises DataError on that column.
			mytable = myDCustomer.Customer_Combo(1);
			CustomerID.DataSource = mytable;
			CustomerID.DisplayMember = "Company_Name";
			CustomerID.ValueMember = "Company_Code";
			DataTable DS_P = myDParameter.ParameterALL_Select(26);
			string strFiltert = "";
			DataRow[] rows = null ;
			// Select returns rows that still belong to DS_P, so each one is imported into an empty
			// clone with the same schema. That clone holds only codes 3 and 4 and feeds both the
			// filter list and the grid's State column.
			strFiltert = "CmdCode=3 OR CmdCode=4";
			rows = DS_P.Select(strFiltert);
			DataTable newTable = DS_P.Clone();
			foreach (DataRow dr in rows)
			{
				newTable.ImportRow(dr);
			}
			State1.DataSource = newTable;
			// The display column is CodeName plus the suffix from SQLHelper.AcLanguage(), so the
			// parameter table must carry a column with that exact combined name.
			State1.DisplayMember = "CodeName"+SQLHelper.AcLanguage();
			State1.ValueMember = "CmdCode";
			State.DataSource = newTable;
			State.DisplayMember = "CodeName"+SQLHelper.AcLanguage();
			State.ValueMember = "CmdCode";
		}

		private void frmSOPaymentQuery_Load(object sender, System.EventArgs e)
		{
			// Removes SC_CLOSE from the window's system menu, leaving cmdExit, Escape and a
			// confirmed selection as the ways to close the form.
			int hmenu = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
			Utility.RemoveMenu(hmenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
			// The list holds only codes 3 and 4, so 0 selects no item; cmdQuery_Click then reads a
			// state of 0 because Convert.ToInt32 of a null value gives 0.
			State1.SelectedValue = 0;
			// Checking checkBox1 fires checkBox1_CheckedChanged, which enables the first date
			// range and disables the second.
			this.checkBox1.Checked = true;
			this.checkBox3.Checked = false;
		}

		private void cmdQuery_Click(object sender, System.EventArgs e)
		{
			string strCustomerID="";
			int int_State = 0;
			string OrderNO = "";
			int DateFlag = 0;
			if (this.VoucherNO1.Text.Length != 0)
			{
				OrderNO = VoucherNO1.Text.ToString();
			}
			int_State = System.Convert.ToInt32(State1.SelectedValue);
			if (this.CustomerCode.Text.Length != 0)
			{
				strCustomerID = CustomerCode.Text;
			}

			DateTime DtpickerBegin,DtpickerEnd;
			// checkBox1 selects the first picker pair with DateFlag 1, and checkBox3 selects the
			// second with DateFlag 3. The picker Text is parsed with the current culture's short
			// date format.
			if (checkBox1.Checked == true)
			{
				DtpickerBegin = System.Convert.ToDateTime(this.BeginDate1.Text);
				DtpickerEnd = System.Convert.ToDateTime(this.EndDate1.Text);
				DateFlag = 1;
			}
			else if (checkBox3.Checked == true)
			{
				DtpickerBegin = System.Convert.ToDateTime(this.BeginDate3.Text);
				DtpickerEnd = System.Convert.ToDateTime(this.EndDate3.Text);
				DateFlag = 3;
			}
            else
            {
                // Both boxes can end up unchecked, because unchecking one never checks the other;
                // the query then does nothing and shows no message.
                return;
            }
			DPeriod myperiod = new DPeriod();
			// A result of 1 stops the query with a warning, and the grid keeps whatever it showed
			// before.
			if (myperiod.Period_Date_EXISTS(DtpickerBegin, DtpickerEnd) == 1)
			{
				MessageBox.Show(this,AccountSys.Properties.Resources.AccountMonth,"Fabrikam System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
				return;
			}
            System.Data.DataTable dt = myDSOReturn.SOReturn_Query(OrderNO, strCustomerID, DtpickerBegin, DtpickerEnd, int_State, DateFlag);
			this.dataGridView1.DataSource = dt;
			this.dataGridView1.Focus();
			// The count is written before the empty check, so an empty result still binds an empty
			// grid and shows 0.
			Sum.Text = dt.Rows.Count.ToString();
			if(this.dataGridView1.Rows.Count!=0)
			{
				// Stepping by 2 shades rows 0, 2, 4 and so on; with 5 rows, rows 0, 2 and 4 turn
				// AliceBlue.
				for(int i=0;i<this.dataGridView1.Rows.Count;i=i+2)  
				{
					this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
				}
			}
			else
			{
				MessageBox.Show(this,AccountSys.Properties.Resources.NODATA,"Fabrikam System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
				return;
			}
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Reads the grid's current row, not a clicked row index. An empty ReturnID returns
				// without closing the form.
				if (this.dataGridView1.CurrentRow.Cells["ReturnID"].Value.ToString().Length==0) return;
				int ReturnID = System.Convert.ToInt32(this.dataGridView1.CurrentRow.Cells["ReturnID"].Value);
				// Only row 0 of the header table is used. An empty table, a missing current row or
				// a DBNull in a converted column throws, and the empty catch keeps the dialog open
				// with mysoreturnInfo possibly only partly filled.
				System.Data.DataTable dt = myDSOReturn.SOReturnMST_Select(ReturnID);
				this.mysoreturnInfo.returnID = ReturnID;
				this.mysoreturnInfo.customerID = dt.Rows[0]["CustomerID"].ToString();
				this.mysoreturnInfo.paymentID = System.Convert.ToInt32(dt.Rows[0]["PaymentID"]);
				this.mysoreturnInfo.returnAmount = System.Convert.ToDouble(dt.Rows[0]["ReturnAmount"]);
                this.mysoreturnInfo.returnAmountCurrency = System.Convert.ToDouble(dt.Rows[0]["ReturnAmountCurrency"]);
                this.mysoreturnInfo.bankAmount = System.Convert.ToDouble(dt.Rows[0]["BankAmount"]);
                this.mysoreturnInfo.bankAmountCurrency = System.Convert.ToDouble(dt.Rows[0]["BankAmountCurrency"]);
                this.mysoreturnInfo.offsetAmount = System.Convert.ToDouble(dt.Rows[0]["OffsetAmount"]);
                this.mysoreturnInfo.offsetAmountCurrency = System.Convert.ToDouble(dt.Rows[0]["OffsetAmountCurrency"]);
				this.mysoreturnInfo.returnCurrencyID = System.Convert.ToInt32(dt.Rows[0]["ReturnCurrencyID"]);
				this.mysoreturnInfo.returnTaxRate = System.Convert.ToDouble(dt.Rows[0]["ReturnTaxRate"]);
				this.mysoreturnInfo.bankCurrencyID = System.Convert.ToInt32(dt.Rows[0]["BankCurrencyID"]);
				this.mysoreturnInfo.bankTaxRate = System.Convert.ToDouble(dt.Rows[0]["BankTaxRate"]);
				this.mysoreturnInfo.offsetCurrencyID = System.Convert.ToInt32(dt.Rows[0]["OffsetCurrencyID"]);
				this.mysoreturnInfo.offsetTaxRate = System.Convert.ToDouble(dt.Rows[0]["OffsetTaxRate"]);
				this.mysoreturnInfo.remark = dt.Rows[0]["Remark"].ToString();
				this.mysoreturnInfo.inputDate = System.Convert.ToDateTime(dt.Rows[0]["InputDate"]);
				this.mysoreturnInfo.inputUser = dt.Rows[0]["InputUser"].ToString();
                this.mysoreturnInfo.state = System.Convert.ToInt32(dt.Rows[0]["State"]);
				this.mysoreturnInfo.explanationName = dt.Rows[0]["ExplanationName"].ToString();
				this.mysoreturnInfo.explanationType = dt.Rows[0]["ExplanationType"].ToString();
				this.mysoreturnInfo.voucherDate = System.Convert.ToDateTime(dt.Rows[0]["VoucherDate"]);
				this.mysoreturnInfo.creditGenNO = dt.Rows[0]["CreditGenNO"].ToString();
				this.mysoreturnInfo.subCreditGenNO = dt.Rows[0]["SubCreditGenNO"].ToString();
				this.mysoreturnInfo.voucherNO = dt.Rows[0]["VoucherNO"].ToString();
				this.mysoreturnInfo.datagrid = myDSOReturn.SOReturnDTL_Select(ReturnID);
				// DBNull.ToString() gives an empty string, so a missing VoucherID becomes 0
				// instead of failing in Convert.ToInt32.
				if (dt.Rows[0]["VoucherID"].ToString().Length==0)
				{
					this.mysoreturnInfo.voucherID = 0;
				}
				else
				{
					this.mysoreturnInfo.voucherID = System.Convert.ToInt32(dt.Rows[0]["VoucherID"]);
				}
				// Setting DialogResult makes the caller's ShowDialog return OK.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch
			{
			}
		}

		private void dataGridView1_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A double-click on any cell confirms the grid's current row, the same as pressing OK.
			cmdOK_Click(sender, e);
		}

		private void cmdClear_Click(object sender, System.EventArgs e)
		{
			// Clearing CustomerCode fires CustomerCode_TextChanged, which already empties the
			// name; the date ranges and checkboxes are left as they are.
			State1.SelectedValue = 0;
			this.VoucherNO1.Text = "";
			CustomerCode.Text = "";
			CustomerName.Text = "";
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Acts only when the box becomes checked; unchecking leaves the pickers enabled as
			// they were.
			if (checkBox1.Checked == true)
			{
				BeginDate1.Enabled = true;
				EndDate1.Enabled = true;
				BeginDate3.Enabled =false;
				EndDate3.Enabled = false;
				checkBox3.Checked = false;
			}
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox3.Checked == true)
			{
				BeginDate1.Enabled  = false;
				EndDate1.Enabled  = false;
				BeginDate3.Enabled =true;
				EndDate3.Enabled = true;
				checkBox1.Checked = false;
			}
		}

		/// <summary>
		/// CustomerCode is read-only, so this runs when code sets the text from the picker or from
		/// Clear.
		/// </summary>
		private void CustomerCode_TextChanged(object sender, System.EventArgs e)
		{
			string strKeyValue=CustomerCode.Text;
			if(strKeyValue.Length == 0)
			{
				CustomerName.Text="";
				return;
			}
			System.Data.SqlClient.SqlDataReader _DataReader;
			_DataReader = myDCustomer.Customer_CompanyCode(strKeyValue);
			try
			{
				// Column 1 of the last row read becomes the name; if no rows match, the previous
				// name stays.
				while (_DataReader.Read())
				{
					CustomerName.Text=_DataReader[1].ToString();
				}
			}
			catch{CustomerName.Text="";}
			finally{_DataReader.Close();}
		}

		private void CustomerCode_DoubleClick(object sender, System.EventArgs e)
		{
			frmCustomerQuery frmCustomer2=new frmCustomerQuery();
			frmCustomer2.customerType = 1;
			if(frmCustomer2.ShowDialog() == DialogResult.OK)
			{
				// Setting the code triggers the TextChanged lookup first, and the next line then
				// overwrites the name with the picker's value.
				CustomerCode.Text = frmCustomer2.companyCode ;
				CustomerName.Text = frmCustomer2.companyName;
			}
		}

		private void CustomerCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F1 opens the same customer picker as a double-click.
			if (e.KeyCode == Keys.F1)
			{
				 CustomerCode_DoubleClick(sender, e);
			}
		}

		private void frmSOPaymentQuery_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets Escape reach this handler from any focused control, closing without
			// a DialogResult of OK.
			if( e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		/// <summary>
		/// The empty handler suppresses the grid's default error dialog, for example when a State
		/// or CustomerID value is missing from its combo column's list.
		/// </summary>
		private void dataGridView1_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{
		
		}

	}
}
