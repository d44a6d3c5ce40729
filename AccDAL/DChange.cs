/*
 * Reads and updates credit-number data in SQL Server: the auto-credit line table, the base and CF
 * credit numbers, existence checks on vouchers and on change records, and four balance reports.
 * Most methods share the field con: each closes it, resets its connection string, reopens it and
 * runs one command, leaving it open on return. The two FChangeCreditGenNO lookup methods instead
 * open and close their own connection. The four report methods share one pattern: they run a
 * stored procedure, keep only rows whose TaxRateBalance is non-zero, and append a total row.
 * Change_CreditGenNO_SystemID returns one more than the largest SystemID that
 * Change_CreditGenNO_Opertion has inserted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccDAL{
	public class DChange{
		/// <summary>
		/// Runs the parameterless sp_Voucher_GetCF procedure and ignores any result set; failures
		/// propagate to the caller.
		/// </summary>
		public void AutoCredit_Update_CFCreditGenNO(){
			// Closing first is required because ADO.NET throws if ConnectionString is changed
			// while the connection is open; Close on a connection that is already closed does
			// nothing.
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand("sp_Voucher_GetCF",con);
			sqlcmd.CommandType=CommandType.StoredProcedure;
			sqlcmd.CommandTimeout=900;
			sqlcmd.ExecuteNonQuery();
		}
		/// <summary>
		/// Returns what dbo.GetBaseCreditGenNO gives for the line and mode, as a string; a NULL
		/// result becomes "" through DBNull's ToString, and any exception during execution also
		/// yields "".
		/// </summary>
		public string AutoCredit_Base_CreditGenNO(int LineNumber,int Mode){
			string result="";
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand();
			sqlcmd.CommandText=SQL_Base_CreditGenNO;
			sqlcmd.Parameters.Add("@LineNumber",SqlDbType.Int);
			sqlcmd.Parameters.Add("@Mode",SqlDbType.Int);
			sqlcmd.Parameters["@LineNumber"].Value=LineNumber;
			sqlcmd.Parameters["@Mode"].Value=Mode;
			sqlcmd.Connection=con;
			sqlcmd.CommandTimeout=900;	
			try{
				// ExecuteScalar returns null when there is no row, so ToString throws and the
				// catch turns that case into "".
				result=sqlcmd.ExecuteScalar().ToString();			
			}catch{
				result="";
			}
			return result;
		}
		/// <summary>
		/// Reads the ParaValue stored under FormName 'CFCreditGenNO'; if no such row exists, the
		/// null scalar makes ToString throw, and the method returns "".
		/// </summary>
		public string AutoCredit_CFNO(){
			string result="";
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand();
			sqlcmd.CommandText=SQL_Base_CFNO;
			sqlcmd.Connection=con;
			sqlcmd.CommandTimeout=900;	
			try{
				result=sqlcmd.ExecuteScalar().ToString();			
			}catch{
				result="";
			}
			return result; 
		}

		/// <summary>
		/// Returns every sysAutoCreditNo row ordered by LineNumber; errors from Fill are not
		/// caught.
		/// </summary>
		public DataTable AutoCredit_Select(){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlDataAdapter da=new SqlDataAdapter();
			da.SelectCommand =new SqlCommand(SQL_AutoCredit_Select,con);
			da.SelectCommand.CommandTimeout=900;
			DataTable dt=new DataTable(); 
			da.Fill(dt);
			return dt; 
		}
		/// <summary>
		/// Overwrites both numbers on the row with the given LineNumber; if no row matches, nothing
		/// changes and no error is raised.
		/// </summary>
		public void AutoCredit_Update(string CreditGenNO,string SubCreditGenNO,int LineNumber){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();  
			SqlCommand cmd=new SqlCommand(SQL_AutoCredit_Update,con);
			cmd.CommandTimeout=900;
			cmd.Parameters.Add("@CreditGenNO",SqlDbType.NVarChar,50);
			cmd.Parameters.Add("@SubCreditGenNO",SqlDbType.NVarChar,50);
			cmd.Parameters.Add("@LineNumber",SqlDbType.Int);
			cmd.Parameters["@CreditGenNO"].Value=CreditGenNO;
			cmd.Parameters["@SubCreditGenNO"].Value=SubCreditGenNO;
			cmd.Parameters["@LineNumber"].Value=LineNumber;
			cmd.ExecuteNonQuery();
		}
		/// <summary>
		/// Selects 1 for type 12 voucher details on the date whose CreditGenNO is none of the three
		/// listed values.
		/// </summary>
		private string SQL_Gernel_CreditGenNO_EXISTS="SELECT 1 FROM V_VoucherDTL WHERE VoucherType=12 AND AccountDate=@AccountDate AND CreditGenNO NOT IN('1025','2010','2011')";
		private string SQL_Other_CreditGenNO_EXISTS="SELECT 1 FROM V_VoucherDTL WHERE VoucherType=12 AND AccountDate=@AccountDate AND CreditGenNO=@CreditGenNO";
		/// <summary>
		/// Returns 1 if the query finds a row and 0 otherwise, because Convert.ToInt32 maps the
		/// null scalar of an empty result to 0; errors also give 0, so a failure looks the same as
		/// no match.
		/// </summary>
		public int Change_Gernel_CreditGenNO_EXISTS(DateTime AccountDate){
			int result=0;
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand();
			sqlcmd.CommandText=SQL_Gernel_CreditGenNO_EXISTS;
			sqlcmd.Connection=con;
			sqlcmd.CommandTimeout=900;	
			sqlcmd.Parameters.Add("@AccountDate",SqlDbType.DateTime);			
			sqlcmd.Parameters["@AccountDate"].Value=AccountDate;			
			try{
				result=Convert.ToInt32(sqlcmd.ExecuteScalar());			
			}catch{
				result=0;
			}
			return result; 
		}
		/// <summary>
		/// Same as the general check, but matches one given CreditGenNO instead of excluding the
		/// fixed list.
		/// </summary>
		public int Change_Other_CreditGenNO_EXISTS(DateTime AccountDate,string CreditGenNO){
			int result=0;
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand();
			sqlcmd.CommandText=SQL_Other_CreditGenNO_EXISTS;
			sqlcmd.Connection=con;
			sqlcmd.CommandTimeout=900;	
			sqlcmd.Parameters.Add("@AccountDate",SqlDbType.DateTime);			
			sqlcmd.Parameters.Add("@CreditGenNO",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters["@AccountDate"].Value=AccountDate;
			sqlcmd.Parameters["@CreditGenNO"].Value=CreditGenNO;
			try{
				result=Convert.ToInt32(sqlcmd.ExecuteScalar());			
			}catch{
				result=0;
			}
			return result; 
		}
		/// <summary>
		/// Calls sp_Change_CreditGenNO and returns the rows with a non-zero TaxRateBalance plus one
		/// total row labelled in the Balance column.
		/// </summary>
		public DataTable General_CreditGenNO(DateTime OperationDate,int CurrencyID,string CreditGenNO,int CompanyID,int LanguageID){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand("sp_Change_CreditGenNO",con);			
			sqlcmd.CommandType=CommandType.StoredProcedure;
			sqlcmd.CommandTimeout=900;
			sqlcmd.Parameters.Add("@OperationDate",SqlDbType.DateTime);			
			sqlcmd.Parameters.Add("@CurrencyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@CreditGenNO",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@CompanyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@LanguageID",SqlDbType.Int);			
			sqlcmd.Parameters["@OperationDate"].Value=OperationDate;			
			sqlcmd.Parameters["@CurrencyID"].Value=CurrencyID;			
			sqlcmd.Parameters["@CreditGenNO"].Value=CreditGenNO;			
			sqlcmd.Parameters["@CompanyID"].Value=CompanyID;		
			sqlcmd.Parameters["@LanguageID"].Value=LanguageID;			
			SqlDataAdapter da=new SqlDataAdapter(sqlcmd);
			DataTable Dt=new DataTable();
			da.Fill(Dt);
			// Example: balances 5, 0 and -2 keep the first and third rows. The filter expression
			// needs a TaxRateBalance column in the procedure's result.
			DataRow[] dRow=Dt.Select("TaxRateBalance<>0");
			// Clone copies only the schema, so DT2 begins empty with the same columns; ImportRow
			// then copies each kept row's values.
			DataTable DT2=Dt.Clone();//复制结构用
			foreach(DataRow row in dRow){
				DT2.ImportRow(row); 
			}
			DataRow NewRow=DT2.NewRow();
			NewRow["Balance"]=Properties.Resources.TOTAL.ToString();
			// The sums run before the total row is added, so the total does not count itself; with
			// rows of 10 and -4 it holds 6. If no rows were kept, SUM gives DBNull.
			NewRow["AmountCurrency"]=DT2.Compute("SUM(AmountCurrency)","1=1");
			NewRow["CurrentAmount"]=DT2.Compute("SUM(CurrentAmount)","1=1");	
			NewRow["CurrentBalance"]=DT2.Compute("SUM(CurrentBalance)","1=1");	
			// ColorNum 10 is set on the appended total row and on none of the imported rows by
			// this method.
			NewRow["ColorNum"]=10;
			DT2.Rows.Add(NewRow);
			// The sort is applied to DefaultView only; DT2.Rows stays in insertion order with the
			// total row last, so the order a caller sees depends on whether it reads the view or
			// the rows.
			DataView dv=DT2.DefaultView;
			dv.Sort="CurrencyID DESC,CreditGenNO,SubCreditGenNO ASC"; 		
			return DT2; 	 
		} 
		/// <summary>
		/// Same pattern as General_CreditGenNO, using sp_Change_SOCredit filtered by customer; the
		/// total label is written to CurrencyID.
		/// </summary>
		public DataTable SOCredit(DateTime OperationDate,int CurrencyID,string CustomerID,int CompanyID,int LanguageID){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand("sp_Change_SOCredit",con);			
			sqlcmd.CommandType=CommandType.StoredProcedure;
			sqlcmd.CommandTimeout=900;
			sqlcmd.Parameters.Add("@OperationDate",SqlDbType.DateTime);			
			sqlcmd.Parameters.Add("@CurrencyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@CustomerID",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@CompanyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@LanguageID",SqlDbType.Int);			
			sqlcmd.Parameters["@OperationDate"].Value=OperationDate;			
			sqlcmd.Parameters["@CurrencyID"].Value=CurrencyID;			
			sqlcmd.Parameters["@CustomerID"].Value=CustomerID;			
			sqlcmd.Parameters["@CompanyID"].Value=CompanyID;		
			sqlcmd.Parameters["@LanguageID"].Value=LanguageID;			
			SqlDataAdapter da=new SqlDataAdapter(sqlcmd);
			DataTable Dt=new DataTable();
			da.Fill(Dt);
			DataRow[] dRow=Dt.Select("TaxRateBalance<>0");
			DataTable DT2=Dt.Clone();//复制结构用
			foreach(DataRow row in dRow){
				DT2.ImportRow(row); 
			}
			DataRow NewRow=DT2.NewRow();
			NewRow["CurrencyID"]=Properties.Resources.TOTAL.ToString();
			NewRow["AmountCurrency"]=DT2.Compute("SUM(AmountCurrency)","1=1");
			NewRow["CurrentAmount"]=DT2.Compute("SUM(CurrentAmount)","1=1");	
			NewRow["CurrentBalance"]=DT2.Compute("SUM(CurrentBalance)","1=1");	
			NewRow["ColorNum"]=10;
			DT2.Rows.Add(NewRow);
			DataView dv=DT2.DefaultView;
			dv.Sort="CurrencyID DESC,CustomerID,InvoiceNO ASC"; 		
			return DT2; 	 
		}
		/// <summary>
		/// Same pattern using sp_Change_POCredit filtered by supplier, with the view sorted by
		/// supplier and invoice.
		/// </summary>
		public DataTable POCredit(DateTime OperationDate,int CurrencyID,string Supplier,int CompanyID,int LanguageID){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand("sp_Change_POCredit",con);			
			sqlcmd.CommandType=CommandType.StoredProcedure;
			sqlcmd.CommandTimeout=900;
			sqlcmd.Parameters.Add("@OperationDate",SqlDbType.DateTime);			
			sqlcmd.Parameters.Add("@CurrencyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@Supplier",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@CompanyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@LanguageID",SqlDbType.Int);			
			sqlcmd.Parameters["@OperationDate"].Value=OperationDate;			
			sqlcmd.Parameters["@CurrencyID"].Value=CurrencyID;			
			sqlcmd.Parameters["@Supplier"].Value=Supplier;			
			sqlcmd.Parameters["@CompanyID"].Value=CompanyID;		
			sqlcmd.Parameters["@LanguageID"].Value=LanguageID;			
			SqlDataAdapter da=new SqlDataAdapter(sqlcmd);
			DataTable Dt=new DataTable();
			da.Fill(Dt);
			DataRow[] dRow=Dt.Select("TaxRateBalance<>0");
			DataTable DT2=Dt.Clone();//复制结构用
			foreach(DataRow row in dRow){
				DT2.ImportRow(row); 
			}
			DataRow NewRow=DT2.NewRow();
			NewRow["CurrencyID"]=Properties.Resources.TOTAL.ToString();
			NewRow["AmountCurrency"]=DT2.Compute("SUM(AmountCurrency)","1=1");
			NewRow["CurrentAmount"]=DT2.Compute("SUM(CurrentAmount)","1=1");	
			NewRow["CurrentBalance"]=DT2.Compute("SUM(CurrentBalance)","1=1");	
			NewRow["ColorNum"]=10;
			DT2.Rows.Add(NewRow);
			DataView dv=DT2.DefaultView;
			dv.Sort="CurrencyID DESC,Supplier,InvoiceNO ASC"; 		
			return DT2; 	 
		}
		/// <summary>
		/// Same pattern using sp_Change_POShip, with the view sorted by supplier and PONO.
		/// </summary>
		public DataTable POShipCredit(DateTime OperationDate,int CurrencyID,string Supplier,int CompanyID,int LanguageID){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();
			SqlCommand sqlcmd=new SqlCommand("sp_Change_POShip",con);			
			sqlcmd.CommandType=CommandType.StoredProcedure;
			sqlcmd.CommandTimeout=900;
			sqlcmd.Parameters.Add("@OperationDate",SqlDbType.DateTime);			
			sqlcmd.Parameters.Add("@CurrencyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@Supplier",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@CompanyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@LanguageID",SqlDbType.Int);			
			sqlcmd.Parameters["@OperationDate"].Value=OperationDate;			
			sqlcmd.Parameters["@CurrencyID"].Value=CurrencyID;			
			sqlcmd.Parameters["@Supplier"].Value=Supplier;			
			sqlcmd.Parameters["@CompanyID"].Value=CompanyID;		
			sqlcmd.Parameters["@LanguageID"].Value=LanguageID;			
			SqlDataAdapter da=new SqlDataAdapter(sqlcmd);
			DataTable Dt=new DataTable();
			da.Fill(Dt);
			DataRow[] dRow=Dt.Select("TaxRateBalance<>0");
			DataTable DT2=Dt.Clone();//复制结构用
			foreach(DataRow row in dRow){
				DT2.ImportRow(row); 
			}
			DataRow NewRow=DT2.NewRow();
			NewRow["CurrencyID"]=Properties.Resources.TOTAL.ToString();
			NewRow["AmountCurrency"]=DT2.Compute("SUM(AmountCurrency)","1=1");
			NewRow["CurrentAmount"]=DT2.Compute("SUM(CurrentAmount)","1=1");	
			NewRow["CurrentBalance"]=DT2.Compute("SUM(CurrentBalance)","1=1");	
			NewRow["ColorNum"]=10;
			DT2.Rows.Add(NewRow);
			DataView dv=DT2.DefaultView;
			dv.Sort="CurrencyID DESC,Supplier,PONO ASC"; 		
			return DT2; 	 
		}
		/// <summary>
		/// Uses its own connection and closes it in finally, so the shared con is not touched.
		/// Returns 1 when a change record exists for the date and both numbers, and 0 when none
		/// exists or the query fails.
		/// </summary>
		public int Change_CreditGenNO_EXISTS(DateTime OperationDate,string CreditGenNO,string SubCreditGenNO){
			int result=0;			
			SqlConnection SQLcon=new SqlConnection();
			SQLcon.ConnectionString=SQLHelper.connectionString();
			SQLcon.Open();
			SqlCommand sqlcmd=new SqlCommand(SQL_CreditGenNO_EXISTS,SQLcon);
			sqlcmd.CommandTimeout=900;
			sqlcmd.Parameters.Add("@OperationDate",SqlDbType.DateTime);			
			sqlcmd.Parameters.Add("@CreditGenNO",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@SubCreditGenNO",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters["@OperationDate"].Value=OperationDate;			
			sqlcmd.Parameters["@CreditGenNO"].Value=CreditGenNO;			
			sqlcmd.Parameters["@SubCreditGenNO"].Value=SubCreditGenNO;
			try{
				result=Convert.ToInt32(sqlcmd.ExecuteScalar());			
			}catch{
				result=0;
			}finally{
				SQLcon.Close();
			}
			return result; 
		}
		/// <summary>
		/// Computes the next SystemID for FChangeCreditGenNO on a private connection that is closed
		/// in finally.
		/// </summary>
		public int Change_CreditGenNO_SystemID(){
			int result=0;			
			SqlConnection SQLcon=new SqlConnection();
			SQLcon.ConnectionString=SQLHelper.connectionString();
			SQLcon.Open();
			SqlCommand sqlcmd=new SqlCommand(SQL_CreditGenNO_SystemID,SQLcon);
			sqlcmd.CommandTimeout=900;
			try{
				// On an empty table MAX returns NULL, Convert.ToInt32 on DBNull throws, and the
				// catch sets 0. A query error lands in the same branch.
				result=Convert.ToInt32(sqlcmd.ExecuteScalar());			
			}catch{
				result=0;
			}finally{
				SQLcon.Close();
			}
			// Example: a largest SystemID of 41 returns 42, and an empty table or a failed query
			// returns 1.
			return result+1; 
		}
		/// <summary>
		/// Runs sp_ChangeCreditGenNO_Voucher with the five integer arguments; exceptions are not
		/// caught.
		/// </summary>
		public void Change_CreditGenNO_Voucher(int SystemID,int VoucherID,int CompanyID,int LanguageID,int Type){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();  
			SqlCommand cmd=new SqlCommand("sp_ChangeCreditGenNO_Voucher",con);
			cmd.CommandTimeout=900;
			cmd.CommandType=CommandType.StoredProcedure;
			cmd.Parameters.Add("@SystemID",SqlDbType.Int);
			cmd.Parameters.Add("@VoucherID",SqlDbType.Int);
			cmd.Parameters.Add("@CompanyID",SqlDbType.Int);
			cmd.Parameters.Add("@LanguageID",SqlDbType.Int);
			cmd.Parameters.Add("@Type",SqlDbType.Int);
			cmd.Parameters["@SystemID"].Value=SystemID;
			cmd.Parameters["@VoucherID"].Value=VoucherID;
			cmd.Parameters["@CompanyID"].Value=CompanyID;
			cmd.Parameters["@LanguageID"].Value=LanguageID;
			cmd.Parameters["@Type"].Value=Type;
			cmd.ExecuteNonQuery();
		}
		/// <summary>
		/// Inserts one FChangeCreditGenNO row from the info object's fields; a failed insert throws
		/// to the caller.
		/// </summary>
		public void Change_CreditGenNO_Opertion(AccModels.ChangeCreditGenNOInfo myChangeCreditGenNOInfo){
			con.Close();
			con.ConnectionString=SQLHelper.connectionString(); 
			con.Open();  
			SqlCommand sqlcmd=new SqlCommand();			
			sqlcmd.CommandText=SQL_CreditGenNO_INSERT;
			sqlcmd.Connection=con;
			sqlcmd.CommandTimeout=900;	
			sqlcmd.Parameters.Add("@SystemID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@LineID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@OperationDate",SqlDbType.DateTime);			
			sqlcmd.Parameters.Add("@CreditGenNO",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@SubCreditGenNO",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@ItemNumber",SqlDbType.NVarChar,50);			
			sqlcmd.Parameters.Add("@CompanyCode",SqlDbType.NVarChar,50);			
			// No precision or scale is set on the Decimal parameter, so the value is sent as it is
			// supplied.
			sqlcmd.Parameters.Add("@Amount",SqlDbType.Decimal);			
			sqlcmd.Parameters.Add("@CurrencyID",SqlDbType.Int);			
			sqlcmd.Parameters.Add("@Remark",SqlDbType.NVarChar,100);			
			sqlcmd.Parameters["@SystemID"].Value=myChangeCreditGenNOInfo.systemID;			
			sqlcmd.Parameters["@LineID"].Value=myChangeCreditGenNOInfo.lineID;			
			sqlcmd.Parameters["@OperationDate"].Value=myChangeCreditGenNOInfo.operationDate;			
			sqlcmd.Parameters["@CreditGenNO"].Value=myChangeCreditGenNOInfo.creditGenNO;			
			sqlcmd.Parameters["@SubCreditGenNO"].Value=myChangeCreditGenNOInfo.subCreditGenNO;			
			sqlcmd.Parameters["@ItemNumber"].Value=myChangeCreditGenNOInfo.itemNumber;			
			sqlcmd.Parameters["@CompanyCode"].Value=myChangeCreditGenNOInfo.companyCode;			
			sqlcmd.Parameters["@Amount"].Value=myChangeCreditGenNOInfo.amount;			
			sqlcmd.Parameters["@CurrencyID"].Value=myChangeCreditGenNOInfo.currencyID;			
			sqlcmd.Parameters["@Remark"].Value=myChangeCreditGenNOInfo.remark;
			sqlcmd.ExecuteNonQuery();
		}
		private string SQL_CreditGenNO_INSERT="INSERT INTO FChangeCreditGenNO(SystemID,LineID,OperationDate,CreditGenNO,SubCreditGenNO,ItemNumber,CompanyCode,Amount,CurrencyID,Remark) VALUES(@SystemID,@LineID,@OperationDate,@CreditGenNO,@SubCreditGenNO,@ItemNumber,@CompanyCode,@Amount,@CurrencyID,@Remark)";
		/// <summary>
		/// Matches on the exact OperationDate value, so a time part on either side affects the
		/// match.
		/// </summary>
		private string SQL_CreditGenNO_EXISTS="SELECT 1 FROM FChangeCreditGenNO WHERE OperationDate=@OperationDate AND CreditGenNO=@CreditGenNO AND SubCreditGenNO=@SubCreditGenNO";
		/// <summary>
		/// An aggregate without GROUP BY always returns one row, NULL when the table is empty,
		/// which is the case the SystemID method handles.
		/// </summary>
		private string SQL_CreditGenNO_SystemID="SELECT SystemID=MAX(SystemID) FROM FChangeCreditGenNO";
		/// <summary>
		/// Shared by all methods except the two that open their own connection. It stays open after
		/// each call, and every method that uses it closes it before resetting the connection
		/// string.
		/// </summary>
		SqlConnection con=new SqlConnection();
		/// <summary>
		/// Updates the numbers stored for one line in sysAutoCreditNo.
		/// </summary>
		private string SQL_AutoCredit_Update="UPDATE sysAutoCreditNo SET CreditGenNO=@CreditGenNO,SubCreditGenNO=@SubCreditGenNO WHERE LineNumber=@LineNumber";
		private string SQL_AutoCredit_Select="SELECT * FROM sysAutoCreditNo ORDER BY LineNumber ASC";
		private string SQL_Base_CFNO="SELECT ParaValue FROM sysBaseInfo WHERE FormName='CFCreditGenNO'";
		/// <summary>
		/// Calls the scalar function with the line and mode parameters; it returns one row even
		/// when the function yields NULL.
		/// </summary>
		private string SQL_Base_CreditGenNO="SELECT dbo.GetBaseCreditGenNO(@LineNumber,@Mode)";
	}
}
