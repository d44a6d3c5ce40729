/*
 * Reads the sysMenuItem table through one SqlConnection field that each method closes, points at
 * SQLHelper.connectionString(), reopens, queries and closes again. Menu text comes from a column
 * named "MenuName" plus the SQLHelper.AcLanguage() suffix. Both the full listing and the
 * single-name lookup therefore return the text for that suffix, and the listing aliases it back to
 * MenuName.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccDAL
{
    public class DMenuItem
    {
        SqlConnection con = new SqlConnection();
        #region SQL
        /// <summary>
        /// The suffix is joined in when the instance is constructed, so later changes in what
        /// AcLanguage returns only reach new DMenuItem objects.
        /// </summary>
        string SQL_MENU_SELECT = "SELECT MenuItem,MenuName"+SQLHelper.AcLanguage()+" AS MenuName,LevelNumber,ParaMenu FROM sysMenuItem ORDER BY MenuItem ASC";
        string SQL_MENU_NAME = "SELECT MenuName" + SQLHelper.AcLanguage() + " FROM sysMenuItem WHERE MenuItem=@MenuItem";
        string SQL_MENU_EXISTS = "SELECT 1 FROM sysMenuItem WHERE ParaMenu=@ParaMenu";
        #endregion SQL
        #region MenuItem_Exists
        public int MenuItem_Exists(string ParaMenu)
        {
            int j = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_MENU_EXISTS, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ParaMenu", SqlDbType.NVarChar, 50);
            cmd.Parameters["@ParaMenu"].Value = ParaMenu;
            try
            {
                // ExecuteScalar returns null when no row has this ParaMenu, and
                // Convert.ToInt32(null) is 0, so the method gives 1 if any row matches and 0
                // otherwise; query errors also give 0.
                j = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                j = 0;
            }
            finally
            {
                cmd.Dispose();
                con.Close();
            }
            return j;
        }
        #endregion
        #region MenuItem_Select
        public DataTable MenuItem_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter MyData = new SqlDataAdapter();
            MyData.SelectCommand = new SqlCommand(SQL_MENU_SELECT, con);
            MyData.SelectCommand.CommandTimeout = 900;
            DataTable MyTable = new DataTable();
            try
            {
                MyData.Fill(MyTable);
            }
            finally
            {
                MyData.SelectCommand.Dispose();
                MyData.Dispose();
                con.Close();
            }

            return MyTable;
        }
        #endregion

        #region MenuItem_Name
        public string MenuItem_Name(int MenuItem)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter MyData = new SqlDataAdapter();
            MyData.SelectCommand = new SqlCommand(SQL_MENU_NAME, con);
            MyData.SelectCommand.CommandTimeout = 900;
            MyData.SelectCommand.Parameters.Add("@MenuItem", SqlDbType.Int);
            MyData.SelectCommand.Parameters["@MenuItem"].Value = MenuItem;
            DataTable MyTable = new DataTable();
            try
            {
                MyData.Fill(MyTable);
            }
            finally
            {
                MyData.SelectCommand.Dispose();
                MyData.Dispose();
                con.Close();
            }
            // No matching row makes Rows[0] throw IndexOutOfRangeException; a NULL name becomes an
            // empty string.
            string MenuItemName = MyTable.Rows[0][0].ToString();
            return MenuItemName;
        }
        #endregion
    }
}
