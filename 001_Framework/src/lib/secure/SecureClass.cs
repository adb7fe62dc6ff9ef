using System;
using System.Security.Cryptography;
using System.Text;

namespace Framework.lib.secure
{
	/// <summary>
	/// Metinleri SHA veya MD5 ile özetler
	/// </summary>
	public class SecureClass
	{
		public SecureClass()
		{
		}

		/// <summary>
		/// Verilen metni SHA yöntemi ile şifreler
		/// </summary>
		/// <param name="metin">şifrelenmek için girilen metin</param>
		/// <returns>Şifrelenmiş metni geri döndürür</returns>
		public static string ConvertToSHA(string metin)
		{
			//ilk metodda SHA algoritması tercih edildi
			SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
			return Sifrele(metin, sha);
		}
		/// <summary>
		/// Verilen metni MD5 yöntemi ile şifreler
		/// </summary>
		/// <param name="metin">şifrelenmek için girilen metin</param>
		/// <returns>Şifrelenmiş metni geri döndürür</returns>
		public static string ConvertToMD5(string metin)
		{
			//ikinci metodda ise MD5 algoritması tercih edildi
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			return Sifrele(metin, md5);
		}

    /// <summary>
    /// Verilen metnin MD5 özetini küçük harfli hex metin olarak döndürür
    /// </summary>
    /// <param name="metin"></param>
    /// <returns></returns>
    public static string ConvertToMD5_2(string metin)
    {
      
      // Byte array representation of source string
      byte[] sourceBytes = System.Text.Encoding.ASCII.GetBytes(metin);
 
      System.Security.Cryptography.MD5 md5Hasher = System.Security.Cryptography.MD5.Create();

      // Calculate the hash
      byte[] hashBytes = md5Hasher.ComputeHash(sourceBytes);

      System.Text.StringBuilder st = new StringBuilder();

      for (int i = 0; i < hashBytes.Length; i++)
      {
          st.Append( hashBytes[i].ToString("x2"));
      }

      return st.ToString();
  }

		/// <summary>
		/// Verilen metni md5 yada sha yöntemi ile şifreler.Hangi yöntemin kullanılacağını
		/// belirlemek için bir tane hashAlgorithm bekler
		/// </summary>
		/// <param name="metin">şifrelenmek için girilen metin</param>
		/// <param name="alg">Şifreleme yöntemini belirlemek için bir class bekler</param>
		/// <returns>Şifreleme metni geri döndürür</returns>
		private static string Sifrele(string metin, HashAlgorithm alg)
		{
		  byte[] bytes = Encoding.UTF8.GetBytes(metin); // metin asil 
			byte[] hashBytes = alg.ComputeHash(bytes);    // metin şifrelenmis
			return Convert.ToBase64String(hashBytes);     // metin base64'e dönüştürülmüş
		}
	}
}
