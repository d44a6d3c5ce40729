/*
 * Reads and writes the FPOParameter table, which pairs an Item_Number with a CreditGenNO. Every
 * method reuses the single SqlConnection field: it closes it, sets a fresh connection string from
 * SQLHelper, opens it and runs one parameterized command. POParameter_Operation covers both insert
 * and update, chosen by its Model argument. POParameter_Delete and POParameter_Select_ItemMaster
 * act on a single Item_Number.
 */
using AccModels;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace AccDAL
{
    public class DPOParameter
    {
        /// <summary>
        /// Shared by all four methods, so calls on one instance should not run at the same time.
        /// Each method closes it first because ConnectionString can only be changed while the
        /// connection is closed.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The number from SQLHelper.AcLanguage is appended to the column name, so with Language
        /// set to ja-JP the query reads b.CreditName3. The displayed CreditName is the CreditGenNO
        /// and that name joined by three dashes.
        /// </summary>
        string SQL_POParameter_SELECT = "SELECT a.Item_Number,(a.CreditGenNO +'---'+ b.CreditName" + SQLHelper.AcLanguage() + " )as CreditName,a.CreditGenNO FROM FPOParameter a LEFT JOIN V_CreditCombo b ON a.CreditGenNO=b.CreditGenNO ORDER BY a.Item_Number ASC";        
        string SQL_POParameter_INSERT = "INSERT INTO FPOParameter(Item_Number,CreditGenNO) VALUES(@Item_Number,@CreditGenNO)";
        string SQL_POParameter_UPDATE = "UPDATE FPOParameter SET CreditGenNO=@CreditGenNO WHERE Item_Number=@Item_Number";
        string SQL_POParameter_Item_Number = "SELECT Item_Number,CreditGenNO FROM FPOParameter WHERE Item_Number=@Item_Number";
        string SQL_POParameter_DELETE = "DELETE FROM FPOParameter WHERE Item_Number=@Item_Number";
        /// <summary>
        /// Returns every parameter row ordered by Item_Number; the finally block closes the shared
        /// connection even when Fill throws.
        /// </summary>
        public DataTable POParameter_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_POParameter_SELECT, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable tab = new DataTable();
            try
            {
                myda.Fill(tab);
            }
            finally
            {
                con.Close();
            }
            return tab;
        }
        public DataTable POParameter_Select_ItemMaster(string Item_Number)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_POParameter_Item_Number, con);
            myda.SelectCommand.CommandTimeout = 900;
            // Item_Number is bound as nvarchar(20), the same size the insert, update and delete
            // paths use.
            myda.SelectCommand.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 20);
            myda.SelectCommand.Parameters["@Item_Number"].Value = Item_Number;
            DataTable tab = new DataTable();
            myda.Fill(tab);
            return tab;
        }
        public void POParameter_Operation(string Item_Number, string CreditGenNO, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand();
            // Model 1 inserts a new row; any other value updates the CreditGenNO of the row with
            // this Item_Number, which changes nothing if no such row exists.
            if (Model == 1)
            {
                com.CommandText = SQL_POParameter_INSERT;
            }
            else
            {
                com.CommandText = SQL_POParameter_UPDATE;
            }
            com.Connection = con;
            com.CommandTimeout = 900;
            com.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters["@Item_Number"].Value = Item_Number;
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                com.ExecuteNonQuery();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Removes the row for one Item_Number; an unknown number deletes nothing and raises no
        /// error.
        /// </summary>
        public void POParameter_Delete(string Item_Number)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand(SQL_POParameter_DELETE, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 20);
            com.Parameters["@Item_Number"].Value = Item_Number;
            com.ExecuteNonQuery();
        }
    }
}
