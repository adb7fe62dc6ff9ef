namespace Framework.lib
{
    // Veritabanı Adı -> DB Name
    // Bağlanılacak Makine -> Server
    // Kullanıcı Adı -> UserName
    public class DBConnectParams
    {
        /// <summary>
        /// Connection settings for one database.
        /// </summary>
        public string UserName;
        public string Password;
        public string Schema; // şema
        public string DBName;
        public string Server;
        public int MaxPoolSize;
        public PROVIDERTYPE ProviderType;

        public DBConnectParams()
        {
        }
    }
}
