/*
 * Sends SMS messages and queries their delivery status by posting XML strings through SMSLib. The
 * constructor fixes the credentials, both URLs and a reference code. SMSGonder and TopluSMSGonder
 * build XML for one or for several recipients and share gonder, which picks the endpoint and turns
 * the first reply line into an int. DurumSorgula posts a report request for the stored reference
 * code to the report URL. ReturnCodes keeps the raw reply of the last send.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;


namespace Framework.lib.sms
{
	public class Bogazici
	{
		private string userName = "";
		private string password = "";
		private string postUrl = "";
		private string raporUrl = "";
		private string customerCode = "";//Bayi
        public string SMSHeader = "";


        string referansKod = "";

		public ArrayList ReturnCodes = new ArrayList();



	    /// <summary>
	    /// When a user is signed in, SMSHeader is built from the current user's Oda.KisaAdi plus
	    /// "DASI", and is then passed through Util.ConvertTrkToEng.
	    /// </summary>
	    public Bogazici( string ReferansKod , string UserName, string Password, string CustomerCode, string PostUrl, string RaporUrl)
	    {
			if (SMSHeader == "" && Framework.yetki.User.CurrentUser != null)
				SMSHeader = Framework.yetki.User.CurrentUser.Oda.KisaAdi + "DASI";

			SMSHeader = Util.ConvertTrkToEng ( SMSHeader );

			referansKod = ReferansKod;
	        userName = UserName;
	        password = Password;
	        customerCode = CustomerCode;
	        postUrl = PostUrl;
	        raporUrl = RaporUrl;
	    }


		public int SMSGonder ( string tel, string mesaj)
		{
			string xmlStr = TekSmsXmlString( tel, mesaj);
			int retValue = gonder(xmlStr, false);
			return retValue;
		}

		public int TopluSMSGonder( ArrayList Tels, ArrayList Mesajs)
		{
			string xmlStr = TopluXmlString(Tels, Mesajs);
			int retValue = gonder(xmlStr, true);
			return retValue;
		}

		/// <summary>
		/// herGonderimAyri appends SendPrvMsg.asp to postUrl for bulk sends and SendMsg.asp
		/// otherwise. postUrl must therefore already end where the page name begins.
		/// </summary>
		private int gonder( string xmlStr, bool herGonderimAyri)
		{
			string ret = "";

            SMSLib xp = new SMSLib();
            xp.PostURL = postUrl;

            if (!herGonderimAyri)
                xp.PostURL += "SendMsg.asp"; //Bu XML'leme sadece bir SMS gönderirken kullanılabilir...
            else
                xp.PostURL += "SendPrvMsg.asp"; //Birden fazla SMS gönderiyorsanız bunu kullanın...



            ReturnCodes = xp.HTTPPoster(xmlStr);
            // Only the first reply element is parsed. An empty reply list, or an empty first
            // element in the Substring below, throws rather than returning a code.
            ret = ReturnCodes[0].ToString();

			int ret3;
			// A leading E marks an error. The remaining text goes through DataUtil.zeroOrInt and
			// is multiplied by -1, while any other reply is converted as it is.
			if (ret.Substring(0,1) == "E")
			{
				ret = ret.Substring(1, ret.Length-1);
				ret3 = -1*DataUtil.zeroOrInt(ret);
			} 
			else
			{
				ret3 = DataUtil.zeroOrInt(ret);
			}

			return ret3;
		}

		private string header(string mesajMetni)
	    {
	        // Writes the given opening tag followed by the credential elements and an empty
	        // Originator. Callers append the body and close that tag themselves.
	        string metin = mesajMetni + "<Kullanici>" + userName + "</Kullanici>" +
	            "<Sifre>" + password + "</Sifre>" + 
	            "<Bayi>" + customerCode + "</Bayi>" + 
	            "<Originator></Originator>";
	        return metin;
	    }

		private string TekSmsXmlString( string tel, string mesaj)
	    {
			// A single trailing comma is removed from the number list.
			if (tel.EndsWith(","))
				tel = tel.Substring(0,tel.Length-1);

			mesaj = Util.ConvertTrkToEng ( mesaj );
            string metin = header("<SmsGonderMain>") + "<GSMNo>" + tel + "</GSMNo><Mesaj>" + mesaj + "</Mesaj></SmsGonderMain>";
	        return metin;
	    }

		public string TopluXmlString(ArrayList  tels, ArrayList mesajs)
	    {
	        string metin = header("<KisiOzelMain>");
			string GSMNos = "";
			string Mesajlar = "";
			// Numbers are joined with commas and messages with @@@, paired by index. mesajs needs
			// at least as many items as tels, and an empty tels list leaves both elements empty.
			for (int k=0 ; k<tels.Count; k++)
			{
				GSMNos += tels[k].ToString();
				if (k != tels.Count - 1)
					GSMNos += ",";
				Mesajlar += Util.ConvertTrkToEng(mesajs[k].ToString());
				if (k != tels.Count - 1)
					Mesajlar += "@@@" ;
			}
	        metin += "<GSMNo>" + GSMNos + "</GSMNo>";
	        metin += "<Mesajlar>" + Mesajlar + "</Mesajlar>";
            metin += "</KisiOzelMain>";
            return metin;
        }


		public ArrayList  DurumSorgula(int listelemeKriteri)
		{
            // listelemeKriteri is sent as the Action value of the report request.
            string xmlStr = header("<RaporMain>") + "<SMSID>" + referansKod + "</SMSID><Action>" + listelemeKriteri + "</Action></RaporMain>";
            SMSLib xp = new SMSLib();
            xp.PostURL = raporUrl;

            ArrayList sonuc = xp.HTTPPoster(xmlStr);
            xp = null;

			return sonuc;
		}
	}
}
