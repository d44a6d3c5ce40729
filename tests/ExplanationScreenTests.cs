/*
 * Drives frmExplanation through its save, query, row-click and delete handlers, and checks both
 * what each press reports and what DExplanation finds stored. Every test logs in and works on
 * fresh codes from DalData.Key. It removes its explanations and vouchers in finally blocks or, in
 * the delete test, through the form itself.
 */
using System;
using System.Windows.Forms;
using AccDAL;
using AccountSys;
using Xunit;

namespace AccTests
{
    // frmExplanation's jobs through its own handlers.
    public class ExplanationScreenTests
    {
        private readonly DExplanation explanation = new DExplanation();

        /// <summary>
        /// Sets the code, the type and three names derived from one, e.g. "Rent" gives "Rent",
        /// "Rent 2" and "Rent 3", then presses Save and returns what the press reports.
        /// </summary>
        private static string[] Save(frmExplanation form, string no, int type, string name)
        {
            Screens.Get<TextBox>(form, "ExplanationNO").Text = no;
            Screens.Get<ComboBox>(form, "ExplanationType").SelectedValue = type;
            Screens.Get<TextBox>(form, "ExplanationName1").Text = name;
            Screens.Get<TextBox>(form, "ExplanationName2").Text = name + " 2";
            Screens.Get<TextBox>(form, "ExplanationName3").Text = name + " 3";
            return Screens.Press(form, "cmdSave_Click");
        }

        private static DataGridView Grid(frmExplanation form)
        {
            return Screens.Get<DataGridView>(form, "dataGridView1");
        }

        [Fact]
        public void NewExplanationIsSavedAndListed()
        {
            Screens.LogIn();
            string no = DalData.Key("E");
            using (frmExplanation form = new frmExplanation())
            {
                Screens.Open(form);
                try
                {
                    // A new code is expected to give two reports, each made of the code, two
                    // spaces and a text, and then to appear in the grid.
                    Assert.Equal(new[] { no + "  " + Screens.Text("SAVE"), no + "  " + Screens.Text("SAVED") }, Save(form, no, 2, "Receipt from " + no));
                    Assert.NotEqual(-1, Screens.RowOf(Grid(form), "ExplanationNO", no));
                    // A second new one under the same code is refused.
                    Assert.Equal(new[] { Screens.Text("HaveExists") }, Save(form, no, 3, "Other"));
                }
                finally
                {
                    explanation.Explanation_Delete(no);
                }
            }
        }

        [Fact]
        public void EditKeepsTheTypeOfTheClickedRow()
        {
            Screens.LogIn();
            string no = DalData.Key("E");
            using (frmExplanation form = new frmExplanation())
            {
                Screens.Open(form);
                Save(form, no, 3, "Payment");
                try
                {
                    // The clicked row must load type 3 into the combo, and the next save must
                    // update that row rather than add one.
                    Screens.ClickRow(form, Grid(form), Screens.RowOf(Grid(form), "ExplanationNO", no));
                    Assert.Equal(3, Screens.Get<ComboBox>(form, "ExplanationType").SelectedValue);
                    Screens.Get<TextBox>(form, "ExplanationName1").Text = "Supplier payment";
                    Assert.Equal(2, Screens.Press(form, "cmdSave_Click").Length);
                    // A single row for type 3, the code and the new name shows that the edit
                    // landed under the same type.
                    var row = explanation.Explanation_Detail(3, no, "Supplier payment", "", "").Rows;
                    Assert.Single(row);
                }
                finally
                {
                    explanation.Explanation_Delete(no);
                }
            }
        }

        [Fact]
        public void FilterShowsTheMatchingExplanations()
        {
            Screens.LogIn();
            string a = DalData.Key("E"), b = DalData.Key("E");
            using (frmExplanation form = new frmExplanation())
            {
                Screens.Open(form);
                Save(form, a, 1, a);
                Save(form, b, 1, b);
                try
                {
                    // Type 1 plus b's name narrows the grid to b alone, and the query press
                    // reports nothing.
                    Screens.Get<ComboBox>(form, "ExplanationType").SelectedValue = 1;
                    Screens.Get<TextBox>(form, "ExplanationName1").Text = b;
                    Assert.Empty(Screens.Press(form, "cmdQuery_Click"));
                    Assert.Equal(1, Grid(form).Rows.Count);
                    Assert.Equal(0, Screens.RowOf(Grid(form), "ExplanationNO", b));
                }
                finally
                {
                    explanation.Explanation_Delete(a);
                    explanation.Explanation_Delete(b);
                }
            }
        }

        [Fact]
        public void ExplanationIsDeletedOnlyWhileNoVoucherNamesIt()
        {
            Screens.LogIn();
            string no = DalData.Key("E");
            using (frmExplanation form = new frmExplanation())
            {
                Screens.Open(form);
                Save(form, no, 1, "Rent");
                // The row is selected before the voucher is added, so the first delete fails only
                // because a voucher names the code.
                Screens.ClickRow(form, Grid(form), Screens.RowOf(Grid(form), "ExplanationNO", no));
                DalData.AddVoucher(990601, new DateTime(1981, 1, 1), 1, no, "", "");
                try
                {
                    Assert.Equal(new[] { Screens.Text("COMPANYLOCK") }, Screens.Press(form, "cmdDelete_Click"));
                    Assert.Equal(1, explanation.Explanation_ExplanationNO_EXISTS(no));
                }
                finally
                {
                    // Removed in finally, so that a failing assertion above still drops the
                    // voucher.
                    DalData.DeleteVoucher(990601);
                }
                // With no voucher naming it, the second delete reports two messages and removes
                // both the record and its grid row.
                Assert.Equal(2, Screens.Press(form, "cmdDelete_Click").Length);
                Assert.Equal(0, explanation.Explanation_ExplanationNO_EXISTS(no));
                Assert.Equal(-1, Screens.RowOf(Grid(form), "ExplanationNO", no));
            }
        }
    }
}
