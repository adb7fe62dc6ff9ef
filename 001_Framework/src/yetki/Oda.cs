/*
 * Oda whose DBConnectParams always resolve to AppSettings.MainDB, the main database settings.
 */
using Framework.lib;
using Framework.yetki.baseLib;

namespace Framework.yetki
{
    public class Oda : OdaBase
    {
        public override DBConnectParams DBConnectParams
        {
            get { return AppSettings.MainDB; }
        }
    } 
}
