using System;
using System.Data;
using System.Windows.Forms;
using AccModels;
using AccDAL;
using AccountSys.Properties;

namespace AccountSys
{
    /// <summary>
    /// Criteria for the voucher query. Query runs DVoucherReport.Voucher_Detail and hands the lines
    /// and the criteria to frmVoucherQueryDetail, whose constructor closes this form.
    /// </summary>
    public partial class frmVoucherQuery : Form
    {
        private DParameter myDParameter = new DParameter();
        private DVoucherReport myDVoucherReport = new DVoucherReport();

        public frmVoucherQuery()
        {
            InitializeComponent();
            Load_Combo();
        }

        /// <summary>
        /// Voucher types are parameter group 6. Voucher_Detail applies no type filter for code 1,
        /// so that code is the default.
        /// </summary>
        public void Load_Combo()
        {
            VoucherType.DataSource = myDParameter.Parameter_Select(6);
            VoucherType.DisplayMember = "CodeName" + SQLHelper.AcLanguage();
            VoucherType.ValueMember = "CmdCode";
            VoucherType.SelectedValue = 1;
        }

        private void frmVoucherQuery_Load(object sender, EventArgs e)
        {
            BeginDate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            EndDate.Value = DateTime.Today;

            int hMenu = Utility.GetSystemMenu(Handle.ToInt32(), 0);
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Utility.DrawLabels(this, pictureBox1, e);
        }

        /// <summary>
        /// The check mode is Voucher_Detail's Model: 3 keeps the checked vouchers only (State 3,
        /// set by the audit), 1 applies no state filter.
        /// </summary>
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            int voucherType = VoucherType.SelectedValue == null ? 1 : Convert.ToInt32(VoucherType.SelectedValue);
            string voucherNO1 = VoucherNO1.Text.Trim();
            string voucherNO2 = VoucherNO2.Text.Trim();
            DateTime beginDate = BeginDate.Value.Date;
            DateTime endDate = EndDate.Value.Date;
            int isCheck = CheckOnly.Checked ? 3 : 1;

            DataTable dt = myDVoucherReport.Voucher_Detail(voucherType, voucherNO1, voucherNO2, beginDate, endDate, isCheck);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(this, Resources.NODATA, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            frmVoucherQueryDetail frm = new frmVoucherQueryDetail(this);
            frm.voucherType = voucherType;
            frm.voucherNO1 = voucherNO1;
            frm.voucherNO2 = voucherNO2;
            frm.beginDate = beginDate;
            frm.endDate = endDate;
            frm.isCheck = isCheck;
            frm.formName = Text;
            VoucherReportInfo myLoadInfo = new VoucherReportInfo();
            myLoadInfo.voucherdetail = dt;
            frm.MyLoadInfo = myLoadInfo;
            frm.ShowDialog();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmVoucherQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
