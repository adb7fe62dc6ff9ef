/*
 * Sends SMS and queries their status through an XML interface whose replies are also XML. Requests
 * start with an SMS-InsRequest or SMS-StaRequest root and a CLIENT element that carries the
 * credentials. gonder posts to the given URL with SMSLib, parses the joined reply into a DataSet
 * and exposes its first table as ResDataTable, so callers read results from that table and not
 * from the return value. No sender header is taken from the current user here.
 */
using System;
using System.Collections;
using System.Data;
using Framework.lib;
using System.Xml;
using Framework.yetki;

namespace Framework.lib.sms
{
    public class PostaGuv
    {
        private string userName = "";
        private string password = "";
        private string postUrl = "";
        private string raporURL = "";
        public string SMSHeader = ""; 
        private string referansKod = "";
        
        public ArrayList ReturnCodes = new ArrayList();
        public DataTable ResDataTable = new DataTable();

        public PostaGuv(string ReferansKod, string UserName, string Password, string PostUrl, string RaporURL)
        {
            referansKod = ReferansKod;
            userName = UserName;
            password = Password;
            postUrl = PostUrl;
            raporURL = RaporURL;
        }

        public int SMSGonder(string tel, string mesaj)
        {
            string str = TekSmsXmlString(tel, mesaj);            
            int res = gonder(str, postUrl);
            return res;
        }

        public int TopluSMSGonder(ArrayList Tels, ArrayList Mesajs)
        {
            string str = TopluXmlString(Tels, Mesajs);
            int res = gonder(str, postUrl);
            return res;
        }
        private int gonder(string xmlStr, string url)
        {
            SMSLib sl = new SMSLib();            
            sl.PostURL = url;
            ReturnCodes = sl.HTTPPoster(xmlStr);
            string returnStr = "";
            // The reply lines are joined, with carriage returns turned into spaces, to form one
            // XML fragment.
            for (int i = 0; i < ReturnCodes.Count; i++)
            {
                returnStr += ReturnCodes[i].ToString().Replace("\r"," ");
            }
            XmlTextReader files = new XmlTextReader(returnStr, XmlNodeType.Element, null);
            // With no resolver set, external resources that the reply refers to are not fetched.
            files.XmlResolver = null;
            DataSet d = new DataSet();
            d.ReadXml(files);
            // The reply must produce at least one table; the method returns 0 whatever the table
            // contains.
            ResDataTable = d.Tables[0];

            return 0;
        }

        private string header()
        {
            string str = @"<SMS-InsRequest><CLIENT user=""" + userName + @"""  pwd=""" + password + @"""/>";
            return str;
        }

        private string TekSmsXmlString(string tel, string mesaj)
        {
            // A comma-separated list becomes one TO element per number: "111,222" becomes
            // <TO>111</TO><TO>222, and the closing tag is added below.
            tel = "<TO>" + tel;
            tel = tel.Replace(",", @"</TO><TO>");
            string str = header() +@" <INSERTMSG text=""" +
                Util.ConvertTrkToEng(mesaj) +
                @""">" + tel + @"</TO></INSERTMSG></SMS-InsRequest>";

            return str;
        }

        public string TopluXmlString(ArrayList tels, ArrayList mesajs)
        {

            string str = header();
            for (int i = 0; i < tels.Count; i++)
            {
                str+=@"<INSERT to=""" + tels[i].ToString() +
                    @""" text=""" +
                    Util.ConvertTrkToEng(mesajs[i].ToString()) + @""" />";
            }
            str += "</SMS-InsRequest>";
            return str;
        }

        public int DurumSorgula(dataTable dt)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(@"<SMS-StaRequest><CLIENT user=""" + userName + @""" pwd=""" + password + @""" />");
            // Adds one STATUS element per row, using the "Dış Kod" column as the id; the parsed
            // reply replaces ResDataTable.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<STATUS id=\"" + dt.getStr(i, "Dış Kod") + "\" />");
                     
            }
             
            sb.Append(@"</SMS-StaRequest>");
            int res = gonder(sb.ToString(), raporURL);
            
            return res;
        }
    }
}
