/*
 * Sends SMS through an XML-over-HTTP interface with a MainmsgBody root and a Command number.
 * Command 0 is a single send with one comma-separated Numbers list, 1 is a bulk send with one
 * Message per number, and 3 is a status report keyed by referansKod. Requests are posted with
 * SMSLib to postUrl, and the first reply line becomes the int result. The sender header comes from
 * the current user's unit and is converted, and all texts pass through Util.ConvertTrkToEng.
 */
using System;
using System.Collections;
using System.Text;
using Framework.lib;
using Framework.yetki;


namespace Framework.lib.sms
{
    public class Turatel
    {
        private string userName = "";
        private string password = "";
        private string postUrl = "";
        private string customerCode = "";
        public string SMSHeader = ""; 
        private string referansKod = "";

        
        public ArrayList ReturnCodes = new ArrayList();

        public Turatel(string ReferansKod, string UserName, string Password, string CustomerCode, string PostUrl)
        {
            // The field is still "" from its initializer, so the header is set whenever a user is
            // logged in.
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
        /// Same reply rule: "ID" prefix yields a positive id, anything else its code made negative.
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
            // The first reply line must have at least two characters. After "ID", one separator
            // character is skipped, so "ID:123" gives 123.
            if (ReturnCode.Substring(0, 2) == "ID")// "-1\r\n" geliyor
            {
                ReturnCode = ReturnCode.Substring(3, ReturnCode.Length - 3);
                res = DataUtil.zeroOrInt(ReturnCode);
            }
            else
            {
                // Math.Abs before the negation makes "7" and "-7" both return -7.
                res = -Math.Abs(DataUtil.zeroOrInt(ReturnCode));
            }
            return res;
        }

        private string header(string mesajMetni, int action)
        {
            // PlatformID is fixed at 1, and customerCode is sent as ChannelCode.
            string str = mesajMetni + 
                "<Command>" + action + "</Command>" +
                "<PlatformID>1</PlatformID>" +
                @"<UserName>" + userName + @"</UserName>" +
                @"<PassWord>" + password + @"</PassWord>" +
                @"<ChannelCode>" + customerCode + @"</ChannelCode>";
              // The report command 3 leaves out the send-only fields: type, originator, start and
              // end dates, and the concatenation flag.
              if( action != 3)
              {
                  str += @"<Type>1</Type>" +
                  @"<Originator></Originator>" +
                  @"<SDate></SDate>" +
                  @"<EDate></EDate>" +
                  @"<Concat>1</Concat>";
              }
            return str;
        }

        private string TekSmsXmlString(string tel, string mesaj)
        {

            // tel must not be empty; one trailing comma is dropped.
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
            // The reply lines are returned as they are; this local hides the ReturnCodes field,
            // which keeps the last send's reply.
            ArrayList ReturnCodes = sl.HTTPPoster(str);
            sl = null;
            return ReturnCodes;
        }
    }
}
