/*
 * Windows Forms screen for keeping payment records, with entry fields above a read-only grid that
 * lists every stored payment. The constructor builds the controls and binds the combos. Load
 * resets the fields through the permission-checked New handler and fills the grid. Clicking a grid
 * row reloads that record by ID into the fields and sets state to "EDIT". Save validates the
 * fields, checks for a duplicate number only when state or the number calls for it, inserts or
 * updates depending on whether the ID is already stored, and then resets the form and reloads the
 * grid. Delete refuses ID "0" and records that are still referenced.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccDAL;
using AccModels;

namespace AccountSys
{
	/// <summary>
	/// Summary description for frmPayment.
	/// </summary>
	public class frmPayment : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.TextBox Name3;
        private System.Windows.Forms.Label Name3_label;
        private System.Windows.Forms.TextBox Name2;
        private System.Windows.Forms.Label Name2_label;
        private System.Windows.Forms.TextBox Name1;
        private System.Windows.Forms.Label Name1_label;
        private System.Windows.Forms.TextBox PaymentNO;
        private System.Windows.Forms.Label PaymentNO_label;
        private System.Windows.Forms.Label MonthItem_label;
        private System.Windows.Forms.ComboBox MonthItem;
        private System.Windows.Forms.Label ItemID_label;
        private System.Windows.Forms.ComboBox ItemID;
        private System.Windows.Forms.GroupBox PaymentType;
        private System.Windows.Forms.Label PeriodDay_label;
        private System.Windows.Forms.ComboBox PeriodDay;
        private System.Windows.Forms.Label PeriodMonth_label;
        private System.Windows.Forms.ComboBox PeriodMonth;
        private System.Windows.Forms.RadioButton Check1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label PeriodNum_label;
        private System.Windows.Forms.ComboBox PaymentCondition;
        private System.Windows.Forms.RadioButton Check2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.TextBox PaymentID;
        private System.Windows.Forms.TextBox PeriodNum;
        /// <summary>
        /// Each grid column binds by DataPropertyName to a column of the table from Payment_Select.
        /// CellClick looks up PaymentID1 by name to get the row's key.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentNO1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name33;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonthItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PeriodMonth1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PeriodDay1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PeriodNum1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentCondition1;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Parameter data access, used only by Load_Combo to fetch the lookup tables.
		/// </summary>
		DParameter			myDParameter = new DParameter();
		/// <summary>
		/// Payment data access, shared by every read, existence check, insert, update and delete on
		/// this form.
		/// </summary>
		DPayment			myDPayment	= new DPayment();
        
		/// <summary>
		/// One instance is reused for every save. cmdSave_Click assigns each of its fields before
		/// the insert or update, so values from an earlier save are overwritten, not mixed in.
		/// </summary>
		PaymentInfo			myPaymentInfo	= new PaymentInfo();
        private string _State = "NEW"; // used in check function

		public frmPayment()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The combos are bound here, before Load runs, so the SelectedValue assignments in
            // cmdNew_Click have bound lists to match against.
            Load_Combo();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Designer code that creates every control, applies text and layout from the form's
        /// resources, and wires the event handlers. It sets the form Tag to "76" and the New, Save
        /// and Delete button Tags to "1", "2" and "3", which the permission checks convert to
        /// numbers. KeyPreview is enabled so Escape reaches frmPayment_KeyDown even when a child
        /// control has focus. The grid is read-only, selects whole rows and offers no new-row line.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPayment));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PaymentID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.MonthItem_label = new System.Windows.Forms.Label();
            this.MonthItem = new System.Windows.Forms.ComboBox();
            this.PaymentCondition = new System.Windows.Forms.ComboBox();
            this.ItemID_label = new System.Windows.Forms.Label();
            this.ItemID = new System.Windows.Forms.ComboBox();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.Name3 = new System.Windows.Forms.TextBox();
            this.Name3_label = new System.Windows.Forms.Label();
            this.Name2 = new System.Windows.Forms.TextBox();
            this.Name2_label = new System.Windows.Forms.Label();
            this.Name1 = new System.Windows.Forms.TextBox();
            this.Name1_label = new System.Windows.Forms.Label();
            this.PaymentNO = new System.Windows.Forms.TextBox();
            this.PaymentNO_label = new System.Windows.Forms.Label();
            this.PaymentType = new System.Windows.Forms.GroupBox();
            this.PeriodNum = new System.Windows.Forms.TextBox();
            this.PeriodNum_label = new System.Windows.Forms.Label();
            this.Check2 = new System.Windows.Forms.RadioButton();
            this.PeriodDay_label = new System.Windows.Forms.Label();
            this.PeriodDay = new System.Windows.Forms.ComboBox();
            this.PeriodMonth_label = new System.Windows.Forms.Label();
            this.PeriodMonth = new System.Windows.Forms.ComboBox();
            this.Check1 = new System.Windows.Forms.RadioButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PaymentID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentNO1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MonthItem1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PeriodMonth1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PeriodDay1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PeriodNum1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentCondition1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.PaymentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Title
            // 
            resources.ApplyResources(this.Title, "Title");
            this.Title.Name = "Title";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PaymentID);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.MonthItem_label);
            this.groupBox1.Controls.Add(this.MonthItem);
            this.groupBox1.Controls.Add(this.PaymentCondition);
            this.groupBox1.Controls.Add(this.ItemID_label);
            this.groupBox1.Controls.Add(this.ItemID);
            this.groupBox1.Controls.Add(this.cmdDelete);
            this.groupBox1.Controls.Add(this.cmdSave);
            this.groupBox1.Controls.Add(this.cmdNew);
            this.groupBox1.Controls.Add(this.Name3);
            this.groupBox1.Controls.Add(this.Name3_label);
            this.groupBox1.Controls.Add(this.Name2);
            this.groupBox1.Controls.Add(this.Name2_label);
            this.groupBox1.Controls.Add(this.Name1);
            this.groupBox1.Controls.Add(this.Name1_label);
            this.groupBox1.Controls.Add(this.PaymentNO);
            this.groupBox1.Controls.Add(this.PaymentNO_label);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // PaymentID
            // 
            resources.ApplyResources(this.PaymentID, "PaymentID");
            this.PaymentID.Name = "PaymentID";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // MonthItem_label
            // 
            resources.ApplyResources(this.MonthItem_label, "MonthItem_label");
            this.MonthItem_label.Name = "MonthItem_label";
            // 
            // MonthItem
            // 
            this.MonthItem.FormattingEnabled = true;
            resources.ApplyResources(this.MonthItem, "MonthItem");
            this.MonthItem.Name = "MonthItem";
            // 
            // PaymentCondition
            // 
            this.PaymentCondition.FormattingEnabled = true;
            resources.ApplyResources(this.PaymentCondition, "PaymentCondition");
            this.PaymentCondition.Name = "PaymentCondition";
            // 
            // ItemID_label
            // 
            resources.ApplyResources(this.ItemID_label, "ItemID_label");
            this.ItemID_label.Name = "ItemID_label";
            // 
            // ItemID
            // 
            this.ItemID.FormattingEnabled = true;
            resources.ApplyResources(this.ItemID, "ItemID");
            this.ItemID.Name = "ItemID";
            // 
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Tag = "3";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Tag = "2";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdNew
            // 
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Tag = "1";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // Name3
            // 
            resources.ApplyResources(this.Name3, "Name3");
            this.Name3.Name = "Name3";
            // 
            // Name3_label
            // 
            resources.ApplyResources(this.Name3_label, "Name3_label");
            this.Name3_label.Name = "Name3_label";
            // 
            // Name2
            // 
            resources.ApplyResources(this.Name2, "Name2");
            this.Name2.Name = "Name2";
            // 
            // Name2_label
            // 
            resources.ApplyResources(this.Name2_label, "Name2_label");
            this.Name2_label.Name = "Name2_label";
            // 
            // Name1
            // 
            resources.ApplyResources(this.Name1, "Name1");
            this.Name1.Name = "Name1";
            // 
            // Name1_label
            // 
            resources.ApplyResources(this.Name1_label, "Name1_label");
            this.Name1_label.Name = "Name1_label";
            // 
            // PaymentNO
            // 
            resources.ApplyResources(this.PaymentNO, "PaymentNO");
            this.PaymentNO.Name = "PaymentNO";
            // 
            // PaymentNO_label
            // 
            resources.ApplyResources(this.PaymentNO_label, "PaymentNO_label");
            this.PaymentNO_label.Name = "PaymentNO_label";
            // 
            // PaymentType
            // 
            this.PaymentType.Controls.Add(this.PeriodNum);
            this.PaymentType.Controls.Add(this.PeriodNum_label);
            this.PaymentType.Controls.Add(this.Check2);
            this.PaymentType.Controls.Add(this.PeriodDay_label);
            this.PaymentType.Controls.Add(this.PeriodDay);
            this.PaymentType.Controls.Add(this.PeriodMonth_label);
            this.PaymentType.Controls.Add(this.PeriodMonth);
            this.PaymentType.Controls.Add(this.Check1);
            resources.ApplyResources(this.PaymentType, "PaymentType");
            this.PaymentType.Name = "PaymentType";
            this.PaymentType.TabStop = false;
            // 
            // PeriodNum
            // 
            resources.ApplyResources(this.PeriodNum, "PeriodNum");
            this.PeriodNum.Name = "PeriodNum";
            this.PeriodNum.TextChanged += new System.EventHandler(this.PeriodNum_TextChanged);
            // 
            // PeriodNum_label
            // 
            resources.ApplyResources(this.PeriodNum_label, "PeriodNum_label");
            this.PeriodNum_label.Name = "PeriodNum_label";
            // 
            // Check2
            // 
            resources.ApplyResources(this.Check2, "Check2");
            this.Check2.Name = "Check2";
            this.Check2.TabStop = true;
            this.Check2.UseVisualStyleBackColor = true;
            this.Check2.CheckedChanged += new System.EventHandler(this.Check2_CheckedChanged);
            // 
            // PeriodDay_label
            // 
            resources.ApplyResources(this.PeriodDay_label, "PeriodDay_label");
            this.PeriodDay_label.Name = "PeriodDay_label";
            // 
            // PeriodDay
            // 
            this.PeriodDay.FormattingEnabled = true;
            resources.ApplyResources(this.PeriodDay, "PeriodDay");
            this.PeriodDay.Name = "PeriodDay";
            // 
            // PeriodMonth_label
            // 
            resources.ApplyResources(this.PeriodMonth_label, "PeriodMonth_label");
            this.PeriodMonth_label.Name = "PeriodMonth_label";
            // 
            // PeriodMonth
            // 
            this.PeriodMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodMonth.FormattingEnabled = true;
            this.PeriodMonth.Items.AddRange(new object[] {
            resources.GetString("PeriodMonth.Items"),
            resources.GetString("PeriodMonth.Items1"),
            resources.GetString("PeriodMonth.Items2"),
            resources.GetString("PeriodMonth.Items3"),
            resources.GetString("PeriodMonth.Items4"),
            resources.GetString("PeriodMonth.Items5"),
            resources.GetString("PeriodMonth.Items6"),
            resources.GetString("PeriodMonth.Items7"),
            resources.GetString("PeriodMonth.Items8"),
            resources.GetString("PeriodMonth.Items9"),
            resources.GetString("PeriodMonth.Items10"),
            resources.GetString("PeriodMonth.Items11"),
            resources.GetString("PeriodMonth.Items12"),
            resources.GetString("PeriodMonth.Items13")});
            resources.ApplyResources(this.PeriodMonth, "PeriodMonth");
            this.PeriodMonth.Name = "PeriodMonth";
            // 
            // Check1
            // 
            resources.ApplyResources(this.Check1, "Check1");
            this.Check1.Name = "Check1";
            this.Check1.TabStop = true;
            this.Check1.UseVisualStyleBackColor = true;
            this.Check1.CheckedChanged += new System.EventHandler(this.Check1_CheckedChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaymentID1,
            this.PaymentNO1,
            this.Name11,
            this.Name22,
            this.Name33,
            this.ItemID1,
            this.MonthItem1,
            this.PeriodMonth1,
            this.PeriodDay1,
            this.PeriodNum1,
            this.PaymentCondition1});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // PaymentID1
            // 
            this.PaymentID1.DataPropertyName = "PaymentID";
            resources.ApplyResources(this.PaymentID1, "PaymentID1");
            this.PaymentID1.Name = "PaymentID1";
            this.PaymentID1.ReadOnly = true;
            this.PaymentID1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // PaymentNO1
            // 
            this.PaymentNO1.DataPropertyName = "PaymentNO";
            resources.ApplyResources(this.PaymentNO1, "PaymentNO1");
            this.PaymentNO1.Name = "PaymentNO1";
            this.PaymentNO1.ReadOnly = true;
            this.PaymentNO1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Name11
            // 
            this.Name11.DataPropertyName = "Name1";
            resources.ApplyResources(this.Name11, "Name11");
            this.Name11.Name = "Name11";
            this.Name11.ReadOnly = true;
            this.Name11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Name22
            // 
            this.Name22.DataPropertyName = "Name2";
            resources.ApplyResources(this.Name22, "Name22");
            this.Name22.Name = "Name22";
            this.Name22.ReadOnly = true;
            this.Name22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Name33
            // 
            this.Name33.DataPropertyName = "Name3";
            resources.ApplyResources(this.Name33, "Name33");
            this.Name33.Name = "Name33";
            this.Name33.ReadOnly = true;
            this.Name33.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ItemID1
            // 
            this.ItemID1.DataPropertyName = "ItemID";
            resources.ApplyResources(this.ItemID1, "ItemID1");
            this.ItemID1.Name = "ItemID1";
            this.ItemID1.ReadOnly = true;
            // 
            // MonthItem1
            // 
            this.MonthItem1.DataPropertyName = "MonthItem";
            resources.ApplyResources(this.MonthItem1, "MonthItem1");
            this.MonthItem1.Name = "MonthItem1";
            this.MonthItem1.ReadOnly = true;
            // 
            // PeriodMonth1
            // 
            this.PeriodMonth1.DataPropertyName = "PeriodMonth";
            resources.ApplyResources(this.PeriodMonth1, "PeriodMonth1");
            this.PeriodMonth1.Name = "PeriodMonth1";
            this.PeriodMonth1.ReadOnly = true;
            // 
            // PeriodDay1
            // 
            this.PeriodDay1.DataPropertyName = "PeriodDay";
            resources.ApplyResources(this.PeriodDay1, "PeriodDay1");
            this.PeriodDay1.Name = "PeriodDay1";
            this.PeriodDay1.ReadOnly = true;
            // 
            // PeriodNum1
            // 
            this.PeriodNum1.DataPropertyName = "PeriodNum";
            resources.ApplyResources(this.PeriodNum1, "PeriodNum1");
            this.PeriodNum1.Name = "PeriodNum1";
            this.PeriodNum1.ReadOnly = true;
            // 
            // PaymentCondition1
            // 
            this.PaymentCondition1.DataPropertyName = "PaymentCondition";
            resources.ApplyResources(this.PaymentCondition1, "PaymentCondition1");
            this.PaymentCondition1.Name = "PaymentCondition1";
            this.PaymentCondition1.ReadOnly = true;
            // 
            // cmdExit
            // 
            resources.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmPayment
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.PaymentType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPayment";
            this.Tag = "76";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPayment_KeyDown);
            this.Load += new System.EventHandler(this.frmPayment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.PaymentType.ResumeLayout(false);
            this.PaymentType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Load_Combo
        /// <summary>
        /// Each combo is filled from a parameter table chosen by category number. It displays the
        /// CodeName column for the current language and stores CmdCode.
        /// </summary>
        public void Load_Combo()
		{
			// Each combo gets its own DataTable from a separate call. Because the tables are
			// separate objects, the combos keep separate binding positions, and choosing an entry
			// in one does not move another.
			DataTable myTable	=	myDParameter.Parameter_Select(40);
			ItemID.DataSource	=	myTable;
			// The display column name is "CodeName" plus the language suffix, so the parameter
			// table must have a column for each supported suffix.
			ItemID.DisplayMember			=	"CodeName" + SQLHelper.AcLanguage();
			ItemID.ValueMember				=	"CmdCode";	
			
			// The month-item combo is bound the same way from its own category.
			DataTable myTable1	=	myDParameter.Parameter_Select(39);
			MonthItem.DataSource				=	myTable1;
			MonthItem.DisplayMember			=	"CodeName" + SQLHelper.AcLanguage();
			MonthItem.ValueMember				=	"CmdCode";

            // PeriodDay is bound by CmdCode. Save and CellClick move it through SelectedValue.
            DataTable myTable2 = myDParameter.Parameter_Select(38);
            PeriodDay.DataSource = myTable2;
            PeriodDay.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            PeriodDay.ValueMember = "CmdCode";

            // PaymentCondition is stored and restored through SelectedValue.
            DataTable myTable3 = myDParameter.Parameter_Select(37);
            PaymentCondition.DataSource = myTable3;
            PaymentCondition.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            PaymentCondition.ValueMember = "CmdCode";

            // PeriodMonth is bound like the others, but Save reads its display text and CellClick
            // sets its Text, so the display text of its entries is what gets stored.
            DataTable myTable4 = myDParameter.Parameter_Select(41);
            PeriodMonth.DataSource = myTable4;
            PeriodMonth.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            PeriodMonth.ValueMember = "CmdCode";
        }
        #endregion

        #region cmdExit_Click
        /// <summary>
        /// Closes the form. Escape in frmPayment_KeyDown does the same.
        /// </summary>
        private void cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
        #endregion

        #region frmPayment_Load
        private void frmPayment_Load(object sender, System.EventArgs e)
		{
			// Resetting through the New handler means the New permission is checked even when the
			// form opens. Without it the fields keep their designer values and state keeps its
			// "NEW" initializer.
			this.cmdNew_Click(sender,e);
			// The grid loads after the reset, so it fills even when the reset returned early for
			// lack of the New permission.
			Load_Info();

			int hMenu = Utility.GetSystemMenu(this.Handle.ToInt32(),0); // Get the system menu
			// Escape and cmdExit remain the only ways to close the form.
			Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE); // Remove the "Close" item
		}
        #endregion

        #region Load_Info
        /// <summary>
        /// Replaces the grid's data with a fresh Payment_Select result. It is called on load, after
        /// each save and after each delete. Setting a new DataSource rebuilds the rows, which is
        /// why the shading is applied again each time.
        /// </summary>
        private void Load_Info()
        {
            DataTable myTable = myDPayment.Payment_Select();
            dataGridView1.DataSource = myTable;
            dataGridView1.Refresh();
            // Rows 0, 2, 4 and so on are shaded to make the grid easier to read.
            if (dataGridView1.Rows.Count != 0)
            {
                for (int intIndex = 0; intIndex < dataGridView1.Rows.Count; intIndex += 2)
                    dataGridView1.Rows[intIndex].DefaultCellStyle.BackColor = Color.AliceBlue;
            }
        }
        #endregion

        #region cmdNew_Click
        /// <summary>
        /// Returns before touching any field when the permission check fails. Otherwise it clears
        /// the entry fields to their blank or zero values and marks the form as NEW.
        /// </summary>
        private void cmdNew_Click(object sender, System.EventArgs e)
        {
            #region Rights
            DRights myDRights = new DRights();
            // The form Tag "76" and the button Tag "1" are passed as the menu and action numbers
            // for the permission lookup. Save uses "2" and Delete uses "3".
            bool blnAllowed = myDRights.Right_SubMenuItem(AccountSys.Properties.Settings.Default.UserNo, Convert.ToInt32(this.Tag), Convert.ToInt32(cmdNew.Tag), this);
            if (!blnAllowed)
                return;
            #endregion

            // "0" marks that no stored record is loaded. Delete returns when it sees it, and Save
            // converts it to ID 0 for the existence checks.
            PaymentID.Text  = "0";
            PaymentNO.Text  = "";
            Name1.Text  = "";
            Name2.Text  = "";
            Name3.Text  = "";
            // A value of 0 selects the list entry whose CmdCode is 0, if present.
            ItemID.SelectedValue  =0;
            MonthItem.SelectedValue = 0;
            // The enabled flags below match what Check1_CheckedChanged sets. They are assigned
            // directly because no CheckedChanged event fires when Check1 is already checked.
            Check1.Checked = true;
            Check2.Checked = false;
            PeriodDay.Enabled = true;
            PeriodMonth.Enabled = true;
            PeriodNum.Enabled = false;
            // PeriodMonth is a drop-down list, so setting Text selects the entry whose display
            // text is "0", if one exists.
            PeriodMonth.Text = "0";
            PeriodDay.SelectedValue  =0;
            // "0" parses as an integer, so PeriodNum_TextChanged leaves it unchanged.
            PeriodNum.Text  = "0";
            // With state "NEW", the next save always runs the duplicate-number check.
            state = "NEW";
        }
        #endregion

        #region Check1_CheckedChanged
        /// <summary>
        /// Check1 and Check2 apply mirror-image rules, so either handler alone leaves the fields
        /// consistent. Type 1 uses month and day, and type 2 uses the period count.
        /// </summary>
        private void Check1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Check1.Checked == true)
            {
                PeriodDay.Enabled = true;
                PeriodMonth.Enabled = true;
                PeriodNum.Enabled = false;
            }
            else
            {
                PeriodDay.Enabled = false;
                PeriodMonth.Enabled = false;
                PeriodNum.Enabled = true;
            }
        }
        #endregion Check1_CheckedChanged

        #region Check2_CheckedChanged
        private void Check2_CheckedChanged(object sender, System.EventArgs e)
        {
            // When the user switches from Check1 to Check2, both handlers fire: Check1's for
            // becoming unchecked and this one for becoming checked. Both end with the same flags.
            if (Check2.Checked == true)
            {
                PeriodDay.Enabled = false;
                PeriodMonth.Enabled = false;
                PeriodNum.Enabled = true;
            }
            else
            {
                PeriodDay.Enabled = true;
                PeriodMonth.Enabled = true;
                PeriodNum.Enabled = false;
            }
        }
        #endregion Check2_CheckedChanged

        #region pictureBox1_Paint
        /// <summary>
        /// Runs on every repaint of pictureBox1, so the painted labels follow any change to the
        /// labels' text, font or color.
        /// </summary>
        private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Every Label that sits directly on the form is painted onto pictureBox1, offset by
            // the box's position so it lands where the label sits. Labels inside the group boxes
            // are child controls of those boxes, not of the form, so they are not drawn.
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    Label l = (Label)c;
                    // Title is hidden so only its painted copy shows. Its Text is still drawn
                    // after it is hidden.
                    if (l.Name == "Title")
                    {
                        l.Visible = false;
                    }
                    // Form coordinates are turned into box coordinates by subtracting the box
                    // position. For example, a label at (20, 10) over a box at (10, 5) is drawn at
                    // (10, 5) inside the box.
                    e.Graphics.DrawString(l.Text, l.Font, new SolidBrush(l.ForeColor), l.Left - pictureBox1.Left, l.Top - pictureBox1.Top);
                }
            }
        }
        #endregion pictureBox1_Paint

        #region cmdSave_Click
        /// <summary>
        /// Runs in this order: permission check, required-field checks, duplicate-number check,
        /// confirmation prompt, then insert or update, reset and grid reload. Any failed check
        /// returns before anything is written.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            #region Rights
            DRights myDRights = new DRights();
            bool blnAllowed = myDRights.Right_SubMenuItem(AccountSys.Properties.Settings.Default.UserNo, Convert.ToInt32(this.Tag), Convert.ToInt32(cmdSave.Tag), this);
            if (!blnAllowed)
                return;
            #endregion

            #region Validate data
            // The number is copied once and reused by the duplicate check, the stored record and
            // both messages.
            string strItemCode = PaymentNO.Text.ToString();
            // Every name, the number, the item, the month item and the condition must be non-empty
            // before the type-specific checks run.
            if (strItemCode.Length == 0 || ItemID.Text.Length == 0 || Name1.Text.Length == 0 || Name2.Text.Length == 0 || Name3.Text.Length == 0 || PaymentCondition.Text.Length == 0 || MonthItem.Text.Length== 0)
            {
                MessageBox.Show(this, AccountSys.Properties.Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // With fixed month and day selected, both must have text. The period count is only
            // checked for type 2.
            if (Check1.Checked == true && (PeriodMonth.Text.Length == 0 || PeriodDay.Text.Length == 0))
            {
                MessageBox.Show(this, AccountSys.Properties.Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Check2.Checked == true && PeriodNum.Text.Length == 0)
            {
                MessageBox.Show(this, AccountSys.Properties.Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion

            // This throws if PaymentID holds non-numeric text. A reset puts "0" here.
            int PaymentID_intExist = Convert.ToInt32(PaymentID.Text);

            #region ExistCheck
            // A new entry, or an edit that changed the number, is checked for a duplicate number.
            // A result of 1 means the number is already taken.
            DataTable storedPayment = myDPayment.Payment_Select_PaymentID_ALL(PaymentID_intExist);
            // Example: in EDIT with stored number "A1", keeping "A1" skips the EXISTS call, so a
            // record does not clash with itself. Changing the text to "A2" runs the check. When no
            // record has this ID, the row count is 0 and the check always runs, which also keeps
            // Rows[0] from being read on an empty table.
            if ((state == "NEW" || storedPayment.Rows.Count == 0 || strItemCode != storedPayment.Rows[0]["PaymentNO"].ToString()) && myDPayment.Payment_PaymentNO_EXISTS(strItemCode) == 1)
            {
                // The duplicate number is cleared and focus moves to the number box for re-entry.
                MessageBox.Show(this, AccountSys.Properties.Resources.Duplicate, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                PaymentNO.Text = "";
                PaymentNO.Focus();
                return;
            }
            #endregion

            #region Save
            // Choosing No leaves the fields as they are and writes nothing.
            DialogResult blnResult = MessageBox.Show(this, strItemCode + " " + AccountSys.Properties.Resources.SAVE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (blnResult == DialogResult.Yes)
            {
                myPaymentInfo.paymentNO = strItemCode;
                myPaymentInfo.name1 = Name1.Text.ToString();
                myPaymentInfo.name2 = Name2.Text.ToString();
                myPaymentInfo.name3 = Name3.Text.ToString();
                // Convert.ToInt32 of a null SelectedValue gives 0, so a combo with no selection
                // stores 0 instead of throwing.
                myPaymentInfo.itemID = Convert.ToInt32(ItemID.SelectedValue);
                myPaymentInfo.monthItem = Convert.ToInt32(MonthItem.SelectedValue);
                // This takes the display text, not SelectedValue, so Convert.ToInt32 throws if
                // that text is not numeric.
                myPaymentInfo.periodMonth = Convert.ToInt32(PeriodMonth.Text);
                // PeriodDay is read by its CmdCode value, unlike PeriodMonth above.
                myPaymentInfo.periodDay = Convert.ToInt32(PeriodDay.SelectedValue);
                // Month, day and period count are all stored whatever the type. paymentType tells
                // which set applies.
                myPaymentInfo.periodNum = Convert.ToInt32(PeriodNum.Text);
                myPaymentInfo.paymentCondition = Convert.ToInt32(PaymentCondition.SelectedValue);
                // Only Check1 is tested, so any state other than Check1 checked is saved as type
                // 2.
                if (Check1.Checked == true)
                {
                    myPaymentInfo.paymentType = 1;
                }
                else
                {
                    myPaymentInfo.paymentType = 2;
                }
                
                
                // Insert or update is chosen by whether PaymentID exists in storage, not by state.
                // A reset form carries ID 0, which goes down the insert path when no record has
                // that ID.
                if (myDPayment.Payment_Select_Exists(PaymentID_intExist) == 0)
                {
                    #region myDPayment_Insert
                    // An insert gets its ID from Payment_Select_PaymentID, never from the text
                    // box.
                    myPaymentInfo.paymentID = myDPayment.Payment_Select_PaymentID();
                    // Operation code 1 inserts and 2 updates.
                    myDPayment.Explanation_Opertion(myPaymentInfo, 1);

                    #endregion
                }
                else
                {
                    #region myDPayment_Update
                    // On update the ID comes from the text box, which holds the same value checked
                    // by Payment_Select_Exists above.
                    myPaymentInfo.paymentID = Convert.ToInt32(PaymentID.Text);
                    myDPayment.Explanation_Opertion(myPaymentInfo, 2);
                    #endregion
                }
                MessageBox.Show(this, strItemCode + " " + AccountSys.Properties.Resources.SAVED, "ITS System Serice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The form is reset through the New handler, so a user without the New permission
                // keeps the saved values on screen. The grid still reloads.
                cmdNew_Click(sender, e);
                // The grid reloads whether or not the reset went through.
                Load_Info();
            }
            #endregion
        }
        #endregion

        #region PeriodNum_TextChanged
        /// <summary>
        /// Fires on every edit of PeriodNum, including the writes made by cmdNew_Click and
        /// CellClick.
        /// </summary>
        private void PeriodNum_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Any text that does not parse as a number, including an empty box, is replaced by
                // "0". So is a non-integer: "3.5" parses but fails IsInt and becomes "0". Writing
                // "0" raises TextChanged again, but "0" passes, so it stops there.
                string strPeriodNum = Convert.ToDouble(PeriodNum.Text).ToString();
                if (!Utility.IsInt(strPeriodNum))
                {
                    PeriodNum.Text = "0";
                    return;
                }
            }
            catch
            {
                PeriodNum.Text = "0";
            }
        }
        #endregion PeriodNum_TextChanged

        #region cmdDelete_Click
        /// <summary>
        /// Checks the Delete permission, refuses an unloaded or still-referenced record, asks for
        /// confirmation, and then deletes, resets, reloads and reports.
        /// </summary>
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            #region Rights
            DRights myDRights = new DRights();
            bool blnAllowed = myDRights.Right_SubMenuItem(AccountSys.Properties.Settings.Default.UserNo, Convert.ToInt32(this.Tag), Convert.ToInt32(cmdDelete.Tag), this);
            if (!blnAllowed)
                return;
            #endregion

            // This conversion in the reference check throws if the ID box holds text that is
            // neither "0" nor numeric.
            string strItemID = PaymentID.Text.ToString();
            string strCode = PaymentNO.Text.ToString();

            // An ID of "0" means no stored record is loaded, so there is nothing to delete.
            if (strItemID == "0")
                return;

            // A result of 1 means the entry is still referenced, and deletion is refused.
            if (myDPayment.Payment_ALL_EXISTS(Convert.ToInt32(strItemID)) == 1)
            {
                MessageBox.Show(this, AccountSys.Properties.Resources.COMPANYLOCK, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Choosing No leaves the record and the fields unchanged.
            DialogResult Answer = MessageBox.Show(this, strCode + "  " + AccountSys.Properties.Resources.DELETE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Answer == DialogResult.Yes)
            {
                #region Delete
                // The number and code were copied into strings above, so the messages that follow
                // can still show them after the reset clears the fields.
                myDPayment.Payment_Delete(Convert.ToInt32(strItemID));
                // The reset runs after the delete, so the ID box goes back to "0" and a second
                // click on Delete returns early.
                cmdNew_Click(sender, e);
                Load_Info();
                // The confirmation is shown after the grid has reloaded, so the deleted row is
                // already gone when the message appears.
                MessageBox.Show(this, strCode + "  " + AccountSys.Properties.Resources.DELETED, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                #endregion Delete
            }
        }
        #endregion

        #region dataGridView1_CellClick
        /// <summary>
        /// Loads the clicked row's full stored record into the entry fields so it can be edited or
        /// deleted.
        /// </summary>
        private void dataGridView1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // The ID comes from the hidden-by-name PaymentID1 column of the current row. Any
                // failure, such as no matching row, is swallowed and the form is left as it was.
                int PaymentID_Select = Convert.ToInt32(dataGridView1.CurrentRow.Cells["PaymentID1"].Value);
                DataTable myTable = myDPayment.Payment_Select_PaymentID_ALL(PaymentID_Select);
                PaymentID.Text = myTable.Rows[0]["PaymentID"].ToString();
                PaymentNO.Text = myTable.Rows[0]["PaymentNO"].ToString();
                Name1.Text = myTable.Rows[0]["Name1"].ToString();
                Name2.Text = myTable.Rows[0]["Name2"].ToString();
                Name3.Text = myTable.Rows[0]["Name3"].ToString();
                // Setting SelectedValue selects the combo entry whose CmdCode equals the stored
                // code.
                ItemID.SelectedValue = Convert.ToInt32(myTable.Rows[0]["ItemID"]);
                MonthItem.SelectedValue = Convert.ToInt32(myTable.Rows[0]["MonthItem"]);
                // The two radio buttons share a container, so checking one unchecks the other.
                // Both CheckedChanged handlers then fire and set the enabled fields.
                if (Convert.ToInt32(myTable.Rows[0]["paymentType"]) == 1)
                {
                    Check1.Checked = true;
                }
                else
                {
                    Check2.Checked = true;
                }
                // PeriodMonth is restored by its display text, mirroring how Save reads it.
                PeriodMonth.Text = myTable.Rows[0]["PeriodMonth"].ToString();
                PeriodDay.SelectedValue = Convert.ToInt32(myTable.Rows[0]["PeriodDay"]);
                // Writing PeriodNum raises its TextChanged check, so a stored value that is not an
                // integer would show as "0".
                PeriodNum.Text = myTable.Rows[0]["PeriodNum"].ToString();
                PaymentCondition.SelectedValue = Convert.ToInt32(myTable.Rows[0]["PaymentCondition"]);
                // state is set last, so a lookup that fails partway never leaves the form in EDIT.
                state = "EDIT";
            }
            catch
            {
            }
        }
        #endregion

        #region frmPayment_KeyDown
        private void frmPayment_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled. Other keys pass on to the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Holds "NEW" after a reset and "EDIT" after a grid row is loaded. It gates only the
        /// duplicate-number check in cmdSave_Click.
        /// </summary>
        public string state
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
            }
        }
        #endregion frmPayment_KeyDown

        #region dataGridView1_DataError
        /// <summary>
        /// An empty handler stops the grid from showing its default error dialog when a cell value
        /// cannot be displayed.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion dataGridView1_DataError

    }
}
