/*
 * Sends SMS through an XML-over-HTTP interface built on a MainmsgBody root. Single sends use
 * action 0 with one comma-separated Numbers list, bulk sends use action 1 with one Message per
 * number, and DurumSorgula uses action 3 under MainReportRoot with referansKod as the message id.
 * Each request is posted with SMSLib to the same postUrl. Texts and the sender header pass through
 * Util.ConvertTrkToEng.
 */
using System;
using System.Collections;
using System.Text;
using Framework.lib;
using Framework.yetki;


namespace Framework.lib.sms
{
    public class Mobiltim
    {
        private string userName = "";
        private string password = "";
        private string postUrl = "";
        private string customerCode = "";
        public string SMSHeader = ""; 
        private string referansKod = "";

        
        public ArrayList ReturnCodes = new ArrayList();

        public Mobiltim(string ReferansKod, string UserName, string Password, string CustomerCode, string PostUrl)
        {
            // SMSHeader is still "" here from its initializer, so it is set whenever a user is
            // logged in and is then converted.
            if (SMSHeader == "" && User.CurrentUser != null)
            {
                SMSHeader = User.CurrentUser.Oda.KisaAdi + "DASI";
            }
            SMSHeader = Util.ConvertTrkToEng(SMSHeader);
            referansKod = ReferansKod;
            userName = UserName;
            password = Password;
            customerCode = CustomerCode;
            postUrl = PostUrl;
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




        /// <summary>
        /// A reply starting "ID" carries the message id after three characters, so "ID:123" gives
        /// 123; any other reply gives its number as a negative code.
        /// </summary>
        private int gonder(string xmlStr)
        {
            string ReturnCode = "";
            int res = 0;
            SMSLib sl = new SMSLib();
            sl.PostURL = postUrl;
            // Each send replaces ReturnCodes with its reply lines.
            ReturnCodes = sl.HTTPPoster(xmlStr);
            ReturnCode = ReturnCodes[0].ToString();
            // The first reply line must have at least two characters.
            if (ReturnCode.Substring(0, 2) == "ID")// "-1\r\n" geliyor
            {
                ReturnCode = ReturnCode.Substring(3, ReturnCode.Length - 3);
                res = DataUtil.zeroOrInt(ReturnCode);
            }
            else
            {
                // Math.Abs before the negation makes "5" and "-5" both return -5.
                res = -Math.Abs(DataUtil.zeroOrInt(ReturnCode));
            }
            return res;
        }

        private string header(string mesajMetni, int action)
        {
            // mesajMetni is the opening root tag. The user name is sent as userName-customerCode,
            // and Originator is always empty.
            string str = mesajMetni + 
                @"<UserName>" + userName + "-" + customerCode + @"</UserName>" +
                @"<PassWord>" + password + @"</PassWord>" +
                @"<Action>" + action + @"</Action>" +
                @"<Originator></Originator>";
            return str;
        }

        private string TekSmsXmlString(string tel, string mesaj)
        {

            // tel must not be empty; a single trailing comma is dropped.
            if (tel.Substring(tel.Length - 1, 1) == ",")// son kurall
            {
                tel = tel.Substring(0, tel.Length - 1);
            }
            mesaj = Util.ConvertTrkToEng(mesaj);
            string str =
                header("<MainmsgBody>", 0) +
                "<Numbers>" + tel + "</Numbers>" +
                "<Mesgbody>" + mesaj + "</Mesgbody>" +
                "</MainmsgBody>";
            return str;
        }

        public string TopluXmlString(ArrayList tels, ArrayList mesajs)
        {
            string str = header("<MainmsgBody>", 1) +
                "<Messages>";
            // burada mesajlaarı array ile gönderdik
            // hepsini tek mesajda gönder
            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            // Text and number are paired by index, so mesajs needs at least as many items as tels.
            for (int i = 0; i < tels.Count; i++)
            {
                string meslajMetni = Util.ConvertTrkToEng(mesajs[i].ToString());
                sb.Append(
                    "<Message><Mesgbody>" + meslajMetni + "</Mesgbody>" +
                    "<Number>" + tels[i].ToString() + "</Number>" +
                    "</Message>");
            }
            str += sb.ToString();
            str += "</Messages></MainmsgBody>";

            return str;
        }

        public ArrayList DurumSorgula()
        {
            string str = header("<MainReportRoot>", 3) +
                "<MsgID>" + referansKod + "</MsgID>" +
                "</MainReportRoot>";
            SMSLib sl = new SMSLib();
            sl.PostURL = postUrl;
            // The reply lines are returned directly; this local hides the ReturnCodes field, which
            // is not updated.
            ArrayList ReturnCodes = sl.HTTPPoster(str);
            sl = null;
            return ReturnCodes;
        }
    }
}
