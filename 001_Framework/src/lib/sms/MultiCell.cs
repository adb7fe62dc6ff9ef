/*
 * A second SMS sender that builds attribute-style Msg XML and posts it through SMSLib to a single
 * URL. The constructor stores the credentials and the reference code. SMSGonder posts one sendSMS
 * message. TopluSMSGonder first posts a loginSys message and then one sendSMS message with a D
 * element per recipient. gonder keeps the raw reply in ReturnCodes and returns 0, so callers read
 * the results from ReturnCodes.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;


namespace Framework.lib.sms
{
	public class MultiCell
	{
		private string userName = "";
		private string password = "";
		private string postUrl = "";
		private string customerCode = "";
		public string SMSHeader = "";
		string referansKod = "";

public ArrayList ReturnCodes = new ArrayList();

public MultiCell( string ReferansKod , string UserName, string Password, string CustomerCode, string PostUrl)
{
	if (SMSHeader == "" && Framework.yetki.User.CurrentUser != null)
		SMSHeader = Framework.yetki.User.CurrentUser.Oda.KisaAdi + "DASI";

	SMSHeader = Util.ConvertTrkToEng ( SMSHeader );
	
	referansKod = ReferansKod;
	userName = UserName;
	password = Password;
	customerCode = CustomerCode;
	postUrl = PostUrl;
}


public int SMSGonder ( string tel, string mesaj)
{
	string xmlStr = TekSmsXmlString( tel, mesaj);
	int retValue = gonder(xmlStr);
	return retValue;
}

/// <summary>
/// The login post and the send are two separate requests made in this order, and the second reply
/// replaces the first in ReturnCodes.
/// </summary>
public int TopluSMSGonder( ArrayList Tels, ArrayList Mesajs)
{
	string xmlStr = login();
	int retValue = gonder(xmlStr);
	xmlStr = TopluXmlString(Tels, Mesajs);
	retValue = gonder(xmlStr);
	return retValue;
}

private int gonder( string xmlStr)
{
    SMSLib xp = new SMSLib();
    xp.PostURL = postUrl;
    ReturnCodes = xp.HTTPPoster(xmlStr);

	return 0;
}

private string login()
{
    string metin = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
    metin += "<Msg cmd=\"loginSys\" customerCode=\"" + customerCode + "\" username=\"" + userName + "\" password=\"" + password + "\" />";
    return metin;
}

private string header(string mesajMetni)
{
    string metin = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
	// For a single send the message goes in the text attribute. The bulk form passes an empty text
	// and puts each message in the t attribute of its D element instead.
	metin += "<Msg cmd=\"sendSMS\" customerCode=\"" + customerCode + "\" username=\"" + userName + "\" password=\"" + password + "\" origin=\" originator\" text=\""+mesajMetni+"\" >";
    return metin;
}

private string TekSmsXmlString( string tel, string mesaj)
{
	mesaj = Util.ConvertTrkToEng ( mesaj );
	string retMetin = header(mesaj);
	// The number is padded with spaces inside the r attribute, in the same way as in
	// TopluXmlString.
	retMetin += "<D t=\"\" r=\" " + tel + "  \"/></Msg>";
	return retMetin;
}

public string TopluXmlString(ArrayList  tels, ArrayList mesajs)
{
	string retMetin = header("");
	// Messages are paired with numbers by index, so mesajs needs at least tels.Count items.
	for (int k=0 ; k<tels.Count; k++)
	{
		retMetin += "<D t=\"" + Util.ConvertTrkToEng(mesajs[k].ToString()) + "\" r=\" " + tels[k].ToString() + "  \"/>";
	}
	retMetin += "</Msg>";
	return retMetin;
}



public ArrayList  DurumSorgula(int listelemeKriteri)
{
    // This local postUrl hides the field of the same name. The query carries the user name, the
    // password and the reference code prefixed with R, and the post body is empty.
    string postUrl = "http://www.biotekno.biz:8080/SMS-Web/xmlreport?username=" + userName + "&password=" + password + "&groupid=R" + referansKod + "&status=5";
    SMSLib xp = new SMSLib();
    xp.PostURL = postUrl;

    ArrayList sonuc = xp.HTTPPoster("");
	xp = null;

	return sonuc;
}
}
}
