namespace AccountSys
{
    partial class frmItemMasterSub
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemMasterSub));
            this.Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.Last = new System.Windows.Forms.Button();
            this.next = new System.Windows.Forms.Button();
            this.Preview = new System.Windows.Forms.Button();
            this.first = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CreditName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CreditGenNO = new System.Windows.Forms.TextBox();
            this.Search = new System.Windows.Forms.CheckBox();
            this.Item_Number = new System.Windows.Forms.ComboBox();
            this.Item_Name_label = new System.Windows.Forms.Label();
            this.Item_Name = new System.Windows.Forms.TextBox();
            this.Short_Name_label = new System.Windows.Forms.Label();
            this.Short_Name = new System.Windows.Forms.TextBox();
            this.Item_Number_label = new System.Windows.Forms.Label();
            this.Item_Type_label = new System.Windows.Forms.Label();
            this.Item_Type = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Address_Code = new System.Windows.Forms.TextBox();
            this.Address_Code_label = new System.Windows.Forms.Label();
            this.Address_Name = new System.Windows.Forms.TextBox();
            this.Price = new System.Windows.Forms.TextBox();
            this.Remark_label = new System.Windows.Forms.Label();
            this.Remark = new System.Windows.Forms.TextBox();
            this.Address_Name_label = new System.Windows.Forms.Label();
            this.Stardard_Code_label = new System.Windows.Forms.Label();
            this.Stardard_Code = new System.Windows.Forms.ComboBox();
            this.Currency_Code_label = new System.Windows.Forms.Label();
            this.Currency_Code = new System.Windows.Forms.ComboBox();
            this.Price_label = new System.Windows.Forms.Label();
            this.Tool_Size_label = new System.Windows.Forms.Label();
            this.Tool_Size = new System.Windows.Forms.TextBox();
            this.Order_Type1 = new System.Windows.Forms.RadioButton();
            this.Order_Type2 = new System.Windows.Forms.RadioButton();
            this.cmdNew = new System.Windows.Forms.Button();
            this.Order_Type3 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Tag = "3";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // Last
            // 
            resources.ApplyResources(this.Last, "Last");
            this.Last.Name = "Last";
            this.Last.UseVisualStyleBackColor = true;
            this.Last.Click += new System.EventHandler(this.Last_Click);
            // 
            // next
            // 
            resources.ApplyResources(this.next, "next");
            this.next.Name = "next";
            this.next.UseVisualStyleBackColor = true;
            this.next.Click += new System.EventHandler(this.next_Click);
            // 
            // Preview
            // 
            resources.ApplyResources(this.Preview, "Preview");
            this.Preview.Name = "Preview";
            this.Preview.UseVisualStyleBackColor = true;
            this.Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // first
            // 
            resources.ApplyResources(this.first, "first");
            this.first.Name = "first";
            this.first.UseVisualStyleBackColor = true;
            this.first.Click += new System.EventHandler(this.first_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Tag = "8";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CreditName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CreditGenNO);
            this.groupBox1.Controls.Add(this.Search);
            this.groupBox1.Controls.Add(this.Item_Number);
            this.groupBox1.Controls.Add(this.Item_Name_label);
            this.groupBox1.Controls.Add(this.Item_Name);
            this.groupBox1.Controls.Add(this.Short_Name_label);
            this.groupBox1.Controls.Add(this.Short_Name);
            this.groupBox1.Controls.Add(this.Item_Number_label);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CreditName
            // 
            resources.ApplyResources(this.CreditName, "CreditName");
            this.CreditName.Name = "CreditName";
            this.CreditName.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CreditGenNO
            // 
            resources.ApplyResources(this.CreditGenNO, "CreditGenNO");
            this.CreditGenNO.Name = "CreditGenNO";
            this.CreditGenNO.ReadOnly = true;
            // 
            // Search
            // 
            resources.ApplyResources(this.Search, "Search");
            this.Search.Name = "Search";
            this.Search.UseVisualStyleBackColor = true;
            // 
            // Item_Number
            // 
            this.Item_Number.FormattingEnabled = true;
            resources.ApplyResources(this.Item_Number, "Item_Number");
            this.Item_Number.Name = "Item_Number";
            this.Item_Number.TextChanged += new System.EventHandler(this.Item_Number_TextChanged);
            this.Item_Number.SelectedIndexChanged += new System.EventHandler(this.Item_Number_TextChanged);
            // 
            // Item_Name_label
            // 
            resources.ApplyResources(this.Item_Name_label, "Item_Name_label");
            this.Item_Name_label.Name = "Item_Name_label";
            // 
            // Item_Name
            // 
            resources.ApplyResources(this.Item_Name, "Item_Name");
            this.Item_Name.Name = "Item_Name";
            // 
            // Short_Name_label
            // 
            resources.ApplyResources(this.Short_Name_label, "Short_Name_label");
            this.Short_Name_label.Name = "Short_Name_label";
            // 
            // Short_Name
            // 
            resources.ApplyResources(this.Short_Name, "Short_Name");
            this.Short_Name.Name = "Short_Name";
            // 
            // Item_Number_label
            // 
            resources.ApplyResources(this.Item_Number_label, "Item_Number_label");
            this.Item_Number_label.Name = "Item_Number_label";
            // 
            // Item_Type_label
            // 
            resources.ApplyResources(this.Item_Type_label, "Item_Type_label");
            this.Item_Type_label.Name = "Item_Type_label";
            // 
            // Item_Type
            // 
            this.Item_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Item_Type.FormattingEnabled = true;
            resources.ApplyResources(this.Item_Type, "Item_Type");
            this.Item_Type.Name = "Item_Type";
            this.Item_Type.SelectedValueChanged += new System.EventHandler(this.Item_Type_SelectedValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.Address_Code);
            this.groupBox2.Controls.Add(this.Address_Code_label);
            this.groupBox2.Controls.Add(this.Address_Name);
            this.groupBox2.Controls.Add(this.Price);
            this.groupBox2.Controls.Add(this.Remark_label);
            this.groupBox2.Controls.Add(this.Remark);
            this.groupBox2.Controls.Add(this.Address_Name_label);
            this.groupBox2.Controls.Add(this.Stardard_Code_label);
            this.groupBox2.Controls.Add(this.Stardard_Code);
            this.groupBox2.Controls.Add(this.Currency_Code_label);
            this.groupBox2.Controls.Add(this.Currency_Code);
            this.groupBox2.Controls.Add(this.Price_label);
            this.groupBox2.Controls.Add(this.Tool_Size_label);
            this.groupBox2.Controls.Add(this.Tool_Size);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Name = "label9";
            // 
            // Address_Code
            // 
            this.Address_Code.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Address_Code, "Address_Code");
            this.Address_Code.Name = "Address_Code";
            this.Address_Code.ReadOnly = true;
            this.Address_Code.DoubleClick += new System.EventHandler(this.Address_Code_DoubleClick);
            this.Address_Code.TextChanged += new System.EventHandler(this.Address_Code_TextChanged);
            // 
            // Address_Code_label
            // 
            resources.ApplyResources(this.Address_Code_label, "Address_Code_label");
            this.Address_Code_label.Name = "Address_Code_label";
            // 
            // Address_Name
            // 
            resources.ApplyResources(this.Address_Name, "Address_Name");
            this.Address_Name.Name = "Address_Name";
            this.Address_Name.ReadOnly = true;
            // 
            // Price
            // 
            resources.ApplyResources(this.Price, "Price");
            this.Price.Name = "Price";
            this.Price.TextChanged += new System.EventHandler(this.Price_TextChanged);
            // 
            // Remark_label
            // 
            resources.ApplyResources(this.Remark_label, "Remark_label");
            this.Remark_label.Name = "Remark_label";
            // 
            // Remark
            // 
            resources.ApplyResources(this.Remark, "Remark");
            this.Remark.Name = "Remark";
            // 
            // Address_Name_label
            // 
            resources.ApplyResources(this.Address_Name_label, "Address_Name_label");
            this.Address_Name_label.Name = "Address_Name_label";
            // 
            // Stardard_Code_label
            // 
            resources.ApplyResources(this.Stardard_Code_label, "Stardard_Code_label");
            this.Stardard_Code_label.Name = "Stardard_Code_label";
            // 
            // Stardard_Code
            // 
            this.Stardard_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stardard_Code.FormattingEnabled = true;
            resources.ApplyResources(this.Stardard_Code, "Stardard_Code");
            this.Stardard_Code.Name = "Stardard_Code";
            // 
            // Currency_Code_label
            // 
            resources.ApplyResources(this.Currency_Code_label, "Currency_Code_label");
            this.Currency_Code_label.Name = "Currency_Code_label";
            // 
            // Currency_Code
            // 
            this.Currency_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Currency_Code.FormattingEnabled = true;
            resources.ApplyResources(this.Currency_Code, "Currency_Code");
            this.Currency_Code.Name = "Currency_Code";
            // 
            // Price_label
            // 
            resources.ApplyResources(this.Price_label, "Price_label");
            this.Price_label.Name = "Price_label";
            // 
            // Tool_Size_label
            // 
            resources.ApplyResources(this.Tool_Size_label, "Tool_Size_label");
            this.Tool_Size_label.Name = "Tool_Size_label";
            // 
            // Tool_Size
            // 
            resources.ApplyResources(this.Tool_Size, "Tool_Size");
            this.Tool_Size.Name = "Tool_Size";
            // 
            // Order_Type1
            // 
            resources.ApplyResources(this.Order_Type1, "Order_Type1");
            this.Order_Type1.Name = "Order_Type1";
            this.Order_Type1.TabStop = true;
            this.Order_Type1.UseVisualStyleBackColor = true;
            this.Order_Type1.CheckedChanged += new System.EventHandler(this.Order_Type1_CheckedChanged);
            // 
            // Order_Type2
            // 
            resources.ApplyResources(this.Order_Type2, "Order_Type2");
            this.Order_Type2.Name = "Order_Type2";
            this.Order_Type2.TabStop = true;
            this.Order_Type2.UseVisualStyleBackColor = true;
            this.Order_Type2.CheckedChanged += new System.EventHandler(this.Order_Type2_CheckedChanged);
            // 
            // cmdNew
            // 
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Tag = "1";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // Order_Type3
            // 
            resources.ApplyResources(this.Order_Type3, "Order_Type3");
            this.Order_Type3.Name = "Order_Type3";
            this.Order_Type3.TabStop = true;
            this.Order_Type3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Order_Type3);
            this.groupBox3.Controls.Add(this.Order_Type1);
            this.groupBox3.Controls.Add(this.Order_Type2);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // frmItemMasterSub
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmdNew);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Item_Type_label);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.Item_Type);
            this.Controls.Add(this.Last);
            this.Controls.Add(this.next);
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.first);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemMasterSub";
            this.ShowInTaskbar = false;
            this.Tag = "74";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemMasterSub_KeyDown);
            this.Load += new System.EventHandler(this.frmItemMasterSub_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button Last;
        private System.Windows.Forms.Button next;
        private System.Windows.Forms.Button Preview;
        private System.Windows.Forms.Button first;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Item_Number_label;
        private System.Windows.Forms.Label Item_Type_label;
        private System.Windows.Forms.ComboBox Item_Type;
        private System.Windows.Forms.Label Item_Name_label;
        private System.Windows.Forms.TextBox Item_Name;
        private System.Windows.Forms.Label Short_Name_label;
        private System.Windows.Forms.TextBox Short_Name;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label Remark_label;
        private System.Windows.Forms.TextBox Remark;
        private System.Windows.Forms.Label Address_Name_label;
        private System.Windows.Forms.Label Stardard_Code_label;
        private System.Windows.Forms.ComboBox Stardard_Code;
        private System.Windows.Forms.Label Currency_Code_label;
        private System.Windows.Forms.ComboBox Currency_Code;
        private System.Windows.Forms.Label Price_label;
        private System.Windows.Forms.Label Tool_Size_label;
        private System.Windows.Forms.TextBox Tool_Size;
        private System.Windows.Forms.TextBox Price;
        private System.Windows.Forms.CheckBox Search;
        private System.Windows.Forms.ComboBox Item_Number;
        private System.Windows.Forms.RadioButton Order_Type1;
        private System.Windows.Forms.RadioButton Order_Type2;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.RadioButton Order_Type3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox CreditName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox CreditGenNO;
        private System.Windows.Forms.TextBox Address_Code;
        private System.Windows.Forms.Label Address_Code_label;
        private System.Windows.Forms.TextBox Address_Name;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
    }
}
