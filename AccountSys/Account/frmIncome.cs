/*
 * Lets the user pick a reporting range for the income and expense statement, either as one
 * accounting period number or as a span from a start year and month to an end year and month,
 * together with a currency and a type code. The two radio buttons switch which inputs are enabled
 * through checkBox_Contorl. On OK, cmdOK_Click turns the choice into begin and end dates and
 * checks them with Period_Date_EXISTS. It then runs frmPrograssBar with the query parameters,
 * hands its grid to frmIncomeDetail, and shows that form.
 */
#region


using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AccDAL;
using AccountSys.Properties;

#endregion

namespace AccountSys.Account
{
    /// <summary>
    /// 收入费用表
    /// </summary>
    public class frmIncome : Form
    {
        private IContainer components = null;
        private RadioButton rbnPeriod;
        private Label Period_label;
        private Label label3;
        private ComboBox CFNum;
        /// <summary>
        /// Accounting period number used in period mode; the designer caps it at 1000, and
        /// cmdOK_Click looks its dates up through Period_Select_Period.
        /// </summary>
        private NumericUpDown Period1;
        private Label Currency_label;
        private ComboBox CurrencyID;
        /// <summary>
        /// Start year in month mode; Year1 is the end year, and month1 and Month2 are the start and
        /// end months.
        /// </summary>
        private ComboBox Year;
        private RadioButton rbnMonth;
        private GroupBox groupBox2;
        private ComboBox Month2;
        private Label label2;
        private Label Year_label;
        private Label Month_label;
        private ComboBox month1;
        private Button cmdExit;
        private Button cmdOK;
        private GroupBox groupBox1;
        private GroupBox groupBox4;
        private ComboBox Year1;
        private Label label1;
        private Label label4;

        private DVoucherReport myDVoucherReport = new DVoucherReport();
        /// <summary>
        /// Used by cmdOK_Click to fetch the BeginDate and EndDate of the chosen period.
        /// </summary>
        private DPeriod myDPeriod = new DPeriod();

        //初始化程序
        public frmIncome()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it binds data sources to combos created
            // there.
            Load_Combo();
            // Mode 1 is applied directly so the month controls start disabled. Setting Checked
            // next also fires rbnPeriod_CheckedChanged, which applies mode 1 again.
            checkBox_Contorl(1);
            rbnPeriod.Checked = true;
        }
        /// <summary>
        /// Both lists show the column named CodeName plus the SQLHelper.AcLanguage() suffix. Their
        /// CmdCode values are read back as integers in cmdOK_Click, so codes must stay numeric.
        /// </summary>
        public void Load_Combo()
        {
            // Parameter_Select_Part(1) supplies currencies and Parameter_Select(30) the type
            // codes; both tables must have CmdCode and the language-suffixed CodeName columns.
            DParameter para = new DParameter();
            //货币代码
            DataTable dtCurr = para.Parameter_Select_Part(1);
            CurrencyID.DataSource = dtCurr;
            CurrencyID.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CurrencyID.ValueMember = "CmdCode";

            //类型代码
            DataTable dtCF = para.Parameter_Select(30);
            CFNum.DataSource = dtCF;
            CFNum.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            CFNum.ValueMember = "CmdCode";

        }
        //状态控制
        public void checkBox_Contorl(int Model)
        {
            // Mode 1 enables only the period number, and mode 2 enables only the year and month
            // combos; any other value changes nothing.
            if (Model == 1)
            {
                Period1.Enabled = true;
                Year.Enabled = false;
                Year1.Enabled = false;
                month1.Enabled = false;
                Month2.Enabled = false;
                // rbnPeriod and rbnMonth sit in different group boxes, so WinForms does not clear
                // one when the other is checked; these lines do it by hand.
                rbnMonth.Checked = false;
            }
            else if (Model == 2)
            {
                Period1.Enabled = false;
                Year.Enabled = true;
                Year1.Enabled = true;
                month1.Enabled = true;
                Month2.Enabled = true;
                rbnPeriod.Checked = false;
            }

        }

        //释放资源
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region 会计期间
        private void rbnPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // This acts only when the button becomes checked. Unchecking the other button inside
            // checkBox_Contorl fires that button's handler too, and it must not switch the mode
            // back.
            if (rbnPeriod.Checked)
            {
                checkBox_Contorl(1);
            }
        }

        private void rbnMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnMonth.Checked)
            {
                checkBox_Contorl(2);

            }
        }
        #endregion

        #region 事件处理程序

        private void frmIncome_Load(object sender, EventArgs e)
        {
            // Removes the SC_CLOSE entry from the window's system menu, so the form is left
            // through cmdExit or Escape.
            int hSysMenu = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            Utility.RemoveMenu(hSysMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
            //取得当年		
            Year.Text = DateTime.Now.Year.ToString();
            // Month text is unpadded, for example 3 rather than 03, and is set for both the start
            // and end combos, so the default range is the current month.
            Year1.Text = DateTime.Now.Year.ToString();
            month1.Text = DateTime.Now.Month.ToString();
            Month2.Text = DateTime.Now.Month.ToString();
        }

        //打印
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // These stay today's date when neither radio button is checked.
            DateTime beginDate = DateTime.Today;
            DateTime endDate = DateTime.Today;

            if (rbnPeriod.Checked)
            {
                if ((Period1.Value.ToString() == "0" && Period1.Value.ToString().Length == 0))
                {
                    return;
                }
                // The period number is the key for Period_Select_Period, whose first row must
                // carry BeginDate and EndDate columns.
                int period = Convert.ToInt32(Period1.Value);

                DataTable dt = myDPeriod.Period_Select_Period(period);
                if (dt.Rows.Count == 0 || dt == null)
                {
                    // An unknown period ends the click with no message and opens nothing.
                    return;
                }

                // Only the first returned row supplies the range.
                beginDate = Convert.ToDateTime(dt.Rows[0]["BeginDate"]);
                endDate = Convert.ToDateTime(dt.Rows[0]["EndDate"]);
            }
            else if (rbnMonth.Checked)
            {
                #region 月份
                string year = Year.Text.ToString();
                string monBegin = month1.Text.ToString();
                string monEnd = Month2.Text.ToString();
                string yearEnd = Year1.Text.ToString();
                // The range runs from day 1 of the start month to the last day of the end month.
                // For 2023, months 3 to 5, the start is 2023-3-1 and the end is 2023-6-1 minus one
                // day, which is 2023-5-31.
                string b1 = year + "-" + monBegin + "-1";
                // The year and month texts come from DropDownList items and are joined as
                // year-month-day text, then parsed by Convert.ToDateTime under the current
                // culture.
                beginDate = Convert.ToDateTime(b1);
                // The comparison is on text, so it matches only an item whose text is exactly 12.
                if (monEnd != "12")
                {
                    // Going to day 1 of the next month and back one day handles month lengths and
                    // leap years; Year1 2024 with month 2 gives 2024-3-1 less a day, 2024-2-29.
                    string b2 = yearEnd + "-" + Convert.ToString(Convert.ToInt32(monEnd) + 1) + "-1";
                    endDate = Convert.ToDateTime(b2).AddDays(-1);
                }
                else
                {
                    // For December, month plus one would be 13, so the last day is written out.
                    endDate = Convert.ToDateTime(yearEnd + "-12-31");
                }
                #endregion
            }

            #region 报表验证
            DPeriod DPeriod = new DPeriod();
            // A result of 1 stops here with the AccountMonth warning. Any other result goes on to
            // the statement.
            if (DPeriod.Period_Date_EXISTS(beginDate, endDate) == 1)
            {
                // The warning text comes from the AccountMonth resource, and the form stays open
                // so another range can be chosen.
                MessageBox.Show(this, Resources.AccountMonth, "Ledger System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            #endregion
            else
            {
                frmIncomeDetail frm = new frmIncomeDetail();
                // The statement form gets the display text of both combos, while the progress
                // dialog gets their CmdCode values. frm.level and f.levelNumber must also be kept
                // equal.
                frm.currencyID = CurrencyID.Text.ToString();
                frm.typeNum = CFNum.Text.ToString();
                frm.level = "10";
                frm.BeginDate = beginDate;
                frm.EndDate = endDate;
                // For example, "2023 - 3  to  2023 - 5".
                frm.periodDate = beginDate.Year + " - " + beginDate.Month + "  to  " + endDate.Year + " - " + endDate.Month;
                #region 查询资料窗体 数据库数据查询速度问题
                frmPrograssBar f = new frmPrograssBar();
                //传递查询相关参数
                f.beginDate = beginDate;
                f.endDate = endDate;
                f.levelNumber = 10;
                // SelectedValue is the CmdCode of the chosen row; a null value, as with an empty
                // list, converts to 0.
                f.currencyID = Convert.ToInt32(CurrencyID.SelectedValue);
                f.typeNumber = Convert.ToInt32(CFNum.SelectedValue);
                // This is the same suffix that picks the CodeName column in Load_Combo.
                f.languageID = SQLHelper.AcLanguage();
                // The EnumFormID.FrmVoucherIncome value marks the request as coming from this
                // income statement form.
                f.formID = (int)EnumFormID.FrmVoucherIncome; //收入费用表
                // Only an OK result hands over the loaded grid. The statement form opens either
                // way.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    //将查询结果传递给接收窗体
                    frm.datagrid = f.dataGrid;
                }
                #endregion
                // Shown modally only after the progress dialog has closed; datagrid stays unset
                // when that dialog did not return OK.
                frm.ShowDialog();
            }
        }
        //关闭
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches the form even while a child control
        /// has focus.
        /// </summary>
        private void frmIncome_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult closes a form shown with ShowDialog, and the Close call
                // also covers a form shown modeless.
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIncome));
            this.rbnPeriod = new System.Windows.Forms.RadioButton();
            this.Period_label = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CFNum = new System.Windows.Forms.ComboBox();
            this.Period1 = new System.Windows.Forms.NumericUpDown();
            this.Currency_label = new System.Windows.Forms.Label();
            this.CurrencyID = new System.Windows.Forms.ComboBox();
            this.Year = new System.Windows.Forms.ComboBox();
            this.rbnMonth = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Year1 = new System.Windows.Forms.ComboBox();
            this.Month2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Year_label = new System.Windows.Forms.Label();
            this.Month_label = new System.Windows.Forms.Label();
            this.month1 = new System.Windows.Forms.ComboBox();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.Period1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbnPeriod
            // 
            resources.ApplyResources(this.rbnPeriod, "rbnPeriod");
            this.rbnPeriod.Name = "rbnPeriod";
            this.rbnPeriod.TabStop = true;
            this.rbnPeriod.UseVisualStyleBackColor = true;
            this.rbnPeriod.CheckedChanged += new System.EventHandler(this.rbnPeriod_CheckedChanged);
            // 
            // Period_label
            // 
            resources.ApplyResources(this.Period_label, "Period_label");
            this.Period_label.Name = "Period_label";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // CFNum
            // 
            this.CFNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CFNum.FormattingEnabled = true;
            resources.ApplyResources(this.CFNum, "CFNum");
            this.CFNum.Name = "CFNum";
            // 
            // Period1
            // 
            resources.ApplyResources(this.Period1, "Period1");
            this.Period1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Period1.Name = "Period1";
            // 
            // Currency_label
            // 
            resources.ApplyResources(this.Currency_label, "Currency_label");
            this.Currency_label.Name = "Currency_label";
            // 
            // CurrencyID
            // 
            this.CurrencyID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurrencyID.FormattingEnabled = true;
            resources.ApplyResources(this.CurrencyID, "CurrencyID");
            this.CurrencyID.Name = "CurrencyID";
            // 
            // Year
            // 
            this.Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Year.FormattingEnabled = true;
            this.Year.Items.AddRange(new object[] {
            resources.GetString("Year.Items"),
            resources.GetString("Year.Items1"),
            resources.GetString("Year.Items2"),
            resources.GetString("Year.Items3"),
            resources.GetString("Year.Items4"),
            resources.GetString("Year.Items5"),
            resources.GetString("Year.Items6"),
            resources.GetString("Year.Items7")});
            resources.ApplyResources(this.Year, "Year");
            this.Year.Name = "Year";
            // 
            // rbnMonth
            // 
            resources.ApplyResources(this.rbnMonth, "rbnMonth");
            this.rbnMonth.Name = "rbnMonth";
            this.rbnMonth.TabStop = true;
            this.rbnMonth.UseVisualStyleBackColor = true;
            this.rbnMonth.CheckedChanged += new System.EventHandler(this.rbnMonth_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.Year1);
            this.groupBox2.Controls.Add(this.rbnMonth);
            this.groupBox2.Controls.Add(this.Year);
            this.groupBox2.Controls.Add(this.Month2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.Year_label);
            this.groupBox2.Controls.Add(this.Month_label);
            this.groupBox2.Controls.Add(this.month1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // Year1
            // 
            this.Year1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Year1.FormattingEnabled = true;
            this.Year1.Items.AddRange(new object[] {
            resources.GetString("Year1.Items"),
            resources.GetString("Year1.Items1"),
            resources.GetString("Year1.Items2"),
            resources.GetString("Year1.Items3"),
            resources.GetString("Year1.Items4"),
            resources.GetString("Year1.Items5"),
            resources.GetString("Year1.Items6"),
            resources.GetString("Year1.Items7")});
            resources.ApplyResources(this.Year1, "Year1");
            this.Year1.Name = "Year1";
            // 
            // Month2
            // 
            this.Month2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Month2.FormattingEnabled = true;
            this.Month2.Items.AddRange(new object[] {
            resources.GetString("Month2.Items"),
            resources.GetString("Month2.Items1"),
            resources.GetString("Month2.Items2"),
            resources.GetString("Month2.Items3"),
            resources.GetString("Month2.Items4"),
            resources.GetString("Month2.Items5"),
            resources.GetString("Month2.Items6"),
            resources.GetString("Month2.Items7"),
            resources.GetString("Month2.Items8"),
            resources.GetString("Month2.Items9"),
            resources.GetString("Month2.Items10"),
            resources.GetString("Month2.Items11")});
            resources.ApplyResources(this.Month2, "Month2");
            this.Month2.Name = "Month2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Year_label
            // 
            resources.ApplyResources(this.Year_label, "Year_label");
            this.Year_label.Name = "Year_label";
            // 
            // Month_label
            // 
            resources.ApplyResources(this.Month_label, "Month_label");
            this.Month_label.Name = "Month_label";
            // 
            // month1
            // 
            this.month1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.month1.FormattingEnabled = true;
            this.month1.Items.AddRange(new object[] {
            resources.GetString("month1.Items"),
            resources.GetString("month1.Items1"),
            resources.GetString("month1.Items2"),
            resources.GetString("month1.Items3"),
            resources.GetString("month1.Items4"),
            resources.GetString("month1.Items5"),
            resources.GetString("month1.Items6"),
            resources.GetString("month1.Items7"),
            resources.GetString("month1.Items8"),
            resources.GetString("month1.Items9"),
            resources.GetString("month1.Items10"),
            resources.GetString("month1.Items11")});
            resources.ApplyResources(this.month1, "month1");
            this.month1.Name = "month1";
            // 
            // cmdExit
            // 
            resources.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbnPeriod);
            this.groupBox1.Controls.Add(this.Period_label);
            this.groupBox1.Controls.Add(this.Period1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.CFNum);
            this.groupBox4.Controls.Add(this.Currency_label);
            this.groupBox4.Controls.Add(this.CurrencyID);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // frmIncome
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIncome";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIncome_KeyDown);
            this.Load += new System.EventHandler(this.frmIncome_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Period1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
