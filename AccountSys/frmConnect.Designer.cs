namespace AccountSys
{
    partial class frmConnect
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
            this.UserSys_label = new System.Windows.Forms.Label();
            this.UserSys = new System.Windows.Forms.TextBox();
            this.Database_label = new System.Windows.Forms.Label();
            this.Database = new System.Windows.Forms.TextBox();
            this.User_label = new System.Windows.Forms.Label();
            this.User = new System.Windows.Forms.TextBox();
            this.Password_label = new System.Windows.Forms.Label();
            this.Password = new System.Windows.Forms.TextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // UserSys_label
            // 
            this.UserSys_label.AutoSize = true;
            this.UserSys_label.Location = new System.Drawing.Point(20, 23);
            this.UserSys_label.Name = "UserSys_label";
            this.UserSys_label.Size = new System.Drawing.Size(80, 13);
            this.UserSys_label.TabIndex = 0;
            this.UserSys_label.Text = "Server";
            // 
            // UserSys
            // 
            this.UserSys.Location = new System.Drawing.Point(110, 20);
            this.UserSys.Name = "UserSys";
            this.UserSys.Size = new System.Drawing.Size(180, 20);
            this.UserSys.TabIndex = 1;
            // 
            // Database_label
            // 
            this.Database_label.AutoSize = true;
            this.Database_label.Location = new System.Drawing.Point(20, 55);
            this.Database_label.Name = "Database_label";
            this.Database_label.Size = new System.Drawing.Size(80, 13);
            this.Database_label.TabIndex = 2;
            this.Database_label.Text = "Database";
            // 
            // Database
            // 
            this.Database.Location = new System.Drawing.Point(110, 52);
            this.Database.Name = "Database";
            this.Database.Size = new System.Drawing.Size(180, 20);
            this.Database.TabIndex = 3;
            // 
            // User_label
            // 
            this.User_label.AutoSize = true;
            this.User_label.Location = new System.Drawing.Point(20, 87);
            this.User_label.Name = "User_label";
            this.User_label.Size = new System.Drawing.Size(80, 13);
            this.User_label.TabIndex = 4;
            this.User_label.Text = "User";
            // 
            // User
            // 
            this.User.Location = new System.Drawing.Point(110, 84);
            this.User.Name = "User";
            this.User.Size = new System.Drawing.Size(180, 20);
            this.User.TabIndex = 5;
            // 
            // Password_label
            // 
            this.Password_label.AutoSize = true;
            this.Password_label.Location = new System.Drawing.Point(20, 119);
            this.Password_label.Name = "Password_label";
            this.Password_label.Size = new System.Drawing.Size(80, 13);
            this.Password_label.TabIndex = 6;
            this.Password_label.Text = "Password";
            // 
            // Password
            // 
            this.Password.Location = new System.Drawing.Point(110, 116);
            this.Password.Name = "Password";
            this.Password.Size = new System.Drawing.Size(180, 20);
            this.Password.TabIndex = 7;
            this.Password.UseSystemPasswordChar = true;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(110, 152);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(85, 25);
            this.cmdSave.TabIndex = 8;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.Location = new System.Drawing.Point(205, 152);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(85, 25);
            this.cmdExit.TabIndex = 9;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmConnect
            // 
            this.AcceptButton = this.cmdSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new System.Drawing.Size(314, 196);
            this.Controls.Add(this.UserSys_label);
            this.Controls.Add(this.UserSys);
            this.Controls.Add(this.Database_label);
            this.Controls.Add(this.Database);
            this.Controls.Add(this.User_label);
            this.Controls.Add(this.User);
            this.Controls.Add(this.Password_label);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection";
            this.Load += new System.EventHandler(this.frmConnect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label UserSys_label;
        private System.Windows.Forms.TextBox UserSys;
        private System.Windows.Forms.Label Database_label;
        private System.Windows.Forms.TextBox Database;
        private System.Windows.Forms.Label User_label;
        private System.Windows.Forms.TextBox User;
        private System.Windows.Forms.Label Password_label;
        private System.Windows.Forms.TextBox Password;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdExit;
    }
}
