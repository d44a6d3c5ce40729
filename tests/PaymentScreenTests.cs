/*
 * Drives frmPayment through its private handlers to save, edit and delete payment terms, checking
 * both its grid and what DPayment reads back. SaveNew presses new, fills in one term under a new
 * key from DalData.Key, and saves. Listed finds that term's row in the grid, and each test uses
 * the row's PaymentID for its checks and for deletion in finally. Screens.Press answers every
 * message box with Yes, and the box texts are compared with resource strings to tell a save, a
 * refusal and an in-use block apart.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccDAL;
using AccountSys;
using Xunit;

namespace AccTests
{
    // frmPayment's jobs through its own handlers.
    public class PaymentScreenTests
    {
        /// <summary>
        /// A new DPayment for each test instance.
        /// </summary>
        private readonly DPayment payment = new DPayment();

        // A new term: payment item, next month, 2 months after, on the 25th, by bank transfer.
        private static string[] SaveNew(frmPayment form, string no)
        {
            // Pressing new first makes each call add a term instead of changing the one last
            // clicked.
            Screens.Press(form, "cmdNew_Click");
            Screens.Get<TextBox>(form, "PaymentNO").Text = no;
            Screens.Get<TextBox>(form, "Name1").Text = no + " net 60";
            Screens.Get<TextBox>(form, "Name2").Text = no + " 2";
            Screens.Get<TextBox>(form, "Name3").Text = no + " 3";
            Screens.Get<ComboBox>(form, "ItemID").SelectedValue = 1;
            Screens.Get<ComboBox>(form, "MonthItem").SelectedValue = 2;
            Screens.Get<ComboBox>(form, "PeriodMonth").SelectedValue = 2;
            Screens.Get<ComboBox>(form, "PeriodDay").SelectedValue = 25;
            Screens.Get<ComboBox>(form, "PaymentCondition").SelectedValue = 2;
            // Returns the box texts: the number with SAVE and then with SAVED on success,
            // Duplicate alone for a number already taken.
            return Screens.Press(form, "cmdSave_Click");
        }

        private static DataGridView Grid(frmPayment form)
        {
            return Screens.Get<DataGridView>(form, "dataGridView1");
        }

        private static DataRowView Listed(frmPayment form, string no)
        {
            // RowOf gives -1 when the number isn't listed, and Rows[-1] then throws, so a term
            // missing from the grid fails here.
            return (DataRowView)Grid(form).Rows[Screens.RowOf(Grid(form), "PaymentNO", no)].DataBoundItem;
        }

        [Fact]
        public void NewTermIsSavedAndListedWithTheNamesOfItsCodes()
        {
            Screens.LogIn();
            string no = DalData.Key("P");
            using (frmPayment form = new frmPayment())
            {
                Screens.Open(form);
                // Save boxes put one space between the number and the text.
                Assert.Equal(new[] { no + " " + Screens.Text("SAVE"), no + " " + Screens.Text("SAVED") }, SaveNew(form, no));
                DataRowView row = Listed(form, no);
                try
                {
                    // The grid shows the names of the chosen codes, for example ItemID 1 as
                    // Payment and PaymentCondition 2 as Bank transfer, while PeriodMonth stays the
                    // number 2.
                    Assert.Equal("Payment", row["ItemID"]);
                    Assert.Equal("Next month", row["MonthItem"]);
                    Assert.Equal(2, Convert.ToInt32(row["PeriodMonth"]));
                    Assert.Equal("25th", row["PeriodDay"]);
                    Assert.Equal("Bank transfer", row["PaymentCondition"]);
                    // A second new term with the same number is refused.
                    Assert.Equal(new[] { Screens.Text("Duplicate") }, SaveNew(form, no));
                }
                finally
                {
                    payment.Payment_Delete(Convert.ToInt32(row["PaymentID"]));
                }
            }
        }

        [Fact]
        public void ClickedTermIsEditedInPlace()
        {
            Screens.LogIn();
            string no = DalData.Key("P"), other = DalData.Key("P");
            using (frmPayment form = new frmPayment())
            {
                Screens.Open(form);
                SaveNew(form, no);
                SaveNew(form, other);
                // Both ids are read from the grid before the edit, for the checks and for the
                // cleanup.
                int id = Convert.ToInt32(Listed(form, no)["PaymentID"]), otherID = Convert.ToInt32(Listed(form, other)["PaymentID"]);
                try
                {
                    // Clicking the row loads the term, with its id in PaymentID, so the next save
                    // edits it.
                    Screens.ClickRow(form, Grid(form), Screens.RowOf(Grid(form), "PaymentNO", no));
                    Assert.Equal(id.ToString(), Screens.Get<TextBox>(form, "PaymentID").Text);
                    // The number of another term is refused.
                    Screens.Get<TextBox>(form, "PaymentNO").Text = other;
                    Assert.Equal(new[] { Screens.Text("Duplicate") }, Screens.Press(form, "cmdSave_Click"));
                    Screens.Get<TextBox>(form, "PaymentNO").Text = no;
                    // The loaded term still shows its period of 2 months.
                    Assert.Equal("2", Screens.Get<ComboBox>(form, "PeriodMonth").Text);
                    // Checking Check2 and entering a PeriodNum of 3 are stored as PaymentType 2
                    // and PeriodNum 3, while PeriodDay keeps 25.
                    Screens.Get<RadioButton>(form, "Check2").Checked = true;
                    Screens.Get<TextBox>(form, "PeriodNum").Text = "3";
                    Assert.Equal(2, Screens.Press(form, "cmdSave_Click").Length);
                    DataRow saved = payment.Payment_Select_PaymentID_ALL(id).Rows[0];
                    Assert.Equal(2, Convert.ToInt32(saved["PaymentType"]));
                    Assert.Equal(3, Convert.ToInt32(saved["PeriodNum"]));
                    Assert.Equal(25, Convert.ToInt32(saved["PeriodDay"]));
                    // The term's number is still found after the edit.
                    Assert.Equal(1, payment.Payment_PaymentNO_EXISTS(no));
                }
                finally
                {
                    payment.Payment_Delete(id);
                    payment.Payment_Delete(otherID);
                }
            }
        }

        [Fact]
        public void TermIsDeletedOnlyWhileNoCustomerUsesIt()
        {
            Screens.LogIn();
            string no = DalData.Key("P"), customer = DalData.Key("C");
            using (frmPayment form = new frmPayment())
            {
                Screens.Open(form);
                SaveNew(form, no);
                int id = Convert.ToInt32(Listed(form, no)["PaymentID"]);
                Screens.ClickRow(form, Grid(form), Screens.RowOf(Grid(form), "PaymentNO", no));
                // Giving a customer this term's id puts the term in use.
                new DCustomer().Customer_Opertion(DalData.Customer(customer, id), 1);
                try
                {
                    // Refused while the customer uses the term; Payment_Select_Exists still
                    // returns its id.
                    Assert.Equal(new[] { Screens.Text("COMPANYLOCK") }, Screens.Press(form, "cmdDelete_Click"));
                    Assert.Equal(id, payment.Payment_Select_Exists(id));
                }
                finally
                {
                    new DCustomer().Customer_Delete(customer);
                }
                // The term is still selected from the click, so once the customer is gone this
                // press deletes it with two boxes, and its row leaves the grid.
                Assert.Equal(2, Screens.Press(form, "cmdDelete_Click").Length);
                Assert.Equal(0, payment.Payment_Select_Exists(id));
                Assert.Equal(-1, Screens.RowOf(Grid(form), "PaymentNO", no));
            }
        }
    }
}
