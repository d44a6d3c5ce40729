namespace AccountSys
{
    partial class frmCFType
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
            this.Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CFTypeID_label = new System.Windows.Forms.Label();
            this.CFTypeID_text = new System.Windows.Forms.TextBox();
            this.Name1_label = new System.Windows.Forms.Label();
            this.Name1 = new System.Windows.Forms.TextBox();
            this.Name2_label = new System.Windows.Forms.Label();
            this.Name2 = new System.Windows.Forms.TextBox();
            this.Name3_label = new System.Windows.Forms.Label();
            this.Name3 = new System.Windows.Forms.TextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.Location = new System.Drawing.Point(24, 22);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(128, 20);
            this.Title.TabIndex = 0;
            this.Title.Text = "Cash Flow Type";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(356, 40);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CFTypeID_label);
            this.groupBox1.Controls.Add(this.CFTypeID_text);
            this.groupBox1.Controls.Add(this.Name1_label);
            this.groupBox1.Controls.Add(this.Name1);
            this.groupBox1.Controls.Add(this.Name2_label);
            this.groupBox1.Controls.Add(this.Name2);
            this.groupBox1.Controls.Add(this.Name3_label);
            this.groupBox1.Controls.Add(this.Name3);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 136);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // CFTypeID_label
            // 
            this.CFTypeID_label.AutoSize = true;
            this.CFTypeID_label.Location = new System.Drawing.Point(16, 26);
            this.CFTypeID_label.Name = "CFTypeID_label";
            this.CFTypeID_label.Size = new System.Drawing.Size(45, 13);
            this.CFTypeID_label.TabIndex = 0;
            this.CFTypeID_label.Text = "Type ID";
            // 
            // CFTypeID_text
            // 
            this.CFTypeID_text.Location = new System.Drawing.Point(130, 22);
            this.CFTypeID_text.Name = "CFTypeID_text";
            this.CFTypeID_text.ReadOnly = true;
            this.CFTypeID_text.Size = new System.Drawing.Size(80, 20);
            this.CFTypeID_text.TabIndex = 1;
            this.CFTypeID_text.TabStop = false;
            // 
            // Name1_label
            // 
            this.Name1_label.AutoSize = true;
            this.Name1_label.Location = new System.Drawing.Point(16, 54);
            this.Name1_label.Name = "Name1_label";
            this.Name1_label.Size = new System.Drawing.Size(80, 13);
            this.Name1_label.TabIndex = 2;
            this.Name1_label.Text = "Name (English)";
            // 
            // Name1
            // 
            this.Name1.Location = new System.Drawing.Point(130, 50);
            this.Name1.MaxLength = 50;
            this.Name1.Name = "Name1";
            this.Name1.Size = new System.Drawing.Size(210, 20);
            this.Name1.TabIndex = 3;
            // 
            // Name2_label
            // 
            this.Name2_label.AutoSize = true;
            this.Name2_label.Location = new System.Drawing.Point(16, 82);
            this.Name2_label.Name = "Name2_label";
            this.Name2_label.Size = new System.Drawing.Size(83, 13);
            this.Name2_label.TabIndex = 4;
            this.Name2_label.Text = "Name (Chinese)";
            // 
            // Name2
            // 
            this.Name2.Location = new System.Drawing.Point(130, 78);
            this.Name2.MaxLength = 50;
            this.Name2.Name = "Name2";
            this.Name2.Size = new System.Drawing.Size(210, 20);
            this.Name2.TabIndex = 5;
            // 
            // Name3_label
            // 
            this.Name3_label.AutoSize = true;
            this.Name3_label.Location = new System.Drawing.Point(16, 110);
            this.Name3_label.Name = "Name3_label";
            this.Name3_label.Size = new System.Drawing.Size(91, 13);
            this.Name3_label.TabIndex = 6;
            this.Name3_label.Text = "Name (Japanese)";
            // 
            // Name3
            // 
            this.Name3.Location = new System.Drawing.Point(130, 106);
            this.Name3.MaxLength = 50;
            this.Name3.Name = "Name3";
            this.Name3.Size = new System.Drawing.Size(210, 20);
            this.Name3.TabIndex = 7;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(200, 206);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(80, 27);
            this.cmdSave.TabIndex = 3;
            this.cmdSave.Tag = "4";
            this.cmdSave.Text = "&Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(288, 206);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(80, 27);
            this.cmdExit.TabIndex = 4;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmCFType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 245);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCFType";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "72";
            this.Text = "Cash Flow Type";
            this.Load += new System.EventHandler(this.frmCFType_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCFType_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label CFTypeID_label;
        private System.Windows.Forms.TextBox CFTypeID_text;
        private System.Windows.Forms.Label Name1_label;
        private System.Windows.Forms.TextBox Name1;
        private System.Windows.Forms.Label Name2_label;
        private System.Windows.Forms.TextBox Name2;
        private System.Windows.Forms.Label Name3_label;
        private System.Windows.Forms.TextBox Name3;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdExit;
    }
}
