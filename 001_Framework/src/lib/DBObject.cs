/*
 * Wraps one database connection, either SQL Server through SqlConnection or an Access file through
 * OleDbConnection, chosen by connectParams.ProviderType. Over it the class offers readers,
 * DataSets, paged dataTables, non-query and scalar execution, simple INSERT and UPDATE builders
 * and transactions. The provider-neutral methods dispatch on the provider type, and each private
 * worker first calls ConnectionKontrol, which reopens the connection when it is not open. Failures
 * surface through the OnError event, texts collected in Message, and either a -1 or null result or
 * a rethrown exception, depending on the method. A static shared instance, dbGen, is handed out by
 * DB and NewDBObject, while NewOrGetDBObject with CloseDB_ lets a caller close only a connection
 * it created itself.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace Framework.lib
{
    public class DBObject : IDisposable
    {
        public delegate void errorEventHandler(object sender, errorEventArgs e);
        /// <summary>
        /// Raised with an errorEventArgs holding the exception and the SQL text, before the failing
        /// method records the error, returns a failure value or rethrows.
        /// </summary>
        public event errorEventHandler OnError;
        /// <summary>
        /// Set once by Dispose(bool), so a second Dispose or the finalizer does no further work.
        /// </summary>
        protected bool disposed = false;

        /// <summary>
        /// Only the connection matching connectParams.ProviderType is used and the other stays
        /// null. cnn is set to null when a SQL open fails, and CloseDB nulls either one;
        /// ConnectionIsOpen then reports closed, so the next query reopens, and NewDBObject
        /// replaces a shared instance left in that state.
        /// </summary>
        protected SqlConnection cnn;
        protected OleDbConnection cnnOle;

        /// <summary>
        /// Collects error texts from failed opens, readers, fills and executes; HataMesaji reads
        /// them back through getMessage.
        /// </summary>
        public ClsMessage Message = new ClsMessage();
        public string HataMesaji => Message.getMessage();
        /// <summary>
        /// Seconds; used both as the connection timeout in ConnectionStringSql and as
        /// CommandTimeout on the commands built for DataSets, dataTables and Execute; the default
        /// is 15.
        /// </summary>
        public int _TimeOut = 15;
        public int TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }

        private DBConnectParams connectParams;

        /// <summary>
        /// Shared instance returned by DB and NewDBObject when the requested parameters match its
        /// own; the DB setter replaces it directly.
        /// </summary>
        public static DBObject dbGen;
        #region CONSTRUCT-DECONSTRUCT
        /// <summary>
        /// Uses AppSettings.MainDB and opens at once; a failed SQL open does not throw but leaves
        /// cnn null and an error in Message.
        /// </summary>
        public DBObject()
        {
            connectParams = AppSettings.MainDB;
            connectDB();
        }
        public DBObject(DBConnectParams DbConnectParams, int timeOut)
        {
            // TimeOut is assigned before connectDB so that the connection string built while
            // opening already carries it.
            TimeOut = timeOut;
            connectParams = DbConnectParams;
            connectDB();
        }
        public DBObject(DBConnectParams DbConnectParams)
        {
            connectParams = DbConnectParams;
            connectDB();
        }
        /// <summary>
        /// Creates an unopened connection object of the configured kind; for any other provider
        /// type neither object is created.
        /// </summary>
        private void cnnOlustur()
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                cnn = new SqlConnection();
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                cnnOle = new OleDbConnection();
            }
        }
        private void connectDB()
        {
            cnnOlustur();
            openConnection();
        }
        /// <summary>
        /// Runs Dispose(false), which only marks the object disposed; the connection is released
        /// only through an explicit Dispose call.
        /// </summary>
        ~DBObject()
        {
            this.Dispose(false);
        }

        // Implement IDisposable.
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When called from Dispose() this closes and disposes the SQL connection; the disposed
        /// flag turns later calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (cnn != null)
                    {
                        cnn.Close();
                        cnn.Dispose();
                    }
                }
                this.disposed = true;
            }
        }

        #endregion
        #region DBOBJECT
        /// <summary>
        /// The getter goes through NewDBObject(null), so it returns the shared instance for
        /// AppSettings.MainDB, rebuilt first if its connection was dropped.
        /// </summary>
        public static DBObject DB
        {
            get
            {
                return NewDBObject(null);
            }
            set
            {
                dbGen = value;
            }
        }

        /// <summary>
        /// Null parameters mean AppSettings.MainDB. dbGen is created on first use and rebuilt with
        /// the requested parameters when its connection for that provider is null, after a failed
        /// open or a CloseDB. If the requested parameters still differ from dbGen's under !=, a new
        /// unshared object is returned and dbGen is kept. Example: DB called after CloseDB on the
        /// shared object finds cnn null, builds a fresh dbGen and returns it.
        /// </summary>
        public static DBObject NewDBObject(DBConnectParams dbParams)
        {
            if (dbParams == null) dbParams = AppSettings.MainDB;
            if (dbGen == null) { dbGen = new DBObject(dbParams); }
            if (dbParams.ProviderType == PROVIDERTYPE.SQL && dbGen.cnn == null)
            {
                dbGen = new DBObject(dbParams);
            }
            if (dbParams.ProviderType == PROVIDERTYPE.ACCESS && dbGen.cnnOle == null)
            {
                dbGen = new DBObject(dbParams);
            }
            if (dbParams != dbGen.connectParams)
            {
                return new DBObject(dbParams);
            }
            return dbGen;
        }

        /// <summary>
        /// Pairs with CloseDB_. yeni is set to true only when a new DBObject is created here and is
        /// otherwise left as passed, so callers start it as false and later hand it to CloseDB_,
        /// which then closes only an object created by this call.
        /// </summary>
        public static DBObject NewOrGetDBObject(DBObject db, ref bool yeni)
        {
            //Eğer db null ise yeni bir connection açar, aksi takdirde gönderilen db parametresini geri gönderir
            if (db == null)
            {
                yeni = true;
                DBObject db_ = new DBObject();
                return db_;
            }
            return db;
        }
        /// <summary>
        /// Unlike the overload above, a null argument yields the shared DB instance rather than a
        /// private new connection.
        /// </summary>
        public static DBObject NewOrGetDBObject(DBObject db)
        {
            if (db == null) return DB;
            return db;
        }
        /// <summary>
        /// Closes db only when yeni is true, so a connection borrowed from the caller stays open.
        /// </summary>
        public static void CloseDB_(DBObject db, bool yeni)
        {
            if (!yeni) return;
            DataUtil.closeDB(ref db);
        }
        public static int CloseDB(ref DBObject db)
        {
            return DataUtil.closeDB(ref db);
        }
        /// <summary>
        /// Closes, disposes and nulls only the connection of the configured provider, and returns
        /// early if it is already null. The object stays usable, because the next query's
        /// ConnectionKontrol finds it not open and builds a new connection.
        /// </summary>
        public void CloseDB()
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                if (cnn == null) return;
                if (cnn.State != ConnectionState.Closed)
                {
                    cnn.Close();
                }
                cnn.Dispose();
                cnn = null;
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                if (cnnOle == null) return;
                if (cnnOle.State != ConnectionState.Closed)
                {
                    cnnOle.Close();
                }
                cnnOle.Dispose();
                cnnOle = null;
            }
        }
        #endregion
        #region CONNECTION_READER-DATASET-EXECUTE
        #region OPENCONNECTION

        /// <summary>
        /// For a provider other than SQL or ACCESS this is empty, and openConnection opens nothing.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (connectParams.ProviderType == PROVIDERTYPE.SQL)
                {
                    return ConnectionStringSql ;
                }
                if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
                {
                    return ConnectionStringAccess ;
                }
                return "";
            }
        }
        public string ConnectionStringSql
        {
            get
            {
                string connString;
                // The application name joins AppSettings.ExeFile and the local host name with a
                // hyphen. With TimeOut 15 and MaxPoolSize 0, the string ends in ;connection
                // timeout=15; with no pool clause.
                connString = "user id = " + connectParams.UserName + ";password =" + connectParams.Password;
                connString += ";initial catalog = " + connectParams.DBName + ";data source =" + connectParams.Server;
                connString += ";application name = " + AppSettings.ExeFile + "-" + System.Net.Dns.GetHostName();
                connString += ";connection timeout=" + TimeOut + ";";
                // The pool size is appended only for positive values; zero or a negative value
                // keeps the provider's default.
                if (connectParams.MaxPoolSize > 0)
                {
                    connString += "Max Pool Size=" + connectParams.MaxPoolSize;
                }
                return connString;
            }
        }
        public string ConnectionStringAccess
        {
            get
            {
                // DBName serves as the path of the Access file opened through the ACE provider.
                string connString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + connectParams.DBName + ";";
                // The password clause is added for any non-null value, including an empty string.
                if (connectParams.Password != null)
                {
                    connString += "Jet OLEDB:Database Password=" + connectParams.Password + ";";
                }
                return connString;
            }
        }
        private void openConnection()
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                openConnectionSql();
                return;
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                openConnectionOle();
                return;
            }
        }
        /// <summary>
        /// Builds a new SqlConnection object on every call, replacing any earlier one. A
        /// SqlException is recorded in Message and leaves cnn null instead of propagating.
        /// </summary>
        private void openConnectionSql()
        {
            cnn = new SqlConnection();
            try
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();
            }
            catch (SqlException e)
            {
                Message.AddError(e.ToString());
                cnn = null;
            }
        }
        private void openConnectionOle()
        {
            // Rebuilds cnnOle through cnnOlustur, so a connection nulled by CloseDB gets a fresh
            // object before opening.
            cnnOlustur();
            try
            {
                cnnOle.ConnectionString = ConnectionString;
                cnnOle.Open();
            }
            catch (SqlException e)
            {
                Message.AddError(e.ToString());
                cnnOle = null;
            }
        }
        #endregion
        #region GETTERS
        public SqlConnection Connection => cnn;
        public OleDbConnection ConnectionOle => cnnOle;
        #endregion

        #region READER
        /// <summary>
        /// Called first by each reader, DataSet, dataTable and execute worker; it reopens through
        /// openConnection whenever ConnectionIsOpen is false, including after CloseDB or a failed
        /// open.
        /// </summary>
        private void ConnectionKontrol()
        {
            if (!ConnectionIsOpen(this)) openConnection();
        }

        /// <summary>
        /// Returns an open reader on the Access connection; the command is disposed at once, but
        /// the reader stays open until the caller closes it.
        /// </summary>
        public OleDbDataReader ReaderOleDB(string sql)
        {
            ConnectionKontrol();

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnnOle;
            cmd.CommandText = sql;
            OleDbDataReader dr;
            try
            {
                dr = cmd.ExecuteReader();
                cmd.Dispose();
                cmd = null;
                return dr;
            }
            catch (SqlException e)
            {
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, sql);
                    OnError(this, evt);
                }
                Message.AddError(e.ToString());
                cmd.Dispose();
                cmd = null;
                return null;
            }
        }
        /// <summary>
        /// The command is disposed at once while the returned reader stays open for the caller to
        /// close. On a SqlException it raises OnError, records the error and returns null, so
        /// callers must check for null.
        /// </summary>
        public SqlDataReader Reader(string sql)
        {
            ConnectionKontrol();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = cnn;
            cmd.CommandText = sql;
            SqlDataReader dr;
            try
            {
                dr = cmd.ExecuteReader();
                cmd.Dispose();
                cmd = null;
                return dr;
            }
            catch (SqlException e)
            {
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, sql);
                    OnError(this, evt);
                }
                Message.AddError(e.ToString());
                cmd.Dispose();
                cmd = null;
                return null;
            }
        }
        #endregion

        #region DATASET

        /// <summary>
        /// Fills every result set of mSql into a new DataSet. An OleDbException raises OnError and
        /// is rethrown, and nothing is added to Message here.
        /// </summary>
        public DataSet DataSetOle(string mSql)
        {
            ConnectionKontrol();

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandTimeout = TimeOut;
            cmd.Connection = cnnOle;
            cmd.CommandText = mSql;
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds);// son kaydedilmemiş verileri getirmiyor
            }
            catch (OleDbException e)
            {
                // Fire the event.
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, mSql);
                    OnError(this, evt);
                }
                throw e;
            }
            da.Dispose();
            cmd.Dispose();
            return ds;
        }
        public DataSet DataSetSql(string mSql)
        {
            ConnectionKontrol();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = TimeOut;
            cmd.Connection = cnn;
            cmd.CommandText = mSql;
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds);// son kaydedilmemiş verileri getirmiyor
            }
            catch (SqlException e)
            {
                // Fire the event.
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, mSql);
                    OnError(this, evt);
                }
                // For SqlException numbers 53 and 10054 the connection is reopened and the fill
                // retried once, and a second failure propagates. OnError has already fired even if
                // the retry succeeds; any other number is rethrown.
                if (e.Number == 53 || e.Number == 10054)
                {
                    openConnection();
                    da.Fill(ds);
                }
                else
                {
                    throw e;
                }
            }
            da.Dispose();
            cmd.Dispose();
            return ds;
        }
        /// <summary>
        /// Returns null for provider types other than SQL and ACCESS.
        /// </summary>
        public DataSet DataSet(string mSql)
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                return DataSetSql(mSql);
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                return DataSetOle(mSql);
            }
            return null;
        }
        #endregion

        #region EXECUTE
        /// <summary>
        /// Any exception escaping Execute is swallowed and leaves -1. A negative result triggers
        /// Rollback(""), which on SQL Server runs a bare ROLLBACK on this connection and on Access
        /// rolls back Trans if one is open. Success gives 0 on SQL Server and the affected row
        /// count on Access.
        /// </summary>
        public int ExecuteSql(string sql)
        {
            int retVal = -1;
            try
            {
                retVal = Execute(sql);
            }
            catch (Exception)
            {
            }
            if (retVal < 0)
            {
                Rollback("");
            }
            return retVal;
        }
        /// <summary>
        /// Returns 0 on SQL Server success, the affected row count on Access, and -1 after a caught
        /// error or for an unknown provider.
        /// </summary>
        public int Execute(string sql)
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                return ExecuteSqlDB(sql, false);
            }

            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                return ExecuteOleDB(sql, false);
            }
            return -1;
        }

        /// <summary>
        /// In scalar mode the ExecuteScalar result is converted to int, where a null result becomes
        /// 0 and a DBNull throws InvalidCastException past the catch. Otherwise the ExecuteNonQuery
        /// row count is overwritten with 0. Only a SqlException is caught: it raises OnError, is
        /// recorded in Message and leaves -1.
        /// </summary>
        private int ExecuteSqlDB(string sql, bool scalar)
        {
            ConnectionKontrol();
            int result = -1;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = TimeOut;
                cmd.Connection = this.Connection;
                cmd.CommandText = sql;
                if (!scalar)
                {
                    result = cmd.ExecuteNonQuery();
                    result = 0;
                }
                else
                {
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
            }
            catch (SqlException e)
            {
                // Fire the event.
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, sql);
                    OnError(this, evt);
                }

                // Error number 547 is written to the exceptions table and gets a short fixed user
                // message; every other number is recorded with full details through AddError.
                int hata = e.Number;
                switch (hata)
                {
                    case 547:
                        Message.AddToExceptionsTable("DBObject", "Execute", "", e, sql);
                        Message.AddError("Bağlantılı kayıt hatası.");
                        break;
                    default:
                        Message.AddError("DBObject", "Execute", "", e, sql);
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the cmd field rather than a local command, so a transaction begun by
        /// BeginTransaction stays attached across calls until Commit disposes and clears it.
        /// </summary>
        private int ExecuteOleDB(string sql, bool scalar)
        {
            bool insert = false;
            // Insert detection is an ordinal, case-sensitive search for the text INSERT INTO.
            if (sql.Contains("INSERT INTO")) insert = true;

            ConnectionKontrol();
            int result = -1;
            if (insert)
            {
                // The SQL Server SCOPE_IDENTITY select is stripped from inserts so that Access
                // runs only the INSERT statement.
                sql = sql.Replace("SELECT SCOPE_IDENTITY() AS 'Identity';", "");
            }
            try
            {
                if (cmd == null)
                {
                    cmd = new OleDbCommand();
                }
                cmd.Connection = cnnOle;
                if (Trans != null) cmd.Transaction = Trans;
                cmd.CommandTimeout = TimeOut;
                cmd.CommandText = sql;
                if (!scalar)
                {
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    result = Convert.ToInt32(cmd.ExecuteScalar());
                    // For a scalar insert the first result is replaced by SELECT @@Identity, run
                    // on the same command and connection, which returns the key created by the
                    // insert just executed.
                    if (insert)
                    {
                        //http://stackoverflow.com/questions/36099364/get-id-of-inserted-row-in-jet-ace-ole-db
                        sql = "SELECT @@Identity AS 'Identity';";
                        cmd.CommandText = sql;
                        result = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException e)
            {
                // Fire the event.
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, sql);
                    OnError(this, evt);
                }

                int hata = e.Number;
                switch (hata)
                {
                    case 547:
                        Message.AddToExceptionsTable("DBObject", "Execute", "", e, sql);
                        Message.AddError("Bağlantılı kayıt hatası.");
                        break;
                    default:
                        Message.AddError("DBObject", "Execute", "", e, sql);
                        break;

                }
            }
            return result;
        }
        /// <summary>
        /// Returns the first column of the first row as an int, the new identity for Access scalar
        /// inserts, or -1 after a caught error or for an unknown provider.
        /// </summary>
        public int ExecuteScalar(string sql)
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                return ExecuteSqlDB(sql, true);
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                return ExecuteOleDB(sql, true);
            }
            return -1;
        }
        #endregion

        #endregion

        #region METHODS

        /// <summary>
        /// Builds Select F From T Where W by concatenation and returns row 0, column 0 as a string,
        /// or null when no row matches; query errors propagate from dataTable.
        /// </summary>
        public string GetValue(string TableName, string FieldName, string WhereClause)
        {
            string sonuc = null;
            string sql = "Select " + FieldName + " From " + TableName + " Where " + WhereClause;
            dataTable dt = dataTable(sql);
            if (dt.Rows.Count > 0) sonuc = (dt.getStr(0, 0));
            Framework.lib.dataTable.CloseDataTable(ref dt);
            return sonuc;
        }

        /// <summary>
        /// Builds INSERT INTO T (f1,f2) VALUES('v1','v2') from the two lists in order and returns
        /// ExecuteScalar's result.
        /// </summary>
        public int InsertFromArrayList(ArrayList FieldList, ArrayList ValueList, string TableName)
        {
            int i = 0;
            string sql = "";

            sql = sql + "Insert Into " + TableName + " (";

            for (i = 0; i < FieldList.Count; i++)
            {
                sql = sql + FieldList[i].ToString() + ",";
            }
            // Substring drops the last character, which is the trailing comma only when the list
            // is non-empty; the same holds for the value list below.
            sql = sql.Substring(0, sql.Length - 1);
            sql = sql + ") Values(";

            for (i = 0; i < ValueList.Count; i++)
            {
                if (ValueList[i] != null)
                {
                    // Every value is quoted as a string with inner single quotes doubled, and a
                    // null becomes an empty string rather than NULL. Example: O'Neil becomes
                    // 'O''Neil'.
                    sql = sql + "'" + ValueList[i].ToString().Replace("'", "''") + "',";
                }
                else
                {
                    sql += "'',";
                }
            }
            sql = sql.Substring(0, sql.Length - 1);
            sql = sql + ")";

            FieldList = null;
            ValueList = null;

            return ExecuteScalar(sql);
        }


        /// <summary>
        /// Pairs FieldList[i] with ValueList[i], so ValueList needs at least as many items and no
        /// null entries, since each value is converted with ToString and quoted with single quotes
        /// doubled. WhereString is appended as given, and the result is Execute's.
        /// </summary>
        public int UpdateFromArrayList(ArrayList FieldList, ArrayList ValueList, string TableName, string WhereString)
        {
            int i = 0;
            string sql = "";

            sql = sql + "Update " + TableName + " Set ";
            for (i = 0; i < FieldList.Count; i++)
            {
                sql = sql + FieldList[i].ToString() + " = '" + ValueList[i].ToString().Replace("'", "''") + "',";
            }
            sql = sql.Substring(0, sql.Length - 1);
            sql = sql + " Where " + WhereString;

            FieldList = null;
            ValueList = null;

            return Execute(sql);
        }
        #endregion
        #region TRANSACTION
        /// <summary>
        /// On SQL Server it runs a named BEGIN TRANSACTION on this connection and returns Execute's
        /// result. On Access it stores an OleDbTransaction in Trans, which ExecuteOleDB attaches to
        /// its command, and returns 0.
        /// </summary>
        public int BeginTransaction(string TransactionName)
        {
            string sql = "";
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                sql = "BEGIN TRANSACTION " + TransactionName;
                return Execute(sql);
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                Trans = cnnOle.BeginTransaction();
            }
            return 0;
        }
        /// <summary>
        /// On Access a prior BeginTransaction is required, because Trans is dereferenced
        /// unconditionally; Trans is then cleared and the shared command disposed, so the next
        /// ExecuteOleDB creates a new one.
        /// </summary>
        public int Commit(string TransactionName)
        {
            string sql = "";
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                sql = "COMMIT TRANSACTION " + TransactionName;
                return Execute(sql);
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                Trans.Commit();
                Trans = null;
                if (cmd != null) cmd.Dispose();
                cmd = null;
            }
            return 0;
        }
        /// <summary>
        /// The Access branch does nothing when no transaction is open, which lets ExecuteSql call
        /// it after any failure. On SQL Server an empty name gives a bare ROLLBACK.
        /// </summary>
        public int Rollback(string TransactionName)
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                string sql = "";
                sql = "ROLLBACK " + TransactionName;
                return Execute(sql);
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                if (Trans != null)
                {
                    Trans.Rollback();
                    Trans = null;
                }
            }
            return 0;
        }
        #endregion

        #region HELPER

        /// <summary>
        /// A null object yields false, and SQL and ACCESS objects count as open only when their
        /// connection exists and its State is Open. Any other provider type is reported open, so
        /// ConnectionKontrol never tries to open it.
        /// </summary>
        public static bool ConnectionIsOpen(DBObject _db)
        {
            //Veri Tabanına bağlı mi
            if (_db == null) return false;

            if (_db.connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                if (_db.Connection != null && _db.Connection.State == ConnectionState.Open)
                {
                    return true;
                }
                else
                {

                    return false;
                }
            }
            if (_db.connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                if (_db.ConnectionOle != null && _db.ConnectionOle.State == ConnectionState.Open)
                {
                    return true;
                }
                else
                {

                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// When maxRecords is positive, only maxRecords rows starting at the zero-based startRecord
        /// are loaded: a start of 20 and a maximum of 10 give rows 20 to 29. Otherwise every row is
        /// loaded. Returns null for an unknown provider.
        /// </summary>
        public dataTable dataTable(string sql, int startRecord, int maxRecords)
        {
            if (connectParams.ProviderType == PROVIDERTYPE.SQL)
            {
                return dataTableSqlDB(sql, startRecord, maxRecords);
            }
            if (connectParams.ProviderType == PROVIDERTYPE.ACCESS)
            {
                return dataTableOleDB(sql, startRecord, maxRecords);
            }
            return null;
        }
        private dataTable dataTableOleDB(string sql, int startRecord, int maxRecords)
        {
            ConnectionKontrol();

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandTimeout = TimeOut;
            cmd.Connection = cnnOle;
            cmd.CommandText = sql;
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            dataTable dt = new dataTable();
            // An error raises OnError, is recorded in Message and rethrown, and the finally block
            // disposes the adapter and the command on both paths.
            try
            {
                if (maxRecords > 0) da.Fill(startRecord, maxRecords, dt);
                else da.Fill(dt);// son kaydedilmemiş verileri getirmiyor
            }
            catch (OleDbException e)
            {
                // Fire the event.
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, sql);
                    OnError(this, evt);
                }
                Message.AddError(e.ToString());
                throw;
            }
            finally
            {
                da.Dispose();
                cmd.Dispose();
            }
            return dt;
        }
        private dataTable dataTableSqlDB(string sql, int startRecord, int maxRecords)
        {
            ConnectionKontrol();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = TimeOut;
            cmd.Connection = cnn;
            cmd.CommandText = sql;
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            dataTable dt = new dataTable();
            // An error raises OnError, is recorded in Message and rethrown, and the finally block
            // disposes the adapter and the command on both paths.
            try
            {
                if (maxRecords > 0) da.Fill(startRecord, maxRecords, dt);
                else da.Fill(dt);// son kaydedilmemiş verileri getirmiyor
            }
            catch (SqlException e)
            {
                // Fire the event.
                if (OnError != null)
                {
                    var evt = new errorEventArgs(null, e, sql);
                    OnError(this, evt);
                }
                Message.AddError(e.ToString());
                throw;
            }
            finally
            {
                da.Dispose();
                cmd.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// Zero for maxRecords means every row is loaded.
        /// </summary>
        public dataTable dataTable(string sql)
        {
            return dataTable(sql, 0, 0);
        }
        /// <summary>
        /// Reports only the SQL Server connection, returning Closed whenever cnn is null, which
        /// includes Access objects.
        /// </summary>
        public ConnectionState State()
        {
            ConnectionState retVal = ConnectionState.Closed;
            if (cnn == null) return retVal;
            retVal = this.cnn.State;
            return retVal;
        }
        /// <summary>
        /// Builds the same quoted INSERT as InsertFromArrayList and returns ExecuteScalar's result.
        /// </summary>
        public int InsertRecord(ArrayList FieldList, ArrayList ValueList, string TableName)
        {
            int i = 0;
            string sql = "";

            sql = sql + "Insert Into " + TableName + " (";

            for (i = 0; i < FieldList.Count; i++)
            {
                sql = sql + FieldList[i].ToString() + ",";
            }
            sql = sql.Substring(0, sql.Length - 1);
            sql = sql + ") Values(";

            for (i = 0; i < ValueList.Count; i++)
            {
                if (ValueList[i] != null)
                {
                    sql = sql + "'" + ValueList[i].ToString().Replace("'", "''") + "',";
                }
                else
                {
                    sql += "'',";
                }
            }
            sql = sql.Substring(0, sql.Length - 1);
            sql = sql + ")";

            FieldList = null;
            ValueList = null;

            int retVal = ExecuteScalar(sql);
            return retVal;
        }
        #endregion

        #region STATICs

        /// <summary>
        /// A DBNull, a missing column or a column that is not an int all give 0, so 0 cannot be
        /// told apart from a failure.
        /// </summary>
        public static int getInt(SqlDataReader dr, string fieldName)
        {
            int retVal = 0;
            try
            {
                // null value ise boş dön
                if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
                {
                    return 0;
                }
                retVal = (int)(dr.GetInt32(dr.GetOrdinal(fieldName)));
            }
            catch (Exception)
            {
                return 0;
            }
            return retVal;
        }

        /// <summary>
        /// A DBNull, a missing column or a column that is not a string all give an empty string.
        /// </summary>
        public static string getStr(SqlDataReader dr, string fieldName)
        {
            string retVal = "";
            try
            {
                // null value ise boş dön
                if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
                {
                    return "";
                }
                retVal = dr.GetString(dr.GetOrdinal(fieldName));
            }
            catch (Exception)
            {
                retVal = "";
            }
            return retVal;
        }

        /// <summary>
        /// There is no DBNull check; reading a null throws inside the try and, like a missing
        /// column, yields DateTime.MinValue.
        /// </summary>
        public static DateTime getDate(SqlDataReader dr, string fieldName)
        {
            DateTime retVal;

            try
            {
                retVal = (DateTime)(dr.GetDateTime(dr.GetOrdinal(fieldName)));
            }
            catch (Exception)
            {
                return DateTime.MinValue;
                // en başlangıç tarihi  
            }
            return retVal;
        }
        #endregion

        #region transaction
        /// <summary>
        /// Access-only state shared across calls: ExecuteOleDB reuses cmd, Commit disposes it, and
        /// Trans is the open transaction or null when none is open.
        /// </summary>
        private OleDbCommand cmd;
        private OleDbTransaction Trans;

        #endregion
    }
}
