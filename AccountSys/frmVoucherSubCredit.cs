/*
 * A modal picker that lists the choices under the credit code passed in through creditGenNO and
 * returns one of them. On load the tree is filled once, flat, from sub-accounts, companies or
 * items, chosen by the code's first detail row. OK, double-click or Enter take the selected node's
 * Tag as the new creditGenNO, store its looked-up name in creditName and close with OK, while
 * Escape closes with Cancel. The caller sets creditGenNO before showing and reads both properties
 * after OK.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace AccountSys
{
    public partial class frmVoucherSubCredit : Form
    {
        /// <summary>
        /// Holds the input code until a pick, then the picked node's Tag, so the value changes
        /// meaning after OK.
        /// </summary>
        private string _CreditGenNO;
        public string creditGenNO
        {
            get { return _CreditGenNO; }
            set { _CreditGenNO = value; }
        }

        /// <summary>
        /// Set only when a node is picked, from the name lookup.
        /// </summary>
        private string _CreditName;
        public string creditName
        {
            get { return _CreditName; }
            set { _CreditName = value; }
        }

        /// <summary>
        /// Shared by the tree fillers and the pick handlers; the detail object serves both.
        /// </summary>
        private AccDAL.DCredit myDCredit = new AccDAL.DCredit();
        private AccDAL.DCreditDetail myDCreditDetail = new AccDAL.DCreditDetail();

        public frmVoucherSubCredit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty; runs on load before the tree is filled.
        /// </summary>
        public void Load_Info()
        {
        }

        //加入子節點Node7 3
        private void CreateChildNode7(TreeView treeview)
        {
            DataTable tempDT = myDCreditDetail.CreditDetail_Select_CreditGenNO(creditGenNO);
            if (tempDT.Rows.Count == 0)
                return;
            // Only the first detail row's ItemID picks the source: 0 lists sub-accounts, 1 to 3
            // list companies of that order type, and any other value lists items. An empty result
            // leaves the list empty, and a non-int ItemID throws here.
            if ((int)tempDT.Rows[0]["ItemID"] == 0)
            { CreateChildNode8(treeview); }
            else if ((int)tempDT.Rows[0]["ItemID"] == 1)
            { CreditChildCompany(treeview, 1); }
            else if ((int)tempDT.Rows[0]["ItemID"] == 2)
            { CreditChildCompany(treeview, 2); }
            else if ((int)tempDT.Rows[0]["ItemID"] == 3)
            { CreditChildCompany(treeview, 3); }
            else
            { CreditChildItem(treeview); }
        }
        //加入子節點Company
        private void CreditChildCompany(TreeView parentNode, int Order_Type)
        {
            // Nodes go straight onto the TreeView's root, so the list stays flat; Order_Type is 1,
            // 2 or 3 as chosen by CreateChildNode7.
            AccDAL.DCustomer myDCustomer = new AccDAL.DCustomer();
            DataTable dt = new DataTable();
            dt = myDCustomer.Customer_Combo(Order_Type);

            //撈取類別底下的所有明細
            DataRow[] rows = dt.Select("1=1");
            // The "1=1" filter selects every row, in table order.
            foreach (DataRow dr in rows)
            {
                TreeNode node = new TreeNode();
                // The Tag is the value a pick returns as creditGenNO; image 0 shows when
                // unselected and 1 when selected.
                node.Tag = dr["Company_Code"].ToString();
                node.Text = dr["Company_Code"] + " -- " + dr["Find_Name"].ToString();
                node.ImageIndex = 0;
                node.SelectedImageIndex = 1;
                parentNode.Nodes.Add(node);
            }
        }

        //加入子節點Item 3
        private void CreditChildItem(TreeView parentNode)
        {
            AccDAL.DItemMaster myDItemMaster = new AccDAL.DItemMaster();
            // Lists the items tied to the current code.
            DataTable tempDT1 = myDItemMaster.ItemMaster_CreditGenNO_List(creditGenNO);

            //撈取類別底下的所有明細
            DataRow[] rows = tempDT1.Select("1=1");
            foreach (DataRow dr in rows)
            {
                TreeNode node = new TreeNode();
                node.Tag = dr["Item_Number"].ToString();
                node.Text = dr["Item_Name"].ToString();
                node.ImageIndex = 0;
                node.SelectedImageIndex = 1;
                parentNode.Nodes.Add(node);
            }
        }

        //加入子節點Node8
        private void CreateChildNode8(TreeView parentNode)
        {
            DataTable dt = new DataTable();
            // The grid rows are filtered again to those whose CreditNO equals the current code;
            // single quotes are doubled to keep the filter expression valid, and a null code
            // matches as empty.
            dt = myDCreditDetail.CreditDetail_Select_Grid(creditGenNO);

            //撈取類別底下的所有明細
            DataRow[] rows = dt.Select("CreditNO='" + (creditGenNO ?? "").Replace("'", "''") + "'");
            foreach (DataRow dr in rows)
            {
                TreeNode node = new TreeNode();
                node.Tag = dr["CreditGenNO"].ToString();
                // The column suffix from AcLanguage selects the language-specific name column.
                node.Text = dr["CreditGenNO"] + " -- " + dr["CreditName" + AccDAL.SQLHelper.AcLanguage()].ToString();
                node.ImageIndex = 0;
                node.SelectedImageIndex = 1;
                parentNode.Nodes.Add(node);
            }
        }

        private void frmVoucherSubCredit_Load(object sender, EventArgs e)
        {
            Load_Info();

            // Fills the tree from the code set before showing.
            CreateChildNode7(treeView1);

            // 移掉關閉按鈕
            int SysMenu = Utility.GetSystemMenu(this.Handle.ToInt32(), 0);
            // With the close item removed, the form closes only through Exit, OK, double-click,
            // Enter or Escape.
            Utility.RemoveMenu(SysMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            // Sets no DialogResult, so when shown modally the result is Cancel.
            this.Close();
        }

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
                return;

            // The name is looked up with the old code before it is overwritten; swapping these
            // steps would pass the new code as both arguments.
            string cgn = treeView1.SelectedNode.Tag.ToString();
            creditName = myDCreditDetail.Credit_GetDetail_Name(creditGenNO, cgn);
            creditGenNO = cgn;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
                return;

            // Same steps as a double-click; nothing happens with no selection.
            string cgn = treeView1.SelectedNode.Tag.ToString();
            creditName = myDCreditDetail.Credit_GetDetail_Name(creditGenNO, cgn);
            creditGenNO = cgn;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmVoucherSubCredit_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even while the tree has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter returns the picked node the same way as OK.
            if (e.KeyCode == Keys.Return)
                cmdOK_Click(sender, e);
        }

    }
}
