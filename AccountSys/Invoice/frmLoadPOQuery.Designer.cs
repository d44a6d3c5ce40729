namespace AccountSys.Invoice
{
    partial class frmLoadPOQuery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadPOQuery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SupplierName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Supplier1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.EndDate2 = new System.Windows.Forms.DateTimePicker();
            this.cmdOK = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.BeginDate2 = new System.Windows.Forms.DateTimePicker();
            this.Sum = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.CustomerID_label = new System.Windows.Forms.Label();
            this.EndDate_label = new System.Windows.Forms.Label();
            this.EndDate1 = new System.Windows.Forms.DateTimePicker();
            this.BeginDate1 = new System.Windows.Forms.DateTimePicker();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.POID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PONO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Supplier = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoucherDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShipDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.State_label = new System.Windows.Forms.Label();
            this.PONO1 = new System.Windows.Forms.TextBox();
            this.PONO_label = new System.Windows.Forms.Label();
            this.cmdClear = new System.Windows.Forms.Button();
            this.State1 = new System.Windows.Forms.ComboBox();
            this.Sum_label = new System.Windows.Forms.Label();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.Group = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.EndDate3 = new System.Windows.Forms.DateTimePicker();
            this.BeginDate3 = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.Group.SuspendLayout();
            this.SuspendLayout();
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // EndDate2
            // 
            this.EndDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate2, "EndDate2");
            this.EndDate2.Name = "EndDate2";
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // BeginDate2
            // 
            this.BeginDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.BeginDate2, "BeginDate2");
            this.BeginDate2.Name = "BeginDate2";
            // 
            // Sum
            // 
            resources.ApplyResources(this.Sum, "Sum");
            this.Sum.Name = "Sum";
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
            this.POID,
            this.PONO,
            this.Supplier,
            this.InputDate,
            this.VoucherDate,
            this.ShipDate,
            this.State});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // POID
            // 
            this.POID.DataPropertyName = "POID";
            resources.ApplyResources(this.POID, "POID");
            this.POID.Name = "POID";
            this.POID.ReadOnly = true;
            this.POID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // PONO
            // 
            this.PONO.DataPropertyName = "PONO";
            resources.ApplyResources(this.PONO, "PONO");
            this.PONO.Name = "PONO";
            this.PONO.ReadOnly = true;
            this.PONO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Supplier
            // 
            this.Supplier.DataPropertyName = "Supplier";
            this.Supplier.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.Supplier, "Supplier");
            this.Supplier.Name = "Supplier";
            this.Supplier.ReadOnly = true;
            this.Supplier.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Supplier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // InputDate
            // 
            this.InputDate.DataPropertyName = "InputDate";
            resources.ApplyResources(this.InputDate, "InputDate");
            this.InputDate.Name = "InputDate";
            this.InputDate.ReadOnly = true;
            this.InputDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // VoucherDate
            // 
            this.VoucherDate.DataPropertyName = "VoucherDate";
            resources.ApplyResources(this.VoucherDate, "VoucherDate");
            this.VoucherDate.Name = "VoucherDate";
            this.VoucherDate.ReadOnly = true;
            // 
            // ShipDate
            // 
            this.ShipDate.DataPropertyName = "ShipDate";
            resources.ApplyResources(this.ShipDate, "ShipDate");
            this.ShipDate.Name = "ShipDate";
            this.ShipDate.ReadOnly = true;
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
            // State_label
            // 
            resources.ApplyResources(this.State_label, "State_label");
            this.State_label.Name = "State_label";
            // 
            // PONO1
            // 
            resources.ApplyResources(this.PONO1, "PONO1");
            this.PONO1.Name = "PONO1";
            // 
            // PONO_label
            // 
            resources.ApplyResources(this.PONO_label, "PONO_label");
            this.PONO_label.Name = "PONO_label";
            // 
            // cmdClear
            // 
            resources.ApplyResources(this.cmdClear, "cmdClear");
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // State1
            // 
            this.State1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.State1.ForeColor = System.Drawing.Color.Black;
            this.State1.FormattingEnabled = true;
            resources.ApplyResources(this.State1, "State1");
            this.State1.Name = "State1";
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
            // cmdQuery
            // 
            resources.ApplyResources(this.cmdQuery, "cmdQuery");
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.UseVisualStyleBackColor = true;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // Group
            // 
            this.Group.Controls.Add(this.checkBox3);
            this.Group.Controls.Add(this.label1);
            this.Group.Controls.Add(this.EndDate3);
            this.Group.Controls.Add(this.BeginDate3);
            this.Group.Controls.Add(this.SupplierName);
            this.Group.Controls.Add(this.label3);
            this.Group.Controls.Add(this.Supplier1);
            this.Group.Controls.Add(this.checkBox2);
            this.Group.Controls.Add(this.label2);
            this.Group.Controls.Add(this.EndDate2);
            this.Group.Controls.Add(this.BeginDate2);
            this.Group.Controls.Add(this.checkBox1);
            this.Group.Controls.Add(this.CustomerID_label);
            this.Group.Controls.Add(this.EndDate_label);
            this.Group.Controls.Add(this.EndDate1);
            this.Group.Controls.Add(this.BeginDate1);
            this.Group.Controls.Add(this.State_label);
            this.Group.Controls.Add(this.State1);
            this.Group.Controls.Add(this.PONO1);
            this.Group.Controls.Add(this.PONO_label);
            this.Group.Controls.Add(this.cmdClear);
            this.Group.Controls.Add(this.cmdQuery);
            resources.ApplyResources(this.Group, "Group");
            this.Group.Name = "Group";
            this.Group.TabStop = false;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // frmLoadPOQuery
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.Sum);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Sum_label);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.Group);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadPOQuery";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLoadPOQuery_KeyDown);
            this.Load += new System.EventHandler(this.frmLoadPOQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.Group.ResumeLayout(false);
            this.Group.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox SupplierName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Supplier1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker EndDate2;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.DateTimePicker BeginDate2;
        private System.Windows.Forms.TextBox Sum;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label CustomerID_label;
        private System.Windows.Forms.Label EndDate_label;
        private System.Windows.Forms.DateTimePicker EndDate1;
        private System.Windows.Forms.DateTimePicker BeginDate1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label State_label;
        private System.Windows.Forms.TextBox PONO1;
        private System.Windows.Forms.Label PONO_label;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.ComboBox State1;
        private System.Windows.Forms.Label Sum_label;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.GroupBox Group;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker EndDate3;
        private System.Windows.Forms.DateTimePicker BeginDate3;
        private System.Windows.Forms.DataGridViewTextBoxColumn POID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PONO;
        private System.Windows.Forms.DataGridViewComboBoxColumn Supplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn VoucherDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShipDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn State;
    }
}
