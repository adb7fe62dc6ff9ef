/*
 * Sends data to the address in PostURL with HTTP POST. PostXml posts an XML string and returns the
 * HTTP status name, or "-1" on any exception. HTTPPoster posts ASCII bytes and splits the reply
 * into lines. Message and GSMList are plain stored values, and among the shown methods only
 * HTTPPoster writes Message, on failure.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Collections;

namespace Framework.lib.sms
{
	/// <summary>
	/// Custom SMS işlemlerini yapar
	/// </summary>
	public class SMSLib
	{
		private string _PostURL;
		private string _Message;
		private string[] _GSMList;
		public SMSLib()
		{
		}

		public string PostURL
		{
			get
			{
				return _PostURL;
			}
			set
			{
				_PostURL = value;
			}
		}
		public string Message
		{
			get
			{
				return _Message;
			}
			set
			{
				_Message = value;
			}
		}

		public string[]GSMList
		{
			get
			{   
				return _GSMList;
			}
			set
			{
				_GSMList = value;
			}
		}

		public string PostXml(string xmlString)
		{
			HttpWebResponse webResponse = null;
			try
			{
				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(PostURL);
				webRequest.Method = "POST";
				webRequest.ContentType = "text/xml";
				StreamWriter streamWriter = null;
				// With an empty string no request stream is opened and no body is sent.
				if (xmlString != "")
				{
					streamWriter = new StreamWriter(webRequest.GetRequestStream());
					streamWriter.WriteLine(xmlString);
					streamWriter.Close();
				}
				webResponse = (HttpWebResponse)webRequest.GetResponse();
				HttpStatusCode sc = webResponse.StatusCode;
				webResponse.Close();
				webResponse = null;
				// The status enum name is returned, such as OK for 200, not the number.
				return sc.ToString();
			}
			catch (Exception)
			{
			}
			return "-1";
		}

		public ArrayList HTTPPoster(String pData)
		{
			ArrayList retCodes = new ArrayList();
			System.Net.WebClient req = new System.Net.WebClient();
			byte[] responseData = null;
			byte[] postArray = null;
			char[] charArray = null;

			try
			{
				postArray = System.Text.Encoding.ASCII.GetBytes(pData);
				responseData = req.UploadData(_PostURL, "POST", postArray);
				charArray = System.Text.Encoding.ASCII.GetChars(responseData);

			}
			catch (Exception ex)
			{
				// On failure the list holds exactly two items, -1 and the exception text, and
				// Message is overwritten with the same text.
				Message = ex.ToString();          
				retCodes.Add(-1);   //hata olduğunu gösteren kod
				retCodes.Add(ex.ToString());   // hata mesajı
				return retCodes;
			}

			string strResult = "";
			for (Int32 i = 0; i <= responseData.GetUpperBound(0); i++)
			{
				// Byte 10 is the line-feed character, and each one closes the current line. A
				// reply "A\nB" yields ["A", "B"], and a reply ending in a line feed adds a final
				// empty string.
				if(responseData[i] != 10) // satır sonu değilse
				{
					strResult += charArray[i];
				} 
				else 
				{
					retCodes.Add(strResult);
					strResult = "";
				}
			}

			retCodes.Add(strResult);
			req.Dispose();

			return retCodes;
		}
	}


}
