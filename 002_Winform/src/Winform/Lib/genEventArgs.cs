/// <summary>
/// Summary description for genEventArgs.
/// </summary>
namespace Winform.lib
{
	/// <summary>
	/// General-purpose payload: handlers can read Data and Value, and can set Cancel for the code
	/// that raised the event to check.
	/// </summary>
	public class genEventArgs
	{
		/// <summary>
		/// Event te kullanılacak olan nesne
		/// 
		/// </summary>
		public object Data;
		/// <summary>
		/// Eve gönderilecek olan typeli değerler
		/// </summary>
		public bool Cancel;

		/// <summary>
		/// Event te gönderilecek olan value
		/// </summary>
		public string Value;
		
		public genEventArgs()
		{
			
		}
	}
    /// <summary>
    /// Carries the SQL text of a search, fixed at construction.
    /// </summary>
    public class searchEventArgs
    {
        private string _searchSql;
        public string searchSql { get { return _searchSql; } }

        public searchEventArgs(string searchSql)
        {
            _searchSql = searchSql;
        }
    }

    /// <summary>
    /// Carries the chosen DataRow, read-only once constructed.
    /// </summary>
    public class selectEventArgs
    {
        private System.Data.DataRow _dataRow;
        public System.Data.DataRow dataRow { get { return _dataRow; } }
        public selectEventArgs(System.Data.DataRow dataRow)
        {
            _dataRow = dataRow;
        }
    }
    /// <summary>
    /// A handler can replace the row and set Cancel, but it cannot change the id given at
    /// construction.
    /// </summary>
    public class refreshEventArgs
    {
        private System.Data.DataRow _dataRow;
        public System.Data.DataRow dataRow {
            get { return _dataRow; }
            set { _dataRow = value; }
        }
        private int _id;
        public int id { get { return _id; } }

        private bool _cancel;
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        public refreshEventArgs(System.Data.DataRow dataRow, int id)
        {
            _dataRow = dataRow;
            _id = id;
        }
    }

    /// <summary>
    /// The row and the DBObject are fixed at construction, while id, Cancel, Data, ErrorStatus and
    /// IsNew can be set, so handlers can pass values back to the code that raised the event.
    /// </summary>
    public class saveEventArgs
    {

        private System.Data.DataRow _dataRow;
        private int _id;
        private bool _cancel;

        private object _data;
        public System.Data.DataRow dataRow { get { return _dataRow; } }
        public int id { get { return _id; } set { _id = value; } }
        public bool Cancel { get { return _cancel; } set { _cancel = value; } }
        public object Data { get { return _data; } set { _data = value; } }

        public Framework.lib.DBObject db { get { return _db; } }

        private Framework.lib.DBObject _db;
        public int ErrorStatus { get { return _ErrorStatus; } set { _ErrorStatus = value; } }
        private int _ErrorStatus;

        public bool IsNew { get { return _IsNew; } set { _IsNew = value; } }
        private bool _IsNew;
        
        /// <summary>
        /// Cancel, Data, ErrorStatus and IsNew keep their defaults (false, null, 0, false) until a
        /// handler sets them.
        /// </summary>
        public saveEventArgs(System.Data.DataRow dataRow, int id, Framework.lib.DBObject db)
        {
            _dataRow = dataRow;
            _id = id;
            _db = db;
        }

    }
}
