/*
 * Extends the e-mail parameter base with helpers: XmlUrl returns SmtpServer, GetPassAcik and
 * SetPass decrypt and encrypt the stored Password, and SelectSql lists parameter sets by id and
 * name.
 */
using Framework;
using Framework.lib;
using System;
using Gen.Lib.baseLib;

namespace Gen.Lib
{
    public class EPostaParams : EPostaParamsBase
    {
        public String XmlUrl
        {
            get { return this.SmtpServer; }
        }

        public String GetPassAcik()
        {
            return Framework.lib.secure.Passwrd.SifreCoz(this.Password);
        }

        public void SetPass(String passAcik)
        {
            this.Password = Framework.lib.secure.Passwrd.Sifrele(passAcik);
        }

        public static String SelectSql()
        {
            String sql = @"SELECT EMAIL_PARAM_ID as idsi, EMAIL_PARAM_AD as Ad
                    FROM GEN_EPOSTA_PARAMS";
            return sql;
        }



    }
}
