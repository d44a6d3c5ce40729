namespace AccountSys
{
    partial class frmCustomerQuery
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
            this.Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Company_Code_label = new System.Windows.Forms.Label();
            this.Company_Code = new System.Windows.Forms.TextBox();
            this.Company_Name_label = new System.Windows.Forms.Label();
            this.Company_Name = new System.Windows.Forms.TextBox();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Company_Code1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Company_Name1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.Location = new System.Drawing.Point(24, 22);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(82, 20);
            this.Title.TabIndex = 0;
            this.Title.Text = "Company";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(436, 40);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Company_Code_label);
            this.groupBox1.Controls.Add(this.Company_Code);
            this.groupBox1.Controls.Add(this.Company_Name_label);
            this.groupBox1.Controls.Add(this.Company_Name);
            this.groupBox1.Controls.Add(this.cmdQuery);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(436, 56);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // Company_Code_label
            // 
            this.Company_Code_label.AutoSize = true;
            this.Company_Code_label.Location = new System.Drawing.Point(12, 24);
            this.Company_Code_label.Name = "Company_Code_label";
            this.Company_Code_label.Size = new System.Drawing.Size(32, 13);
            this.Company_Code_label.TabIndex = 0;
            this.Company_Code_label.Text = "Code";
            // 
            // Company_Code
            // 
            this.Company_Code.Location = new System.Drawing.Point(52, 20);
            this.Company_Code.Name = "Company_Code";
            this.Company_Code.Size = new System.Drawing.Size(104, 20);
            this.Company_Code.TabIndex = 1;
            // 
            // Company_Name_label
            // 
            this.Company_Name_label.AutoSize = true;
            this.Company_Name_label.Location = new System.Drawing.Point(170, 24);
            this.Company_Name_label.Name = "Company_Name_label";
            this.Company_Name_label.Size = new System.Drawing.Size(35, 13);
            this.Company_Name_label.TabIndex = 2;
            this.Company_Name_label.Text = "Name";
            // 
            // Company_Name
            // 
            this.Company_Name.Location = new System.Drawing.Point(212, 20);
            this.Company_Name.Name = "Company_Name";
            this.Company_Name.Size = new System.Drawing.Size(124, 20);
            this.Company_Name.TabIndex = 3;
            // 
            // cmdQuery
            // 
            this.cmdQuery.Location = new System.Drawing.Point(346, 17);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(78, 25);
            this.cmdQuery.TabIndex = 4;
            this.cmdQuery.Text = "&Query";
            this.cmdQuery.UseVisualStyleBackColor = true;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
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
            this.Company_Code1,
            this.Company_Name1});
            this.dataGridView1.Location = new System.Drawing.Point(12, 124);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(436, 268);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Company_Code1
            // 
            this.Company_Code1.DataPropertyName = "Company_Code";
            this.Company_Code1.HeaderText = "Code";
            this.Company_Code1.Name = "Company_Code1";
            this.Company_Code1.ReadOnly = true;
            this.Company_Code1.Width = 100;
            // 
            // Company_Name1
            // 
            this.Company_Name1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Company_Name1.DataPropertyName = "Company_Name";
            this.Company_Name1.HeaderText = "Name";
            this.Company_Name1.Name = "Company_Name1";
            this.Company_Name1.ReadOnly = true;
            this.Company_Name1.Width = 290;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(280, 402);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 27);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(368, 402);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 27);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmCustomerQuery
            // 
            this.AcceptButton = this.cmdQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 441);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Company Query";
            this.Load += new System.EventHandler(this.frmCustomerQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCustomerQuery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Company_Code_label;
        private System.Windows.Forms.TextBox Company_Code;
        private System.Windows.Forms.Label Company_Name_label;
        private System.Windows.Forms.TextBox Company_Name;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Company_Code1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Company_Name1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
