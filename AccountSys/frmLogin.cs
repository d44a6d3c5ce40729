/*
 * Shows a login window that tests that the database can be reached, checks a 30-day trial window
 * kept in the registry, looks up the user number and then the password, saves the user's company
 * and currency to application settings, and opens the main form. The constructor sets the
 * configured culture, builds the localized controls and then selects the configured language in
 * the drop-down. Load sets the culture again and fills in the days-left label. The button and the
 * Enter key run the same login steps in the same order. Choosing another language rewrites the
 * application config file and closes the form.
 */
namespace AccountSys
{
    using AccDAL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public class frmLogin : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Both login paths share this one connection and reuse it on every attempt. No query in
        /// this class runs on it, so it only serves as the reachability test.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Company lookups turn the company ID from the user record into a name, a currency number
        /// and a currency ID.
        /// </summary>
        private DCompany myDCompany = new DCompany();
        private DUser myDUser = new DUser();

        public frmLogin()
        {
            // The UI culture must be set before InitializeComponent so that
            // ComponentResourceManager loads the localized texts and the language list.
            this.LoadCultureInfo();
            this.InitializeComponent();
            // LoadCombo must come after InitializeComponent, because it reads Language.Items,
            // which InitializeComponent fills. Called earlier, Language would still be null.
            this.LoadCombo();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            // This ends the whole application, not just this form. The form has ControlBox turned
            // off, so it has no title-bar close button.
            Application.Exit();
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            // Language is a DropDownList, so its Text is empty until an item is selected. That
            // happens when the configured language is none of the three that LoadCombo knows, and
            // it blocks login until the user picks one.
            string txt = this.User.Text.ToString();
            string str2 = this.Password.Text.ToString();
            string str3 = this.Language.Text.ToString();
            // If any field is empty, the click does nothing and shows no message.
            if ((txt.Length > 0) && ((str2.Length > 0) && (str3.Length > 0)))
            {
                try
                {
                    // The connection is closed first because ConnectionString cannot be changed
                    // while it is open, and Open throws if it is already open. It is opened here
                    // only to test that the database is reachable.
                    this.con.Close();
                    this.con.ConnectionString = SQLHelper.connectionString();
                    this.con.Open();
                }
                catch
                {
                    this.con.Close();
                    MessageBox.Show(this, AccountSys.Properties.Resources.DISCONNECT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.User.Text = "";
                    this.Password.Text = "";
                    this.User.Focus();
                    return;
                }
                // On the first run this call also records the trial start date, so merely trying
                // to log in starts the 30-day count.
                int num = this.VerifyRegDays();
                if (num <= 0)
                {
                    MessageBox.Show(this, AccountSys.Properties.Resources.EXCEED_REG_DAYS, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The login still goes ahead in this branch. For example, with 7 days left the
                    // user sees the reminder and is then checked as usual.
                    if ((num > 0) && (num <= 10))
                    {
                        MessageBox.Show(this, string.Format(this.lblSysBalanceDays.Text, num), "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Only the first row is read. Any row at all means the user number exists.
                    SqlDataReader reader = this.myDUser.User_UserNO(txt);
                    if (!reader.Read())
                    {
                        MessageBox.Show(this, AccountSys.Properties.Resources.USERNO, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.User.Text = "";
                        this.Password.Text = "";
                        this.User.Focus();
                    }
                    else
                    {
                        // Column 1 becomes Settings.User and column 3 becomes Settings.CompanyID,
                        // so the column order of the User_UserNO result must match these indexes.
                        string str4 = reader[1].ToString();
                        string str5 = reader[3].ToString();
                        // The company and currency lookups run before the password check. A
                        // non-numeric company ID in column 3 makes Convert.ToInt32 throw.
                        string str6 = this.myDCompany.Company_CompanyName(Convert.ToInt32(str5));
                        string str7 = this.myDCompany.Company_CurrencyNO(Convert.ToInt32(str5));
                        int num2 = this.myDCompany.Company_CurrencyID(Convert.ToInt32(str5));
                        // The password is checked by a second query on both the user number and
                        // the password. Any returned row counts as a match.
                        SqlDataReader reader2 = this.myDUser.User_UserPwd(txt, str2);
                        if (!reader2.Read())
                        {
                            MessageBox.Show(this, AccountSys.Properties.Resources.PASSWORD, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Password.Text = "";
                            this.Password.Focus();
                        }
                        else
                        {
                            Properties.Settings.Default.UserNo = txt;
                            Properties.Settings.Default.User = str4;
                            Properties.Settings.Default.acLanguage = this.Language.Text.ToString();
                            Properties.Settings.Default.CompanyID = str5;
                            Properties.Settings.Default.CompanyName = str6;
                            Properties.Settings.Default.CurrencyNO = str7;
                            Properties.Settings.Default.CurrencyID = num2;
                            // The saved settings carry the user, company and currency to the forms
                            // opened after login.
                            Properties.Settings.Default.Save();
                            // The login form passes itself to frmMain and stays open here; nothing
                            // in this method hides or closes it.
                            frmMain main = new frmMain(this);
                            main.Show();
                        }
                    }
                }
            }
        }

        private void Connect_label_Click(object sender, EventArgs e)
        {
            frmConnect connect = new frmConnect();
            // The dialog is modal. The next login attempt reads the connection string again
            // through SQLHelper.connectionString, so settings changed there are used without
            // restarting.
            connect.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Enter reaches this handler before the focused control does.
            // This duplicates cmdLogin_Click, so any change to the login steps must be made in
            // both.
            if (e.KeyChar == '\r')
            {
                string txt = this.User.Text.ToString();
                string str2 = this.Password.Text.ToString();
                string str3 = this.Language.Text.ToString();
                if ((txt.Length > 0) && ((str2.Length > 0) && (str3.Length > 0)))
                {
                    try
                    {
                        this.con.Close();
                        this.con.ConnectionString = SQLHelper.connectionString();
                        this.con.Open();
                    }
                    catch
                    {
                        this.con.Close();
                        MessageBox.Show(this, AccountSys.Properties.Resources.DISCONNECT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.User.Text = "";
                        this.Password.Text = "";
                        this.User.Focus();
                        return;
                    }
                    int num = this.VerifyRegDays();
                    if (num <= 0)
                    {
                        MessageBox.Show(this, AccountSys.Properties.Resources.EXCEED_REG_DAYS, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if ((num > 0) && (num <= 10))
                        {
                            MessageBox.Show(this, string.Format(this.lblSysBalanceDays.Text, num), "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        SqlDataReader reader = this.myDUser.User_UserNO(txt);
                        if (!reader.Read())
                        {
                            MessageBox.Show(this, AccountSys.Properties.Resources.USERNO, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.User.Text = "";
                            this.Password.Text = "";
                            this.User.Focus();
                        }
                        else
                        {
                            string str4 = reader[1].ToString();
                            string str5 = reader[3].ToString();
                            string str6 = this.myDCompany.Company_CompanyName(Convert.ToInt32(str5));
                            string str7 = this.myDCompany.Company_CurrencyNO(Convert.ToInt32(str5));
                            int num2 = this.myDCompany.Company_CurrencyID(Convert.ToInt32(str5));
                            SqlDataReader reader2 = this.myDUser.User_UserPwd(txt, str2);
                            if (!reader2.Read())
                            {
                                MessageBox.Show(this, AccountSys.Properties.Resources.PASSWORD, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Password.Text = "";
                                this.Password.Focus();
                            }
                            else
                            {
                                Properties.Settings.Default.UserNo = txt;
                                Properties.Settings.Default.User = str4;
                                Properties.Settings.Default.acLanguage = this.Language.Text.ToString();
                                Properties.Settings.Default.CompanyID = str5;
                                Properties.Settings.Default.CompanyName = str6;
                                Properties.Settings.Default.CurrencyNO = str7;
                                Properties.Settings.Default.CurrencyID = num2;
                                Properties.Settings.Default.Save();
                                frmMain main = new frmMain(this);
                                main.Show();
                            }
                        }
                    }
                }
            }
        }
        private void frmLogin_Load(object sender, EventArgs e)
        {
            // The culture is applied again here, after the constructor has already set it.
            this.LoadCultureInfo();
            // LoadRegDays only displays the count. Unlike VerifyRegDays it never writes the
            // registry, so on a first run it shows 30 without recording a start date.
            this.LoadRegDays();
        }

        /// <summary>
        /// Builds the controls and applies localized texts, positions and sizes from resources for
        /// the current UI culture. The three language items also come from resources, and their
        /// order must match the indexes in LoadCombo and Language_SelectedIndexChanged. KeyPreview
        /// is turned on and the click, key and load handlers are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmLogin));
            this.pictureBox1 = new PictureBox();
            this.User_label = new Label();
            this.Password_label = new Label();
            this.Language_label = new Label();
            this.User = new TextBox();
            this.Password = new TextBox();
            this.Language = new ComboBox();
            this.cmdLogin = new Button();
            this.cmdExit = new Button();
            this.Connect_label = new LinkLabel();
            this.lblSysBalanceDays = new Label();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            manager.ApplyResources(this.User_label, "User_label");
            this.User_label.Name = "User_label";
            manager.ApplyResources(this.Password_label, "Password_label");
            this.Password_label.Name = "Password_label";
            manager.ApplyResources(this.Language_label, "Language_label");
            this.Language_label.Name = "Language_label";
            manager.ApplyResources(this.User, "User");
            this.User.Name = "User";
            manager.ApplyResources(this.Password, "Password");
            this.Password.Name = "Password";
            this.Language.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Language.FormattingEnabled = true;
            object[] items = new object[] { manager.GetString("Language.Items"), manager.GetString("Language.Items1"), manager.GetString("Language.Items2") };
            this.Language.Items.AddRange(items);
            manager.ApplyResources(this.Language, "Language");
            this.Language.Name = "Language";
            this.Language.SelectedIndexChanged += new EventHandler(this.Language_SelectedIndexChanged);
            manager.ApplyResources(this.cmdLogin, "cmdLogin");
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.UseVisualStyleBackColor = true;
            this.cmdLogin.Click += new EventHandler(this.cmdLogin_Click);
            manager.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            manager.ApplyResources(this.Connect_label, "Connect_label");
            this.Connect_label.Name = "Connect_label";
            this.Connect_label.TabStop = true;
            this.Connect_label.Click += new EventHandler(this.Connect_label_Click);
            this.lblSysBalanceDays.ForeColor = Color.Blue;
            manager.ApplyResources(this.lblSysBalanceDays, "lblSysBalanceDays");
            this.lblSysBalanceDays.Name = "lblSysBalanceDays";
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            base.ControlBox = false;
            base.Controls.Add(this.lblSysBalanceDays);
            base.Controls.Add(this.Connect_label);
            base.Controls.Add(this.cmdExit);
            base.Controls.Add(this.cmdLogin);
            base.Controls.Add(this.Language);
            base.Controls.Add(this.Password);
            base.Controls.Add(this.User);
            base.Controls.Add(this.Language_label);
            base.Controls.Add(this.Password_label);
            base.Controls.Add(this.User_label);
            base.Controls.Add(this.pictureBox1);
            base.KeyPreview = true;
            base.Name = "frmLogin";
            this.KeyPress += new KeyPressEventHandler(this.frmLogin_KeyPress);
            base.Load += new EventHandler(this.frmLogin_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag is "NO" while LoadCombo makes its selection, so that selection runs no prompt.
            // The Tag check must stay first, or loading the form would ask the user to change
            // language.
            if (this.Language.Tag.ToString() == "OK")
            {
                if (MessageBox.Show(this, AccountSys.Properties.Resources.CHANGE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // Only the config file is changed; the new culture takes effect the next time
                    // LoadCultureInfo runs. The form closes even when the index matches none of
                    // the three.
                    int selectedIndex = this.Language.SelectedIndex;
                    // If the user answers No, the new item stays selected but the config file is
                    // not changed. A later login then saves that displayed text as acLanguage.
                    if (selectedIndex == 0)
                    {
                        this.SaveConfig("en-US", "Language");
                    }
                    if (selectedIndex == 1)
                    {
                        this.SaveConfig("zh-CN", "Language");
                    }
                    if (selectedIndex == 2)
                    {
                        this.SaveConfig("ja-JP", "Language");
                    }
                    this.Close();
                }
            }
        }

        public void LoadCombo()
        {
            // While Tag is "NO", setting Text below raises SelectedIndexChanged without asking to
            // switch language. Tag must stay set, because the handler calls Tag.ToString().
            this.Language.Tag = "NO";
            // This reads the same key that LoadCultureInfo uses. SaveConfig refreshes appSettings,
            // so after a language change the value read here is the new one.
            string str = ConfigurationManager.AppSettings["Language"].ToString();
            // The item indexes used here and in Language_SelectedIndexChanged assume the list
            // order en-US, zh-CN, ja-JP.
            if (str == "en-US")
            {
                this.Language.Text = this.Language.Items[0].ToString();
            }
            if (str == "zh-CN")
            {
                this.Language.Text = this.Language.Items[1].ToString();
            }
            if (str == "ja-JP")
            {
                this.Language.Text = this.Language.Items[2].ToString();
            }
            // From here on, any selection the user makes asks whether to switch language.
            this.Language.Tag = "OK";
        }

        public void LoadCultureInfo()
        {
            // A missing "Language" key throws on ToString, and an unknown culture name makes the
            // CultureInfo constructor throw.
            string name = ConfigurationManager.AppSettings["Language"].ToString();
            CultureInfo culture = new CultureInfo(name);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        private void LoadRegDays()
        {
            // The same 30-day computation as in VerifyRegDays, but without the SysReg comparison.
            // The label can therefore show days left while VerifyRegDays returns 0 and blocks
            // login.
            int num = 0;
            SysReg reg = new SysReg();
            string str2 = AccRegistry.ReadRegistryValue("SysRegInformation");
            if (!string.IsNullOrEmpty(str2))
            {
                // Days left count down from 30 on the recorded start date. Example: started on the
                // 1st and today is the 11th gives 30 - 10 = 20. On day 30 after the start the
                // count is 0, and any date outside the window, including one before the start,
                // also gives 0.
                DateTime time = Convert.ToDateTime(DesEncrypt.Decrypt(str2));
                // time2 holds the same instant as time, so the window runs from the start date to
                // the start date plus 30 days, both ends included.
                DateTime time2 = Convert.ToDateTime(time);
                DateTime time3 = time.AddDays(30.0);
                num = ((DateTime.Today >= time2) && (DateTime.Today <= time3)) ? (30 - DateTime.Today.Subtract(time).Days) : 0;
            }
            else
            {
                num = 30;
            }
            // The label's localized text is the format pattern, and num replaces its first
            // placeholder. Example: a start on the 1st and today the 11th puts 20 in the label.
            this.lblSysBalanceDays.Text = string.Format(this.lblSysBalanceDays.Text, num);
        }

        public void SaveConfig(string strValue, string strKey)
        {
            XmlDocument document = new XmlDocument();
            // This is the config file of the running application domain, the same file that
            // ConfigurationManager.AppSettings reads.
            string configurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            document.Load(configurationFile);
            XmlNodeList elementsByTagName = document.GetElementsByTagName("add");
            // Only the first <add> element with a matching key is changed. If no key matches, the
            // file is saved unchanged. An <add> with no key attribute throws here.
            for (int i = 0; i < elementsByTagName.Count; i++)
            {
                XmlAttribute attribute = elementsByTagName[i].Attributes["key"];
                if (attribute.Value == strKey)
                {
                    // A matching element without a value attribute makes this null, and the next
                    // line throws before the file is saved.
                    attribute = elementsByTagName[i].Attributes["value"];
                    attribute.Value = strValue;
                    break;
                }
            }
            document.Save(configurationFile);
            // Without the refresh, ConfigurationManager.AppSettings would keep returning the
            // cached old value.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Returns the trial days left: 30 on a first run, 0 when the stored value matches SysReg
        /// or the date is outside the window, and otherwise 30 minus the days elapsed. Example: a
        /// start on the 1st and today the 25th gives 6, which triggers the low-days reminder at
        /// login. On the 31st day after the start the result is 0 and login is refused. It reads
        /// and writes the same registry value that LoadRegDays reads.
        /// </summary>
        private int VerifyRegDays()
        {
            int num = 0;
            string regCode = string.Empty;
            SysReg reg = new SysReg();
            string str2 = AccRegistry.ReadRegistryValue("SysRegInformation");
            // With no registry value, this call records today as the trial start, writes it both
            // to the registry and through SysReg, and grants the full 30 days. It is the only
            // place that records the start date.
            if (string.IsNullOrEmpty(str2))
            {
                // The stored date uses the yyyy-MM-dd pattern. The decrypt branch later hands that
                // text back to Convert.ToDateTime, which parses it under the current culture.
                str2 = string.Format("{0:yyyy-MM-dd}", DateTime.Today);
                str2 = DesEncrypt.Encrypt(str2);
                AccRegistry.SetRegistryKeyValue("SysRegInformation", str2);
                reg.ClearAndAddRegInfo(str2);
                num = 30;
            }
            else
            {
                regCode = reg.ReadRegInfo();
                // A registry value equal to what SysReg.ReadRegInfo returns counts as expired: the
                // method returns 0 without decoding the date.
                if (str2 == regCode)
                {
                    return 0;
                }
                DateTime time = Convert.ToDateTime(DesEncrypt.Decrypt(str2));
                DateTime time2 = Convert.ToDateTime(time);
                DateTime time3 = time.AddDays(30.0);
                num = ((DateTime.Today >= time2) && (DateTime.Today <= time3)) ? (30 - DateTime.Today.Subtract(time).Days) : 0;
            }
            return num;
        }

        /// <summary>
        /// Designer controls created in InitializeComponent. User and Password are the text boxes,
        /// not data objects, and they are read directly by both login paths.
        /// </summary>
        private ComboBox Language;
        private Button cmdExit;
        private Button cmdLogin;
        private LinkLabel Connect_label;
        private Label Language_label;
        private Label lblSysBalanceDays;
        private Label Password_label;
        private PictureBox pictureBox1;
        private TextBox User;
        private Label User_label;
        private TextBox Password;
    }
}
