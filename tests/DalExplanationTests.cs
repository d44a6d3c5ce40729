using System;
using System.Data;
using System.Data.SqlClient;
using AccDAL;
using Xunit;

namespace AccTests
{
    // Explanations as frmExplanation saves, filters and deletes them.
    public class DalExplanationTests
    {
        private readonly DExplanation explanation = new DExplanation();

        [Fact]
        public void SavedExplanationIsFound()
        {
            string no = DalData.Key("E");
            explanation.Explanation_Opertion(no, 2, "Rent", "房租", "家賃", 1);
            try
            {
                Assert.Equal(1, explanation.Explanation_ExplanationNO_EXISTS(no));
                SqlDataReader reader = explanation.Explanation_ExplanationNO(no);
                Assert.True(reader.Read());
                Assert.Equal(2, Convert.ToInt32(reader["ExplanationType"]));
                Assert.Equal("房租", reader["ExplanationName2"].ToString());
            }
            finally
            {
                explanation.Explanation_Delete(no);
            }
        }

        [Fact]
        public void FilterKeepsOnlyRowsOfTheTypeAndName()
        {
            string a = DalData.Key("E"), b = DalData.Key("E");
            explanation.Explanation_Opertion(a, 3, a, a, a, 1);
            explanation.Explanation_Opertion(b, 3, b, b, b, 1);
            try
            {
                DataTable found = explanation.Explanation_Detail(3, "", b, "", "");
                Assert.Single(found.Rows);
                Assert.Equal(b, found.Rows[0]["ExplanationNO"].ToString());
                Assert.Empty(explanation.Explanation_Detail(2, b, "", "", "").Rows);
            }
            finally
            {
                explanation.Explanation_Delete(a);
                explanation.Explanation_Delete(b);
            }
        }

        [Fact]
        public void DeleteIsRefusedWhileAVoucherNamesTheExplanation()
        {
            string no = DalData.Key("E");
            explanation.Explanation_Opertion(no, 1, no, no, no, 1);
            DalData.AddVoucher(990201, new DateTime(2004, 1, 1), 1, no, "", "");
            try
            {
                Assert.Equal(1, explanation.Explanation_ALL_EXISTS(no));
            }
            finally
            {
                DalData.DeleteVoucher(990201);
            }
            Assert.Equal(0, explanation.Explanation_ALL_EXISTS(no));
            explanation.Explanation_Delete(no);
            Assert.Equal(0, explanation.Explanation_ExplanationNO_EXISTS(no));
        }
    }
}
