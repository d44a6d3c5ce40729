using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccModels;
using AccDAL;
using AccountSys.Properties;

namespace AccountSys
{
    /// <summary>
    /// Lists the items. New, Edit and a double-click open frmItemMasterSub, which saves, deletes
    /// and moves through the list, calling back Load_Info and SELECT_Index.
    /// </summary>
    public partial class frmItemMaster : Form
    {
        private DItemMaster myDItemMaster = new DItemMaster();

        public frmItemMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the item list again. frmItemMasterSub calls this after every save and delete.
        /// </summary>
        public void Load_Info()
        {
            DataTable dt = myDItemMaster.ItemMaster_Select();
            dataGridView1.DataSource = dt;
            dataGridView1.Refresh();

            for (int i = 0; i < dataGridView1.Rows.Count; i = i + 2)
            {
                dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
            }
        }

        /// <summary>
        /// Selects row i of the list. frmItemMasterSub calls this when it moves to another row, so
        /// the list follows the entry screen. The columns cannot be sorted, so the grid rows stay in
        /// the order of the table handed to frmItemMasterSub.
        /// </summary>
        public void SELECT_Index(int i)
        {
            if (i < 0 || i >= dataGridView1.Rows.Count) return;

            dataGridView1.ClearSelection();
            dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[0];
            dataGridView1.Rows[i].Selected = true;
        }

        private void frmItemMaster_Load(object sender, EventArgs e)
        {
            Load_Info();

            int hMenu = Utility.GetSystemMenu(Handle.ToInt32(), 0);
            Utility.RemoveMenu(hMenu, (int)Utility.SysCommands.SC_CLOSE, (int)Utility.MenuFlags.MF_REMOVE);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Utility.DrawLabels(this, pictureBox1, e);
        }

        /// <summary>
        /// Opens the entry screen on a blank item. An empty item number puts frmItemMasterSub in
        /// NEW state. Gated by the same New right as the entry screen's own New button.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            DRights myDRights = new DRights();
            if (!myDRights.Right_SubMenuItem(Settings.Default.UserNo, Convert.ToInt32(Tag), Convert.ToInt32(cmdNew.Tag), this)) return;

            ItemMasterInfo myItemMasterInfo = new ItemMasterInfo();
            myItemMasterInfo.dataGridTable = (DataTable)dataGridView1.DataSource;
            myItemMasterInfo.currentRow = dataGridView1.CurrentRow == null ? 0 : dataGridView1.CurrentRow.Index;
            myItemMasterInfo.item_Number = "";
            myItemMasterInfo.item_Name = "";
            myItemMasterInfo.short_Name = "";
            myItemMasterInfo.creditGenNO = "";
            myItemMasterInfo.creditName = "";
            myItemMasterInfo.tool_Size = "";
            myItemMasterInfo.item_Type = 0;
            myItemMasterInfo.stardard_Code = 0;
            myItemMasterInfo.currency_Code = 0;
            myItemMasterInfo.price = 0;
            myItemMasterInfo.address_Code = "";
            myItemMasterInfo.order_Type = 1;
            myItemMasterInfo.remark = "";

            Show_Sub(myItemMasterInfo);
        }

        /// <summary>
        /// Opens the entry screen on the current row. The codes are taken from the raw columns
        /// (ItemType, StardardCode, CurrencyCode, OrderType), as frmItemMasterSub.Data_Move reads
        /// them, not from the display names.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;

            DataTable dt = (DataTable)dataGridView1.DataSource;
            int index = dataGridView1.CurrentRow.Index;
            DataRow row = dt.Rows[index];

            ItemMasterInfo myItemMasterInfo = new ItemMasterInfo();
            myItemMasterInfo.dataGridTable = dt;
            myItemMasterInfo.currentRow = index;
            myItemMasterInfo.item_Number = row["Item_Number"].ToString();
            myItemMasterInfo.item_Name = row["Item_Name"].ToString();
            myItemMasterInfo.short_Name = row["Short_Name"].ToString();
            myItemMasterInfo.creditGenNO = row["CreditGenNO"].ToString();
            myItemMasterInfo.creditName = row["CreditName"].ToString();
            myItemMasterInfo.tool_Size = row["Tool_Size"].ToString();
            myItemMasterInfo.item_Type = row["ItemType"];
            myItemMasterInfo.stardard_Code = row["StardardCode"];
            myItemMasterInfo.currency_Code = row["CurrencyCode"];
            myItemMasterInfo.price = row["Price"] == DBNull.Value ? 0 : Convert.ToDouble(row["Price"]);
            myItemMasterInfo.address_Code = row["Address_Code"].ToString();
            myItemMasterInfo.order_Type = row["OrderType"];
            myItemMasterInfo.remark = row["Remark"].ToString();

            Show_Sub(myItemMasterInfo);
        }

        private void Show_Sub(ItemMasterInfo myItemMasterInfo)
        {
            frmItemMasterSub frm = new frmItemMasterSub(this);
            frm.myItemMasterInfo = myItemMasterInfo;
            frm.ShowDialog();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            cmdEdit_Click(sender, e);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmItemMaster_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
