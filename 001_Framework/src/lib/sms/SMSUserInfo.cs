using System.Collections;

namespace Framework.lib.sms
{
	/// <summary>
	/// SMS kullanicisinin kalan kontör ve gönderici bilgileri
	/// </summary>
	public class SMSUserInfo
	{
    
      public int    KalanKontor;
      public ArrayList Originators = new ArrayList();
      
    
      public SMSUserInfo()
      {
	 	}
	}
}
