/*
 * Sends SMS through an XML-over-HTTP interface. SMSGonder and TopluSMSGonder build an XML document
 * and pass it to gonder, which posts it with SMSLib to postUrl and maps the first reply line to an
 * int. Credentials, URLs and the bulk reference code are fixed at construction. SMSHeader defaults
 * to the current user's Oda short name plus "DASI", passed through Util.ConvertTrkToEng.
 * DurumSorgula asks the report URL for the status of the bulk identified by referansKod.
 */
using System.Collections;
using System.Text;
using Framework.lib;

namespace Framework.lib.sms
{
    public class KaynakSms
    {
        public ArrayList ReturnCodes = new ArrayList();
        string userName = "";
        string password = "";
        string postUrl = "";
        string raporURL = "";
        public string SMSHeader = "";
        string referansKod = "";

        public KaynakSms(string ReferansKod, string UserName, string Password, string PostUrl, string RaporUrl)
        {
            // Field initialisers have already run, so SMSHeader is "" here, and the default header
            // depends only on whether a current user exists.
            if (SMSHeader == "" && yetki.User.CurrentUser != null)
            {
                SMSHeader = yetki.User.CurrentUser.Oda.KisaAdi + "DASI";
            }
            SMSHeader = Util.ConvertTrkToEng(SMSHeader);

            referansKod = ReferansKod;
            userName = UserName;
            password = Password;
            postUrl = PostUrl;
            raporURL = RaporUrl;
        }
        
        public int SMSGonder(string tel, string mesaj)
        {
            string xml = TekSmsXmlString(tel, mesaj);
            int result = gonder(xml);

            return result;
        }

        public int TopluSMSGonder(ArrayList Tels, ArrayList Mesajs)
        {
            string xml = TopluXmlString(Tels, Mesajs);
            int result = gonder(xml);

            return result;
        }

        /// <summary>
        /// Replies starting with "00" carry the result after the third character and are returned
        /// as positive: "00 123" gives 123. Other numeric replies are negated when positive, so
        /// "85" gives -85, while zero or negative values pass unchanged. ReturnCodes keeps the raw
        /// reply. Text that zeroOrInt can't parse throws.
        /// </summary>
        private int gonder(string xmlStr)
        {

            string returnCode = "";
            int returnModel = 0;
            SMSLib s = new SMSLib();
            s.PostURL = postUrl;
            ReturnCodes = s.HTTPPoster(xmlStr);
            returnCode = ReturnCodes[0].ToString();
            if (returnCode.Substring(0, 2) == "00")
            {
                returnCode = returnCode.Substring(3, returnCode.Length - 3);
                returnModel = DataUtil.zeroOrInt(returnCode);
            }
            else
            {
                if (DataUtil.zeroOrInt(returnCode) > 0)
                {
                    returnModel = -1 * DataUtil.zeroOrInt(returnCode);
                }
                else
                {
                    returnModel = DataUtil.zeroOrInt(returnCode);
                }
            }

            return returnModel;
        }

        /// <summary>
        /// mesajMetni goes straight after the XML declaration, so the opening &lt;mainbody&gt;
        /// encloses the header. action 0, used for single sends, writes type 1:n. action 1, used
        /// for bulk sends, writes type n:n.
        /// </summary>
        private string header(string mesajMetni, int action)
        {
            string ret;
            ret = @"<?xml version='1.0' encoding='iso-8859-9'?>" +
                  mesajMetni +
                  @"<header>" +
                  @"<company>KAYNAKSMS</company>" +
                  @"<usercode>" + userName + "</usercode>" +
                  @"<password>" + password + "</password>" +
                  "<startdate></startdate>" + "<stopdate></stopdate>";
            if (action == 0)
                ret = ret + "<type>1:n</type>";
            if (action == 1)
                ret = ret + "<type>n:n</type>";
            ret = ret + "<msgheader>" + SMSHeader + "</msgheader>";

            ret = ret +
                  "</header>";

            return ret;
        }

        private string TekSmsXmlString(string tel, string mesaj)
        {
            // Strips a trailing "<no>" from the number. tel needs at least four characters, or
            // Substring throws.
            if (tel.Substring(tel.Length - 4, 4) == "<no>")
            {
                tel = tel.Substring(0, tel.Length - 4);
            }

            // The message is passed through ConvertTrkToEng and wrapped in CDATA, so characters
            // such as < or & inside it don't break the XML.
            mesaj = Util.ConvertTrkToEng(mesaj);

            string ret = "";
            ret = header("<mainbody>", 0) +
                  "<body><msg><![CDATA[" + mesaj + "]]></msg><no>" + tel + "</no>";
            ret = ret + "</body></mainbody>";

            return ret;
        }

        /// <summary>
        ///  tels ile mesajs, ayni siradaki gidecek mesaji gore olusur
        /// </summary>
        /// <returns></returns>
        public string TopluXmlString(ArrayList tels, ArrayList mesajs)
        {
            string ret = header("<mainbody>", 1) +
                  "<body>";

            StringBuilder s = new StringBuilder("");
            // Pairs tels[i] with mesajs[i] by index, so mesajs needs at least as many items as
            // tels. A ten-digit number gets "90" prepended, and an eleven-digit one gets "9", so a
            // leading 0 becomes 90. A ten-digit number becomes twelve digits, so the eleven-digit
            // check doesn't fire on it again. Other lengths are left as they are.
            for (int i = 0; i < tels.Count; i++)
            {
                string mesai = Util.ConvertTrkToEng(mesajs[i].ToString());
                string telNo = tels[i].ToString();
                if (telNo.Length == 10)
                {
                    telNo = "90" + telNo;
                }
                if (telNo.Length == 11)
                {
                    telNo = "9" + telNo;
                }
                s.Append("<mp><msg><![CDATA[" + mesai + "]]></msg><no>" + telNo + "</no></mp>");
            }
            ret = ret + s.ToString();
            ret = ret + "</body></mainbody>";
            return ret;
        }

        /// <summary>
        /// Builds a query string with the credentials, bulkid set to referansKod and status set to
        /// listelemeKriteri. It posts an empty body through SMSLib and splits the first reply on
        /// "&lt;br&gt;" into one entry per line.
        /// </summary>
        public ArrayList DurumSorgula(int listelemeKriteri)
        {
            string sor = raporURL + "?usercode=" + userName + "&password=" + password +
                         "&bulkid=" + referansKod + "&type=0&status=" + listelemeKriteri;

            SMSLib s = new SMSLib();
            s.PostURL = sor;
            ArrayList ret = s.HTTPPoster("");
            string retStr = ret[0].ToString();
            ret = Util.ParseDataToArrayList(retStr, "<br>");

            s = null;

            return ret;
        }
    }
}
