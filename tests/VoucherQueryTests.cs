/*
 * Books two vouchers on 2006-06-10 with their lines written interleaved, then runs Voucher_Detail
 * for that day and checks the line order and one line's figures. It feeds the same table to
 * frmVoucherQueryDetail to check its voucher count, and reads one voucher back the way Browse
 * hands it on. Vouchers are cleared before booking and again in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccDAL;
using AccModels;
using AccountSys;
using Xunit;

namespace AccTests
{
    // The voucher query as frmVoucherQuery runs it, and the lines frmVoucherQueryDetail's Browse
    // hands to frmVoucher, on two vouchers of a day no other test books on.
    public class VoucherQueryTests
    {
        private readonly DVoucherMst mst = new DVoucherMst();
        private readonly DVoucherDTL dtl = new DVoucherDTL();

        private void Line(int id, int line, string account, decimal debit, decimal credit)
        {
            dtl.VoucherDTL_Opertion(id, line, "", account, debit, credit, 1, 1m, debit, credit, "", "", "", "", 1);
        }

        private void Delete(params int[] ids)
        {
            foreach (int id in ids)
            {
                for (int line = 1; line <= 3; line++)
                    dtl.VoucherDTL_Delete(id, line);
                mst.VoucherMST_Delete(id);
            }
        }

        [Fact]
        public void QueryListsTheLinesVoucherByVoucherAndCountsTheVouchers()
        {
            DateTime day = new DateTime(2006, 6, 10);
            Delete(990601, 990602);
            // 990602 carries the lower number "0001" and is expected first despite its higher ID,
            // so the query's order does not follow the IDs.
            mst.VoucherMST_Opertion(990601, 4, "0002", 2, 2006, 6, 1, day, DateTime.Now, "admin", DateTime.Now, "admin", "", "", 1, 2, 1);
            mst.VoucherMST_Opertion(990602, 4, "0001", 3, 2006, 6, 1, day, DateTime.Now, "admin", DateTime.Now, "admin", "", "", 1, 2, 1);
            // The data class gives its connection back after a call.
            Assert.Equal(ConnectionState.Closed, ((SqlConnection)typeof(DVoucherMst).GetField("con", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mst)).State);
            // The lines of the two vouchers are written interleaved, so grouping them voucher by
            // voucher must come from the query, not from insert order.
            Line(990601, 1, "1110", 80m, 0m);
            Line(990602, 1, "1120", 0m, 15m);
            Line(990601, 2, "1231", 0m, 80m);
            Line(990602, 2, "1110", 10m, 0m);
            Line(990602, 3, "1110", 5m, 0m);
            try
            {
                DataTable lines = new DVoucherReport().Voucher_Detail(1, "", "", day, day, 1);
                Assert.Equal(new[] { 990602, 990602, 990602, 990601, 990601 }, lines.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["VoucherID"])));
                // This credit-only line is expected to report Balance 2, and its Amount is the
                // credit of 15, not the zero debit.
                DataRow credit = lines.Select("VoucherID=990602 AND LineNumber=1")[0];
                Assert.Equal(2, Convert.ToInt32(credit["Balance"]));
                Assert.Equal(15m, Convert.ToDecimal(credit["Amount"]));

                // The company the login put in the settings: the detail view reads its decimal places.
                Type settings = typeof(frmVoucherQuery).Assembly.GetType("AccountSys.Properties.Settings");
                // Settings is reached by reflection and its CompanyID is set on the Default
                // instance before the forms are built.
                settings.GetProperty("CompanyID").SetValue(settings.GetProperty("Default").GetValue(null), "1");
                frmVoucherQuery query = new frmVoucherQuery();
                query.Show();
                using (frmVoucherQueryDetail detail = new frmVoucherQueryDetail(query))
                {
                    detail.MyLoadInfo = new VoucherReportInfo { voucherdetail = lines };
                    detail.Show();
                    // The count label is a private field. It is expected to read 2, the number of
                    // distinct vouchers among the five lines.
                    Label count = (Label)typeof(frmVoucherQueryDetail).GetField("sum", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(detail);
                    Assert.Equal("2", count.Text);
                }

                // The names come from the database's own accounts 1110 and 1231, which this test
                // does not create, in line order.
                DataTable voucher = dtl.VoucherDTL_SELECT_VoucherID(990601);
                Assert.Equal(new[] { "Cash", "Accounts receivable" }, voucher.Rows.Cast<DataRow>().Select(r => r["CreditName"].ToString()));
            }
            finally
            {
                Delete(990601, 990602);
            }
        }
    }
}
