/*
 * Reads and writes customer rows in sysCustomer and per-customer rows in sysCustomerCredit through
 * ADO.NET, and hands back DataTables, live SqlDataReaders, flags or scalar values. Most methods
 * share the single SqlConnection held in con: they close it, reload the connection string from
 * SQLHelper, reopen it and run one parameterized command on it. Customer_Name opens a connection
 * of its own, and Customer_Query lets SqlDataAdapter.Fill do the opening. Because the connection
 * is shared, a reader returned by one method must be read to the end before any other method of
 * the same instance is called, since the next call closes the connection under it. Most SQL texts
 * live in instance fields, and a few of them splice in the string from SQLHelper.AcLanguage() when
 * the object is built.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using AccModels;
using System.Windows.Forms;

namespace AccDAL
{
    /// <summary>
    /// Holds no state besides the SQL texts and the one connection, so an instance can serve many
    /// calls in sequence but not two calls that overlap, because both would close and reopen the
    /// same con.
    /// </summary>
    public class DCustomer
    {
        /// <summary>
        /// Listing query for Customer_Select. The result of AcLanguage is appended to the column
        /// names Name and CreditName and is also passed as the third argument of
        /// dbo.GetParameterName, so it must be valid both as a column suffix and as a SQL argument.
        /// It is read once, when the instance is created, so this object does not see a later
        /// change. Sub-credit names come from b, matched on both credit numbers, and the main
        /// credit name comes from d, matched on CreditGenNO alone.
        /// </summary>
        private string SQL_CUSTOMER_SELECT = "SELECT a.Company_Code,a.Company_Name,a.Find_Name,CustomerTypeName=dbo.GetParameterName(3,a.CustomerType," + SQLHelper.AcLanguage() + "), a.English_Name,a.Address_JP_1,a.Address_EN_1,a.Phone_Number,a.Fax_Number, a.Settle_Date,a.Bank_Name,a.Account_Number,a.Responsible,a.Email_Address,a.ResponsibleRH, PaymentName=(c.PaymentNO +' -- '+ c.Name" + SQLHelper.AcLanguage() + "),CurrencyName=dbo.GetParameterName(1,a.Currency_Code," + SQLHelper.AcLanguage() + "), (a.CreditGenNO +' -- '+ d.CreditName" + SQLHelper.AcLanguage() + ") AS CreditName, (a.SubCreditGenNO +' -- '+ b.CreditName" + SQLHelper.AcLanguage() + ") AS SubCreditName, ShipNumName=dbo.GetParameterName(45,a.ShipNum," + SQLHelper.AcLanguage() + "), ShipTaxName=dbo.GetParameterName(45,a.ShipTax," + SQLHelper.AcLanguage() + "), PONumName=dbo.GetParameterName(45,a.PONum," + SQLHelper.AcLanguage() + "), POTaxName=dbo.GetParameterName(45,a.POTax," + SQLHelper.AcLanguage() + "), SONumName=dbo.GetParameterName(45,a.SONum," + SQLHelper.AcLanguage() + "), SOTaxName=dbo.GetParameterName(45,a.SOTax," + SQLHelper.AcLanguage() + "), a.Remark,a.SubCreditGenNO,a.InputDate,a.CustomerType,a.Peyment_Code,a.Currency_Code,  a.CreditGenNO,a.ShipNum,a.ShipTax,a.PONum,a.POTax,a.SONum,a.SOTax FROM sysCustomer a LEFT JOIN sysCreditDetail b ON a.CreditGenNO=b.CreditNO AND a.SubCreditGenNO=b.CreditGenNO LEFT JOIN sysPayment c  ON a.Peyment_Code=c.PaymentID LEFT JOIN sysCreditDetail d ON a.CreditGenNO=d.CreditGenNO ORDER BY a.Company_Code ASC";
        /// <summary>
        /// Returns every column of the matching customer. Customer_Name,
        /// Customer_Select_CompanyCode and Customer_CompanyCode all use it, so Customer_Name's
        /// reliance on column ordinal 1 ties it to the table's column order.
        /// </summary>
        private string SQL_CUSTOMER_COMPANYCODE = "SELECT * FROM sysCustomer WHERE Company_Code=@Company_Code";
        /// <summary>
        /// The column list and parameter names must stay in step with the parameters
        /// Customer_Opertion adds when Model is 1; a placeholder used here but not added there
        /// makes the insert fail.
        /// </summary>
        private string SQL_CUSTOMER_INSERT = "INSERT INTO sysCustomer(Company_Code,Company_Name,Find_Name,CustomerType, English_Name,Address_JP_1,Address_EN_1,Phone_Number,Fax_Number,Settle_Date, Bank_Name,Account_Number,Responsible,Email_Address,ResponsibleRH, Peyment_Code,Currency_Code,Remark,CreditGenNO,SubCreditGenNO,TaxNum,ShipNum,ShipTax,PONum,POTax,SONum,SOTax,InputDate,InputUser) VALUES(@Company_Code,@Company_Name,@Find_Name,@CustomerType, @English_Name,@Address_JP_1,@Address_EN_1,@Phone_Number,@Fax_Number,@Settle_Date, @Bank_Name,@Account_Number,@Responsible,@Email_Address,@ResponsibleRH, @Peyment_Code,@Currency_Code,@Remark,@CreditGenNO,@SubCreditGenNO,@TaxNum,@ShipNum,@ShipTax,@PONum,@POTax,@SONum,@SOTax,@InputDate,@InputUser)";
        /// <summary>
        /// Company_Code appears only in the WHERE clause, so an update never changes a customer's
        /// code. EditDate and EditUser take the place of the insert's InputDate and InputUser.
        /// </summary>
        private string SQL_CUSTOMER_UPDATE = "UPDATE sysCustomer SET Company_Name=@Company_Name,Find_Name=@Find_Name,CustomerType=@CustomerType, English_Name=@English_Name,Address_JP_1=@Address_JP_1,Address_EN_1=@Address_EN_1,Phone_Number=@Phone_Number,Fax_Number=@Fax_Number,Settle_Date=@Settle_Date, Bank_Name=@Bank_Name,Account_Number=@Account_Number,Responsible=@Responsible,Email_Address=@Email_Address,ResponsibleRH=@ResponsibleRH, Peyment_Code=@Peyment_Code,Currency_Code=@Currency_Code,Remark=@Remark,CreditGenNO=@CreditGenNO,SubCreditGenNO=@SubCreditGenNO,TaxNum=@TaxNum, ShipNum=@ShipNum,ShipTax=@ShipTax,PONum=@PONum,POTax=@POTax,SONum=@SONum,SOTax=@SOTax,EditDate=@EditDate,EditUser=@EditUser WHERE Company_Code=@Company_Code";
        private string SQL_CUSTOMER_DELETE = "DELETE FROM sysCustomer WHERE Company_Code=@Company_Code";

        /// <summary>
        /// Any returned row means the type is in use; Customer_EXISTS only checks whether a first
        /// row exists.
        /// </summary>
        private string SQL_CUETOMERTYPE_EXISTS = "SELECT Company_Code FROM sysCustomer WHERE CustomerType=@CustomerType";
        private string SQL_PEYMENTCODE_EXISTS = "SELECT Company_Code FROM sysCustomer WHERE Peyment_Code=@PeymentCode";

        private string SQL_CUSTOMER_TYPE = "SELECT Company_Code,Company_Name,Find_Name FROM sysCustomer WHERE CustomerType=@CustomerType";
        /// <summary>
        /// Builds display text such as 'C01 -- ABC' from the code and Find_Name. Under SQL Server's
        /// default null handling, a NULL Find_Name makes the whole text NULL.
        /// </summary>
        private string SQL_CUSTOMER_TYPEID = "SELECT Company_Code,(Company_Code+' -- '+ Find_Name) AS Find_Name FROM sysCustomer WHERE CustomerType=@CustomerType";
        /// <summary>
        /// The left join keeps a customer's credit rows even when V_CreditCombo has no match, and
        /// in that case the combined text is NULL. The output column reuses the name CreditGenNO
        /// for the combined text.
        /// </summary>
        private string SQL_CUSTOMER_CREDIT = "SELECT a.MenuID,(a.CreditGenNO+' -- '+b.CreditName" + SQLHelper.AcLanguage() + ") AS CreditGenNO FROM sysCustomerCredit a LEFT JOIN V_CreditCombo b ON a.CreditGenNO=b.CreditGenNO WHERE a.Company_Code=@Company_Code";
        private string SQL_CUSTOMER_CREDIT_INSERT = "INSERT INTO sysCustomerCredit(Company_Code,MenuID,CreditGenNO) VALUES(@Company_Code,@MenuID,@CreditGenNO)";
        private string SQL_CUSTOMER_CREDIT_DELETE = "DELETE FROM sysCustomerCredit WHERE Company_Code=@Company_Code AND MenuID=@MenuID";
        /// <summary>
        /// Only whether a row exists matters. Customer_CreditGenNO hands the reader back so the
        /// caller can test it with Read().
        /// </summary>
        private string SQL_CUSTOMER_CREDITGENNO = "SELECT 1 FROM sysCustomerCredit WHERE Company_Code=@Company_Code AND MenuID=@MenuID";
        private string SQL_CUSTOMER_CREDITGENNO_EXISTS = "SELECT CreditGenNO FROM sysCustomer WHERE Company_Code=@Company_Code";
        private string SQL_CUSTOMER_CustomerNO_EXISTS = "SELECT 1 FROM sysCustomer WHERE Company_Code=@Company_Code";
        /// <summary>
        /// Returns the scalar result of dbo.GetDisplayAddress for one code, which
        /// Customer_CompanyCode_ALL_Exists turns into an int.
        /// </summary>
        private string SQL_CUSTOMER_CustomerNO_ALL_EXISTS = "SELECT dbo.GetDisplayAddress(@CompanyCode)";
        /// <summary>
        /// Methods that open this connection leave it open on return, which keeps a returned reader
        /// usable until the next call on this instance closes it.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        public int Customer_CompanyCode_ALL_Exists(string CompanyCode)
        {
            // Returns the function result as an int, or 0 when the scalar is NULL or not
            // convertible. Convert.ToInt32 throws on DBNull, and the catch turns any failure of
            // the query or the conversion into 0. A failure to open the connection happens outside
            // the try and still throws.
            int retValue = 0;
            // Close comes first because ConnectionString can only be set on a closed connection,
            // and closing an already closed one does nothing.
            con.Close();
            // The connection string is fetched from SQLHelper on each call, so a change there
            // takes effect at the next call.
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_CUSTOMER_CustomerNO_ALL_EXISTS;
            myCommand.Connection = con;
            // CommandTimeout is in seconds, so 900 allows each command up to fifteen minutes; the
            // class uses the same value throughout.
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CompanyCode", SqlDbType.NVarChar, 50);
            myCommand.Parameters["@CompanyCode"].Value = CompanyCode;
            try
            {
                retValue = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        public int Customer_CompanyCode_Exists(string Company_Code)
        {
            // Returns 1 when a customer with this code exists and 0 otherwise. SELECT 1 yields 1
            // for a match, and with no row ExecuteScalar returns null, which Convert.ToInt32 maps
            // to 0.
            int retValue = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_CUSTOMER_CustomerNO_EXISTS;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            // The size is 50 here, while most other lookups declare 20. Input strings longer than
            // the declared size are truncated to it before they are sent, so the size bounds the
            // part of the code that is compared.
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar,50);

            myCommand.Parameters["@Company_Code"].Value = Company_Code;
            try
            {
                retValue = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// 获取客户的【赊销信息】．
        /// </summary>
        public SqlDataReader Customer_CreditGenNO(string Company_Code, int MenuID)
        {
            // Returns an open reader on the shared connection rather than a value. The caller
            // reads it to learn whether a sysCustomerCredit row exists for the code and MenuID,
            // and must finish with it before calling another method here.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_CUSTOMER_CREDITGENNO, con);
            myCommand.CommandTimeout = 900;
            // 参数
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@MenuID", SqlDbType.Int);

            myCommand.Parameters["@Company_Code"].Value = Company_Code;
            myCommand.Parameters["@MenuID"].Value = MenuID;
            SqlDataReader myReader = myCommand.ExecuteReader();

            return myReader;

        }

        /// <summary>
        /// 新增客户汇款信息
        /// </summary>
        public void Customer_CreditInsert(string Company_Code, int MenuID, string CreditGenNO)
        {
            // Adds one sysCustomerCredit row without checking for an existing row with the same
            // code and MenuID; Customer_CreditGenNO can be called first to test for one.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_CUSTOMER_CREDIT_INSERT, con);
            myCommand.CommandTimeout = 900;
            //参数
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@MenuID", SqlDbType.Int);
            // CreditGenNO is declared as 10 characters, while the customer table's credit
            // parameters use 20; longer values are truncated to 10.
            myCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);

            myCommand.Parameters["@Company_Code"].Value = Company_Code;
            myCommand.Parameters["@MenuID"].Value = MenuID;
            myCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;

            myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 删除客户汇款信息
        /// </summary>
        public void Customer_CreditDelete(string Company_Code, int MenuID)
        {
            // Removes all rows for this code and MenuID pair. When none match, ExecuteNonQuery
            // affects zero rows and raises no error.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_CUSTOMER_CREDIT_DELETE, con);
            myCommand.CommandTimeout = 900;
            //参数
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@MenuID", SqlDbType.Int);

            myCommand.Parameters["@Company_Code"].Value = Company_Code;
            myCommand.Parameters["@MenuID"].Value = MenuID;
            myCommand.ExecuteNonQuery();
        }     

        /// <summary>
        /// 获取客户的【Code -- 简称】列表
        /// </summary>
        public DataTable Customer_Credit_ID(int CustomerType)
        {
            // Lists all customers of one type as the code plus the combined 'code -- Find_Name'
            // text. A type with no customers gives an empty table that still has both columns.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(SQL_CUSTOMER_TYPEID, con);
            myAdapter.SelectCommand.CommandTimeout = 900;

            //參数
            myAdapter.SelectCommand.Parameters.Add("@CustomerType", SqlDbType.Int);

            myAdapter.SelectCommand.Parameters["@CustomerType"].Value = CustomerType;
            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);

            return myDataTable;
        }

        /// <summary>
        /// 获取客户的【汇款信息】
        /// </summary>
        public DataTable Customer_Credit(string Company_Code)
        {
            // Returns one customer's credit rows with MenuID and the combined CreditGenNO text.
            // Fill reads everything into memory, so unlike the reader methods the result stays
            // usable after later calls.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(SQL_CUSTOMER_CREDIT, con);
            myAdapter.SelectCommand.CommandTimeout = 900;

            //參数
            myAdapter.SelectCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar,20);

            myAdapter.SelectCommand.Parameters["@Company_Code"].Value = Company_Code;
            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);

            return myDataTable;
        }

        /// <summary>
        /// 获取客户的【客户名称】
        /// </summary>
        public string Customer_Name(string Company_Code)
        {
            // Uses its own connection inside using blocks, so it neither disturbs con nor leaves
            // anything open. It returns the value at ordinal 1 of the last matching row, or null
            // when no customer has the code.
            string retValue = null;
            using (SqlConnection cn = new SqlConnection())
            {
                cn.ConnectionString = SQLHelper.connectionString();
                cn.Open();
                SqlCommand myCommand = new SqlCommand(SQL_CUSTOMER_COMPANYCODE, cn);
                myCommand.CommandTimeout = 900;
                // 参数
                myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 50);

                myCommand.Parameters["@Company_Code"].Value = Company_Code;
                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // Ordinal 1 is the second column of SELECT *, in the table's defined
                        // order, and ToString turns a NULL there into an empty string.
                        retValue = myReader[1].ToString();
                    }
                }
            }
            return retValue;
        }    

        /// <summary>
        /// 获取客户的【客户名称】
        /// </summary>
        public DataTable Customer_Combo(int CustomerType)
        {
            // Uses the same filter as Customer_Credit_ID but returns Company_Code, Company_Name
            // and Find_Name as separate columns.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(SQL_CUSTOMER_TYPE, con);
            myAdapter.SelectCommand.CommandTimeout = 900;

            //參数
            myAdapter.SelectCommand.Parameters.Add("@CustomerType", SqlDbType.Int);

            myAdapter.SelectCommand.Parameters["@CustomerType"].Value = CustomerType;
            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);

            return myDataTable;
        }

        /// <summary>
        /// 检查【PeyMentCode】是否未被客户使用
        /// </summary>
        public bool Customer_PeyMent_EXISTS(int PeymentCode)
        {
            // Starts true and turns false as soon as one customer uses the payment code, so true
            // means the code is free; a code that no sysCustomer row carries returns true. The
            // reader is not closed here and stays open on con until the next call closes the
            // connection.
            bool retValue = true;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_PEYMENTCODE_EXISTS, con);
            myCommand.CommandTimeout = 900;

            //參数
            myCommand.Parameters.Add("@PeymentCode", SqlDbType.Int);

            myCommand.Parameters["@PeymentCode"].Value = PeymentCode;
            SqlDataReader myReader = myCommand.ExecuteReader();

            if (myReader.Read())
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// 获取客户的【CustomerType】
        /// </summary>
        public bool Customer_EXISTS(int CustomerType)
        {
            // Same pattern for CustomerType: returns true when no customer has the type and false
            // when at least one does.
            bool retValue = true;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_CUETOMERTYPE_EXISTS, con);
            myCommand.CommandTimeout = 900;
            //參数
            myCommand.Parameters.Add("@CustomerType",SqlDbType.Int);

            myCommand.Parameters["@CustomerType"].Value = CustomerType;
            SqlDataReader myReader = myCommand.ExecuteReader();

            if (myReader.Read())
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// 获取客户的【客户资料】并按【Code】排序
        /// </summary>
        public DataTable Customer_Select()
        {
            // Loads the whole customer list ordered by code, with display names resolved in SQL.
            // Because of the left joins, a customer appears once for each combination of matching
            // rows in b, c and d, and unmatched joins leave the combined name columns NULL.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(SQL_CUSTOMER_SELECT, con);
            myAdapter.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);

            return myDataTable;
        }

        /// <summary>
        /// 根据客户代码获取客户
        /// </summary>
        public DataTable Customer_Select_CompanyCode(string Company_Code)
        {
            // Returns all columns of the customer with this code in a DataTable; an unknown code
            // gives an empty table with sysCustomer's columns.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(SQL_CUSTOMER_COMPANYCODE, con);
            myAdapter.SelectCommand.CommandTimeout = 900;

            //參数
            myAdapter.SelectCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);

            myAdapter.SelectCommand.Parameters["@Company_Code"].Value = Company_Code;
            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);

            return myDataTable;
        }

        /// <summary>
        /// 获取客户的【客户资料】
        /// </summary>
        public SqlDataReader Customer_CompanyCode(string Company_Code)
        {
            // Returns an open reader over the same query, tied to the shared connection, so it
            // must be read to the end before the next call on this instance.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_CUSTOMER_COMPANYCODE, con);
            myCommand.CommandTimeout = 900;
            // 参数
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);
            myCommand.Parameters["@Company_Code"].Value = Company_Code;
            SqlDataReader myReader = myCommand.ExecuteReader();
            return myReader;
        }

        /// <summary>
        /// Model = 1 新增 Model = 2 修改
        /// </summary>
        public void Customer_Opertion(AccModels.CustomerInfo myCustomerInfo, int Model)
        {
            // Model 1 runs the insert, and any other value, not only 2, runs the update keyed on
            // company_code. Both texts take the same 27 shared parameters plus two audit ones
            // chosen by Model. A parameter whose value is left as C# null is not sent, which makes
            // SQL Server reject the command, so each field needs a value or DBNull.Value.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand myCommand = new SqlCommand();
            if (Model == 1)
            {
                myCommand.CommandText = SQL_CUSTOMER_INSERT;
            }
            else
            {
                myCommand.CommandText = SQL_CUSTOMER_UPDATE;
            }

            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            // 参数
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@Company_Name", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Find_Name", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@CustomerType", SqlDbType.Int);
            myCommand.Parameters.Add("@English_Name", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Address_JP_1", SqlDbType.NVarChar, 200);
            myCommand.Parameters.Add("@Address_EN_1", SqlDbType.NVarChar, 200);
            myCommand.Parameters.Add("@Phone_Number", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@Fax_Number", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@Settle_Date", SqlDbType.Int);
            myCommand.Parameters.Add("@Bank_Name", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Account_Number", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Email_Address", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Responsible", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@ResponsibleRH", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@Peyment_Code", SqlDbType.Int);
            myCommand.Parameters.Add("@Currency_Code", SqlDbType.Int);
            myCommand.Parameters.Add("@Remark", SqlDbType.NVarChar, 100);
            myCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@TaxNum", SqlDbType.Int);
            myCommand.Parameters.Add("@ShipNum", SqlDbType.Int);
            myCommand.Parameters.Add("@ShipTax", SqlDbType.Int);
            myCommand.Parameters.Add("@PONum", SqlDbType.Int);
            myCommand.Parameters.Add("@POTax", SqlDbType.Int);
            myCommand.Parameters.Add("@SONum", SqlDbType.Int);
            myCommand.Parameters.Add("@SOTax", SqlDbType.Int);
            // The audit pair differs by mode: InputDate and InputUser match the insert text,
            // EditDate and EditUser match the update text. Adding the wrong pair would leave a
            // placeholder unsupplied.
            if (Model == 1)
            {
                myCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
                myCommand.Parameters.Add("@InputUser", SqlDbType.NVarChar,20);
            }
            else
            {
                myCommand.Parameters.Add("@EditDate", SqlDbType.DateTime);
                myCommand.Parameters.Add("@EditUser", SqlDbType.NVarChar,20);
            }

            myCommand.Parameters["@Company_Code"].Value = myCustomerInfo.company_code;
            myCommand.Parameters["@Company_Name"].Value = myCustomerInfo.company_name;
            myCommand.Parameters["@Find_Name"].Value = myCustomerInfo.find_name;
            myCommand.Parameters["@CustomerType"].Value = myCustomerInfo.customertype;
            myCommand.Parameters["@English_Name"].Value = myCustomerInfo.english_name;
            myCommand.Parameters["@Address_JP_1"].Value = myCustomerInfo.address_JP_1;
            myCommand.Parameters["@Address_EN_1"].Value = myCustomerInfo.address_EN_1;
            myCommand.Parameters["@Phone_Number"].Value = myCustomerInfo.phone_number;
            myCommand.Parameters["@Fax_Number"].Value = myCustomerInfo.fax_number;
            myCommand.Parameters["@Settle_Date"].Value = myCustomerInfo.settle_date;
            myCommand.Parameters["@Bank_Name"].Value = myCustomerInfo.bank_name;
            myCommand.Parameters["@Account_Number"].Value = myCustomerInfo.account_number;
            myCommand.Parameters["@Email_Address"].Value = myCustomerInfo.email_address;
            myCommand.Parameters["@Responsible"].Value = myCustomerInfo.responsible;
            myCommand.Parameters["@ResponsibleRH"].Value = myCustomerInfo.responsibleRH;
            myCommand.Parameters["@Peyment_Code"].Value = myCustomerInfo.peyment_code;
            myCommand.Parameters["@Currency_Code"].Value = myCustomerInfo.currency_code;
            myCommand.Parameters["@Remark"].Value = myCustomerInfo.remark;
            myCommand.Parameters["@CreditGenNO"].Value = myCustomerInfo.creditGenNO;
            myCommand.Parameters["@SubCreditGenNO"].Value = myCustomerInfo.subCreditGenNO;
            myCommand.Parameters["@TaxNum"].Value = myCustomerInfo.taxNum;
            myCommand.Parameters["@ShipNum"].Value = myCustomerInfo.ShipNum;
            myCommand.Parameters["@ShipTax"].Value = myCustomerInfo.ShipTax;
            myCommand.Parameters["@PONum"].Value = myCustomerInfo.PONum;
            myCommand.Parameters["@POTax"].Value = myCustomerInfo.POTax;
            myCommand.Parameters["@SONum"].Value = myCustomerInfo.SONum;
            myCommand.Parameters["@SOTax"].Value = myCustomerInfo.SOTax;

            if (Model == 1)
            {
                myCommand.Parameters["@InputDate"].Value = myCustomerInfo.inputDate;
                myCommand.Parameters["@InputUser"].Value = myCustomerInfo.inputUser;
            }
            else
            {
                myCommand.Parameters["@EditDate"].Value = myCustomerInfo.editDate;
                myCommand.Parameters["@EditUser"].Value = myCustomerInfo.editUser;
            }

            // The affected-row count is discarded, so an update whose company_code matches no
            // customer changes nothing and reports no error.
            myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 删除仕入先
        /// </summary>
        public void Customer_Delete(string Company_Code)
        {
            // Deletes the sysCustomer row with this code; this method leaves rows in
            // sysCustomerCredit for the same code as they are, and an unknown code affects zero
            // rows without error.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_CUSTOMER_DELETE, con);
            myCommand.CommandTimeout = 900;
            // 参数
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);
            myCommand.Parameters["@Company_Code"].Value = Company_Code;
            myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 根据输入条件获取客户资料
        /// </summary>
        public DataTable Customer_Query(string Company_Code, string Company_Name, int CustomerType)
        {
            // The connection is not opened here, because Fill opens a closed connection itself and
            // closes it again when done.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();

            SqlCommand myCommand = new SqlCommand();
            // CustomerType is an int, so it is inlined as plain digits (3 gives WHERE
            // CustomerType=3), while the text filters go through parameters. Both strings must be
            // non-null, since their Length is read.
            string strSQL = "SELECT Company_Code,Company_Name,CustomerType,Currency_Code FROM sysCustomer WHERE CustomerType=" + CustomerType;
            if (Company_Code.Length != 0)
            {
                // An empty filter adds no clause. Otherwise the pattern is built in SQL as '%' +
                // value + '%', so 'AB' matches any code containing AB, and a % or _ typed in the
                // value acts as a wildcard.
                strSQL = strSQL + " AND Company_Code Like '%' + @Company_Code + '%'";
            }

            if (Company_Name.Length != 0)
            {
                strSQL = strSQL + " AND Company_Name Like '%' + @Company_Name + '%'";

            }
            strSQL = strSQL + "ORDER BY Company_Code ASC";

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(strSQL, con);
            myAdapter.SelectCommand.CommandTimeout = 900;

            if (Company_Code.Length != 0)
            {
                // The size is set to the input length so the whole value is sent. The parameters
                // are added under the same conditions as the clauses above, which keeps the SQL
                // text and its parameters in step.
                myAdapter.SelectCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, Company_Code.Length);
                myAdapter.SelectCommand.Parameters["@Company_Code"].Value = Company_Code;
            }

            if (Company_Name.Length != 0)
            {
                myAdapter.SelectCommand.Parameters.Add("@Company_Name", SqlDbType.NVarChar, Company_Name.Length);
                myAdapter.SelectCommand.Parameters["@Company_Name"].Value = Company_Name;
            }

            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);

            return myDataTable;
        }

        #region ==客户查询－选择条目
        /// <summary>
        /// 执行存储过程 sp_UpdateAddress
        /// </summary>
        public void Customer_LoadItem()
        {
            // Runs the stored procedure sp_UpdateAddress with no parameters and discards any
            // result; what it changes is defined in the database.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.CommandText = "sp_UpdateAddress";

            myCommand.ExecuteNonQuery();

        }
        #endregion

        /// <summary>
        /// 获取客户的【CreditGenNO信息】
        /// </summary>
        public string Customer_CreditGenNO_EXISTS(string Company_Code)
        {
            // Returns the customer's CreditGenNO as text. When no customer has the code,
            // ExecuteScalar returns null and ToString throws, which the catch turns into an empty
            // string. A NULL column arrives as DBNull, whose ToString is also empty, so the caller
            // cannot tell the two cases apart.
            string retValue = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandType = CommandType.Text;
            myCommand.CommandText = this.SQL_CUSTOMER_CREDITGENNO_EXISTS;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;

            //參数
            myCommand.Parameters.Add("@Company_Code", SqlDbType.NVarChar, 20);
            myCommand.Parameters["@Company_Code"].Value = Company_Code;
            try
            {
                retValue = myCommand.ExecuteScalar().ToString();
            }
            catch
            {
                retValue = "";
            }
            return retValue;
        }

    }
}
