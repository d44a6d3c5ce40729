using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using AccDAL;
using AccountSys.Properties;

namespace AccountSys
{
    /// <summary>
    /// Edits the three names of cash-flow type cfTypeID. frmCF fills the fields before ShowDialog:
    /// a new id with empty names for a new type, the stored names for an edit.
    /// </summary>
    public partial class frmCFType : Form
    {
        private int CFTypeID = 0;
        private string CFTypeName1 = "";
        private string CFTypeName2 = "";
        private string CFTypeName3 = "";
        private DCF myDCF = new DCF();

        private frmCF m_Form;
        public frmCFType(frmCF p_Form)
        {
            InitializeComponent();

            m_Form = p_Form;
        }

        public int cfTypeID
        {
            get { return CFTypeID; }
            set { CFTypeID = value; }
        }

        public string cfTypeName1
        {
            get { return CFTypeName1; }
            set { CFTypeName1 = value; }
        }

        public string cfTypeName2
        {
            get { return CFTypeName2; }
            set { CFTypeName2 = value; }
        }

        public string cfTypeName3
        {
            get { return CFTypeName3; }
            set { CFTypeName3 = value; }
        }

        private void frmCFType_Load(object sender, EventArgs e)
        {
            CFTypeID_text.Text = cfTypeID.ToString();
            Name1.Text = cfTypeName1;
            Name2.Text = cfTypeName2;
            Name3.Text = cfTypeName3;

            int hMenu = Utility.GetSystemMenu(Handle.ToInt32(), 0);
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Utility.DrawLabels(this, pictureBox1, e);
        }

        /// <summary>
        /// Inserts the type when no row has its id yet and updates it otherwise, the way frmCF
        /// saves an item. The form Tag and the button Tag are frmCF's, so the Save right of the
        /// cash-flow screen applies. frmCF's tree and type combo are rebuilt afterwards.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            DRights myDRights = new DRights();
            if (!myDRights.Right_SubMenuItem(Settings.Default.UserNo, Convert.ToInt32(Tag), Convert.ToInt32(cmdSave.Tag), this)) return;

            if (Name1.Text.Length == 0 || Name2.Text.Length == 0 || Name3.Text.Length == 0)
            {
                MessageBox.Show(this, Resources.INPUT, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogResult result = MessageBox.Show(this, cfTypeID.ToString() + "  " + Resources.SAVE, "ITS System Service", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes) return;

            cfTypeName1 = Name1.Text;
            cfTypeName2 = Name2.Text;
            cfTypeName3 = Name3.Text;

            SqlDataReader dr = myDCF.CFType_Exists_CFTypeID(cfTypeID);
            bool exists = dr.Read();
            dr.Close();
            myDCF.CFTYPE_Opertion(cfTypeID, cfTypeName1, cfTypeName2, cfTypeName3, exists ? 2 : 1);

            m_Form.Load_Tree();
            m_Form.Load_Combo();

            MessageBox.Show(this, cfTypeID.ToString() + "  " + Resources.SAVED, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCFType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
