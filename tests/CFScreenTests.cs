/*
 * Drives frmCF, and the frmCFType dialog it opens, by calling their private handlers through
 * Screens, then checks the tree the form shows and the rows DCF reads back. Each test logs in as
 * admin and builds its own type and items under keys from DalData.Key, so runs don't meet. Each
 * test removes that data through DCF at the end. Screens.Press answers every message box with Yes
 * and returns the box texts, which is how a save, a duplicate and an in-use refusal are told
 * apart. Node finds tree nodes by their Tag, which holds the type or item id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AccDAL;
using AccModels;
using AccountSys;
using Xunit;

namespace AccTests
{
    // frmCF's jobs, and frmCFType's as frmCF opens it, through their own handlers.
    public class CFScreenTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own DCF for setup,
        /// checks and cleanup.
        /// </summary>
        private readonly DCF cf = new DCF();

        private int NewType(string name)
        {
            // Takes the id that DCF hands out for the next type and saves the type under it with
            // the same text in all three name fields, so the edit dialog later shows exactly that
            // name.
            int type = cf.CFTYPE_CFTypeID();
            cf.CFTYPE_Opertion(type, name, name, name, 1);
            return type;
        }

        private static TreeNode Node(TreeNodeCollection nodes, object tag)
        {
            // Tags are compared as strings, so an int id matches a tag that holds the same number
            // whatever its boxed type; gives null when no node at this level matches, which the
            // deletion checks rely on.
            return nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag.ToString() == tag.ToString());
        }

        private static TreeView Tree(frmCF form)
        {
            return Screens.Get<TreeView>(form, "treeView1");
        }

        // A new item of the type, debit side, as the user fills the fields and saves.
        private static string[] SaveItem(frmCF form, int type, string no)
        {
            // Pressing new first makes each call start from the form's new-item state, whatever
            // item was shown before.
            Screens.Press(form, "cmdNew_Click_1");
            Screens.Get<TextBox>(form, "CFNO").Text = no;
            Screens.Get<ComboBox>(form, "CFType").SelectedValue = type;
            // Index 0 of Balance is the side that the first test expects to find stored as "J".
            Screens.Get<ComboBox>(form, "Balance").SelectedIndex = 0;
            foreach (string name in new[] { "Name1", "Name2", "Name3" })
                Screens.Get<TextBox>(form, name).Text = "Cash paid for " + no;
            foreach (string name in new[] { "ShortName1", "ShortName2", "ShortName3" })
                Screens.Get<TextBox>(form, name).Text = "Paid " + no;
            // Returns the texts of the boxes the save shows: two on success, one on a refusal such
            // as Duplicate.
            return Screens.Press(form, "button1_Click");
        }

        private int ItemID(string no)
        {
            // DataTable.Select filters all items by number; indexing [0] throws when no item has
            // it, which is why the first test's cleanup checks CF_CFNO_Exists first.
            return Convert.ToInt32(cf.CF_Select_ALL().Select("CFNO='" + no + "'")[0]["CFID"]);
        }

        [Fact]
        public void NewTypeAndItemShowInTheTree()
        {
            Screens.LogIn();
            string no = DalData.Key("F");
            int type = 0;
            using (frmCF form = new frmCF())
            {
                Screens.Open(form);
                // The dialog is modal, so the work on it runs from the timer inside its loop while
                // cmdNewType_Click still waits; type is read from the dialog's own id before its
                // save.
                Screens.OnDialog<frmCFType>(dialog =>
                {
                    type = dialog.cfTypeID;
                    foreach (string name in new[] { "Name1", "Name2", "Name3" })
                        Screens.Get<TextBox>(dialog, name).Text = "Investing " + no;
                    Screens.Press(dialog, "cmdSave_Click");
                }, () => Screens.Press(form, "cmdNewType_Click"));
                try
                {
                    TreeNode typeNode = Node(Tree(form).Nodes, type);
                    // A type node reads id -- Name1, for example 7 -- Investing F1a2b3c4 for type
                    // 7.
                    Assert.Equal(type + " -- Investing " + no, typeNode.Text);
                    // Item save boxes join the number and the resource text with two spaces.
                    Assert.Equal(new[] { no + "  " + Screens.Text("SAVE"), no + "  " + Screens.Text("SAVED") }, SaveItem(form, type, no));
                    // An item node reads number -- ShortName1 and hangs under its type's node.
                    Assert.Equal(no + " -- Paid " + no, Node(typeNode.Nodes, ItemID(no)).Text);
                    // The debit side is stored as the statements read it.
                    Assert.Equal("J", cf.CF_SELECT_CFID(ItemID(no)).Rows[0]["Balance"].ToString());
                }
                finally
                {
                    // The item exists only if its save went through, so it is deleted only then,
                    // and before its type.
                    if (cf.CF_CFNO_Exists(no) == 1) cf.CF_Delete(ItemID(no));
                    cf.CFType_Delete(type);
                }
            }
        }

        [Fact]
        public void SelectedItemIsEditedInPlace()
        {
            Screens.LogIn();
            string no = DalData.Key("F"), other = DalData.Key("F");
            int type = NewType("Operating");
            using (frmCF form = new frmCF())
            {
                Screens.Open(form);
                // Two items are saved so that the second one's number is already taken when the
                // first is edited.
                SaveItem(form, type, no);
                SaveItem(form, type, other);
                int id = ItemID(no);
                try
                {
                    // The node is kept so the test can check that the save changes this same
                    // node's text rather than adding another.
                    TreeNode item = Node(Node(Tree(form).Nodes, type).Nodes, id);
                    Tree(form).SelectedNode = item;
                    Assert.Equal(no, Screens.Get<TextBox>(form, "CFNO").Text);
                    // The number of another item is refused.
                    Screens.Get<TextBox>(form, "CFNO").Text = other;
                    Assert.Equal(new[] { Screens.Text("Duplicate") }, Screens.Press(form, "button1_Click"));
                    Assert.Equal(no, cf.CF_SELECT_CFID(id).Rows[0]["CFNO"].ToString());
                    Screens.Get<TextBox>(form, "CFNO").Text = no;
                    Screens.Get<TextBox>(form, "ShortName1").Text = "Paid out " + no;
                    // With its own number back, the edit saves and shows two boxes.
                    Assert.Equal(2, Screens.Press(form, "button1_Click").Length);
                    Assert.Equal(no + " -- Paid out " + no, item.Text);
                    Assert.Equal("Paid out " + no, cf.CF_SELECT_CFID(id).Rows[0]["ShortName1"].ToString());
                }
                finally
                {
                    cf.CF_Delete(id);
                    cf.CF_Delete(ItemID(other));
                    cf.CFType_Delete(type);
                }
            }
        }

        [Fact]
        public void ItemIsDeletedOnlyWhileNoVoucherLineUsesIt()
        {
            Screens.LogIn();
            string no = DalData.Key("F");
            int type = NewType("Financing");
            using (frmCF form = new frmCF())
            {
                Screens.Open(form);
                SaveItem(form, type, no);
                int id = ItemID(no);
                TreeNode typeNode = Node(Tree(form).Nodes, type);
                Tree(form).SelectedNode = Node(typeNode.Nodes, id);
                // The voucher line names the item by its number no; voucher id 990701 belongs to
                // this test.
                DalData.AddVoucher(990701, new DateTime(1982, 1, 1), 1, "", no, "");
                // A number changed in the box does not pass the in-use check of the shown item.
                Screens.Get<TextBox>(form, "CFNO").Text = no + "X";
                try
                {
                    Assert.Equal(new[] { Screens.Text("COMPANYLOCK") }, Screens.Press(form, "cmdDelete_Click"));
                    Assert.Equal(1, cf.CF_CFNO_Exists(no));
                }
                finally
                {
                    // The voucher is removed in finally so that a failed assertion does not leave
                    // it in the shared database.
                    DalData.DeleteVoucher(990701);
                }
                // The item is still selected, so this press now deletes it, shows two boxes, and
                // takes its node out of the type's node.
                Assert.Equal(2, Screens.Press(form, "cmdDelete_Click").Length);
                Assert.Equal(0, cf.CF_CFNO_Exists(no));
                Assert.Null(Node(typeNode.Nodes, id));
                cf.CFType_Delete(type);
            }
        }

        [Fact]
        public void TypeIsRenamedAndDeletedOnlyWhenItHasNoItems()
        {
            Screens.LogIn();
            string no = DalData.Key("F");
            int type = NewType("Other");
            using (frmCF form = new frmCF())
            {
                Screens.Open(form);
                SaveItem(form, type, no);
                // cmdEditType_Click and cmdDeleteType_Click act on the selected type node.
                Tree(form).SelectedNode = Node(Tree(form).Nodes, type);
                string shown = null;
                // The dialog shows the type's stored Name1, here "Other" from NewType, and its
                // save renames the tree node in place.
                Screens.OnDialog<frmCFType>(dialog =>
                {
                    shown = Screens.Get<TextBox>(dialog, "Name1").Text;
                    Screens.Get<TextBox>(dialog, "Name1").Text = "Other " + no;
                    Screens.Press(dialog, "cmdSave_Click");
                }, () => Screens.Press(form, "cmdEditType_Click"));
                Assert.Equal("Other", shown);
                Assert.Equal(type + " -- Other " + no, Node(Tree(form).Nodes, type).Text);

                Tree(form).SelectedNode = Node(Tree(form).Nodes, type);
                // The type still holds the item, so deletion is refused; once DCF removes the
                // item, the same press deletes the type, its node and its row.
                Assert.Equal(new[] { Screens.Text("COMPANYLOCK") }, Screens.Press(form, "cmdDeleteType_Click"));
                cf.CF_Delete(ItemID(no));
                Assert.Equal(2, Screens.Press(form, "cmdDeleteType_Click").Length);
                Assert.Null(Node(Tree(form).Nodes, type));
                Assert.Empty(cf.CFTYPE_Select_CFTypeID(type).Rows);
            }
        }
    }
}
