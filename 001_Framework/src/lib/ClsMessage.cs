/*
 * Collects error text for the user and records exceptions. The AddError overloads append messages
 * to one buffer, each ending in a carriage return, and getMessage hands out the buffer once and
 * then clears it. The overload that takes an exception also writes a row to GEN_EXCEPTIONS through
 * its own connection and transaction, and sets HataDurumu to HATAVAR. The static getMsg and
 * getSqlMsg turn exceptions and error codes into Turkish messages.
 */
using System;
using System.Data.SqlClient;

using System.Net;

using System.Windows.Forms;
using Framework;   //appsettings ,conn info
using Framework.lib;

namespace Framework.lib
{
	public class ClsMessage
	{
        /// <summary>
        /// Only the exception overload of AddError sets it.
        /// </summary>
        public HATADURUMU HataDurumu;

        private string mError="";

        /// <summary>
        /// Returns the collected text and sets the buffer to null, so a second call with no new
        /// errors returns an empty string.
        /// </summary>
        public string getMessage()
		{
			if (mError==null) {
				return "";
			}
			
			string res=mError ?? "";
        	
        	mError=null;
        	
        	return res;
			
		}
		/// <summary>
		/// An empty msg adds nothing. Appending still works after getMessage has set the buffer to
		/// null, because string concatenation treats null as empty.
		/// </summary>
		public void AddError(string msg, string prm)
		{
			if (msg != "")
				mError += prm + " " + msg + '\r';
		}
		
		public void AddError(string msg)
		{
			if (msg != "")
				mError += " " + msg + '\r';
		}
		
		
		public void AddError(ERRORCODES errCode,string prm)
		{
			mError += getMsg(errCode,prm) + '\r';
		}
		

		
		
		/// <summary>
		/// With a null exception nothing is logged or recorded; otherwise the database row is
		/// written first, and the message is followed by the SQL text.
		/// </summary>
		public void AddError(string className,string procedureName,
                            string explain,Exception ex, string sql)
        {
            if (ex==null) 
            {
            	return;
            }else
            {
            	AddToExceptionsTable(className,procedureName,explain,ex,sql);
            	mError += getMsg(ex)+ '\r'+" Sql string : "+ sql;
            	HataDurumu=HATADURUMU.HATAVAR;
            }
            
        }

        /// <summary>
        /// Hata kaydının ilgili tabloya aktarılması
        /// </summary>
        public void AddToExceptionsTable(string ClassName,string ProcedureName,
                            string Explain,Exception Ex, string Sql) 
        {        
			
        
			string exStackTrace="";
			string exIp="";
			string exHostName="";
			int exErrCode=0;
			
			
			// Only a SqlException supplies an error number; every other exception is logged with
			// 0.
			SqlException myex;
			if (Ex != null)
			{
				if (Ex.GetType().ToString() == "System.Data.SqlClient.SqlException")
				{
					myex=(SqlException)Ex;
					exErrCode = myex.Number;
				}
				exStackTrace = Ex.ToString();
				exStackTrace = exStackTrace.Replace("'", "");
			}	
			
			// For these two SQL error numbers nothing is written to the table.
			if (exErrCode == 3902 || exErrCode == 3903 ) 
			{//bu hata kendi içinde bir transactiondı..
				return;   //burda daha fonksiyo açılmadan
			}
			
			// Failures in the host name and address lookups are swallowed, leaving those fields
			// empty.
			try {
				
				exHostName=Dns.GetHostName().ToString();
				IPAddress[] localIP=Dns.GetHostAddresses(exIp);
				exIp=localIP[0].ToString();
			} catch { }
			
			// The text is cut to 2000 characters; nullOrStr doubles its quotes for the SQL literal.
			if (Sql.Length>2000) Sql=Sql.Substring(0,2000);	//text alanı shorrt gibi veri sınırlı				            
							
			string SqlString;
			SqlString=@" insert into GEN_EXCEPTIONS 
                ( EX_IP, EX_HOST_NAME, EX_CLASS_NAME, EX_PROCEDURE, EX_ERR_CODE, 
                EX_MESSAGE, EX_EXPLAIN, EX_SQL  )
                Values ("
                +DataUtil.nullOrStr(exIp)+", "
                +DataUtil.nullOrStr(exHostName)+", "
				+DataUtil.nullOrStr(ClassName)+", "          
				+DataUtil.nullOrStr(ProcedureName)+", "
				+DataUtil.nullOrInt(exErrCode)+", "
				+DataUtil.nullOrStr(exStackTrace)+", "
				+DataUtil.nullOrStr(Explain)+", "
				+DataUtil.nullOrStr(Sql)+")";
				
			// Any failure while saving is swallowed; the insert is committed only when ExecuteSql
			// returns zero or more.
			try
			{
				DBObject dbEx = new DBObject(AppSettings.MainDB) ;//AYRI TRANSACTION OLARAK KAYIT BAŞTANA ALINIYOR EĞER
																//EXCEPTION ANA TRANS KADAR UZUNBİLİYORSA READ LOCK YARATIYOR 
				dbEx.BeginTransaction("");										//DOLAYISIYLA PENDING OLUYOR ANCAK ŞU AN BEKLEMEYE GEREK DUYULMUYOR.
				int ExeRes = dbEx.ExecuteSql(SqlString);
				
				if(ExeRes>=0)  dbEx.Commit(""); 

			}
			catch(Exception ) 
			{
			}
			
            //inner trans açmaması için err code 3902
        }
		
		
	 	/// <summary>
	 	/// Matches on the exact runtime type name: SQL errors go to getSqlMsg, division by zero
	 	/// gets a fixed text, and anything else returns its Message; null gives "Tanimsiz Hata".
	 	/// </summary>
	 	public static string getMsg(Exception ex)
      	{
			if (ex==null)  {
				return "Tanimsiz Hata";
			}
			
      		string functionRetValue;
      		switch (ex.GetType().ToString()) {
      			case "System.Data.SqlClient.SqlException" :
      				functionRetValue = getSqlMsg((SqlException)ex);
      				break;
      			case "System.DivideByZeroException" :
      				functionRetValue = "Sifira bölme hatasi";
      				break;
      			default :
      				functionRetValue = ex.Message; 
      				break;
      		}
      		return functionRetValue;
      	}


      	
		/// <summary>
		/// The three known codes append prm to a fixed text; any other code returns a generic text
		/// and ignores prm.
		/// </summary>
		public static string getMsg(ERRORCODES errCode,string prm)
      	{
      		string funcRs;
      		switch (errCode) {
      			case ERRORCODES.ZORUNLUALAN :
      				funcRs = " Zorunlu alanlar bos birakilamaz. "+prm;
      				break;
      			case ERRORCODES.GECERSIZVERIFORMATI :
      				funcRs = " Gecersiz veri biçimi. "+prm;
      				break;
      			case ERRORCODES.VERIALANASIGMIYOR :
      				funcRs = " Veri çok uzun. "+prm;
      				break;
      			default :
      				funcRs = " Tanimlanamayan hata olustu.";
      				break;
      		}
      		return funcRs;
      	}
      	
      	
      	
      	
      	
      	
      	

      	/// <summary>
      	/// Four error numbers get fixed texts. Any other number returns the number, a colon and the
      	/// server message, e.g. 547 gives "547 :  " followed by ex.Message.
      	/// </summary>
      	public static string getSqlMsg(SqlException ex)
      	{
      		string funcRs;
      		switch (ex.Number) {
      			case 18456 :
      				funcRs = "Login hatasi" ;
      				break;
     			case 17:
      				funcRs = "SQL Server bulunamadi veya server'a erisim hakkiniz yok" ;
      				break;
      			case 2627 :
      				funcRs = "Bu kayıt daha önce girilmiş.";
      				break;
				case 8152 :
					funcRs = "Veri alanına sığmayacak kadar uzunlukta veri girişi!" ;
					break;
      			default :
      				funcRs = ex.Number.ToString() + " :  " +ex.Message;
      				break;
      		}
      		return funcRs;
      	}
      	
      	
		
		
	
	
	
	}
}
