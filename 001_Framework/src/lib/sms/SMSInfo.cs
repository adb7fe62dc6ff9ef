/*
 * Holds one phone number with a MesajDurum state; a new instance starts with Durum equal to 0,
 * which matches none of the three enum members.
 */
namespace Framework.lib.sms
{
	/// <summary>
	/// Custom SMS messadg bilgileri
	/// </summary>
	public class SMSInfo
	{
		private string _PhoneNumber;
		private MesajDurum _Durum;
		public string PhoneNumber
		{
			get 
			{
				return _PhoneNumber;
			}
			set
			{
				_PhoneNumber = value;
			}

		}
		public MesajDurum Durum
		{
			get
			{
				return _Durum;
			}
			set
			{
				_Durum = value;
			}
		}

		public enum MesajDurum
		{
			BEKLEMEDE = 1,
			GONDERILDI = 2,
			ILETILMEDI = 3
		};
	
	}
}
