using AccDAL;
using Xunit;

namespace AccTests
{
    // The rules that every data call rests on: the connection string built from appSettings and
    // the language id.
    public class SQLHelperTests
    {
        [Fact]
        public void ConnectionStringIsBuiltFromTheFourSettings()
        {
            Assert.Equal("server=127.0.0.1;uid=acc;pwd=acc;database=AccountSys", SQLHelper.connectionString());
        }

        [Theory]
        [InlineData("en-US", 1)]
        [InlineData("zh-CN", 2)]
        [InlineData("ja-JP", 3)]
        [InlineData("fr-FR", 2)]
        public void LanguageIdFollowsTheLanguageSetting(string language, int expected)
        {
            Assert.Equal(expected, TestConfig.Run("Language", language, () => SQLHelper.AcLanguage()));
        }
    }
}
