using System.Windows.Forms;
namespace AccountSys.Invoice
{
    partial class frmPOPaymentQuery
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Sum_label;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label State_label;
        private System.Windows.Forms.ComboBox State1;
        private System.Windows.Forms.Label EndDate_label;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.DateTimePicker BeginDate;
        private System.Windows.Forms.TextBox VoucherNO1;
        private System.Windows.Forms.Label ReturnID_label;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.TextBox Sum;
        private System.Windows.Forms.DataGridView dataGridView1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Label label1;
        private DateTimePicker EndDate1;
        private DateTimePicker BeginDate1;
        private TextBox SupplierName;
        private Label label3;
        private TextBox Supplier1;
        private Label CustomerID_label;
        private DataGridViewTextBoxColumn VoucherNO;
        private DataGridViewComboBoxColumn Supplier;
        private DataGridViewTextBoxColumn ReturnDate;
        private DataGridViewTextBoxColumn InputDate;
        private DataGridViewComboBoxColumn State;
        private DataGridViewTextBoxColumn ReturnID;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPOPaymentQuery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Sum_label = new System.Windows.Forms.Label();
            this.cmdExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SupplierName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Supplier1 = new System.Windows.Forms.TextBox();
            this.CustomerID_label = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.EndDate1 = new System.Windows.Forms.DateTimePicker();
            this.BeginDate1 = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.State_label = new System.Windows.Forms.Label();
            this.State1 = new System.Windows.Forms.ComboBox();
            this.EndDate_label = new System.Windows.Forms.Label();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.BeginDate = new System.Windows.Forms.DateTimePicker();
            this.VoucherNO1 = new System.Windows.Forms.TextBox();
            this.ReturnID_label = new System.Windows.Forms.Label();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.Sum = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.VoucherNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Supplier = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ReturnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ReturnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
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
            this.groupBox1.Controls.Add(this.SupplierName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Supplier1);
            this.groupBox1.Controls.Add(this.CustomerID_label);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.EndDate1);
            this.groupBox1.Controls.Add(this.BeginDate1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.State_label);
            this.groupBox1.Controls.Add(this.State1);
            this.groupBox1.Controls.Add(this.EndDate_label);
            this.groupBox1.Controls.Add(this.EndDate);
            this.groupBox1.Controls.Add(this.BeginDate);
            this.groupBox1.Controls.Add(this.VoucherNO1);
            this.groupBox1.Controls.Add(this.ReturnID_label);
            this.groupBox1.Controls.Add(this.cmdClear);
            this.groupBox1.Controls.Add(this.cmdQuery);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // SupplierName
            // 
            resources.ApplyResources(this.SupplierName, "SupplierName");
            this.SupplierName.Name = "SupplierName";
            this.SupplierName.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // Supplier1
            // 
            this.Supplier1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Supplier1, "Supplier1");
            this.Supplier1.Name = "Supplier1";
            this.Supplier1.ReadOnly = true;
            this.Supplier1.DoubleClick += new System.EventHandler(this.Supplier1_DoubleClick);
            this.Supplier1.TextChanged += new System.EventHandler(this.Supplier1_TextChanged);
            // 
            // CustomerID_label
            // 
            resources.ApplyResources(this.CustomerID_label, "CustomerID_label");
            this.CustomerID_label.Name = "CustomerID_label";
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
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
            // BeginDate
            // 
            this.BeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.BeginDate, "BeginDate");
            this.BeginDate.Name = "BeginDate";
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
            this.Supplier,
            this.ReturnDate,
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
            // 
            // Supplier
            // 
            this.Supplier.DataPropertyName = "Supplier";
            this.Supplier.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.Supplier, "Supplier");
            this.Supplier.Name = "Supplier";
            this.Supplier.ReadOnly = true;
            this.Supplier.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Supplier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ReturnDate
            // 
            this.ReturnDate.DataPropertyName = "ReturnDate";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.ReturnDate.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.ReturnDate, "ReturnDate");
            this.ReturnDate.Name = "ReturnDate";
            this.ReturnDate.ReadOnly = true;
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
            // 
            // State
            // 
            this.State.DataPropertyName = "State";
            this.State.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.State, "State");
            this.State.Name = "State";
            this.State.ReadOnly = true;
            // 
            // ReturnID
            // 
            this.ReturnID.DataPropertyName = "ReturnID";
            resources.ApplyResources(this.ReturnID, "ReturnID");
            this.ReturnID.Name = "ReturnID";
            this.ReturnID.ReadOnly = true;
            // 
            // frmPOPaymentQuery
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Sum_label);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.Sum);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPOPaymentQuery";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPOPaymentQuery_KeyDown);
            this.Load += new System.EventHandler(this.frmPOPaymentQuery_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
