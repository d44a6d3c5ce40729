/*
 * Shows the detail rows of a voucher report in a read-only grid, with coded columns such as
 * voucher type, currency, account, state, balance and department turned into names through lookup
 * lists. The constructor builds the controls, closes the query form and fills those lists; the
 * caller then sets MyLoadInfo, which binds the grid. The Load handler stripes the rows, counts
 * distinct vouchers into the sum label and applies the company's decimal format. Double-clicking a
 * row or pressing the browse button opens a voucher dialog for that row's voucher, then re-runs
 * the query with the range properties and rebinds the grid. The Excel button writes the grid as
 * tab-separated text, with codes turned back into names, after a rights check keyed by the form
 * and button Tags.
 */
using AccDAL;
using AccModels;
using AccountSys.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace AccountSys
{
	public class frmVoucherQueryDetail : Form
	{
		private IContainer components = null;

		private string FormName = null;

		private ToolStrip toolStrip1;

		private DataGridView dataGridView1;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton cmdExit;

		private PictureBox pictureBox1;

		private Label Title;

		private Label TitleDetail;

		private Label sum;

		private ToolStripButton cmdExcel;

		private ToolStripButton cmdBrower;

		private DataGridViewTextBoxColumn AccountDate;

		private DataGridViewComboBoxColumn VoucherType;

		private DataGridViewTextBoxColumn VoucherNO;

		private DataGridViewComboBoxColumn State;

		private DataGridViewComboBoxColumn DepartmentID;

		private DataGridViewTextBoxColumn ExplanationType;

		private DataGridViewTextBoxColumn ExplanationName;

		private DataGridViewTextBoxColumn DetailNum;

		private DataGridViewTextBoxColumn LineNumber;

		private DataGridViewComboBoxColumn Balance;

		private DataGridViewTextBoxColumn CreditGenNO;

		private DataGridViewComboBoxColumn CreditName;

		private DataGridViewTextBoxColumn SubCreditGenNO;

		private DataGridViewTextBoxColumn SubCreditName;

		private DataGridViewTextBoxColumn CFNO;

		private DataGridViewTextBoxColumn CFName;

		private DataGridViewComboBoxColumn CurrencyID;

		private DataGridViewTextBoxColumn TaxRate;

		private DataGridViewTextBoxColumn Amount;

		private DataGridViewTextBoxColumn AmountCurrency;

		private DataGridViewTextBoxColumn Remark;

		private DataGridViewTextBoxColumn InputUser;

		private DataGridViewTextBoxColumn Checker;

		private DataGridViewTextBoxColumn Approver;

		private DataGridViewTextBoxColumn InputDate;

		private DataGridViewTextBoxColumn EditDate;

		private DataGridViewTextBoxColumn VoucherID;

		private DataGridViewTextBoxColumn CompanyID;

		private DataGridViewTextBoxColumn Poster;

		private DataGridViewTextBoxColumn ItemNumber;

		private DataGridViewTextBoxColumn CompanyCode;

		/// <summary>
		/// Holds the report passed in through MyLoadInfo. Load_Info reads its voucherdetail table,
		/// so this must be set before Load_Info runs.
		/// </summary>
		private VoucherReportInfo m_Load = null;

		private DParameter myDParameter = new DParameter();

		private DExplanation myDExplanation = new DExplanation();

		private DCreditDetail myDCreditDetail = new DCreditDetail();

		/// <summary>
		/// One instance is reused for every edit. cmdEdit_Click overwrites its fields from the
		/// current row each time before handing it to the voucher dialog.
		/// </summary>
		private VoucherInputInfo myVoucherInputInfo = new VoucherInputInfo();

		private DVoucherDTL myDVoucherDTL = new DVoucherDTL();

		private DCF myDCF = new DCF();

		private DVoucherReport myDVoucherReport = new DVoucherReport();

		/// <summary>
		/// Decimal places for the Amount and AmountCurrency columns. The constructor sets it from
		/// the company record, and Load_Num reads it through the num property.
		/// </summary>
		private int Num = 0;

		/// <summary>
		/// The query range fields are read only when cmdEdit_Click re-runs Voucher_Detail after the
		/// voucher dialog closes. They play no part in the first binding, which comes from
		/// MyLoadInfo.
		/// </summary>
		private int _VoucherType;

		private string _VoucherNO1;

		private string _VoucherNO2;

		private DateTime _BeginDate;

		private DateTime _EndDate;

		private int _isCheck;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order set here fixes the indexes that cmdExcel_Click and Load_Num use. The
		/// Tags given to the form and the two buttons feed the rights checks.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVoucherQueryDetail));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			toolStrip1 = new ToolStrip();
			cmdBrower = new ToolStripButton();
			cmdExcel = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			cmdExit = new ToolStripButton();
			dataGridView1 = new DataGridView();
			pictureBox1 = new PictureBox();
			Title = new Label();
			TitleDetail = new Label();
			sum = new Label();
			AccountDate = new DataGridViewTextBoxColumn();
			VoucherType = new DataGridViewComboBoxColumn();
			VoucherNO = new DataGridViewTextBoxColumn();
			State = new DataGridViewComboBoxColumn();
			DepartmentID = new DataGridViewComboBoxColumn();
			ExplanationType = new DataGridViewTextBoxColumn();
			ExplanationName = new DataGridViewTextBoxColumn();
			DetailNum = new DataGridViewTextBoxColumn();
			LineNumber = new DataGridViewTextBoxColumn();
			Balance = new DataGridViewComboBoxColumn();
			CreditGenNO = new DataGridViewTextBoxColumn();
			CreditName = new DataGridViewComboBoxColumn();
			SubCreditGenNO = new DataGridViewTextBoxColumn();
			SubCreditName = new DataGridViewTextBoxColumn();
			CFNO = new DataGridViewTextBoxColumn();
			CFName = new DataGridViewTextBoxColumn();
			CurrencyID = new DataGridViewComboBoxColumn();
			TaxRate = new DataGridViewTextBoxColumn();
			Amount = new DataGridViewTextBoxColumn();
			AmountCurrency = new DataGridViewTextBoxColumn();
			Remark = new DataGridViewTextBoxColumn();
			InputUser = new DataGridViewTextBoxColumn();
			Checker = new DataGridViewTextBoxColumn();
			Approver = new DataGridViewTextBoxColumn();
			InputDate = new DataGridViewTextBoxColumn();
			EditDate = new DataGridViewTextBoxColumn();
			VoucherID = new DataGridViewTextBoxColumn();
			CompanyID = new DataGridViewTextBoxColumn();
			Poster = new DataGridViewTextBoxColumn();
			ItemNumber = new DataGridViewTextBoxColumn();
			CompanyCode = new DataGridViewTextBoxColumn();
			toolStrip1.SuspendLayout();
			((ISupportInitialize)dataGridView1).BeginInit();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				cmdBrower,
				cmdExcel,
				toolStripSeparator1,
				cmdExit
			});
			resources.ApplyResources(toolStrip1, "toolStrip1");
			toolStrip1.Name = "toolStrip1";
			resources.ApplyResources(cmdBrower, "cmdBrower");
			cmdBrower.Name = "cmdBrower";
			cmdBrower.Tag = "1";
			cmdBrower.Click += cmdBrower_Click;
			resources.ApplyResources(cmdExcel, "cmdExcel");
			cmdExcel.Name = "cmdExcel";
			cmdExcel.Tag = "2";
			cmdExcel.Click += cmdExcel_Click;
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
			resources.ApplyResources(cmdExit, "cmdExit");
			cmdExit.Name = "cmdExit";
			cmdExit.Click += cmdExit_Click;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.BackgroundColor = SystemColors.ControlDark;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(dataGridView1, "dataGridView1");
			dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				AccountDate,
				VoucherType,
				VoucherNO,
				State,
				DepartmentID,
				ExplanationType,
				ExplanationName,
				DetailNum,
				LineNumber,
				Balance,
				CreditGenNO,
				CreditName,
				SubCreditGenNO,
				SubCreditName,
				CFNO,
				CFName,
				CurrencyID,
				TaxRate,
				Amount,
				AmountCurrency,
				Remark,
				InputUser,
				Checker,
				Approver,
				InputDate,
				EditDate,
				VoucherID,
				CompanyID,
				Poster,
				ItemNumber,
				CompanyCode
			});
			dataGridView1.MultiSelect = false;
			dataGridView1.Name = "dataGridView1";
			dataGridView1.ReadOnly = true;
			dataGridView1.RowTemplate.Height = 18;
			dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;
			dataGridView1.DataError += dataGridView1_DataError;
			pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			pictureBox1.Paint += pictureBox1_Paint_1;
			resources.ApplyResources(Title, "Title");
			Title.Name = "Title";
			resources.ApplyResources(TitleDetail, "TitleDetail");
			TitleDetail.Name = "TitleDetail";
			resources.ApplyResources(sum, "sum");
			sum.Name = "sum";
			AccountDate.DataPropertyName = "AccountDate";
			dataGridViewCellStyle2.Format = "d";
			dataGridViewCellStyle2.NullValue = null;
			AccountDate.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(AccountDate, "AccountDate");
			AccountDate.Name = "AccountDate";
			AccountDate.ReadOnly = true;
			AccountDate.SortMode = DataGridViewColumnSortMode.Programmatic;
			VoucherType.DataPropertyName = "VoucherType";
			VoucherType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(VoucherType, "VoucherType");
			VoucherType.Name = "VoucherType";
			VoucherType.ReadOnly = true;
			VoucherType.Resizable = DataGridViewTriState.True;
			VoucherType.SortMode = DataGridViewColumnSortMode.Programmatic;
			VoucherNO.DataPropertyName = "VoucherNO";
			resources.ApplyResources(VoucherNO, "VoucherNO");
			VoucherNO.Name = "VoucherNO";
			VoucherNO.ReadOnly = true;
			VoucherNO.SortMode = DataGridViewColumnSortMode.Programmatic;
			State.DataPropertyName = "State";
			State.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(State, "State");
			State.Name = "State";
			State.ReadOnly = true;
			State.Resizable = DataGridViewTriState.True;
			State.SortMode = DataGridViewColumnSortMode.Programmatic;
			DepartmentID.DataPropertyName = "DepartmentID";
			DepartmentID.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(DepartmentID, "DepartmentID");
			DepartmentID.Name = "DepartmentID";
			DepartmentID.ReadOnly = true;
			DepartmentID.Resizable = DataGridViewTriState.True;
			DepartmentID.SortMode = DataGridViewColumnSortMode.Programmatic;
			ExplanationType.DataPropertyName = "ExplanationType";
			resources.ApplyResources(ExplanationType, "ExplanationType");
			ExplanationType.Name = "ExplanationType";
			ExplanationType.ReadOnly = true;
			ExplanationType.SortMode = DataGridViewColumnSortMode.Programmatic;
			ExplanationName.DataPropertyName = "ExplanationName";
			resources.ApplyResources(ExplanationName, "ExplanationName");
			ExplanationName.Name = "ExplanationName";
			ExplanationName.ReadOnly = true;
			ExplanationName.SortMode = DataGridViewColumnSortMode.Programmatic;
			DetailNum.DataPropertyName = "DetailNum";
			resources.ApplyResources(DetailNum, "DetailNum");
			DetailNum.Name = "DetailNum";
			DetailNum.ReadOnly = true;
			DetailNum.SortMode = DataGridViewColumnSortMode.Programmatic;
			LineNumber.DataPropertyName = "LineNumber";
			resources.ApplyResources(LineNumber, "LineNumber");
			LineNumber.Name = "LineNumber";
			LineNumber.ReadOnly = true;
			LineNumber.SortMode = DataGridViewColumnSortMode.Programmatic;
			Balance.DataPropertyName = "Balance";
			Balance.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(Balance, "Balance");
			Balance.Name = "Balance";
			Balance.ReadOnly = true;
			Balance.Resizable = DataGridViewTriState.True;
			Balance.SortMode = DataGridViewColumnSortMode.Programmatic;
			CreditGenNO.DataPropertyName = "CreditGenNO";
			resources.ApplyResources(CreditGenNO, "CreditGenNO");
			CreditGenNO.Name = "CreditGenNO";
			CreditGenNO.ReadOnly = true;
			CreditGenNO.SortMode = DataGridViewColumnSortMode.Programmatic;
			CreditName.DataPropertyName = "CreditName";
			CreditName.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(CreditName, "CreditName");
			CreditName.Name = "CreditName";
			CreditName.ReadOnly = true;
			CreditName.Resizable = DataGridViewTriState.True;
			CreditName.SortMode = DataGridViewColumnSortMode.Programmatic;
			SubCreditGenNO.DataPropertyName = "SubCreditGenNO";
			resources.ApplyResources(SubCreditGenNO, "SubCreditGenNO");
			SubCreditGenNO.Name = "SubCreditGenNO";
			SubCreditGenNO.ReadOnly = true;
			SubCreditGenNO.SortMode = DataGridViewColumnSortMode.Programmatic;
			SubCreditName.DataPropertyName = "SubCreditName";
			resources.ApplyResources(SubCreditName, "SubCreditName");
			SubCreditName.Name = "SubCreditName";
			SubCreditName.ReadOnly = true;
			SubCreditName.Resizable = DataGridViewTriState.True;
			SubCreditName.SortMode = DataGridViewColumnSortMode.Programmatic;
			CFNO.DataPropertyName = "CFNO";
			resources.ApplyResources(CFNO, "CFNO");
			CFNO.Name = "CFNO";
			CFNO.ReadOnly = true;
			CFName.DataPropertyName = "CFName";
			resources.ApplyResources(CFName, "CFName");
			CFName.Name = "CFName";
			CFName.ReadOnly = true;
			CurrencyID.DataPropertyName = "CurrencyID";
			CurrencyID.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(CurrencyID, "CurrencyID");
			CurrencyID.Name = "CurrencyID";
			CurrencyID.ReadOnly = true;
			CurrencyID.Resizable = DataGridViewTriState.True;
			CurrencyID.SortMode = DataGridViewColumnSortMode.Programmatic;
			TaxRate.DataPropertyName = "TaxRate";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
			TaxRate.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(TaxRate, "TaxRate");
			TaxRate.Name = "TaxRate";
			TaxRate.ReadOnly = true;
			TaxRate.SortMode = DataGridViewColumnSortMode.Programmatic;
			Amount.DataPropertyName = "Amount";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			Amount.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(Amount, "Amount");
			Amount.Name = "Amount";
			Amount.ReadOnly = true;
			Amount.SortMode = DataGridViewColumnSortMode.Programmatic;
			AmountCurrency.DataPropertyName = "AmountCurrency";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
			AmountCurrency.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(AmountCurrency, "AmountCurrency");
			AmountCurrency.Name = "AmountCurrency";
			AmountCurrency.ReadOnly = true;
			AmountCurrency.SortMode = DataGridViewColumnSortMode.Programmatic;
			Remark.DataPropertyName = "Remark";
			resources.ApplyResources(Remark, "Remark");
			Remark.Name = "Remark";
			Remark.ReadOnly = true;
			Remark.SortMode = DataGridViewColumnSortMode.Programmatic;
			InputUser.DataPropertyName = "InputUser";
			resources.ApplyResources(InputUser, "InputUser");
			InputUser.Name = "InputUser";
			InputUser.ReadOnly = true;
			InputUser.SortMode = DataGridViewColumnSortMode.Programmatic;
			Checker.DataPropertyName = "Checker";
			resources.ApplyResources(Checker, "Checker");
			Checker.Name = "Checker";
			Checker.ReadOnly = true;
			Checker.SortMode = DataGridViewColumnSortMode.Programmatic;
			Approver.DataPropertyName = "Approver";
			resources.ApplyResources(Approver, "Approver");
			Approver.Name = "Approver";
			Approver.ReadOnly = true;
			Approver.SortMode = DataGridViewColumnSortMode.Programmatic;
			InputDate.DataPropertyName = "InputDate";
			dataGridViewCellStyle6.Format = "d";
			dataGridViewCellStyle6.NullValue = null;
			InputDate.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(InputDate, "InputDate");
			InputDate.Name = "InputDate";
			InputDate.ReadOnly = true;
			InputDate.SortMode = DataGridViewColumnSortMode.Programmatic;
			EditDate.DataPropertyName = "EditDate";
			resources.ApplyResources(EditDate, "EditDate");
			EditDate.Name = "EditDate";
			EditDate.ReadOnly = true;
			VoucherID.DataPropertyName = "VoucherID";
			resources.ApplyResources(VoucherID, "VoucherID");
			VoucherID.Name = "VoucherID";
			VoucherID.ReadOnly = true;
			CompanyID.DataPropertyName = "CompanyID";
			resources.ApplyResources(CompanyID, "CompanyID");
			CompanyID.Name = "CompanyID";
			CompanyID.ReadOnly = true;
			Poster.DataPropertyName = "Poster";
			resources.ApplyResources(Poster, "Poster");
			Poster.Name = "Poster";
			Poster.ReadOnly = true;
			ItemNumber.DataPropertyName = "ItemNumber";
			resources.ApplyResources(ItemNumber, "ItemNumber");
			ItemNumber.Name = "ItemNumber";
			ItemNumber.ReadOnly = true;
			CompanyCode.DataPropertyName = "CompanyCode";
			resources.ApplyResources(CompanyCode, "CompanyCode");
			CompanyCode.Name = "CompanyCode";
			CompanyCode.ReadOnly = true;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(sum);
			base.Controls.Add(TitleDetail);
			base.Controls.Add(Title);
			base.Controls.Add(dataGridView1);
			base.Controls.Add(pictureBox1);
			base.Controls.Add(toolStrip1);
			base.Name = "frmVoucherQueryDetail";
			base.Tag = "12";
			base.WindowState = FormWindowState.Maximized;
			base.Load += frmVoucherQueryDetail_Load;
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			((ISupportInitialize)dataGridView1).EndInit();
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		public int voucherType
		{
			get
			{
				return _VoucherType;
			}
			set
			{
				_VoucherType = value;
			}
		}

		public string voucherNO1
		{
			get
			{
				return _VoucherNO1;
			}
			set
			{
				_VoucherNO1 = value;
			}
		}

		public string voucherNO2
		{
			get
			{
				return _VoucherNO2;
			}
			set
			{
				_VoucherNO2 = value;
			}
		}

		public DateTime beginDate
		{
			get
			{
				return _BeginDate;
			}
			set
			{
				_BeginDate = value;
			}
		}

		public DateTime endDate
		{
			get
			{
				return _EndDate;
			}
			set
			{
				_EndDate = value;
			}
		}

		public int isCheck
		{
			get
			{
				return _isCheck;
			}
			set
			{
				_isCheck = value;
			}
		}

		public VoucherReportInfo MyLoadInfo
		{
			get
			{
				return m_Load;
			}
			set
			{
				m_Load = value;
				// Setting MyLoadInfo binds the grid at once, so it should be set before the form
				// is shown.
				Load_Info();
			}
		}

		/// <summary>
		/// Load_Num applies this value during Load. Setting it after the form has loaded changes
		/// nothing shown until Load_Num is called again.
		/// </summary>
		public int num
		{
			get
			{
				return Num;
			}
			set
			{
				Num = value;
			}
		}

		public string formName
		{
			get
			{
				return FormName;
			}
			set
			{
				FormName = value;
			}
		}

		/// <summary>
		/// Closing and hiding the query form hands the screen to this detail view. The caller must
		/// set MyLoadInfo afterwards, or Load will fail when it casts the data source.
		/// </summary>
		public frmVoucherQueryDetail(frmVoucherQuery P_Form)
		{
			InitializeComponent();
			P_Form.Close();
			P_Form.Visible = false;
			// Fills the combo columns' lookup lists before any data is bound, so coded cells show
			// names as soon as MyLoadInfo binds the grid.
			Load_Combo();
			DCompany dCompany = new DCompany();
			DataTable dataTable = dCompany.Company_Select_CompanyID(Convert.ToInt32(Settings.Default.CompanyID));
			// Reads the decimal-place count from the first row of the company record, so the
			// company must exist. Load_Num later applies this count to the Amount and
			// AmountCurrency columns.
			num=Convert.ToInt32(dataTable.Rows[0]["CurrencyNO"]);
		}

		/// <summary>
		/// The toolbar Exit button closes the form, because the Load handler removes the Close
		/// command from the system menu.
		/// </summary>
		private void cmdExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		public void Load_Info()
		{
			// Turned off so that binding fills only the designer's columns by DataPropertyName.
			// Otherwise unmatched table columns would be appended and change ColumnCount, and the
			// export's minus-five bound depends on that count.
			dataGridView1.AutoGenerateColumns=false;
			// The data source must be a DataTable, because the Load handler casts it back to one.
			dataGridView1.DataSource=m_Load.voucherdetail;
			dataGridView1.Refresh();
		}

		private void frmVoucherQueryDetail_Load(object sender, EventArgs e)
		{
			// This local num hides the num property. Load_Num still reads the property, not this
			// count.
			int num = 0;
			int num2 = 0;
			// Needs the window handle, which exists once Load runs. It removes the Close item from
			// the window's system menu, leaving Exit as the way out.
			Utility.RemoveMenu(Utility.GetSystemMenu(base.Handle.ToInt32(), 0), (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
			if (dataGridView1.Rows.Count!=0)
			{
				// Shades every other row, starting with row 0. With 5 rows, rows 0, 2 and 4 turn
				// AliceBlue.
				for (int i = 0; i < dataGridView1.Rows.Count; i+=2)
				{
					dataGridView1.Rows[i].DefaultCellStyle.BackColor=Color.AliceBlue;
				}
			}
			DataTable dataTable = (DataTable)dataGridView1.DataSource;
			// Counts vouchers by counting each change of VoucherID between neighbouring rows, so
			// the rows must come grouped by voucher. The IDs 5,5,7,7,9 give 3, but 5,7,5 gives 3
			// as well. Because num2 starts at 0, a first row with VoucherID 0 is not counted.
			for (int j = 0; j < dataTable.Rows.Count; j++)
			{
				if (num2!=Convert.ToInt32(dataTable.Rows[j]["VoucherID"]))
				{
					num++;
					num2=Convert.ToInt32(dataTable.Rows[j]["VoucherID"]);
				}
			}
			sum.Text=num.ToString();
			// Both labels are placed from the right edge of the picture box, so they stay inside
			// it when it resizes.
			TitleDetail.Left=pictureBox1.Width - 150;
			sum.Left=pictureBox1.Width - 60;
			Load_Num();
		}

		public void Load_Combo()
		{
			// The same category numbers used here (6, 1, 7, 8 and 22) are passed to
			// Parameter_GetName in the export. Each column's on-screen names and its exported
			// names therefore come from one category.
			DataTable dataTable = myDParameter.Parameter_Select(6);
			VoucherType.DataSource=dataTable;
			// Display columns get a language suffix from SQLHelper.AcLanguage(), while the stored
			// values stay the CmdCode codes.
			VoucherType.DisplayMember="CodeName" + SQLHelper.AcLanguage();
			VoucherType.ValueMember="CmdCode";
			DataTable dataTable2 = myDParameter.Parameter_Select(1);
			CurrencyID.DataSource=dataTable2;
			CurrencyID.DisplayMember="CodeName" + SQLHelper.AcLanguage();
			CurrencyID.ValueMember="CmdCode";
			// Account names are keyed by CreditGenNO text rather than a numeric CmdCode. For this
			// reason the export looks them up with CreditDetail_GetName on the cell's string.
			DataTable dataTable3 = myDCreditDetail.CreditDetail_Combo();
			CreditName.DataSource=dataTable3;
			CreditName.DisplayMember="CreditName" + SQLHelper.AcLanguage();
			CreditName.ValueMember="CreditGenNO";
			DataTable dataTable4 = myDParameter.Parameter_Select(7);
			State.DataSource=dataTable4;
			State.DisplayMember="CodeName" + SQLHelper.AcLanguage();
			State.ValueMember="CmdCode";
			DataTable dataTable5 = myDParameter.Parameter_Select(8);
			Balance.DataSource=dataTable5;
			Balance.DisplayMember="CodeName" + SQLHelper.AcLanguage();
			Balance.ValueMember="CmdCode";
			// Department is the only list loaded with ParameterALL_Select. The export still names
			// it through Parameter_GetName with category 22.
			DataTable dataTable6 = myDParameter.ParameterALL_Select(22);
			DepartmentID.DataSource=dataTable6;
			DepartmentID.DisplayMember="CodeName" + SQLHelper.AcLanguage();
			DepartmentID.ValueMember="CmdCode";
		}

		private void pictureBox1_Paint_1(object sender, PaintEventArgs e)
		{
			foreach (Control control in base.Controls)
			{
				if (control is Label)
				{
					Label label = (Label)control;
					label.Visible=false;
					// Each label is hidden and redrawn onto the picture box at the same position
					// relative to it, so its text appears over the box. This covers every Label on
					// the form.
					e.Graphics.DrawString(label.Text, label.Font, new SolidBrush(label.ForeColor), label.Left - pictureBox1.Left, label.Top - pictureBox1.Top);
				}
			}
		}

		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click calls the edit path directly, with no rights check of its own, while
			// cmdBrower_Click checks first.
			cmdEdit_Click(sender, e);
		}

		/// <summary>
		/// Copies the current row's fields into myVoucherInputInfo, loads that voucher's detail
		/// lines, shows the voucher dialog modally, and then rebinds the grid to a fresh query.
		/// </summary>
		private void cmdEdit_Click(object sender, EventArgs e)
		{
			try
			{
				// Reads the selected row by column name. Any conversion failure, or having no
				// current row, ends in the empty catch without a message.
				int voucherid = Convert.ToInt32(dataGridView1.CurrentRow.Cells["VoucherID"].Value);
				if (dataGridView1.CurrentRow.Cells["VoucherID"].Value.ToString().Length == 0)
				{
					return;
				}
				myVoucherInputInfo.voucherid=voucherid;
				myVoucherInputInfo.voucherno=dataGridView1.CurrentRow.Cells["VoucherNO"].Value.ToString();
				myVoucherInputInfo.vouchertype=Convert.ToInt32(dataGridView1.CurrentRow.Cells["VoucherType"].Value);
				myVoucherInputInfo.detailnum=Convert.ToInt32(dataGridView1.CurrentRow.Cells["DetailNum"].Value);
				myVoucherInputInfo.accountDate=Convert.ToDateTime(dataGridView1.CurrentRow.Cells["AccountDate"].Value);
				myVoucherInputInfo.companyID=Convert.ToInt32(dataGridView1.CurrentRow.Cells["CompanyID"].Value);
				myVoucherInputInfo.explanationName=dataGridView1.CurrentRow.Cells["ExplanationName"].Value.ToString();
				myVoucherInputInfo.explanationType=dataGridView1.CurrentRow.Cells["ExplanationType"].Value.ToString();
				// The (int) cast unboxes, so the cell must hold exactly an Int32. A DBNull or any
				// other numeric type throws and ends in the empty catch. The State cast below
				// works the same way.
				myVoucherInputInfo.departmentID=(int)dataGridView1.CurrentRow.Cells["DepartmentID"].Value;
				myVoucherInputInfo.inputdate=Convert.ToDateTime(dataGridView1.CurrentRow.Cells["Inputdate"].Value);
				myVoucherInputInfo.inputuser=dataGridView1.CurrentRow.Cells["InputUser"].Value.ToString();
				myVoucherInputInfo.checker=dataGridView1.CurrentRow.Cells["Checker"].Value.ToString();
				myVoucherInputInfo.approver=dataGridView1.CurrentRow.Cells["Approver"].Value.ToString();
				myVoucherInputInfo.poster=dataGridView1.CurrentRow.Cells["Poster"].Value.ToString();
				myVoucherInputInfo.state=(int)dataGridView1.CurrentRow.Cells["State"].Value;
				// The dialog receives the voucher's own detail lines, fetched by ID, rather than
				// the rows shown in this grid.
				myVoucherInputInfo.vouchertb=myDVoucherDTL.VoucherDTL_SELECT_VoucherID(voucherid);
				frmVoucher frmVoucher = new frmVoucher();
				frmVoucher.myLoadInfo=myVoucherInputInfo;
				// Passes this form's caption to the dialog as its formName.
				frmVoucher.formName=Text.ToString();
				// ShowDialog blocks, so the re-query below runs only after the voucher dialog
				// closes.
				frmVoucher.ShowDialog();
				// Re-runs the query with the range properties the caller set, so the grid shows
				// changes made in the voucher dialog. Unset properties query with their default
				// values.
				dataGridView1.DataSource=myDVoucherReport.Voucher_Detail(voucherType, voucherNO1, voucherNO2, beginDate, endDate, isCheck);
				// Reapplies the stripes, because the new rows lose the shading.
				if (dataGridView1.Rows.Count!=0)
				{
					for (int i = 0; i < dataGridView1.Rows.Count; i+=2)
					{
						dataGridView1.Rows[i].DefaultCellStyle.BackColor=Color.AliceBlue;
					}
				}
			}
			catch
			{
			}
		}

		private void cmdDelete_Click(object sender, EventArgs e)
		{
		}

		private void cmdExcel_Click(object sender, EventArgs e)
		{
			// Exports every grid row after the rights check. The user picks a target file, and the
			// header row and data rows are then written with tabs between the cells.
			DRights dRights = new DRights();
			// The rights check uses the form Tag "12" and the button Tag "2". Changing either Tag
			// changes which permission is required.
			if (!dRights.Right_SubMenuItem(Settings.Default.UserNo, Convert.ToInt32(base.Tag), Convert.ToInt32(cmdExcel.Tag), this))
			{
				return;
			}
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter="Execl files (*.xls)|*.xls";
				saveFileDialog.FilterIndex=0;
				saveFileDialog.RestoreDirectory=true;
				// CreatePrompt makes the dialog ask before it creates a file that does not exist
				// yet.
				saveFileDialog.CreatePrompt=true;
				saveFileDialog.Title="Export Excel File To";
				saveFileDialog.FileName="Excel.xls";
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				Stream stream = saveFileDialog.OpenFile();
				// Writes UTF-16 tab-separated text, even though the file is named .xls.
				StreamWriter streamWriter = new StreamWriter(stream, Encoding.GetEncoding("utf-16"));
				string text = "";
				// Skips the last five columns (VoucherID through CompanyCode). With 31 columns
				// this writes indexes 0 to 25. The header loop and the row loop must use the same
				// bound.
				for (int i = 0; i < dataGridView1.ColumnCount - 5; i++)
				{
					if (i>0)
					{
						text+="\t";
					}
					text+=dataGridView1.Columns[i].HeaderText;
				}
				streamWriter.WriteLine(text);
				for (int j = 0; j < dataGridView1.Rows.Count; j++)
				{
					string text2 = "";
					for (int k = 0; k < dataGridView1.Columns.Count - 5; k++)
					{
						if (k>0)
						{
							text2+="\t";
						}
						// These indexes follow the column order in InitializeComponent: 1
						// VoucherType, 3 State, 4 DepartmentID, 9 Balance, 11 CreditName, 16
						// CurrencyID, 18 Amount, 19 AmountCurrency. Reordering the columns sends
						// the wrong values through these lookups.
						if (k==1)
						{
							// Convert.ToInt32 turns a null cell into 0 but throws on DBNull. A
							// throw ends the export with the error message.
							int num = Convert.ToInt32(dataGridView1.Rows[j].Cells[k].Value);
							text2+=myDParameter.Parameter_GetName(6, num);
						}
						else if (k==3)
						{
							int num2 = Convert.ToInt32(dataGridView1.Rows[j].Cells[k].Value);
							text2+=myDParameter.Parameter_GetName(7, num2);
						}
						else if (k==4)
						{
							int num3 = Convert.ToInt32(dataGridView1.Rows[j].Cells[k].Value);
							text2+=myDParameter.Parameter_GetName(22, num3);
						}
						else if (k==9)
						{
							int num4 = Convert.ToInt32(dataGridView1.Rows[j].Cells[k].Value);
							text2+=myDParameter.Parameter_GetName(8, num4);
						}
						else if (k==11)
						{
							// The account cell holds CreditGenNO text, so the name is found by
							// string key and not by parameter category.
							text2+=myDCreditDetail.CreditDetail_GetName(dataGridView1.Rows[j].Cells[k].Value.ToString());
						}
						else if (k==16)
						{
							int num5 = Convert.ToInt32(dataGridView1.Rows[j].Cells[k].Value);
							text2+=myDParameter.Parameter_GetName(1, num5);
						}
						else if (k==18 || k==19)
						{
							// Uses Settings.CurrencyNO decimals. With 2, the value 1234.5 is
							// written as "1,234.50".
							text2+=string.Format("{0:N"+Settings.Default.CurrencyNO+"}", Convert.ToDouble(dataGridView1.Rows[j].Cells[k].Value));
						}
						else
						{
							// A null cell value would throw here and end the export with the error
							// message.
							text2+=dataGridView1.Rows[j].Cells[k].Value.ToString();
						}
					}
					streamWriter.WriteLine(text2);
				}
				// Closing the writer flushes the buffered text to the file before the underlying
				// stream is closed.
				streamWriter.Close();
				stream.Close();
			}
			catch
			{
				// Any failure inside the export, from opening the file to a bad cell, shows this
				// same resource message. The rights check runs before the try, so a refused right
				// never reaches it.
				MessageBox.Show(this, Resources.EXCEL, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Uses the company's CurrencyNO read in the constructor, while the export formats with
		/// Settings.Default.CurrencyNO. With num 3 the format is "N3", so 1234.5 shows as
		/// 1,234.500.
		/// </summary>
		public void Load_Num()
		{
			// Indexes 18 and 19 are Amount and AmountCurrency. They must move if columns are added
			// before them.
			dataGridView1.Columns[18].DefaultCellStyle.Format = "N" + num;
			dataGridView1.Columns[19].DefaultCellStyle.Format = "N" + num;
		}

		private void cmdBrower_Click(object sender, EventArgs e)
		{
			DRights dRights = new DRights();
			// Checks the browse right, the button with Tag "1", before opening the current row's
			// voucher through cmdEdit_Click.
			if (!dRights.Right_SubMenuItem(Settings.Default.UserNo, Convert.ToInt32(base.Tag), Convert.ToInt32(cmdBrower.Tag), this))
			{
				return;
			}
			cmdEdit_Click(sender, e);
		}

		/// <summary>
		/// An empty handler stops the grid's default error dialog when a coded value has no match
		/// in a combo column's list.
		/// </summary>
		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}
	}
}
