/*
 * Builds the SQL Server connection string and the language number from the application's
 * appSettings.
 */
using System.Configuration;
using System.Data.SqlClient;
namespace AccDAL
{
    public class SQLHelper
    {
        /// <summary>
        /// Instance value only; neither static method below reads it.
        /// </summary>
        int Language = 0;//语言
        public int language
        {
            get { return Language; }
            set { Language = value; }
        }
        /// <summary>
        /// 返回SQL数据库连接字符串
        /// </summary>
        /// <returns>连接字符串</returns>
        public static string connectionString()
        {
            // A missing key makes ToString throw a NullReferenceException.
            string UserSys = ConfigurationManager.AppSettings["UserSys"].ToString();
            string Database = ConfigurationManager.AppSettings["Database"].ToString();
            string User = ConfigurationManager.AppSettings["User"].ToString();
            string Password = ConfigurationManager.AppSettings["Password"].ToString();
            // Runs on every call, and every data-access method here calls connectionString before
            // opening, so pooled connections are discarded each time.
            SqlConnection.ClearAllPools();
            return "server=" + UserSys + ";uid=" + User + ";pwd=" + Password + ";database=" + Database + "";
        }
        /// <summary>
        /// 返回语言ID  1为ENG，2为CN，3为JP
        /// </summary>
        /// <returns> 1为ENG，2为CN，3为JP </returns>
        public static int AcLanguage()
        {
            // Any culture name other than the three listed falls back to 2, the same as zh-CN.
            string LanguageID = ConfigurationManager.AppSettings["Language"].ToString();
            switch (LanguageID)
            {
                case "en-US":
                    return 1;
                case "zh-CN":
                    return 2;
                case "ja-JP":
                    return 3;
                default:
                    return 2;
            }
        }
    }
}
