using AccountSys;
using Xunit;

namespace AccTests
{
    // The number checks the text boxes rely on: TaxRate and Price keep only what IsNumeric takes,
    // and PeriodNum falls back to "0" for what IsInt refuses.
    public class UtilityTests
    {
        [Theory]
        [InlineData("1.2345678", true)]
        [InlineData("12.", true)]
        [InlineData("12a", false)]
        [InlineData("1.2.3", false)]
        [InlineData("-1", false)]
        public void IsNumericTakesDigitsWithOneDecimalPoint(string text, bool expected)
        {
            Assert.Equal(expected, Utility.IsNumeric(text));
        }

        [Theory]
        [InlineData("3", true)]
        [InlineData("3.5", false)]
        [InlineData("-3", false)]
        public void IsIntTakesDigitsOnly(string text, bool expected)
        {
            Assert.Equal(expected, Utility.IsInt(text));
        }

        [Fact]
        public void DesEncryptGivesBackTheStartDate()
        {
            string sealedDate = DesEncrypt.Encrypt("2024-05-01");
            Assert.NotEqual("2024-05-01", sealedDate);
            Assert.Equal("2024-05-01", DesEncrypt.Decrypt(sealedDate));
        }
    }
}
