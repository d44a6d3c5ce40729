/*
 * Each test inserts one document under the fixed id 991101 with a number from DalData.Key, opens
 * the lookup form for that kind of document and runs SearchAndPick with that number. It then
 * checks the info object the form fills on the pick. SearchAndPick shows the form, types the
 * number, runs the query handler, makes the single found row current and runs the OK handler.
 * Click fails the test if either handler shows a message box. The inserted rows are deleted in
 * finally, so a failed assertion still leaves the database as it was.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccDAL;
using AccModels;
using AccountSys.Invoice;
using Xunit;

namespace AccTests
{
    // The three lookups as the main menu shows them: search today's documents by their own
    // number, then pick the found row; the pick fills what the lookup hands to its caller.
    public class LookupTests
    {
        // Clicks a button's handler; no message box may show.
        private static void Click(Form form, string handler)
        {
            // Press returns the texts of the boxes it answered, so any box, such as an error or a
            // not-found notice, makes this assertion fail rather than being answered silently.
            Assert.Empty(Screens.Press(form, handler, DialogResult.OK));
        }

        // Searches for number, expects the one row, and picks it.
        private static void SearchAndPick(Form form, string numberBox, string number)
        {
            // Showing the form raises its Load before the number is typed and the query handler
            // runs.
            form.Show();
            Screens.Get<TextBox>(form, numberBox).Text = number;
            Click(form, "cmdQuery_Click");
            DataGridView grid = Screens.Get<DataGridView>(form, "dataGridView1");
            // Exactly one row is expected, so the number must match only the document this test
            // inserted.
            Assert.Equal(1, grid.Rows.Count);
            // The Sum box is expected to read "1", the count of the one row in the grid.
            Assert.Equal("1", Screens.Get<TextBox>(form, "Sum").Text);
            // The row is picked the way a user's click would pick it, by making its first cell the
            // grid's current cell before OK is pressed.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Click(form, "cmdOK_Click");
            // A DialogResult of OK is how the caller learns that a row was picked.
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void PurchaseOrderIsFoundAndPickedWithItsLines()
        {
            string pono = DalData.Key("PO");
            DPO po = new DPO();
            // The master row and its detail on the next line share poid 991101, which is how the
            // picked order brings its line with it.
            po.PurchaseMST_Operation(new POInfo { poid = 991101, pono = pono, supplier = "S1", inputDate = DateTime.Today, remark = "", inputUser = "admin", state = 2, currencyID = 1, poDate = DateTime.Today, voucherDate = DateTime.Today, explanationType = "", explanationName = "", taxNum = 1, taxRate = 1, shipDate = DateTime.Today, address = "", voucherNO = "", itemID = 1 }, 1);
            po.PurchaseDTL_Operation(new PODetailInfo { poid = 991101, lineNumber = 1, itemNumber = "I1", itemName = "Plate", quantity = 10, price = 5, amount = 50, amountCurrency = 50, balance = 10, itemDate = "2007-01-01", state = 2 }, 1);
            try
            {
                using (frmLoadPOQuery query = new frmLoadPOQuery())
                {
                    SearchAndPick(query, "PONO1", pono);
                    // The master fields and the detail lines both come back through mypoinfo;
                    // dataGrid holds the lines, and its first ItemName is the "Plate" inserted
                    // above.
                    Assert.Equal(991101, query.mypoinfo.poid);
                    Assert.Equal(pono, query.mypoinfo.pono);
                    Assert.Equal("Plate", query.mypoinfo.dataGrid.Rows[0]["ItemName"]);
                }
            }
            finally
            {
                // The line is removed before its master, the reverse of the insert order.
                po.PurchaseDTL_DELETE(991101, 1);
                po.PurchaseMST_DELETE(991101);
            }
        }

        [Fact]
        public void SupplierReturnIsFoundAndPicked()
        {
            string no = DalData.Key("PR");
            DPOReturn returns = new DPOReturn();
            // The number from DalData.Key goes into voucherNO, and that is the field the
            // VoucherNO1 box searches on.
            returns.POReturnMST_Operation(new POReturnInfo { returnID = 991101, supplier = "S1", returnDate = DateTime.Today, currencyID = 1, taxRate = 1, returnAmount = 70, returnAmountCurrency = 70, returnCurrencyID = 1, returnTaxRate = 1, offsetCurrencyID = 1, offsetTaxRate = 1, remark = "", inputDate = DateTime.Today, inputUser = "admin", state = 5, explanationType = "", explanationName = "", customerID = "", voucherDate = DateTime.Today, creditGenNO = "2121", subCreditGenNO = "", voucherNO = no });
            try
            {
                using (frmPOPaymentQuery query = new frmPOPaymentQuery())
                {
                    SearchAndPick(query, "VoucherNO1", no);
                    Assert.Equal(991101, query.myporeturnInfo.returnID);
                    // The amount 70 is the returnAmount inserted above.
                    Assert.Equal(70, query.myporeturnInfo.returnAmount);
                    // No voucher is made for the return yet.
                    Assert.Equal(0, query.myporeturnInfo.voucherID);
                }
            }
            finally
            {
                returns.POReturnMST_Delete(991101);
            }
        }

        [Fact]
        public void CustomerReceiptIsFoundAndPicked()
        {
            string no = DalData.Key("SR");
            DSOReturn receipts = new DSOReturn();
            // The customer "C1" and the bankAmount of 700 set here are what the assertions after
            // the pick read back.
            receipts.SOReturnMST_Operation(new SOReturnInfo { returnID = 991101, customerID = "C1", currencyID = 1, returnAmount = 700, returnAmountCurrency = 700, bankAmount = 700, bankAmountCurrency = 700, remark = "", inputDate = DateTime.Today, inputUser = "admin", state = 3, explanationType = "", explanationName = "", voucherDate = DateTime.Today, returnTaxRate = 1, returnCurrencyID = 1, bankTaxRate = 1, bankCurrencyID = 1, offsetTaxRate = 1, offsetCurrencyID = 1, creditGenNO = "1231", subCreditGenNO = "", voucherNO = no });
            try
            {
                using (frmSOPaymentQuery query = new frmSOPaymentQuery())
                {
                    SearchAndPick(query, "VoucherNO1", no);
                    Assert.Equal(991101, query.mysoreturnInfo.returnID);
                    Assert.Equal("C1", query.mysoreturnInfo.customerID);
                    Assert.Equal(700, query.mysoreturnInfo.bankAmount);
                }
            }
            finally
            {
                // The finally block deletes the receipt even when the lookup or an assertion
                // fails.
                receipts.SOReturnMST_Delete(991101);
            }
        }
    }
}
