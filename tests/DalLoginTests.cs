/*
 * Checks, without any form, the user and company lookups that logging in relies on, against the
 * seeded user admin with password admin and company 1. Each test asserts fixed seed values, so a
 * changed seed breaks them even where the lookups themselves are right.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccDAL;
using Xunit;

namespace AccTests
{
    // The lookups frmLogin makes with the seeded user admin/admin of company 1.
    public class DalLoginTests
    {
        [Fact]
        public void UserNumberGivesNameAndCompany()
        {
            SqlDataReader reader = new DUser().User_UserNO("admin");
            Assert.True(reader.Read());
            Assert.Equal("Administrator", reader[1].ToString());
            // Column 3 is read as text and then converted, so the check passes whether the column
            // comes back as a number or as a string.
            Assert.Equal(1, Convert.ToInt32(reader[3].ToString()));
        }

        [Fact]
        public void OnlyTheRightPasswordFindsTheUser()
        {
            Assert.False(new DUser().User_UserPwd("admin", "wrong").Read());
            Assert.True(new DUser().User_UserPwd("admin", "admin").Read());
        }

        [Fact]
        public void CompanyGivesNameDecimalPlacesAndBaseCurrency()
        {
            DCompany company = new DCompany();
            Assert.Equal("My Company", company.Company_CompanyName(1));
            Assert.Equal("2", company.Company_CurrencyNO(1));
            Assert.Equal(1, company.Company_CurrencyID(1));
            DataRow row = company.Company_Select_CompanyID(1).Rows[0];
            Assert.Equal(1, Convert.ToInt32(row["CurrencyID"]));
            Assert.Equal(2, Convert.ToInt32(row["CurrencyNO"]));
        }
    }
}
