namespace Framework.lib
{
    using System;
    using System.Data.OleDb;
    using System.Data.SqlClient;

    // Sunucu tarafındaki hata mesajını client a aktarmak için
    // kullanılacak sınıf
    public class errorEventArgs
    {
        // Server tarafındaki hata nesneleri sırayla
        // ex : .Net tarafından yakalanan hata nesnesi
        // sqlEx : .Net SqlError tarafından yakalanan hata nesnesi
        // oleEx : .Net OleError tarafından yakalanan hata nesnesi
        // sql : Çalıştırılan sorgu
        public System.Exception ex;
        /// <summary>
        /// Only one of sqlEx or oleEx is set, depending on which constructor was used.
        /// </summary>
        public System.Data.SqlClient.SqlException sqlEx;
        public System.Data.OleDb.OleDbException oleEx;
        public string sql;

        // Sql hatası için Constructor
        public errorEventArgs(Exception Ex, SqlException SqlEx, string Sql)
        {
            ex = Ex;
            sqlEx = SqlEx;
            sql = Sql;
        }

        // OleDb hatası için Constructor
        public errorEventArgs(Exception Ex, OleDbException OleEx, string Sql)
        {
            ex = Ex;
            oleEx = OleEx;
            sql = Sql;
        }
    }
}
