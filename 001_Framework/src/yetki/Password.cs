/*
 * Extends PasswordBase with conversion between the encrypted Pass and plain text through Passwrd,
 * plus SifreOlustur, which assigns a password to a person. SifreOlustur opens its own DBObject and
 * loads any existing record by person id. It generates an eight-digit random password when none is
 * given, then saves inside a transaction and closes the connection on each return.
 */
using System;
using System.Security.Cryptography;
using Framework.lib;
using Framework.lib.secure;
using Framework.yetki.baseLib;

namespace Framework.yetki
{   
    /// <summary>
    /// PASSWORD Nesnesi. Password nesnesine ilgili yardımcı methodlar buraya eklenebilir.
    /// NOT: Framework kütüphanelerinde değişiklik yapılmasını engellemek için bu sınıfa
    /// eklemeler yapılabilir.
    /// </summary>
    public class Password : PasswordBase
    {
        public string GetPassAcik()
        {
            string passAcik = Passwrd.SifreCoz(Pass);
            return passAcik;
        }

        public void SetPass(string passAcik)
        {
            Pass = Passwrd.Sifrele(passAcik);
        }

        /// <summary>
        /// An empty yeniSifre generates a password only for a person without a record, and
        /// otherwise returns -1 with a message; a supplied value is saved even over an existing
        /// record. Returns 0 on success, or save's negative result with msg taken from HataMesaji.
        /// </summary>
        public static int SifreOlustur(int kisiID, ref string msg, string yeniSifre)
        {
            DBObject db = new DBObject();
            Password pw = new Password();
            pw.DB = db;
            pw.FindByKisiId(kisiID);
            if (yeniSifre == "")
            {
                if (pw.ID > 0)
                {
                    pw = null;
                    DataUtil.closeDB(ref db);
                    msg = "Bu kişi için zaten tanımlı bir şifre var!";
                    return -1;//şifresi olanlara yeni şifre atamaz
                }
                using (var rng = new RNGCryptoServiceProvider())
                {
                    byte[] buffer = new byte[4];
                    rng.GetBytes(buffer);
                    // The remainder lies in 0 to 89999998, so n lies in 10000000 to 99999998 and
                    // always has eight digits; a remainder of 5 gives 10000005.
                    var n = 10000000 + (int)(BitConverter.ToUInt32(buffer, 0) % 89999999);

                    yeniSifre = n.ToString();
                }
            }
            pw.SetPass(yeniSifre);

            pw.KisiId = kisiID;
            // save runs inside this transaction, and Commit is reached only when save returns a
            // non-negative result.
            db.BeginTransaction("");

            int result = pw.save(db);
            if (result < 0)
            {
                msg = pw.HataMesaji;
                DataUtil.closeDB(ref db);
                return result;
            }
            db.Commit("");
            DataUtil.closeDB(ref db);
            return 0;
        }
    }
}
