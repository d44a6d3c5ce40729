using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccDAL;

namespace AccountSys
{
    /// <summary>
    /// Picks a company of customerType (1 customer, 2 supplier). The caller reads companyCode and
    /// companyName after ShowDialog returns DialogResult.OK.
    /// </summary>
    public partial class frmCustomerQuery : Form
    {
        private int _CustomerType = 1;
        private string _CompanyCode = "";
        private string _CompanyName = "";
        private DCustomer myDCustomer = new DCustomer();
        private DParameter myDParameter = new DParameter();

        public frmCustomerQuery()
        {
            InitializeComponent();
        }

        public int customerType
        {
            get
            {
                return _CustomerType;
            }
            set
            {
                _CustomerType = value;
            }
        }

        public string companyCode
        {
            get
            {
                return _CompanyCode;
            }
        }

        public string companyName
        {
            get
            {
                return _CompanyName;
            }
        }

        /// <summary>
        /// Lists the companies of customerType whose code and name contain the two search texts;
        /// empty texts list them all.
        /// </summary>
        public void Load_Info()
        {
            dataGridView1.DataSource = myDCustomer.Customer_Query(Company_Code.Text.Trim(), Company_Name.Text.Trim(), customerType);
            for (int i = 0; i < dataGridView1.Rows.Count; i = i + 2)
            {
                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
            }
        }

        /// <summary>
        /// customerType is set after the constructor, so the list and the title (the type's name
        /// from parameter group 3) are loaded here.
        /// </summary>
        private void frmCustomerQuery_Load(object sender, EventArgs e)
        {
            Title.Text = myDParameter.Parameter_GetName(3, customerType);
            Load_Info();

            int hMenu = Utility.GetSystemMenu(Handle.ToInt32(), 0);
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Utility.DrawLabels(this, pictureBox1, e);
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            Load_Info();
        }

        /// <summary>
        /// Hands back the current row. Without a row nothing is chosen and the dialog stays open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;

            _CompanyCode = dataGridView1.CurrentRow.Cells["Company_Code1"].Value.ToString();
            _CompanyName = dataGridView1.CurrentRow.Cells["Company_Name1"].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            cmdOK_Click(sender, e);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmCustomerQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
