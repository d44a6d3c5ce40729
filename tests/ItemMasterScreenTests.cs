/*
 * Drives frmItemMaster and the frmItemMasterSub entry dialog that its New and Edit handlers open,
 * and the frmCustomerQuery picker opened from that dialog, all through their handlers. Results are
 * checked through DItemMaster and the main list grid. Dialog work runs in Screens.OnDialog
 * callbacks: the second argument presses the handler that opens the dialog, the callback fills
 * controls and presses buttons, then closes it. Values are copied into locals and asserted after
 * the dialog is gone. Seed inserts items straight through the DAL, and all but the delete test
 * undo their data in finally blocks.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AccDAL;
using AccModels;
using AccountSys;
using Xunit;

namespace AccTests
{
    // frmItemMaster's jobs, with frmItemMasterSub and frmCustomerQuery as it opens them, through
    // their own handlers.
    public class ItemMasterScreenTests
    {
        private readonly DItemMaster item = new DItemMaster();

        // An item put in beforehand: raw material, kg, in USD, purchase order type.
        private string Seed(string name = "Copper wire")
        {
            // Codes, not display names, are stored: type 1, unit 3 and currency 4, which the Edit
            // test expects back as the combos' selected values; ItemMaster_Operation gets mode 1,
            // the mode these tests use to add a record.
            ItemMasterInfo info = new ItemMasterInfo();
            info.item_Number = DalData.Key("I");
            info.item_Name = name;
            info.short_Name = "Wire";
            info.creditGenNO = "1461";
            info.creditName = "Raw materials";
            info.tool_Size = info.address_Code = info.remark = "";
            info.item_Type = 1;
            info.stardard_Code = 3;
            info.currency_Code = 4;
            info.price = 1.5;
            info.order_Type = 1;
            info.inputDate = DateTime.Now;
            info.inputUser = "Administrator";
            item.ItemMaster_Operation(info, 1);
            return info.item_Number;
        }

        private static DataGridView Grid(frmItemMaster form)
        {
            return Screens.Get<DataGridView>(form, "dataGridView1");
        }

        // Opens the entry screen on the item's row with Edit, and runs act on it.
        private static void Edit(frmItemMaster form, string no, Action<frmItemMasterSub> act)
        {
            // Selects the row's first visible cell, because DataGridView refuses a hidden cell as
            // CurrentCell; cmdEdit_Click then works on this current row, and act runs before the
            // dialog is closed.
            Grid(form).CurrentCell = Grid(form).Rows[Screens.RowOf(Grid(form), "Item_Number", no)].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Screens.OnDialog<frmItemMasterSub>(sub => { act(sub); sub.Close(); }, () => Screens.Press(form, "cmdEdit_Click"));
        }

        [Fact]
        public void NewItemIsSavedAndListed()
        {
            Screens.LogIn();
            string no = DalData.Key("I");
            string[] boxes = null, noPrice = null, resaved = null;
            string account = null, orderType = null;
            using (frmItemMaster form = new frmItemMaster())
            {
                Screens.Open(form);
                Screens.OnDialog<frmItemMasterSub>(sub =>
                {
                    // The type is set first because choosing it is expected to fill the account
                    // boxes, read here as "1441 Finished goods" for type 2.
                    Screens.Get<ComboBox>(sub, "Item_Type").SelectedValue = 2;
                    account = Screens.Get<TextBox>(sub, "CreditGenNO").Text + " " + Screens.Get<TextBox>(sub, "CreditName").Text;
                    Screens.Get<ComboBox>(sub, "Item_Number").Text = no;
                    Screens.Get<TextBox>(sub, "Item_Name").Text = "Steel bolt";
                    Screens.Get<TextBox>(sub, "Short_Name").Text = "Bolt";
                    Screens.Get<ComboBox>(sub, "Stardard_Code").SelectedValue = 1;
                    Screens.Get<ComboBox>(sub, "Currency_Code").SelectedValue = 1;
                    RadioButton sales = Screens.Get<RadioButton>(sub, "Order_Type2");
                    sales.Checked = true;
                    orderType = sales.Text;
                    // An empty price must be refused with the INPUT text alone; the same dialog
                    // then saves with 2.5, which becomes the first real save.
                    Screens.Get<TextBox>(sub, "Price").Text = "";
                    noPrice = Screens.Press(sub, "cmdSave_Click");
                    Screens.Get<TextBox>(sub, "Price").Text = "2.5";
                    boxes = Screens.Press(sub, "cmdSave_Click");
                    // The saved item is saved again after a change, not refused as a duplicate.
                    Screens.Get<TextBox>(sub, "Short_Name").Text = "Bolt M8";
                    resaved = Screens.Press(sub, "cmdSave_Click");
                    sub.Close();
                }, () => Screens.Press(form, "cmdNew_Click"));
                try
                {
                    Assert.Equal(new[] { Screens.Text("INPUT") }, noPrice);
                    Assert.Equal(new[] { no + "  " + Screens.Text("SAVE"), no + "  " + Screens.Text("SAVED") }, boxes);
                    Assert.Equal(boxes, resaved);
                    Assert.Equal("Bolt M8", item.ItemMaster_Select_ItemNumber(no).Rows[0]["Short_Name"]);
                    Assert.Equal("1441 Finished goods", account);
                    // The list shows display names instead of the stored codes: type 2, unit 1 and
                    // currency 1 come back as Finished goods, Piece and CNY, and the order type as
                    // the chosen radio button's caption.
                    DataRowView listed = (DataRowView)Grid(form).Rows[Screens.RowOf(Grid(form), "Item_Number", no)].DataBoundItem;
                    Assert.Equal("Finished goods", listed["Item_Type"]);
                    Assert.Equal("Piece", listed["Stardard_Code"]);
                    Assert.Equal("CNY", listed["Currency_Code"]);
                    Assert.Equal(2.5m, Convert.ToDecimal(listed["Price"]));
                    // The list names the order type the user chose.
                    Assert.Equal(orderType, listed["Order_Type"]);
                }
                finally
                {
                    item.ItemMaster_Delete(no);
                }
            }
        }

        [Fact]
        public void EditShowsTheItemsCodesAndSavesTheChange()
        {
            Screens.LogIn();
            string no = Seed();
            object[] shown = null;
            string[] boxes = null;
            try
            {
                using (frmItemMaster form = new frmItemMaster())
                {
                    Screens.Open(form);
                    Edit(form, no, sub =>
                    {
                        // The combos are read before the name is changed, so they show what the
                        // dialog loaded for the seeded item.
                        shown = new[] { "Item_Type", "Stardard_Code", "Currency_Code" }
                            .Select(name => Screens.Get<ComboBox>(sub, name).SelectedValue).ToArray();
                        Screens.Get<TextBox>(sub, "Item_Name").Text = "Copper wire 2mm";
                        boxes = Screens.Press(sub, "cmdSave_Click");
                    });
                }
                Assert.Equal(new object[] { 1, 3, 4 }, shown);
                Assert.Equal(2, boxes.Length);
                DataRow saved = item.ItemMaster_Select_ItemNumber(no).Rows[0];
                Assert.Equal("Copper wire 2mm", saved["Item_Name"]);
                // Currency 4 still being stored after only the name was edited shows that the
                // untouched combos were written back as loaded.
                Assert.Equal(4, Convert.ToInt32(saved["Currency_Code"]));
            }
            finally
            {
                item.ItemMaster_Delete(no);
            }
        }

        [Fact]
        public void FirstPreviousNextAndLastMoveThroughTheList()
        {
            Screens.LogIn();
            string a = Seed(), b = Seed();
            string[] seen = new string[4];
            DataTable list = null;
            int selected = -1;
            try
            {
                using (frmItemMaster form = new frmItemMaster())
                {
                    Screens.Open(form);
                    Edit(form, a, sub =>
                    {
                        // The dialog's own table gives the expected order, so the test compares
                        // against it rather than against the grid.
                        list = sub.myItemMasterInfo.dataGridTable;
                        // The presses run First, Next, Last, then Previous, so with n rows the
                        // numbers read come from rows 0, 1, n-1 and n-2, e.g. rows 0, 1, 4 and 3
                        // for five rows; the two seeds ensure that n is at least 2.
                        string[] handlers = { "first_Click", "next_Click", "Last_Click", "Preview_Click" };
                        for (int i = 0; i < 4; i++)
                        {
                            Screens.Press(sub, handlers[i]);
                            seen[i] = Screens.Get<ComboBox>(sub, "Item_Number").Text;
                        }
                        // Read after all four presses: the main grid's current row is expected to
                        // have followed the dialog to row n-2.
                        selected = Grid(form).CurrentRow.Index;
                    });
                }
                int last = list.Rows.Count - 1;
                Assert.Equal(new[] { 0, 1, last, last - 1 }.Select(i => list.Rows[i]["Item_Number"].ToString()), seen);
                // The list follows the entry screen.
                Assert.Equal(last - 1, selected);
            }
            finally
            {
                item.ItemMaster_Delete(a);
                item.ItemMaster_Delete(b);
            }
        }

        [Fact]
        public void PickingAnotherNumberLoadsThatItem()
        {
            Screens.LogIn();
            string a = Seed(), b = Seed("Brass wire");
            string name = null;
            object type = null;
            try
            {
                using (frmItemMaster form = new frmItemMaster())
                {
                    Screens.Open(form);
                    Edit(form, a, sub =>
                    {
                        // Picking b's number is expected to reload every field from b, so the name
                        // becomes Brass wire while the type stays 1, as both seeds use it.
                        Screens.Get<ComboBox>(sub, "Item_Number").SelectedValue = b;
                        name = Screens.Get<TextBox>(sub, "Item_Name").Text;
                        type = Screens.Get<ComboBox>(sub, "Item_Type").SelectedValue;
                    });
                }
                Assert.Equal("Brass wire", name);
                Assert.Equal(1, type);
            }
            finally
            {
                item.ItemMaster_Delete(a);
                item.ItemMaster_Delete(b);
            }
        }

        [Fact]
        public void ItemIsDeletedOnlyWhileNoVoucherLineNamesIt()
        {
            Screens.LogIn();
            string no = Seed();
            string[] refused = null, deleted = null;
            // The voucher line names the item, so the first delete in the dialog is expected to be
            // refused with the COMPANYLOCK text; removing the voucher between the two presses lets
            // the second press delete the item.
            DalData.AddVoucher(990801, new DateTime(1983, 1, 1), 1, "", "", no);
            using (frmItemMaster form = new frmItemMaster())
            {
                Screens.Open(form);
                Edit(form, no, sub =>
                {
                    refused = Screens.Press(sub, "cmdDelete_Click");
                    DalData.DeleteVoucher(990801);
                    deleted = Screens.Press(sub, "cmdDelete_Click");
                });
                Assert.Equal(new[] { Screens.Text("COMPANYLOCK") }, refused);
                Assert.Equal(2, deleted.Length);
                // The item was removed by the dialog itself, which is checked here in the table
                // and in the main grid.
                Assert.Equal(0, item.ItemMaster_ItemNumber_Exists(no));
                Assert.Equal(-1, Screens.RowOf(Grid(form), "Item_Number", no));
            }
        }

        [Fact]
        public void AddressIsLookedUpByCodeAndByTheCustomerQuery()
        {
            Screens.LogIn();
            string first = DalData.Key("C"), second = DalData.Key("C");
            // Both customers go in through DCustomer with mode 1. The first is found by typing its
            // code, the second through the query dialog.
            new DCustomer().Customer_Opertion(DalData.Customer(first, 0), 1);
            new DCustomer().Customer_Opertion(DalData.Customer(second, 0), 1);
            string byCode = null, byQuery = null;
            try
            {
                using (frmItemMaster form = new frmItemMaster())
                {
                    Screens.Open(form);
                    Screens.OnDialog<frmItemMasterSub>(sub =>
                    {
                        // Typing a code is expected to fill Address_Name at once; DalData.Customer
                        // gives each customer its code as its name.
                        Screens.Get<TextBox>(sub, "Address_Code").Text = first;
                        byCode = Screens.Get<TextBox>(sub, "Address_Name").Text;
                        // The nested OnDialog opens frmCustomerQuery by double-clicking
                        // Address_Code; querying by second and pressing OK is expected to bring
                        // its code and name back into the entry dialog.
                        Screens.OnDialog<frmCustomerQuery>(query =>
                        {
                            Screens.Get<TextBox>(query, "Company_Code").Text = second;
                            Screens.Press(query, "cmdQuery_Click");
                            Screens.Press(query, "cmdOK_Click");
                        }, () => Screens.Press(sub, "Address_Code_DoubleClick"));
                        byQuery = Screens.Get<TextBox>(sub, "Address_Code").Text + " " + Screens.Get<TextBox>(sub, "Address_Name").Text;
                        sub.Close();
                    }, () => Screens.Press(form, "cmdNew_Click"));
                }
                Assert.Equal(first, byCode);
                // Code and name are both second, so the expected text is that key twice with one
                // space between.
                Assert.Equal(second + " " + second, byQuery);
            }
            finally
            {
                new DCustomer().Customer_Delete(first);
                new DCustomer().Customer_Delete(second);
            }
        }
    }
}
