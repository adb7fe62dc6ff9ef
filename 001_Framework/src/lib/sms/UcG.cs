/*
 * Sends SMS messages by building XML request strings and posting them with SMSLib to an address
 * given at construction. SMSGonder sends one text to the numbers in tel, and TopluSMSGonder pairs
 * each number with its own text. Both go through gonder, which picks the page name, stores the raw
 * reply in ReturnCodes and turns its first entry into a positive id or a negative code.
 * DurumSorgula posts a report query for referansKod to the report address and returns the raw
 * reply. header writes the credentials and customer code into every request.
 */
using System;
using System.Collections;
using System.Text;
using Framework.yetki;

namespace Framework.lib.sms
{
    public class UcG
    {

        private string userName = "";
        private string password = "";
        private string postUrl = "";
        private string raporUrl = "";
        private string customerCode = "";

        public string SMSHeader  = "";
        private string referansKod = "";
        /// <summary>
        /// Replaced on each send by the list SMSLib.HTTPPoster returns; its first entry decides
        /// gonder's result.
        /// </summary>
        public ArrayList ReturnCodes = new ArrayList();

        public UcG(string ReferansKod, string UserName, string Password, string CustomerCode, string PostUrl, string RaporUrl)
        {
            // The field initializer leaves SMSHeader empty, so this branch runs on every
            // construction and fills the header only when a current user exists.
            if (SMSHeader == "")
            {
                if (User.CurrentUser != null) SMSHeader = User.CurrentUser.Oda.KisaAdi + "DASI";
            }
            referansKod  = ReferansKod;
            userName = UserName;
            password = Password;
            customerCode = CustomerCode;
            postUrl = PostUrl;
            raporUrl = RaporUrl;
        }

        public int SMSGonder(string tel, string mesaj)
        {
            string xmlStr = TekSmsXmlString(tel, mesaj);
            int result = gonder(xmlStr, false);
            return result;
        }
        public int TopluSMSGonder(ArrayList Tels, ArrayList Mesajs)
        {
            string xmlStr = TopluXmlString(Tels, Mesajs);
            int result = gonder(xmlStr, true);
            return result;
        }
        private int gonder(string xmlStr, bool herGonderimAyri)
        {
            string str = "";
            int result = 0;
            SMSLib smsLib = new SMSLib();
            smsLib.PostURL = postUrl ;
            // postUrl must end so that the page name can be appended directly; per-message bulk
            // sends go to SendSmsMulti.aspx, single texts to SendSmsMany.aspx.
            if (herGonderimAyri) smsLib.PostURL += "SendSmsMulti.aspx";
            else smsLib.PostURL += "SendSmsMany.aspx";
            ReturnCodes = smsLib.HTTPPoster(xmlStr);
            str = ReturnCodes[0].ToString();
            // A reply starting with ID is cut after three characters and parsed as the id, so
            // ID:12345 gives 12345. Any other reply is parsed and a positive value negated, so 20
            // gives -20. The first entry must be at least two characters long.
            if (str.Substring(0, 2) == "ID")
            {
                str = str.Substring(3, str.Length - 3);
                result = DataUtil.zeroOrInt(str);
            }
            else
            {
                result = DataUtil.zeroOrInt(str);
                if (result > 0) result = -1 * result;
            }
            return result;
        }
        #region mesaj string

        /// <summary>
        /// Prepends mesajMetni, the opening tag, to the credentials. Action 3, the status report,
        /// omits the Type and Originator elements, while 0 and 1 both include them.
        /// </summary>
        private string header(string mesajMetni, int action)
        {
            //action 0 = tekli 1 = coklu
            string xmlStr = mesajMetni +
                                "<UserName>" + userName + "</UserName>" +
                                "<PassWord>" + password + "</PassWord>" +
                                "<CompanyCode>" + customerCode + "</CompanyCode>";
            if (action != 3)
            {
                xmlStr += "<Type>1</Type>" +
                                "<Originator></Originator>";
            }
            return xmlStr;
        }
        private string TekSmsXmlString(string tel, string mesaj)
        {
            // tel must be non-empty; one trailing comma is removed from the number list.
            if (tel.Substring(tel.Length - 1, 1) == ",") tel = tel.Substring(0, tel.Length - 1);
            mesaj = Util.ConvertTrkToEng(mesaj);
            string xmlStr = header("<MainmsgBody>", 0) +
                                "<Numbers>" + tel + "</Numbers>" +
                                "<Mesgbody>" + mesaj + "</Mesgbody>" +
                                "</MainmsgBody>";
            return xmlStr;
        }
        /// <summary>
        /// Numbers and texts are paired by index, so mesajs needs at least tels.Count items; each
        /// text passes through Util.ConvertTrkToEng first.
        /// </summary>
        public string TopluXmlString(ArrayList tels, ArrayList mesajs)
        {
            string xmlStr = header("<MainmsgBody>", 1) +
                              "<Messages>" ;
            StringBuilder messages = new StringBuilder("");
            for (int i = 0; i < tels.Count; i++)
            {
                string mesaj = Util.ConvertTrkToEng(mesajs[i].ToString());
                messages.Append("<Message><Mesgbody>" + mesaj + "</Mesgbody><Number>" + tels[i].ToString() + "</Number><SDate></SDate><EDate></EDate></Message>");
            }
            xmlStr += messages.ToString();
            xmlStr += "</Messages></MainmsgBody>";

            return xmlStr;
        }

        public System.Collections.ArrayList DurumSorgula()
        {
            string xmlStr = header("<ReportMain>", 3) + "<Msgid>" + referansKod + "</Msgid></ReportMain>";
            SMSLib smsLib = new SMSLib();
            smsLib.PostURL = raporUrl;

            ArrayList mesajDurum = smsLib.HTTPPoster(xmlStr);
            smsLib = null;
            return mesajDurum;
        }
        #endregion
    }
}
