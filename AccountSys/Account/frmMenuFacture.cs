/*
 * Collects a report range, either as one accounting period number or as a year-and-month span,
 * together with a currency and a second coded choice, then runs a progress dialog and opens a
 * detail view with the results. The constructor binds both lists through Load_Combo and starts the
 * form in period mode. checkBox_Contorl enables one set of date inputs, and the two radio buttons'
 * CheckedChanged handlers call it. Load presets the year and month combos to today. cmdOK_Click
 * turns the inputs into a begin and end date and asks DPeriod whether that range is blocked. If it
 * is not, it passes the dates and selections to frmPrograssBar and then to frmMenuFactureDetail.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccDAL;

namespace AccountSys.Account
{
    /// <summary>
    /// Summary description for frmMenuFacture.
    /// </summary>
    public class frmMenuFacture : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CFNum;
        private System.Windows.Forms.RadioButton rbnPeriod;
        private System.Windows.Forms.ComboBox month1;
        private System.Windows.Forms.Label Period_label;
        private System.Windows.Forms.NumericUpDown Period1;
        private System.Windows.Forms.Label Currency_label;
        private System.Windows.Forms.ComboBox CurrencyID;
        private System.Windows.Forms.RadioButton rbnMonth;
        private System.Windows.Forms.ComboBox Year;
        private System.Windows.Forms.ComboBox Month2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Year1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label Year_label;
        private System.Windows.Forms.Label Month_label;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AccDAL.DVoucherReport myDVoucherReport = new AccDAL.DVoucherReport();
        //The Period
        private AccDAL.DPeriod myDPeriod = new AccDAL.DPeriod();
        public frmMenuFacture()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The lists are bound here, before Load runs, so SelectedValue can be read as soon as
			// the form is shown.
			Load_Combo();
			checkBox_Contorl(1);
			// This fires rbnPeriod_CheckedChanged, which repeats checkBox_Contorl(1).
			rbnPeriod.Checked = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuFacture));
			this.label3 = new System.Windows.Forms.Label();
			this.CFNum = new System.Windows.Forms.ComboBox();
			this.rbnPeriod = new System.Windows.Forms.RadioButton();
			this.month1 = new System.Windows.Forms.ComboBox();
			this.Period_label = new System.Windows.Forms.Label();
			this.Period1 = new System.Windows.Forms.NumericUpDown();
			this.Currency_label = new System.Windows.Forms.Label();
			this.CurrencyID = new System.Windows.Forms.ComboBox();
			this.rbnMonth = new System.Windows.Forms.RadioButton();
			this.Year = new System.Windows.Forms.ComboBox();
			this.Month2 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Year1 = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Year_label = new System.Windows.Forms.Label();
			this.Month_label = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmdExit = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.Period1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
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
			// rbnPeriod
			// 
			resources.ApplyResources(this.rbnPeriod, "rbnPeriod");
			this.rbnPeriod.Name = "rbnPeriod";
			this.rbnPeriod.TabStop = true;
			this.rbnPeriod.UseVisualStyleBackColor = true;
			this.rbnPeriod.CheckedChanged += new System.EventHandler(this.rbnPeriod_CheckedChanged);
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.rbnPeriod);
			this.groupBox1.Controls.Add(this.Period_label);
			this.groupBox1.Controls.Add(this.Period1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.Year1);
			this.groupBox2.Controls.Add(this.rbnMonth);
			this.groupBox2.Controls.Add(this.Year);
			this.groupBox2.Controls.Add(this.Month2);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.Year_label);
			this.groupBox2.Controls.Add(this.Month_label);
			this.groupBox2.Controls.Add(this.month1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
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
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.CFNum);
			this.groupBox4.Controls.Add(this.Currency_label);
			this.groupBox4.Controls.Add(this.CurrencyID);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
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
			// frmMenuFacture
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.cmdExit);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMenuFacture";
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMenuFacture_KeyDown);
			this.Load += new System.EventHandler(this.frmMenuFacture_Load);
			((System.ComponentModel.ISupportInitialize)(this.Period1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Method
		/// <summary>
		/// Both lists bind a DataTable from DParameter. Currencies come from
		/// Parameter_Select_Part(1) and the other list from Parameter_Select(30). The CmdCode
		/// column becomes each list's SelectedValue, which cmdOK_Click converts to an int.
		/// </summary>
		public void Load_Combo()
		{
			AccDAL.DParameter theParameter = new DParameter();
			DataTable the_Currency = theParameter.Parameter_Select_Part(1);
			this.CurrencyID.DataSource= the_Currency;
			// The display column is picked by the language suffix, the same one passed to the
			// progress dialog.
			this.CurrencyID.DisplayMember ="CodeName" + AccDAL.SQLHelper.AcLanguage();
			this.CurrencyID.ValueMember ="CmdCode";
	
			DataTable the_CFNum = theParameter.Parameter_Select(30);
			this.CFNum.DataSource= the_CFNum;
			this.CFNum.DisplayMember ="CodeName" + AccDAL.SQLHelper.AcLanguage();
			this.CFNum.ValueMember ="CmdCode";
		}
		/// <summary>
		/// Model 1 enables the period input and 2 the month range. Any other value changes nothing.
		/// </summary>
		public void checkBox_Contorl(int Model)
		{
			if(Model==1)
			{
				this.Period1.Enabled = true;
				this.Year1.Enabled = false;
				this.Year.Enabled = false;
				this.month1.Enabled = false;				
				this.Month2.Enabled = false;
				// The two radio buttons sit in different group boxes, so Windows Forms does not
				// uncheck one when the other is checked; this line does it by hand.
				rbnMonth.Checked = false;
			}
			else if(Model==2)
			{
				this.Period1.Enabled = false;
				this.Year1.Enabled = true;
				this.Year.Enabled = true;
				this.month1.Enabled = true;				
				this.Month2.Enabled = true;
				// Unchecking rbnPeriod raises its CheckedChanged, which does nothing because the
				// button is no longer checked, so the two handlers cannot loop.
				rbnPeriod.Checked = false;
			}
		}
		#endregion
		#region Events
		//call period method
		private void rbnPeriod_CheckedChanged(object sender, System.EventArgs e)
		{
			//Period
			if(rbnPeriod.Checked)
			{
				// Both buttons raise CheckedChanged, so only the one being checked switches the
				// inputs.
				checkBox_Contorl(1);
			}
		}
		/// <summary>
		/// Mirrors rbnPeriod_CheckedChanged and switches to the month-range inputs.
		/// </summary>
		private void rbnMonth_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rbnMonth.Checked)
			{
				checkBox_Contorl(2);
			}
		}
		private void frmMenuFacture_Load(object sender, System.EventArgs e)
		{
			int hMenu = 0;
			// Gets the window's system menu and removes the SC_CLOSE entry, so the form is meant
			// to be left through cmdExit or the Escape key.
			hMenu = Utility.GetSystemMenu(this.Handle.ToInt32(),0);
			Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
			// On a DropDownList, setting Text selects an item only when one has exactly this text.
			this.Year1.Text=System.DateTime.Now.Year.ToString();
			this.Year.Text=System.DateTime.Now.Year.ToString();
			// Month numbers are not padded, so a value like 4 is written as "4", not "04". A month
			// item is selected only if its text matches in that form.
			this.month1.Text=System.DateTime.Now.Month.ToString();
			this.Month2.Text=System.DateTime.Now.Month.ToString();
		}

		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// These Today defaults remain if neither radio button is checked.
			DateTime beginDate=DateTime.Today;
			DateTime endDate=DateTime.Today;
			int period_Number,exist_Number;

			DataTable dt;
			if(rbnPeriod.Checked==true)
			{
				if(this.Period1.Value.ToString()=="0"&& this.Period1.Value.ToString().Length==0)
					return ;

				// Period1 allows 0 to 1000. The number is looked up, and the first row returned
				// supplies BeginDate and EndDate.
				period_Number = Convert.ToInt32(this.Period1.Value);
				dt=myDPeriod.Period_Select_Period(period_Number );
				// A null or empty lookup ends the click with no message and opens no dialog.
				if(dt==null||dt.Rows.Count ==0)
					return;
				beginDate = Convert.ToDateTime(dt.Rows[0]["BeginDate"]);
				endDate = Convert.ToDateTime(dt.Rows[0]["EndDate"]);
			}
			else
			{
				if(rbnMonth.Checked ==true)
				{
					// The begin date uses Year and month1, and the end date uses Year1 and Month2.
					String beginYear = this.Year.Text.ToString();
					String beginMonth= this.month1.Text.ToString();
					String endMonth= this.Month2.Text.ToString();
					String endYear= this.Year1.Text.ToString();
					// The year and month come from the combo text, so this parse works only while
					// those items are plain numbers.
					String	beginDateString = beginYear+"-"+beginMonth+"-1";
					// The begin date is always the first of the chosen month. For example, year Y
					// and month 3 become the string "Y-3-1".
					beginDate = Convert.ToDateTime(beginDateString);
					// December is special-cased because month 13 would not parse. Otherwise the
					// end is the first of the next month less one day: end month 4 gives the first
					// of month 5, then the 30th of April.
					if(endMonth!="12")
					{
						String endDateString = endYear+"-"+Convert.ToString(Convert.ToInt32(endMonth)+1)+"-1";
						endDate = Convert.ToDateTime(endDateString).AddDays(-1);
					}
					else
					{
						endDate = Convert.ToDateTime(endYear+"-12-31");
					}
				}
			}
			AccDAL.DPeriod thePeriod = new DPeriod();
			exist_Number = thePeriod.Period_Date_EXISTS(beginDate,endDate);
			// A result of 1 blocks the report with a warning. Any other value goes ahead.
			if(exist_Number==1)
			{
				//Not Period
				MessageBox.Show(this,Properties.Resources.AccountMonth,"ITS System Service",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			else
			{
				// The detail view gets level as the string "10", while the progress dialog gets
				// the int 10 through levelNumber.
				frmMenuFactureDetail theFrmMenuFactureDetial = new frmMenuFactureDetail();
				// The detail view gets the display text, while the progress dialog below gets the
				// numeric codes.
				theFrmMenuFactureDetial.currencyID= CurrencyID.Text.ToString();
				theFrmMenuFactureDetial.typeNum=  CFNum.Text.ToString();
				theFrmMenuFactureDetial.level = "10";
				theFrmMenuFactureDetial.BeginDate = beginDate;
				theFrmMenuFactureDetial.EndDate = endDate;
				// The months are not padded here either. A range from month 3 to month 5 of year Y
				// reads "Y - 3  to  Y - 5", with two spaces around "to".
				theFrmMenuFactureDetial.periodDate =beginDate.Year +" - "+ beginDate.Month+"  to  "+endDate.Year+" - "+endDate.Month;
                frmPrograssBar theFrmPrograssBar = new frmPrograssBar();
				theFrmPrograssBar.beginDate = beginDate;
				theFrmPrograssBar.endDate = endDate;
				theFrmPrograssBar.levelNumber =10;

                #region 获取币种对象和子项设置对象的值
                // SelectedValue is the CmdCode column bound in Load_Combo. With no row selected it
                // is null, and Convert.ToInt32 turns that into 0.
                object curSelected = this.CurrencyID.SelectedValue;
                object typeSelected = this.CFNum.SelectedValue;

                #endregion

                // A null SelectedValue reaches the progress dialog as code 0, not as an error.
                theFrmPrograssBar.currencyID= Convert.ToInt32(curSelected);
				theFrmPrograssBar.typeNumber= Convert.ToInt32(typeSelected);
				theFrmPrograssBar.languageID =AccDAL.SQLHelper.AcLanguage();
				theFrmPrograssBar.formID = (int)EnumFormID.FrmVoucherMenufacture;
				// The detail view opens either way. It receives the built grid only when the
				// progress dialog returns OK.
				if(theFrmPrograssBar.ShowDialog()==DialogResult.OK)
				{
					// The grid is assigned before the detail view is shown, so the view has it
					// when it opens.
					theFrmMenuFactureDetial.datagrid= theFrmPrograssBar.dataGrid;
				}
				theFrmMenuFactureDetial.ShowDialog();
				
			}
			
		}
		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form sees Escape even when a combo or
		/// button has focus.
		/// </summary>
		private void frmMenuFacture_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((Keys)e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		#endregion
	}
}
