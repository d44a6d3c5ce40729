namespace AccountSys
{
    partial class frmItemMaster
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle priceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Item_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Short_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Order_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stardard_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Currency_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditGenNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tool_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.Location = new System.Drawing.Point(24, 22);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(104, 20);
            this.Title.TabIndex = 0;
            this.Title.Text = "Item Master";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(876, 40);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item_Number,
            this.Item_Name,
            this.Short_Name,
            this.Item_Type,
            this.Order_Type,
            this.Stardard_Code,
            this.Currency_Code,
            this.Price,
            this.CreditGenNO,
            this.CreditName,
            this.Tool_Size,
            this.Address_Code,
            this.Address_Name,
            this.Remark});
            this.dataGridView1.Location = new System.Drawing.Point(12, 62);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(876, 408);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Item_Number
            // 
            this.Item_Number.DataPropertyName = "Item_Number";
            this.Item_Number.HeaderText = "Item No.";
            this.Item_Number.Name = "Item_Number";
            this.Item_Number.ReadOnly = true;
            this.Item_Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Item_Number.Width = 90;
            // 
            // Item_Name
            // 
            this.Item_Name.DataPropertyName = "Item_Name";
            this.Item_Name.HeaderText = "Item Name";
            this.Item_Name.Name = "Item_Name";
            this.Item_Name.ReadOnly = true;
            this.Item_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Item_Name.Width = 160;
            // 
            // Short_Name
            // 
            this.Short_Name.DataPropertyName = "Short_Name";
            this.Short_Name.HeaderText = "Short Name";
            this.Short_Name.Name = "Short_Name";
            this.Short_Name.ReadOnly = true;
            this.Short_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Item_Type
            // 
            this.Item_Type.DataPropertyName = "Item_Type";
            this.Item_Type.HeaderText = "Item Type";
            this.Item_Type.Name = "Item_Type";
            this.Item_Type.ReadOnly = true;
            this.Item_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Item_Type.Width = 90;
            // 
            // Order_Type
            // 
            this.Order_Type.DataPropertyName = "Order_Type";
            this.Order_Type.HeaderText = "Order Type";
            this.Order_Type.Name = "Order_Type";
            this.Order_Type.ReadOnly = true;
            this.Order_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Order_Type.Width = 80;
            // 
            // Stardard_Code
            // 
            this.Stardard_Code.DataPropertyName = "Stardard_Code";
            this.Stardard_Code.HeaderText = "Standard";
            this.Stardard_Code.Name = "Stardard_Code";
            this.Stardard_Code.ReadOnly = true;
            this.Stardard_Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Stardard_Code.Width = 80;
            // 
            // Currency_Code
            // 
            this.Currency_Code.DataPropertyName = "Currency_Code";
            this.Currency_Code.HeaderText = "Currency";
            this.Currency_Code.Name = "Currency_Code";
            this.Currency_Code.ReadOnly = true;
            this.Currency_Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Currency_Code.Width = 70;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            priceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            priceStyle.Format = "N2";
            this.Price.DefaultCellStyle = priceStyle;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Price.Width = 80;
            // 
            // CreditGenNO
            // 
            this.CreditGenNO.DataPropertyName = "CreditGenNO";
            this.CreditGenNO.HeaderText = "Account";
            this.CreditGenNO.Name = "CreditGenNO";
            this.CreditGenNO.ReadOnly = true;
            this.CreditGenNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CreditGenNO.Width = 80;
            // 
            // CreditName
            // 
            this.CreditName.DataPropertyName = "CreditName";
            this.CreditName.HeaderText = "Account Name";
            this.CreditName.Name = "CreditName";
            this.CreditName.ReadOnly = true;
            this.CreditName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CreditName.Width = 120;
            // 
            // Tool_Size
            // 
            this.Tool_Size.DataPropertyName = "Tool_Size";
            this.Tool_Size.HeaderText = "Size";
            this.Tool_Size.Name = "Tool_Size";
            this.Tool_Size.ReadOnly = true;
            this.Tool_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tool_Size.Width = 80;
            // 
            // Address_Code
            // 
            this.Address_Code.DataPropertyName = "Address_Code";
            this.Address_Code.HeaderText = "Supplier";
            this.Address_Code.Name = "Address_Code";
            this.Address_Code.ReadOnly = true;
            this.Address_Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Address_Code.Width = 80;
            // 
            // Address_Name
            // 
            this.Address_Name.DataPropertyName = "Address_Name";
            this.Address_Name.HeaderText = "Supplier Name";
            this.Address_Name.Name = "Address_Name";
            this.Address_Name.ReadOnly = true;
            this.Address_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Address_Name.Width = 140;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Remark.Width = 150;
            // 
            // cmdNew
            // 
            this.cmdNew.Location = new System.Drawing.Point(632, 480);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(80, 27);
            this.cmdNew.TabIndex = 3;
            this.cmdNew.Tag = "1";
            this.cmdNew.Text = "&New";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Location = new System.Drawing.Point(720, 480);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(80, 27);
            this.cmdEdit.TabIndex = 4;
            this.cmdEdit.Text = "&Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(808, 480);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(80, 27);
            this.cmdExit.TabIndex = 5;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmItemMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 519);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdEdit);
            this.Controls.Add(this.cmdNew);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemMaster";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "74";
            this.Text = "Item Master";
            this.Load += new System.EventHandler(this.frmItemMaster_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemMaster_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Short_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stardard_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Currency_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditGenNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tool_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button cmdExit;
    }
}
