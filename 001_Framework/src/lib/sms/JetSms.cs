/*
 * Sends SMS through an XML-over-HTTP interface. SMSGonder and TopluSMSGonder build a
 * message-context document, and gonder posts it with SMSLib and turns the first reply line into an
 * int result. When a user is logged in, the sender header comes from that user's unit, and every
 * text passes through Util.ConvertTrkToEng before it goes into the XML. DurumSorgula asks for
 * delivery status at a separate report URL through query-string parameters.
 */
using System.Collections;
using Framework.lib;
using Framework.yetki;

namespace Framework.lib.sms
{
    public class JetSms
    {
        private string userName = "";
        private string password = "";
        private string postUrl = "";
        private string raporURL = "";
        public string testi = "";
        public string HataMesaji = "";
        public string SMSHeader
        {
            get { return sMSHeader; }
            // The value is converted on each assignment, so reading SMSHeader always gives the
            // converted form.
            set { sMSHeader = value; sMSHeader = Util.ConvertTrkToEng(sMSHeader); }
        }
        private string sMSHeader = "";
        private string referansKod = "";
        

        public ArrayList ReturnCodes = new ArrayList();
        public JetSms(string ReferansKod, string UserName, string Password, string PostUrl, string RaporURL)
        {
            // The field initializer has already set sMSHeader to "", so this test depends only on
            // whether a user is logged in.
            if (SMSHeader == "" && User.CurrentUser != null)
            {
                SMSHeader = User.CurrentUser.Oda.KisaAdi + "DASI";
            }
            referansKod = ReferansKod;
            userName = UserName;
            password = Password;
            postUrl = PostUrl;
            raporURL = RaporURL;
        }

        public int SMSGonder(string tel, string mesaj)
        {
            string str = TekSmsXmlString(tel, mesaj);            
            int res = gonder(str);

            return res;
        }

        public int TopluSMSGonder(ArrayList Tels, ArrayList Mesajs)
        {
            string str = TopluXmlString(Tels, Mesajs);
            int res = gonder(str);
            return res;
        }




        private int gonder(string xmlStr)
        {
            string ReturnCode = "";
            SMSLib sl = new SMSLib();
            sl.PostURL = postUrl;
            ReturnCodes = sl.HTTPPoster(xmlStr);
            // The first reply line must have at least two characters, and only those two are
            // parsed.
            ReturnCode = ReturnCodes[0].ToString();
            ReturnCode = ReturnCode.Substring(0, 2);// "-1\r\n" geliyor
            int res = DataUtil.zeroOrInt(ReturnCode);
            // The parsed code is negated: a reply of "-1\r\n" gives 1, while "05" gives -5.
            res = res * -1;
            if (res < 0)
            {
                // On a negative result HataMesaji is overwritten by each reply line in turn and
                // ends as the last one; the SMSLib message is then appended in every case.
                for (int i = 0; i < ReturnCodes.Count; i++)
                {
                    HataMesaji = ReturnCodes[i].ToString();
                }
            }
            HataMesaji += sl.Message;
            return res;
        }

        private string header(string mod)
        {
            string str = @"<?xml version=""1.0"" encoding=""iso-8859-9"" ?>" + 
                @"<message-context type=""" + mod + @""">" +
                @"<username>" + userName + @"</username>" +
                @"<password>" + password + @"</password>" +
                @"<outbox-name>" + SMSHeader + @"</outbox-name>" +
                @"<reference>"+referansKod+"</reference>";
            return str;        

        }

        private string TekSmsXmlString(string tel, string mesaj)
        {

            // tel must not be empty; one trailing comma is removed from the comma-separated number
            // list.
            if (tel.Substring(tel.Length - 1, 1) == ",")// son kurall
            {
                tel = tel.Substring(0, tel.Length - 1);
            }
            string str = header("smmgsd") +
                @"<start-date></start-date>" + 
                @"<expire-date></expire-date>" + 
                @"<message-type>0</message-type >" + 
                @"<text>" + Util.ConvertTrkToEng(mesaj) + @"</text>" + 
                 @"<gsmnos>" + tel + @"</gsmnos>" +
                @"</message-context>";

            return str;
        }

        public string TopluXmlString(ArrayList tels, ArrayList mesajs)
        {

            string str = header("mmmgsd") + @"<start-date></start-date>" +
                @"<expire-date></expire-date>";
            // mesajs must have at least as many items as tels, because both are read by the same
            // index.
            for (int i = 0; i < tels.Count; i++)
            {
                str += @"<message>" +
                    @"<gsmno>" + tels[i].ToString() + @"</gsmno>" +
                    @"<message-type>0</message-type >" +
                    @"<text>" + Util.ConvertTrkToEng(mesajs[i].ToString()) + @"</text>" +
                    @"</message>";
            }
            str += @"</message-context>";

            return str;
        }

        public ArrayList DurumSorgula(int listelemeKriteri)
        {
           // The credentials and groupid R plus referansKod go in the query string, and the
           // request body is empty.
           string rUrl = raporURL+"?username="+userName+"&password="+password+"&groupid=R"+referansKod+"&status=5";
           SMSLib sl = new SMSLib();
           sl.PostURL = rUrl;
           // The reply lines are returned as they are; this local hides the ReturnCodes field, so
           // the field keeps the last send's reply.
           ArrayList ReturnCodes = sl.HTTPPoster("");
            sl = null;
            return ReturnCodes;
        }
    }
}
