/*
 * Shared enums for provider kinds, status and error codes, plus a plain connection-settings
 * struct.
 */
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Framework.lib
{
    public enum PROVIDERTYPE { SQL,ACCESS,POSTGRE}

    public enum HATADURUMU {HATAYOK,UYARI,HATAVAR,hata_zorunlu_alan,hata_degerlidegil }
    public enum ERRORCODES { TANIMSIZ, ZORUNLUALAN, GECERSIZVERIFORMATI, VERIALANASIGMIYOR }

    /// <summary>
    /// TANIMSIZ is -1, so INSERT, UPDATE and DELETE take 0, 1 and 2.
    /// </summary>
    public enum INSERTUPDATEDELETE { TANIMSIZ=-1 , INSERT, UPDATE, DELETE }
    public struct DbConnectParams
    {
        public string UserName;
        public string Password;
        public string Schema;
        public string DBName;
        public string Server;
    }
}
