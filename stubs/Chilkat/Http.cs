/*
 * Stand-in for the Chilkat .NET HTTP component (Http, HttpRequest, HttpResponse), with only the
 * members the program calls. Chilkat's UnlockComponent is its licence and trial check: this
 * stand-in holds no licence, accepts no unlock code and says so in LastErrorText. The other
 * members do real HTTP through System.Net.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Chilkat
{
    public class HttpRequest
    {
        internal string Method = "GET";
        internal List<KeyValuePair<string, string>> Params = new List<KeyValuePair<string, string>>();
        public string Path { get; set; }
        public void UsePost() { Method = "POST"; }
        public void AddParam(string name, string value) { Params.Add(new KeyValuePair<string, string>(name, value)); }
    }

    public class HttpResponse
    {
        public int StatusCode { get; internal set; }
        public string StatusLine { get; internal set; }
        public string Header { get; internal set; }
        public string BodyStr { get; internal set; }
        internal WebHeaderCollection Headers = new WebHeaderCollection();
        public string GetHeaderField(string name) { return Headers[name]; }
    }

    public class Http
    {
        private readonly CookieContainer cookies = new CookieContainer();
        public string LastErrorText { get; private set; }
        public int LastStatus { get; private set; }
        /// <summary>
        /// Kept but never read. Cookies stay in this object's in-memory container for its lifetime,
        /// whereas Chilkat saves and loads them as files under this directory unless it is set to
        /// "memory".
        /// </summary>
        public string CookieDir { get; set; }
        public bool SaveCookies { get; set; }
        public bool SendCookies { get; set; }
        /// <summary>
        /// Stored and never used, so no session log is written here, unlike Chilkat, which records
        /// the HTTP traffic to this file. DebugLogFilePath below is ignored in the same way.
        /// </summary>
        public string SessionLogFilename { get; set; }
        public string DebugLogFilePath { get; set; }
        public string Accept { get; set; }
        public string AcceptLanguage { get; set; }
        public string AcceptCharset { get; set; }
        public string UserAgent { get; set; }
        public bool AllowGzip { get; set; }
        public bool AutoAddHostHeader { get; set; }
        public bool FollowRedirects { get; set; }
        /// <summary>
        /// Seconds, as in Chilkat, but this stub puts it on HttpWebRequest.Timeout, which also
        /// bounds the wait for the response, not just the connect.
        /// </summary>
        public int ConnectTimeout { get; set; }

        public Http()
        {
            LastErrorText = "";
            FollowRedirects = true;
            ConnectTimeout = 30;
        }

        // The licence check: no unlock code is accepted here.
        public bool UnlockComponent(string unlockCode)
        {
            LastErrorText = "UnlockComponent: bu bileşen için lisans yok; kilit açma kodu kabul edilmedi.";
            return false;
        }

        private HttpWebRequest istek(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.AllowAutoRedirect = FollowRedirects;
            req.Timeout = ConnectTimeout * 1000;
            if (SendCookies || SaveCookies) req.CookieContainer = cookies;
            if (!string.IsNullOrEmpty(Accept)) req.Accept = Accept;
            if (!string.IsNullOrEmpty(UserAgent)) req.UserAgent = UserAgent;
            if (!string.IsNullOrEmpty(AcceptLanguage)) req.Headers["Accept-Language"] = AcceptLanguage;
            if (!string.IsNullOrEmpty(AcceptCharset)) req.Headers["Accept-Charset"] = AcceptCharset;
            if (AllowGzip) req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            return req;
        }

        private HttpResponse gonder(HttpWebRequest req, byte[] body)
        {
            try
            {
                if (body != null)
                    using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException ex)
                {
                    resp = ex.Response as HttpWebResponse;
                    if (resp == null) throw;
                }
                using (resp)
                {
                    HttpResponse r = new HttpResponse();
                    r.StatusCode = (int)resp.StatusCode;
                    r.StatusLine = "HTTP/" + resp.ProtocolVersion + " " + r.StatusCode + " " + resp.StatusDescription;
                    r.Headers = resp.Headers;
                    r.Header = resp.Headers.ToString();
                    using (StreamReader sr = new StreamReader(resp.GetResponseStream())) r.BodyStr = sr.ReadToEnd();
                    LastStatus = r.StatusCode;
                    return r;
                }
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return null;
            }
        }

        public HttpResponse SynchronousRequest(string domain, int port, bool ssl, HttpRequest req)
        {
            string url = (ssl ? "https://" : "http://") + domain + ":" + port + req.Path;
            StringBuilder form = new StringBuilder();
            foreach (KeyValuePair<string, string> p in req.Params)
                form.Append(form.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(p.Key)).Append('=').Append(Uri.EscapeDataString(p.Value ?? ""));
            if (req.Method == "GET")
                return gonder(istek(form.Length > 0 ? url + "?" + form : url, "GET"), null);
            HttpWebRequest w = istek(url, "POST");
            w.ContentType = "application/x-www-form-urlencoded";
            return gonder(w, Encoding.UTF8.GetBytes(form.ToString()));
        }

        // mimeText holds the request's header lines, a blank line and the body.
        public HttpResponse PostMime(string url, string mimeText)
        {
            HttpWebRequest w = istek(url, "POST");
            string text = mimeText.Replace("\r\n", "\n");
            int ayrac = text.IndexOf("\n\n");
            string basliklar = ayrac < 0 ? "" : text.Substring(0, ayrac);
            string govde = ayrac < 0 ? text : text.Substring(ayrac + 2);
            foreach (string satir in basliklar.Split('\n'))
            {
                int i = satir.IndexOf(':');
                if (i <= 0) continue;
                string ad = satir.Substring(0, i).Trim(), deger = satir.Substring(i + 1).Trim();
                if (ad.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) w.ContentType = deger;
                else if (!ad.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) && !ad.Equals("Host", StringComparison.OrdinalIgnoreCase)) w.Headers[ad] = deger;
            }
            return gonder(w, Encoding.UTF8.GetBytes(govde));
        }

        public string QuickGetStr(string url)
        {
            HttpResponse r = gonder(istek(url, "GET"), null);
            return r == null ? null : r.BodyStr;
        }

        public bool Download(string url, string localPath)
        {
            try
            {
                HttpWebRequest req = istek(url, "GET");
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (Stream s = resp.GetResponseStream())
                using (FileStream f = File.Create(localPath))
                {
                    LastStatus = (int)resp.StatusCode;
                    s.CopyTo(f);
                }
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return false;
            }
        }
    }
}
