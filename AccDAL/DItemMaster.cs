/*
 * Reads and writes item master rows and their per-menu credit-code links in SQL Server, and hands
 * results back as DataTables, SqlDataReaders, scalars or nothing. Almost every method runs on the
 * one SqlConnection field con: it closes con, resets its connection string from SQLHelper, reopens
 * it, and then runs one command. That command is either one of the SQL string fields or a query
 * built at call time. ItemMaster_ItemName and ItemMaster_Price instead open and close their own
 * connection. Because con is shared, a reader returned from this class stays usable only until the
 * next call on the same instance closes con. Calls on one instance must therefore not overlap.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using AccModels;

namespace AccDAL
{
    /// <summary>
    /// ItemMaster Information Set interface!!
    /// </summary>
    public class DItemMaster
    {
        /// <summary>
        /// Lists every item, with four coded columns shown as display names through
        /// dbo.GetParameterName. The raw codes are also returned under the aliases ItemType,
        /// OrderType, StardardCode and CurrencyCode. SQLHelper.AcLanguage() is concatenated in when
        /// the instance is built, so these strings keep the value it had at construction. The LEFT
        /// JOIN keeps items whose Address_Code matches no customer, and ISNULL turns their
        /// Address_Name into an empty string.
        /// </summary>
        private string SQL_ITEM_SELECT = "SELECT a.Item_Number,a.Item_Name,a.Short_Name,a.CreditGenNO,a.CreditName,a.Tool_Size, Item_Type=dbo.GetParameterName(19,a.Item_Type," + SQLHelper.AcLanguage() + "), Order_Type=dbo.GetParameterName(32,a.Order_Type," + SQLHelper.AcLanguage() + "), Stardard_Code=dbo.GetParameterName(18,a.Stardard_Code," + SQLHelper.AcLanguage() + "), Currency_Code=dbo.GetParameterName(1,a.Currency_Code," + SQLHelper.AcLanguage() + "), a.Price,a.Address_Code,ISNULL(b.Company_Name,N'') AS Address_Name, a.Remark,a.InputDate,a.InputUser,a.EditDate,a.EditUser, ItemType=a.Item_Type,OrderType=a.Order_Type, StardardCode=a.Stardard_Code,CurrencyCode=a.Currency_Code FROM sysItemMaster a LEFT JOIN sysCustomer b ON a.Address_Code=b.Company_Code ORDER BY a.Item_Number ASC";
        private string SQL_ITEM_ITEMNUMBER = "SELECT * FROM sysItemMaster WHERE Item_Number=@Item_Number";
        private string SQL_ITEM_INSERT = "INSERT INTO sysItemMaster(Item_Number,Item_Name,Short_Name,CreditGenNO,CreditName,Tool_Size,Item_Type,Stardard_Code,Currency_Code,Price,Address_Code,Order_Type,Remark,InputDate,InputUser) VALUES(@Item_Number,@Item_Name,@Short_Name,@CreditGenNO,@CreditName,@Tool_Size,@Item_Type,@Stardard_Code,@Currency_Code,@Price,@Address_Code,@Order_Type,@Remark,@InputDate,@InputUser)";
        private string SQL_ITEM_UPDATE = "UPDATE sysItemMaster SET Item_Name=@Item_Name,Short_Name=@Short_Name,CreditGenNO=@CreditGenNO,CreditName=@CreditName,Tool_Size=@Tool_Size,Item_Type=@Item_Type,Stardard_Code=@Stardard_Code,Currency_Code=@Currency_Code,Price=@Price, Address_Code=@Address_Code,Order_Type=@Order_Type,Remark=@Remark,EditDate=@EditDate,EditUser=@EditUser WHERE Item_Number=@Item_Number";
        private string SQL_ITEM_DELETE = "DELETE FROM sysItemMaster WHERE Item_Number=@Item_Number";
        /// <summary>
        /// The AcLanguage() value is appended straight onto the column name CreditName, so which
        /// column of V_CreditCombo is read depends on that value. The LEFT JOIN keeps links with no
        /// match in the view. For such rows the concatenation with a NULL name yields NULL for the
        /// CreditGenNO alias.
        /// </summary>
        private string SQL_ITEM_CREDIT = "SELECT a.MenuID,(a.CreditGenNO+' -- '+b.CreditName" + SQLHelper.AcLanguage() + ") AS CreditGenNO FROM sysItemCredit a LEFT JOIN V_CreditCombo b ON a.CreditGenNO=b.CreditGenNO WHERE a.Item_Number=@Item_Number";
        private string SQL_ITEM_CREDIT_INSERT = "INSERT INTO sysItemCredit(Item_Number,MenuID,CreditGenNO) VALUES(@Item_Number,@MenuID,@CreditGenNO)";
        private string SQL_ITEM_CREDIT_DELETE = "DELETE FROM sysItemCredit WHERE Item_Number=@Item_Number AND MenuID=@MenuID";
        private string SQL_ITEM_CREDITGENNO = "SELECT 1 FROM sysItemCredit WHERE Item_Number=@Item_Number AND MenuID=@MenuID";
        private string SQL_ITEM_LEVEL = "SELECT Levelnumber FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO";
        private string SQL_ITEM_ITEMTYPE = "SELECT DISTINCT CreditGenNO,CreditName FROM sysItemMaster WHERE Item_Type=@Item_Type";
        private string SQL_ITEM_TYPEID = "SELECT Item_Number,(Item_Number+' -- '+ Short_Name) AS Short_Name FROM sysItemMaster WHERE Item_Type=@Item_Type";
        private string SQL_ITEM_CreditGenNO_Select = "SELECT TOP 1 CreditName FROM sysItemMaster WHERE CreditGenNO=@CreditGenNO";
        private string SQL_ITEM_EXISTS = "SELECT 1 FROM sysItemMaster WHERE Item_Number=@Item_Number";
        private string SQL_ITEM_CREDITGENNO_LIST = "SELECT Item_Number,(Item_Number+' -- '+ Short_Name) AS Item_Name FROM sysItemMaster WHERE CreditGenNO=@CreditGenNO";
        private string SQL_ITEM_CREDITGENNO_ITEMNUMBER = "SELECT Item_Number,(Item_Number+' -- '+ Short_Name) AS Item_Name FROM sysItemMaster WHERE CreditGenNO=@CreditGenNO AND Item_Number=@ItemNumber";
        /// <summary>
        /// The column read is also chosen by appending AcLanguage() to CreditName. TOP 1 without
        /// ORDER BY returns whichever matching row the server reads first.
        /// </summary>
        private string SQL_ITEM_GETCreditGenNO = "SELECT TOP 1 CreditGenNO,CreditName" + SQLHelper.AcLanguage() + " AS CreditName FROM sysCreditDetail WHERE ItemID=@ItemID";
        private string SQL_ITEM_STARDCODE_EXISTS = "SELECT 1 FROM sysItemMaster WHERE Stardard_Code=@Stardard_Code";

        /// <summary>
        /// Both scalar functions take one argument and return a single value, which the matching
        /// _EXISTS method converts to int.
        /// </summary>
        private string SQL_ITEM_ALL_EXISTS = "SELECT dbo.GetDisplayItemMaster(@ItemNumber)";         
        private string SQL_ITEM_ItemType = "SELECT dbo.GetDisplayItemType(@ItemType)";         

        /// <summary>
        /// Shared by every method except ItemName and Price. Its ConnectionString can only be set
        /// while it is closed, which is why each method calls Close before assigning it.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary> 
        /// item type exists 
        /// </summary>
        public int ItemMaster_ItemType_EXISTS(int ItemType)
        {
            int i = 0;
            // Close also ends any reader or command still open on con from an earlier call. Open
            // sits outside the try below, so connection failures reach the caller.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_ITEM_ItemType;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ItemType", SqlDbType.Int);

            cmd.Parameters["@ItemType"].Value = ItemType;
           
            try
            {
                // The result is whatever int dbo.GetDisplayItemType returns. A NULL result
                // converts to 0, and any execution error is swallowed and also gives 0.
                i = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                i = 0;
            }

            return i;
        }        

        /// <summary> 
        /// check item_number existence
        /// </summary>
        public int ItemMaster_ItemNumber_ALL_EXISTS(string ItemNumber)
        {
            int i = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_ITEM_ALL_EXISTS;
            cmd.Connection = con;

            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@ItemNumber", SqlDbType.NVarChar, 50);

            cmd.Parameters["@ItemNumber"].Value = ItemNumber;

            try
            {
                // Same pattern as the item-type check: a NULL scalar becomes 0 through
                // Convert.ToInt32, and any exception also yields 0.
                i = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                i = 0;
            }

            return i;
        }

        /// <summary> 
        /// check stardard_code existence
        /// </summary>
        public int ItemMaster_StardardCode_EXISTS(int StardardCode)
        {
            int i = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_ITEM_STARDCODE_EXISTS;
            cmd.Connection = con;

            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@Stardard_Code", SqlDbType.Int);

            cmd.Parameters["@Stardard_Code"].Value = StardardCode;

            try
            {
                // SQL_ITEM_STARDCODE_EXISTS selects the constant 1. When no row matches,
                // ExecuteScalar returns null and Convert.ToInt32(null) is 0, so the result is 1 if
                // at least one item uses the code and 0 otherwise.
                i = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                i = 0;
            }

            return i;
        }
        /// <summary>
        /// get credit info through CreditGenNO and itemNumber
        /// </summary>
        public DataTable ItemMaster_CreditGenNO_ItemNumber(string CreditGenNO, string ItemNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            // Both filters are equality matches, so the table holds at most the rows with exactly
            // this CreditGenNO and Item_Number. It is empty when none match.
            da.SelectCommand = new SqlCommand(SQL_ITEM_CREDITGENNO_ITEMNUMBER, con);
            da.SelectCommand.CommandTimeout = 900;

            da.SelectCommand.Parameters.Add("@CreditGenNO", System.Data.SqlDbType.NVarChar, 50);
            da.SelectCommand.Parameters.Add("@ItemNumber", System.Data.SqlDbType.NVarChar, 50);

            da.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            da.SelectCommand.Parameters["@ItemNumber"].Value = ItemNumber;

            DataTable dt = new DataTable();
            // Fill leaves con open after the query, because con was already open when Fill was
            // called.
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// get credit info through itemid
        /// </summary>
        public DataTable ItemMaster_GETCreditGenNO(int ItemID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_ITEM_GETCreditGenNO, con);
            da.SelectCommand.CommandTimeout = 900;

            // The int ItemID is bound to an NVarChar parameter, so its decimal text is what the
            // query compares against sysCreditDetail.ItemID.
            da.SelectCommand.Parameters.Add("@ItemID", System.Data.SqlDbType.NVarChar, 50);

            da.SelectCommand.Parameters["@ItemID"].Value = ItemID;

            DataTable dt = new DataTable();
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// get credit info through CreditGenNO list
        /// </summary>
        public DataTable ItemMaster_CreditGenNO_List(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_ITEM_CREDITGENNO_LIST, con);
            da.SelectCommand.CommandTimeout = 900;

            da.SelectCommand.Parameters.Add("@CreditGenNO", System.Data.SqlDbType.NVarChar, 50);

            da.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;

            DataTable dt = new DataTable();
            // Each row pairs Item_Number with a display string made of the number, " -- " and
            // Short_Name. For example, item A1 with short name Bolt shows as "A1 -- Bolt".
            da.Fill(dt);

            return dt;
        }

        /// <summary> 
        /// check item_number existence
        /// </summary>
        public int ItemMaster_ItemNumber_Exists(string Item_Number)
        {
            int i = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_ITEM_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);

            cmd.Parameters["@Item_Number"].Value = Item_Number;

            try
            {
                // Returns 1 when the item number exists and 0 when it does not or when the command
                // fails.
                i = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                i = 0;
            }

            return i;
        }

        /// <summary>
        /// get itempType ID            
        /// </summary>
        public DataTable ItemMaster_ItemTypeID(int Item_Type)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            // Builds the same "number -- short name" display column as the credit-code list, here
            // filtered by item type.
            da.SelectCommand = new SqlCommand(SQL_ITEM_TYPEID, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@Item_Type", System.Data.SqlDbType.Int);
            da.SelectCommand.Parameters["@Item_Type"].Value = Item_Type;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// get ItemType
        /// </summary>
        public DataTable ItemMaster_ItemType(int Item_Type)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            // DISTINCT collapses items that share the same CreditGenNO and CreditName pair into
            // one row.
            da.SelectCommand = new SqlCommand(SQL_ITEM_ITEMTYPE, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@Item_Type", System.Data.SqlDbType.Int);
            da.SelectCommand.Parameters["@Item_Type"].Value = Item_Type;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 取得信用八码所在的系列，系列
        /// </summary>
        public int ItemMaster_Level(string CreditGenNO)
        {
            int intLevel = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_ITEM_LEVEL, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);

            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;

            // The reader is not closed here. The con.Close below ends it together with the
            // connection.
            SqlDataReader myReader = cmd.ExecuteReader();
            while (myReader.Read())
            {
                // A NULL Levelnumber reads as DBNull, whose ToString is empty, so it is skipped.
                // Every non-null row overwrites intLevel, so the last one wins. For rows 2, NULL,
                // 3 the result is 3, and with no rows it stays 0.
                if (!string.IsNullOrEmpty(myReader[0].ToString()))
                {
                    intLevel = Convert.ToInt32(myReader[0]);
                }
            }

            // Both lines close the same connection, because cmd.Connection is con.
            con.Close();
            cmd.Connection.Close();

            return intLevel;
        }

        /// <summary> 
        /// get ItemMaster
        /// </summary>
        public SqlDataReader ItemMaster_CreditGenNO(string Item_Number,int MenuID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_ITEM_CREDITGENNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@MenuID", SqlDbType.Int);

            cmd.Parameters["@Item_Number"].Value = Item_Number;
            cmd.Parameters["@MenuID"].Value = MenuID;

            // The reader is returned still open on con. The caller must finish with it before any
            // other call on this instance, since that call's con.Close ends it. A row read means
            // the item already has a credit link for that menu.
            SqlDataReader myReader = cmd.ExecuteReader();
            return myReader;
        }

        /// <summary> 
        /// insert creditGenNO
        /// </summary>
        public void ItemMaster_CreditInsert(string Item_Number, int MenuID,string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_ITEM_CREDIT_INSERT, con);
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@MenuID", SqlDbType.Int);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);

            cmd.Parameters["@Item_Number"].Value = Item_Number;
            cmd.Parameters["@MenuID"].Value = MenuID;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;

            // Inserts one link row with no prior existence check. Whether a duplicate Item_Number
            // and MenuID pair is rejected depends on the table's constraints.
            cmd.ExecuteNonQuery();
        }

        /// <summary> 
        /// remove creditGenNO
        /// </summary>
        public void ItemMaster_CreditDelete(string Item_Number,int MenuID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_ITEM_CREDIT_DELETE, con);
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@MenuID", SqlDbType.Int);

            cmd.Parameters["@Item_Number"].Value = Item_Number;
            cmd.Parameters["@MenuID"].Value = MenuID;

            // Removes every link row for this item and menu. Zero matches is not an error.
            cmd.ExecuteNonQuery();
        }
        
        /// <summary> 
        /// get the credit codes of an item
        /// </summary>
        public DataTable ItemMaster_Credit(string Item_Number)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            // Each row gives a MenuID and a display string joining the credit code, " -- " and its
            // localized name.
            da.SelectCommand = new SqlCommand(SQL_ITEM_CREDIT, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@Item_Number", System.Data.SqlDbType.NVarChar, 50);

            da.SelectCommand.Parameters["@Item_Number"].Value = Item_Number;

            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }        
        
        /// <summary> 
        /// get ItemName
        /// </summary>
        public string ItemMaster_ItemName(string ItemNumber)
        {
            string strItemName = "";
            // Uses its own connection, so it does not disturb con or a reader the caller still
            // holds from another method. The finally closes it even when the query throws.
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = SQLHelper.connectionString();
            myConnection.Open();
            try
            {
                SqlCommand cmd = new SqlCommand(SQL_ITEM_ITEMNUMBER, myConnection);
                cmd.CommandTimeout = 900;
                cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);

                cmd.Parameters["@Item_Number"].Value = ItemNumber;

                SqlDataReader myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    // Reads column ordinal 1 of SELECT *, so the result follows the physical
                    // column order of sysItemMaster. An unknown item number leaves the empty
                    // string.
                    strItemName = myReader[1].ToString();
                }
                myReader.Close();
            }
            finally
            {
                myConnection.Close();
            }

            return strItemName;
        }

        /// <summary> 
        /// get Price
        /// </summary>
        public decimal ItemMaster_Price(string ItemNumber)
        {
            decimal decPrice = 0;
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = SQLHelper.connectionString();
            myConnection.Open();
            try
            {
                SqlCommand cmd = new SqlCommand(SQL_ITEM_ITEMNUMBER, myConnection);
                cmd.CommandTimeout = 900;
                cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);

                cmd.Parameters["@Item_Number"].Value = ItemNumber;

                SqlDataReader myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    // Reads ordinal 7 of SELECT *, so it depends on the table's column order. A
                    // NULL value there would make Convert.ToDecimal throw, and the finally still
                    // closes the connection. An unknown item returns 0.
                    decPrice = Convert.ToDecimal(myReader[7]);
                }
                myReader.Close();
            }
            finally
            {
                myConnection.Close();
            }

            return decPrice;
        }

        /// <summary> 
        /// get the list of ItemMaster
        /// </summary>
        public DataTable ItemMaster_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            // The rows come back already sorted by Item_Number through the query's ORDER BY.
            da.SelectCommand = new SqlCommand(SQL_ITEM_SELECT, con);
            da.SelectCommand.CommandTimeout = 900;

            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary> 
        /// get ItemMaster through item_number
        /// </summary>
        public DataTable ItemMaster_Select_ItemNumber(string Item_Number)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_ITEM_ITEMNUMBER, con);
            da.SelectCommand.CommandTimeout = 900;
            // The parameter size here is 20, unlike the size of 50 used elsewhere. SqlParameter
            // truncates a longer string value to the declared size before it is sent.
            da.SelectCommand.Parameters.Add("@Item_Number", System.Data.SqlDbType.NVarChar, 20);

            da.SelectCommand.Parameters["@Item_Number"].Value = Item_Number;

            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary> 
        /// get ItemMaster
        /// </summary>
        public SqlDataReader ItemMaster_ItemNumber(string Item_Number)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_ITEM_ITEMNUMBER, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);

            cmd.Parameters["@Item_Number"].Value = Item_Number;

            // Returned open on the shared con. It stays valid only until the next call on this
            // instance closes the connection.
            SqlDataReader myReader = cmd.ExecuteReader();
            return myReader;
        }

        /// <summary> 
        /// insert/update the information of ItemMaster
        /// </summary>
        public void ItemMaster_Operation(ItemMasterInfo myItemMasterInfo, int model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();

            // Only model 1 inserts. Any other value updates the row whose Item_Number matches, so
            // an update cannot change the item number itself.
            if (model == 1) //add new
            {
                cmd.CommandText = SQL_ITEM_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_ITEM_UPDATE;
            }

            cmd.Connection = con;
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Item_Name", SqlDbType.NVarChar, 200);
            cmd.Parameters.Add("@Short_Name", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditName", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Tool_Size", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Item_Type", SqlDbType.Int);
            cmd.Parameters.Add("@Stardard_Code", SqlDbType.Int);
            cmd.Parameters.Add("@Currency_Code", SqlDbType.Int);
            cmd.Parameters.Add("@Price", SqlDbType.Decimal);
            cmd.Parameters.Add("@Address_Code", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@Order_Type", SqlDbType.Int);
            cmd.Parameters.Add("@Remark", SqlDbType.NVarChar, 200);

            // An insert sets only the input audit columns, and an update sets only the edit ones.
            // The two SQL strings name exactly these parameters.
            if (model == 1) //add new
            {
                cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);
                cmd.Parameters.Add("@InputUser", SqlDbType.NVarChar, 20);
            }
            else
            {
                cmd.Parameters.Add("@EditDate", SqlDbType.DateTime);
                cmd.Parameters.Add("@EditUser", SqlDbType.NVarChar, 20);
            }

            cmd.Parameters["@Item_Number"].Value = myItemMasterInfo.item_Number;
            cmd.Parameters["@Item_Name"].Value = myItemMasterInfo.item_Name;
            cmd.Parameters["@Short_Name"].Value = myItemMasterInfo.short_Name;
            cmd.Parameters["@CreditGenNO"].Value = myItemMasterInfo.creditGenNO;
            cmd.Parameters["@CreditName"].Value = myItemMasterInfo.creditName;
            cmd.Parameters["@Tool_Size"].Value = myItemMasterInfo.tool_Size;
            cmd.Parameters["@Item_Type"].Value = myItemMasterInfo.item_Type;
            cmd.Parameters["@Stardard_Code"].Value = myItemMasterInfo.stardard_Code;
            cmd.Parameters["@Currency_Code"].Value = myItemMasterInfo.currency_Code;
            cmd.Parameters["@Price"].Value = myItemMasterInfo.price;
            cmd.Parameters["@Address_Code"].Value = myItemMasterInfo.address_Code;
            cmd.Parameters["@Order_Type"].Value = myItemMasterInfo.order_Type;
            cmd.Parameters["@Remark"].Value = myItemMasterInfo.remark;

            if (model == 1) //add new
            {
                cmd.Parameters["@InputDate"].Value = myItemMasterInfo.inputDate;
                cmd.Parameters["@InputUser"].Value = myItemMasterInfo.inputUser;
            }
            else
            {
                cmd.Parameters["@EditDate"].Value = myItemMasterInfo.editDate;
                cmd.Parameters["@EditUser"].Value = myItemMasterInfo.editUser;
            }

            // An update that matches no Item_Number affects zero rows and raises no error.
            cmd.ExecuteNonQuery();
        }

        /// <summary> 
        /// delete the information of ItemMaster
        /// </summary>
        public void ItemMaster_Delete(string Item_Number)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_ITEM_DELETE, con);
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 50);

            cmd.Parameters["@Item_Number"].Value = Item_Number;

            // Deletes the item row only. Links in sysItemCredit for this item are not touched by
            // this statement.
            cmd.ExecuteNonQuery();
        }

        /// <summary> 
        /// query the information of ItemMaster
        /// </summary>
        public DataTable ItemMaster_Query(string Item_Number, string Item_Name, string Tool_Size, int Item_Type, int Order_Type)
        {
            // con is not opened here. SqlDataAdapter.Fill opens a closed connection itself and
            // closes it again after filling.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();

            SqlCommand cmd = new SqlCommand();
            //condtion for query
            string selectSQL = "SELECT Item_Number,Item_Name,Tool_Size,Item_Type,Price FROM sysItemMaster WHERE 1=1";
            SqlDataAdapter da;
            DataTable dt;

            // A value of 0 means the filter is off. Non-zero ints are appended as literal numbers,
            // so the text can only hold digits and a sign. For example, Order_Type 3 adds " AND
            // Order_Type=3".
            if (Order_Type != 0)
            {
                selectSQL = selectSQL + " AND Order_Type=" + Order_Type;
            }
            if (Item_Type != 0)
            {
                selectSQL = selectSQL + " AND Item_Type=" + Item_Type;
            }
            // An empty string skips the filter. A null argument throws NullReferenceException on
            // .Length. The value is matched as a substring through LIKE, so any % or _ it contains
            // act as wildcards.
            if (Item_Number.Length != 0)
            {
                selectSQL = selectSQL + " AND Item_Number Like '%'+@Item_Number+'%'";
                cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 200).Value = Item_Number;
            }
            if (Item_Name.Length != 0)
            {
                selectSQL = selectSQL + " AND Item_Name Like '%'+@Item_Name+'%'";
                cmd.Parameters.Add("@Item_Name", SqlDbType.NVarChar, 200).Value = Item_Name;
            }
            if (Tool_Size.Length != 0)
            {
                selectSQL = selectSQL + " AND Tool_Size Like '%'+@Tool_Size+'%'";
                cmd.Parameters.Add("@Tool_Size", SqlDbType.NVarChar, 200).Value = Tool_Size;
            }

            selectSQL += "ORDER BY Item_Number ASC";

            cmd.CommandText = selectSQL;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.SelectCommand.CommandTimeout = 900;

            dt = new DataTable();
            // Returns only the five listed columns, with Item_Type as its raw code rather than a
            // display name.
            da.Fill(dt);

            return dt;
        }

        /// <summary> 
        /// load the items through the stored procedure
        /// </summary>
        public void ItemMaster_LoadItem()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            // Runs the stored procedure sp_UpdateItem with no parameters and ignores its result.
            // What it changes is defined in the database.
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "sp_UpdateItem";

            cmd.ExecuteNonQuery();            
        }

        /// <summary> 
        /// get the credit name through CreditGenNO
        /// </summary>
        public string ItemMaster_LoadSubName(string CreditGenNO)
        {
            string strCreditName = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandTimeout = 900;

            cmd.CommandText = SQL_ITEM_CreditGenNO_Select;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;

            try
            {
                // ExecuteScalar returns null when no item has this CreditGenNO, so ToString throws
                // and the catch turns that into an empty string. A NULL CreditName gives an empty
                // string as well, through DBNull.ToString.
                strCreditName = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCreditName = "";
            }
            
            return strCreditName;
        }

        /// <summary> 
        /// query the information of ItemMaster for the main list
        /// </summary>
        public DataTable ItemMaster_Main_Query(string Item_Number, string Short_Name, int Item_Type, int Order_Type, string CreditGenNO, string Address_Code)
        {
            // As in ItemMaster_Query, Fill opens and closes the connection, so there is no Open
            // call.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();

            SqlCommand cmd = new SqlCommand();
            string selectSQL;
            SqlDataAdapter da;
            DataTable dtblItemMasterListInfo;
            
            // Rebuilt on every call with the same columns as SQL_ITEM_SELECT, so the current
            // AcLanguage() value is used each time. WHERE 1=1 lets every optional filter start
            // with " AND".
            selectSQL = "SELECT a.Item_Number,a.Item_Name,a.Short_Name,a.CreditGenNO,a.CreditName,a.Tool_Size, Item_Type=dbo.GetParameterName(19,a.Item_Type," + SQLHelper.AcLanguage() + "), Order_Type=dbo.GetParameterName(32,a.Order_Type," + SQLHelper.AcLanguage() + "), Stardard_Code=dbo.GetParameterName(18,a.Stardard_Code," + SQLHelper.AcLanguage() + "), Currency_Code=dbo.GetParameterName(1,a.Currency_Code," + SQLHelper.AcLanguage() + "), a.Price,a.Address_Code,ISNULL(b.Company_Name,N'') AS Address_Name, a.Remark,a.InputDate,a.InputUser,a.EditDate,a.EditUser, ItemType=a.Item_Type,OrderType=a.Order_Type, StardardCode=a.Stardard_Code,CurrencyCode=a.Currency_Code FROM sysItemMaster a LEFT JOIN sysCustomer b ON a.Address_Code=b.Company_Code WHERE 1=1";
            
            // Every string filter is skipped when empty and otherwise is a parameterized substring
            // LIKE. The filters combine with AND, so all supplied criteria must match.
            if (Item_Number.Length != 0)
            {
                selectSQL = selectSQL + " AND a.Item_Number Like '%'+@Item_Number+'%'";
                cmd.Parameters.Add("@Item_Number", SqlDbType.NVarChar, 200).Value = Item_Number;
            }
            if (Short_Name.Length != 0)
            {
                selectSQL = selectSQL + " AND a.Short_Name Like '%'+@Short_Name+'%'";
                cmd.Parameters.Add("@Short_Name", SqlDbType.NVarChar, 200).Value = Short_Name;
            }
            // A zero type or order code disables that filter. Non-zero codes are appended as
            // integer literals.
            if (Item_Type != 0)
            {
                selectSQL = selectSQL + " AND a.Item_Type=" + Item_Type;
            }
            if (Order_Type != 0)
            {
                selectSQL = selectSQL + " AND a.Order_Type =" + Order_Type;
            }
            if (CreditGenNO.Length != 0)
            {
                selectSQL = selectSQL + " AND a.CreditGenNO Like '%'+@CreditGenNO+'%'";
                cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 200).Value = CreditGenNO;
            }
            if (Address_Code.Length != 0)
            {
                selectSQL = selectSQL + " AND a.Address_Code Like '%'+@Address_Code+'%'";
                cmd.Parameters.Add("@Address_Code", SqlDbType.NVarChar, 200).Value = Address_Code;
            }

            selectSQL += "ORDER BY a.Item_Number ASC";

            cmd.CommandText = selectSQL;
            cmd.Connection = con;

            da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.SelectCommand.CommandTimeout = 900;

            dtblItemMasterListInfo = new DataTable();
            // The table carries both the display names and the raw codes, the same shape as
            // ItemMaster_Select.
            da.Fill(dtblItemMasterListInfo);

            return dtblItemMasterListInfo;
        }

        /// <summary> 
        /// get the list of ItemMaster through the stored procedure
        /// </summary>
        public DataTable ItemMaster_Sp_Select(int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            // The procedure takes the language id as its only argument. The shape of the result
            // set comes from sp_ItemMaster.
            SqlCommand cmd = new SqlCommand("sp_ItemMaster", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);

            cmd.Parameters["@LanguageID"].Value = LanguageID;

            SqlDataAdapter adap = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adap.Fill(dt);

            // The sort is stored on dt.DefaultView, which stays attached to the returned table.
            // Controls bound through that view see rows ordered by Item_Number, while dt.Rows
            // keeps the order the procedure returned.
            DataView dv = dt.DefaultView;
            dv.Sort = "Item_Number ASC";

            return dt;
        }
    }
}
