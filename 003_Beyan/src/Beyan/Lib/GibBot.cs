/*
 * Automates the tax declaration web service: it lists an account's declarations for a reporting
 * month and saves their PDFs to disk. Bot checks its inputs and logs in, then opens the
 * declaration query and posts one or two period searches page by page. Each result page is parsed
 * into the grid, and rows whose period is not in GecerliTarihler are dropped. PDFs are then
 * downloaded for approved rows, and the session is logged out. The shared session state is sToken,
 * which each successful response replaces and every later request posts, plus sReferrer, which
 * Login builds from it. Problems are collected as text in HataMesaj through Mesaj rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Chilkat;
using Framework.lib;
using System.IO;
using Winform.UserControls;
using System.Diagnostics;

namespace Beyan.Lib
{
    /// <summary>
    /// Token, referrer and the accepted period list live in instance fields, so two Bot runs on one
    /// instance share them.
    /// </summary>
    public class GibBot
    {
        #region Mesaj
        /// <summary>
        /// Appends with no separator or line break, so successive messages run together in
        /// HataMesaj; nothing in this class clears it.
        /// </summary>
        public void Mesaj(string msj)
        {
            HataMesaj += msj;        
        }
        #endregion

        #region findCharBetween
        /// <summary>
        /// Searches from the start of sTmp and discards the match position.
        /// </summary>
        private string findCharBetween(string sTmp, string sChr1, string sChr2, bool IncludePrefStr, bool IncludePostStr, long Count)
        {
            int Position = 0;
            return findCharBetween(ref Position, sTmp, sChr1, sChr2, IncludePrefStr, IncludePostStr, Count);
        }
        /// <summary>
        /// Returns the text between the Count-th sChr1 and the next sChr2 after it, or "" when
        /// there are fewer matches. Position is the search start, with a negative value read as 0.
        /// On success Position receives the index where that sChr1 begins; on failure it is left
        /// unchanged. The two Include flags decide whether the delimiters stay in the result.
        /// </summary>
        private string findCharBetween(ref int Position, string sTmp, string sChr1, string sChr2, bool IncludePrefStr, bool IncludePostStr, long Count)
        {
            int strIndex, offsetIndex, iOffset;
            string sRet;
            int iPrefStrCount;
            int iPostStrCount;

            if (IncludePrefStr)
                iPrefStrCount = 0;
            else                
                iPrefStrCount = sChr1.Length;

            // Including the suffix only lengthens the substring by sChr2.Length.
            if (IncludePostStr)
                iPostStrCount = sChr2.Length;
            else
                iPostStrCount = 0;


            sRet = "";
            if (Position >= 0)
                offsetIndex = Position;
            else
                offsetIndex = 0;

            iOffset = 0;
            // Count 0 and Count 1 both select the first match: starting at -1, the first hit
            // raises iOffset to 0, which equals Count 0.
            if (Count == 0)
                iOffset = -1;

            while (true)
            {
                // Each pass looks for the next sChr1 at or after offsetIndex. Matches may overlap,
                // because the next pass starts one character after the previous start, not after
                // sChr2.
                offsetIndex = sTmp.IndexOf(sChr1, offsetIndex);
                if (offsetIndex < 0)
                    break;

                // The closing delimiter is sought only after the whole opening one, so with equal
                // delimiters such as a quote the pair uses two different quotes.
                strIndex = sTmp.IndexOf(sChr2, offsetIndex + sChr1.Length);
                if (strIndex < 0)
                    break;

                iOffset++;
                // Take sChr1 = sChr2 = "'" and Count 3 on "('A','B','C')". Match 1 spans quotes
                // 1-2 and gives A, match 2 spans quotes 2-3 and gives the comma, and match 3 spans
                // quotes 3-4 and gives B. So Count 3 returns the second quoted argument.
                if (iOffset == Count)
                {
                    Position = offsetIndex;
                    // With both flags false on "x<T>abc</T>" and delimiters "<T>" and "</T>":
                    // offsetIndex is 1 and strIndex is 7. The start is 1+3=4 and the length is
                    // 7-1+0-3=3, giving "abc".
                    sRet = sTmp.Substring(offsetIndex + iPrefStrCount, strIndex - offsetIndex + iPostStrCount - iPrefStrCount);
                    break;
                }

                offsetIndex++;
            }
            return sRet;
        }
        #endregion
       
        #region Bot
        /// <summary>
        /// Runs a full query for reporting month basYil/basAy and fills grdConn with the accepted
        /// rows. Returns -2 when any credential is null or empty. Returns -1 when the folder is
        /// missing, login fails, the query throws, or logout fails. Returns 0 otherwise.
        /// </summary>
        public int Bot(ucGrid grdConn, string sUsername, string sPass1, string sPass2, int basYil, int basAy )
        {
			if( sUsername == null || sUsername == "" || sPass1 == null || sPass1 == "" || sPass2 == null || sPass2 == "" ) {
				Mesaj("Kullanıcı Adı, Parola ve Şifre boş olamaz!");
				return -2 ;
			}
            
            // The folder check uses the pdfpath app setting, while getFileName builds the actual
            // paths from AppParams.PDFPath.
            String sPath = System.Configuration.ConfigurationSettings.AppSettings["pdfpath"];
            if (!Directory.Exists(sPath))
            {
                Mesaj("PDF dosyalarını indirme klasörü " + sPath + " bulunamadı. Sorgulayabilmek için bu klasörü oluşturmanız gerekmektedir.");
                return -1;
            }
            
            
            int page    = 0;
            int iRetVal = 0;

            DateTime _dt_start = new DateTime();
            DateTime _dt_end = new DateTime();

            String sHTMLNative = "";

            // The grid is rebuilt with eleven columns, col0 to col10. Parse_HTML writes them by
            // index and the download loop reads them back by name, so both must keep the same
            // layout.
            grdConn.Columns.Clear();
            for (int i = 0; i < 11; i++)
            {
                grdConn.Columns.Add("col" + i, "col" + i);
            }
            grdConn.setRowMode();

            // Cleared so no earlier session's token or referrer is posted before Login sets new
            // ones.
            sToken    = "";
            sReferrer = "";

			// Order matters: Login, then BeyannameSorgula, then the period posts, because each
			// step posts the token the previous response returned.
			if( Login( sUsername,sPass1,sPass2) )  {
                
                try
                {
                    // Periods are searched only when opening the query screen returned a new
                    // token; the download loop below runs either way over whatever rows the grid
                    // holds.
                    if (BeyannameSorgula())
                    {
                        int _basYil = basYil;
                        int _basAy = basAy;
                        String _s1;
                        // The query covers the month before the reporting month. Example: basYil
                        // 2017 and basAy 5 give _dt_end April 2017 and _s1 "04/2017". basAy 1
                        // wraps to December of the previous year.
                        _dt_end = new DateTime(_basYil, _basAy, 1);
                        _dt_end = _dt_end.AddMonths(-1);
                        _s1 = _dt_end.Month.ToString();
                        if( _dt_end.Month < 10 ) // 01/2017
                            _s1 = "0" + _s1;
                        _s1 += "/" + _dt_end.Year;
                        // Pass 0 searches the recent period. Pass 1 applies only for basAy 3 or 4;
                        // otherwise continue moves on and skips the query.
                        for (int i = 0; i < 2; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    _dt_start = _dt_end;
                                    // Each accepted period goes into GecerliTarihler as
                                    // "start-end", and Parse_HTML drops rows whose period cell
                                    // does not match one exactly. Bot never clears the list, so
                                    // entries from earlier runs on the same instance still match.
                                    GecerliTarihler.Add(_s1 + "-" + _s1);

                                    // Example: basAy 5 gives end April, and 5 % 3 = 2, so start
                                    // moves to February. "02/2017-04/2017" is then also accepted
                                    // and the query spans February to April. basAy 3 or 6 keeps a
                                    // single-month query.
                                    if (_basAy % 3 != 0) // MUHSGK-MUH2 dönemlerinde alttakiler de ekleniyor
                                    {
                                        _dt_start = _dt_end.AddMonths(-2);
                                        GecerliTarihler.Add(_dt_start.Month.ToString("00") + "/" + _dt_start.Year + "-" + _s1);
                                    }
                                    break;
                                case 1:
                                    // Yıl başı yakalanıyor
                                    if (_basAy == 3 || _basAy == 4)
                                    {
                                        // For basAy 3 or 4 the whole previous calendar year is
                                        // also queried and accepted, e.g. "01/2016-12/2016" when
                                        // basYil is 2017.
                                        _dt_start = new DateTime(_basYil - 1, 01, 1);
                                        _dt_end = new DateTime(_basYil - 1, 12, 1);

                                        String sDonem = "01/" + (_basYil - 1) + "-12/" + (_basYil - 1);
                                        GecerliTarihler.Add(sDonem);
                                    }
                                    else
                                        continue;
                                    break;
                            }
                            
                            // Page 0 asks for the first page. GetNextPageNum returns either 0,
                            // which ends the loop, or the number to post as pageNo on the next
                            // pass.
                            page = 0;
                            do
                            {
                                // A failed post ends paging for this pass only. sHTMLNative keeps
                                // the last good page, which is not parsed again.
                                if (!BeyannameSorgula_DonemPost(page, _dt_start, _dt_end, ref sHTMLNative))
                                    break;

                                Parse_HTML(sHTMLNative, grdConn);
                                page = GetNextPageNum(sHTMLNative);

                            } while (page != 0);
                        }
                    }

                    // The loop stops before the last grid row, matching Parse_HTML, which places
                    // each new data row at Rows.Count - 2.
                    for (int i = 0; i < grdConn.Rows.Count - 1; i++)
                    {
                        string sDurum = grdConn.GetValue(i, "col10");
                        // Only rows whose status cell reads exactly "Onaylandı" get PDFs.
                        if (sDurum != "Onaylandı")
                            continue;

                        String sUnvan = grdConn.GetValue(i, "col7");
                        sUnvan = sUnvan.Replace("...", "");
                        String sBeyanTipi = grdConn.GetValue(i, "col4");
                        String sVergiNo = grdConn.GetValue(i, "col5");
                        String beyan_ID = grdConn.GetValue(i, 1);
                        String tahak_ID = grdConn.GetValue(i, 2);

                        String sBeyanTipi2 = sBeyanTipi;

                        String sDonem = grdConn.GetValue(i, "col9");
                        // MUH is split by the shape of the period. "04/2017-04/2017" has equal
                        // 7-character halves, so it becomes MUH1; "02/2017-04/2017" differs, so it
                        // becomes MUH3. The substrings assume the 15-character form.
                        if (sBeyanTipi == "MUH")
                        {
                            if (sDonem.Substring(0, 7) == sDonem.Substring(8, 7))
                                sBeyanTipi2 = "MUH1";
                            else
                                sBeyanTipi2 = "MUH3";
                        }

                        // getFileName also creates the name and type folders. It returns a base
                        // path without extension, which downloadPDF completes.
                        String _sPath = getFileName(sUnvan, sBeyanTipi2, sVergiNo, beyan_ID, basYil.ToString(), basAy.ToString());
                        downloadPDF(sPath, beyan_ID, "", "B", _sPath);

                        // An empty accrual id means the row had no accrual call, so only the
                        // declaration PDF is fetched.
                        if (tahak_ID != "")
                            downloadPDF(sPath, beyan_ID, tahak_ID, "T", _sPath);
                    }
                }
                catch(Exception)
                {
                    // Exceptions from parsing, paths or downloads end up here, and the finally
                    // block still logs out.
                    Mesaj("Sorgu yapılamadı");
                    iRetVal = -1;
                }
                finally
                {
                    // Logout runs whenever login succeeded, even after an exception, and a failed
                    // logout changes the result to -1.
                    if (Logout())
                    {
                        Mesaj("logout ok ");
                    }
                    else
                    {
                        iRetVal = -1;
                        Mesaj("logout HATA");
                    }
                }
            }
			else
			{
				Mesaj("Login olunamadı!");
                iRetVal = -1;
                // Returns before the logout block, since no session was opened.
                return iRetVal;
			}
			return iRetVal ;
        }
        #endregion
        
        #region TConn
        /// <summary>
        /// Accepted "MM/YYYY-MM/YYYY" period strings. Bot adds to this list and Parse_HTML keeps
        /// only rows matching one of them.
        /// </summary>
        public List<string> GecerliTarihler = new List<string>();
        public string HataMesaj = "";
        /// <summary>
        /// Session token. Login sets it, each successful query response replaces it, and it is
        /// posted in every request and PDF URL. A successful logout clears it.
        /// </summary>
        private string sToken        = "";
        /// <summary>
        /// Referer value built at login from the token at that time; later requests send it
        /// unchanged while sToken rotates.
        /// </summary>
        private string sReferrer     = "";
        /// <summary>
        /// Text of the CHANGEPWD element from the login response, compared with "TRUE".
        /// </summary>
        private string sChangePWD    = "";

        /// <summary>
        /// Builds the _dc query value: milliseconds from 1970-01-01 to local now minus two hours,
        /// printed without decimals, so each request URL differs.
        /// </summary>
        private String getDC()
        {
            DateTime _dt1 = new DateTime(1970, 1, 1);
            DateTime _dt2 = DateTime.Now.AddHours(-2);

            TimeSpan _ts = _dt2.Subtract(_dt1);
            return _ts.TotalMilliseconds.ToString("0");
        }
        /// <summary>
        /// Posts the credentials as a form. Login succeeds only on a 200 response whose text holds
        /// a TOKEN element. A 302 is followed with a GET but never sets success, and any other
        /// status reports "HATA".
        /// </summary>
        private bool Login(string sUsername, string sPass1, string sPass2)
        {
            bool bRetVal = false;

            string strTemp;

            Chilkat.Http pht = new Chilkat.Http();
            
            Chilkat.HttpRequest req = new Chilkat.HttpRequest();
            Chilkat.HttpResponse Resp = null;
            string strPage;

            bool success = pht.UnlockComponent("CHILKAT-UNLOCK-CODE");
            if (success != true)  { 
				Mesaj(pht.LastErrorText);
                return false;
            }
            // Cookies are kept in memory for this Http object.
            pht.CookieDir = "memory";
            pht.SaveCookies = true;
            pht.SendCookies = true;
            pht.SessionLogFilename = "";

            req.UsePost();
            req.Path = "/eyeks?_dc=" + getDC();
            req.AddParam("username", sUsername);
            req.AddParam("password2", sPass2);
            req.AddParam("password1", sPass1);
            req.AddParam("eyekscommand", "ajaxlogin");
            req.AddParam("redirectionpath", "context1");

            pht.Accept = "*/*";
            pht.AcceptLanguage = "tr";
            pht.AcceptCharset = "1254";
            pht.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.2)";
            pht.AllowGzip = false;
            pht.AutoAddHostHeader = true;
            // Redirects are not followed automatically, so a 302 can be told apart from the 200
            // that carries the token.
            pht.FollowRedirects = false;
            Resp = pht.SynchronousRequest("https://ebeyanname.gib.gov.tr", 443, true, req);

            if (Resp == null)
            {
                Mesaj(pht.LastErrorText);
            }
            else
            {
                if (Resp.StatusCode == 302)
                {
                    pht.FollowRedirects = true;
                    strPage = pht.QuickGetStr("https://ebeyanname.gib.gov.tr" + Resp.GetHeaderField("Location"));
                    if (pht.LastStatus != 200)
                    {
                        Mesaj(pht.LastErrorText);
                        return false;
                    }
                }
                else if (Resp.StatusCode == 200)
                {
                    // The status line and headers are joined to the body so the tag searches run
                    // over the whole response text.
                    strPage = Resp.StatusLine + "\r\n" + Resp.Header + "\r\n\r\n" + Resp.BodyStr;
                    sToken = findCharBetween(strPage, "<TOKEN>", "</TOKEN>", false, false, 1);
                    
                    if (sToken != "")
                    {
                        bRetVal = true;
                        sReferrer = "https://ebeyanname.gib.gov.tr/dispatch?cmd=LOGIN&TOKEN=" + sToken;
                        sChangePWD = findCharBetween(strPage, "<CHANGEPWD>", "</CHANGEPWD>", false, false, 1);
                        if (sChangePWD == "TRUE")
                        {
                            Mesaj("Şifrenizi değiştirmeniz söyleniyor");
                            // With the flag TRUE the referrer carries it too, so later requests
                            // send that login URL as Referer.
                            sReferrer = "https://ebeyanname.gib.gov.tr/dispatch?cmd=LOGIN&TOKEN=" + sToken + "&CHANGEPWD=" + sChangePWD;
                        }
                    }
                    else
                    {
                        // On failure the ERROR element's text is reported, and the referrer is
                        // rebuilt from the token, which is empty at this point.
                        strTemp = findCharBetween(strPage, "<ERROR>", "</ERROR>", false, false, 0);
                        Mesaj(strTemp);
                        sReferrer = "https://ebeyanname.gib.gov.tr/dispatch?cmd=LOGIN&TOKEN=" + sToken + "&CHANGEPWD=" + sChangePWD;
                        sToken = "";
                    }
                }
                else Mesaj("HATA");
            }

            return bRetVal;
        }
        /// <summary>
        /// Posts the logout command with the current token as one raw MIME message: header lines, a
        /// blank line, then the form body.
        /// </summary>
        private bool Logout()
        {
            bool bRetVal = false;

            String sUrl = "https://ebeyanname.gib.gov.tr/eyeks?_dc=" + getDC();
            
            string strTemp, sPostData;

            Chilkat.Http pht = new Chilkat.Http();
            bool success = pht.UnlockComponent("CHILKAT-UNLOCK-CODE");
            if (success != true)
            {
                Mesaj(pht.LastErrorText);
                return false;
            }

            Chilkat.HttpResponse Resp = null;
            string strPage;

            pht.CookieDir = "memory";
            pht.SaveCookies = true;
            pht.SendCookies = false;
            pht.SessionLogFilename = "";
            if (AppParams.DebugMode)
            {
                pht.DebugLogFilePath = AppParams.DebugFile;
            }

            sPostData = "";
            sPostData += "Accept: */*\r\n";
            sPostData += "Accept-Language: tr\r\n";
            sPostData += "Referer: " + sReferrer  + "\r\n";
            sPostData += "x-requested-with: XMLHttpRequest\r\n";
            sPostData += "Content-Type: application/x-www-form-urlencoded; charset=UTF-8\r\n";

            sPostData += "UA-CPU: x86\r\n";
            sPostData += "Proxy-Connection: Keep-Alive\r\n";
            sPostData += "User-Agent: Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR ;3.5.30729; InfoPath.2)\r\n";
            sPostData += "Host: ebeyanname.gib.gov.tr\r\n";
            // Content-Length is the body's character count, which equals its byte count while the
            // body stays ASCII.
            sPostData += "Content-Length: " + ("eyekscommand=ajaxlogout&redirectionpath=context1&TOKEN=" + sToken).Length + "\r\n";
            sPostData += "Pragma: no-cache\r\n";
            sPostData += "\r\n";

            sPostData += "eyekscommand=ajaxlogout&redirectionpath=context1&TOKEN=" + sToken;
            Resp = pht.PostMime(sUrl, sPostData);
            if (Resp == null)
            {
                Mesaj(pht.LastErrorText);
            }
            else
            {
                if (Resp.StatusCode == 302)
                {
                    pht.FollowRedirects = true;
                    strPage = pht.QuickGetStr("https://ebeyanname.gib.gov.tr" + Resp.GetHeaderField("Location"));
                    if (pht.LastStatus != 200)
                    {
                        Mesaj(pht.LastErrorText);
                        return false;
                    }
                }
                else if (Resp.StatusCode == 200)
                {
                    strPage = Resp.StatusLine + "\r\n" + Resp.Header + "\r\n\r\n" + Resp.BodyStr;
                    
                    // First checks that the result element exists, delimiters included; if it is
                    // absent, the code calls Debugger.Break instead of reporting.
                    strTemp = findCharBetween(strPage, "<AJAXLOGOUTRESULT>", "</AJAXLOGOUTRESULT>", true, true, 0);
                    if (strTemp == "") System.Diagnostics.Debugger.Break();
                    else
                    {
                        // An empty element means the logout was accepted; only then are token and
                        // referrer cleared and true returned.
                        strTemp = findCharBetween(strPage, "<AJAXLOGOUTRESULT>", "</AJAXLOGOUTRESULT>", false, false, 0);

                        if (strTemp == "")
                        {
                            bRetVal = true;
                            sToken = "";
                            sReferrer = "";
                        }
                        else
                            Mesaj("LOGOUT :" + findCharBetween(strPage, "<AJAXLOGOUTRESULT>", "</AJAXLOGOUTRESULT>", true, true, 0));
                    }

                    // Server and service errors are reported whatever the logout result.
                    strTemp = findCharBetween(strPage, "<SERVERERROR>", "</SERVERERROR>", false, false, 0);
                    if (strTemp != "")
                        Mesaj("SERVERERROR :" + strTemp);

                    strTemp = findCharBetween(strPage, "<EYEKSERROR>", "</EYEKSERROR>", false, false, 0);
                    if (strTemp != "")
                        Mesaj("EYEKSERROR :" + strTemp);
                }
                else
                {
                    Mesaj("LOGOUT Status : " + Resp.StatusCode.ToString());
                }
            }
            return bRetVal;
        }

        //--------------------------------------
        
        private bool BeyannameSorgula()
        {
            // Opens the declaration query screen by posting BEYANNAMESORGU with the login token.
            // It succeeds only if the 200 response carries a new TOKEN, which replaces sToken for
            // the period posts.
            bool bRetVal = false;

            String sUrl = "https://ebeyanname.gib.gov.tr/dispatch?_dc=" + getDC();
            
            string strTemp, sPostData;

            Chilkat.Http pht = new Chilkat.Http();
            bool success = pht.UnlockComponent("CHILKAT-UNLOCK-CODE");
            if (success != true)
            {
                Mesaj(pht.LastErrorText);
                return false;
            }

            Chilkat.HttpResponse Resp = null;
            string strPage="";

            pht.CookieDir = "memory";
            pht.SaveCookies = true;
            // Cookies are not sent; the session travels in the TOKEN form field and the Referer
            // header.
            pht.SendCookies = false;
            pht.SessionLogFilename = "";
            if (AppParams.DebugMode)
            {
                pht.DebugLogFilePath = AppParams.DebugFile;
            }

            sPostData = "";
            sPostData += "Accept: */*\r\n";
            sPostData += "Accept-Language: tr\r\n";
            sPostData += "Referer: " + sReferrer + "\r\n";
            sPostData += "x-requested-with: XMLHttpRequest\r\n";
            sPostData += "Content-Type: application/x-www-form-urlencoded; charset=UTF-8\r\n";

            sPostData += "UA-CPU: x86\r\n";
            sPostData += "Proxy-Connection: Keep-Alive\r\n";
            sPostData += "User-Agent: Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.2)\r\n";
            sPostData += "Host: ebeyanname.gib.gov.tr\r\n";
            sPostData += "Content-Length: " + ("cmd=BEYANNAMESORGU&TOKEN=" + sToken).Length + "\r\n";
            sPostData += "Pragma: no-cache\r\n";
            sPostData += "\r\n";

            sPostData += "cmd=BEYANNAMESORGU&TOKEN=" + sToken;
            Resp = pht.PostMime(sUrl, sPostData);

            
            if (Resp == null)
            {
                Mesaj(pht.LastErrorText);
            }
            else
            {
                if (Resp.StatusCode == 302)
                {
                    pht.FollowRedirects = true;
                    strPage = pht.QuickGetStr("https://ebeyanname.gib.gov.tr" + Resp.GetHeaderField("Location"));
                    if (pht.LastStatus != 200)
                    {
                        Mesaj(pht.LastErrorText);
                        return false;
                    }
                }
                else if (Resp.StatusCode == 200)
                {
                    strPage = Resp.StatusLine + "\r\n" + Resp.Header + "\r\n\r\n" + Resp.BodyStr;

                    strTemp = findCharBetween(strPage, "<TOKEN>", "</TOKEN>", false, false, 0);
                    if (strTemp != "")
                    {
                        bRetVal = true;
                        sToken = strTemp;
                    }

                    strTemp = findCharBetween(strPage, "<SERVERERROR>", "</SERVERERROR>", false, false, 0);
                    if (strTemp != "")
                        Mesaj("SERVERERROR :" + strTemp);

                    strTemp = findCharBetween(strPage, "<EYEKSERROR>", "</EYEKSERROR>", false, false, 0);
                    if (strTemp != "")
                        Mesaj("EYEKSERROR :" + strTemp);
                }
                else
                {
                    Mesaj("Status : " + Resp.StatusCode.ToString());
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Posts one page of the declaration list for the month range sDonem1 to sDonem2. On
        /// success it stores the rotated token and returns the full response text through sHTML. A
        /// missing TOKEN, a redirect or any other status gives false and leaves sHTML unchanged.
        /// </summary>
        private bool BeyannameSorgula_DonemPost(int Sayfa, DateTime sDonem1, DateTime sDonem2, ref String sHTML)
        {
            String sPageNo = "";
            bool bRetVal = false;

            String sUrl = "https://ebeyanname.gib.gov.tr/dispatch?_dc=" + getDC();
            
            string strTemp, sTokenTemp, sPostData;

            Chilkat.Http pht = new Chilkat.Http();
            bool success = pht.UnlockComponent("CHILKAT-UNLOCK-CODE");
            if (success != true)
            {
                Mesaj(pht.LastErrorText);
                return false;
            }

            Chilkat.HttpResponse Resp = null;
            string strPage = "";

            pht.CookieDir = "memory";
            pht.SaveCookies = true;
            pht.SendCookies = false;
            pht.SessionLogFilename = "";
            if (AppParams.DebugMode)
            {
                pht.DebugLogFilePath = AppParams.DebugFile;
            }

            // Pages 0 and 1 both leave out pageNo, so both fetch the first page; from 2 on the
            // number is sent.
            if (Sayfa >= 2)
                sPageNo = "&pageNo=" + Sayfa.ToString();
            else
                sPageNo = "";

            // Months are sent without padding, e.g. donemBasAy=2 for February, and the token comes
            // last.
            String sBody = "cmd=BEYANNAMELISTESI&sorguTipiP=1" + 
                                "&donemBasYil=" + sDonem1.Year + 
                                "&donemBasAy=" + sDonem1.Month +
                                "&donemBitYil=" + sDonem2.Year + 
                                "&donemBitAy=" + sDonem2.Month + 
                                sPageNo + 
                                "&TOKEN=" + sToken;
            sPostData = "";
            sPostData += "Accept: */*\r\n";
            sPostData += "Accept-Language: tr\r\n";
            sPostData += "Referer: " + sReferrer + "\r\n";
            sPostData += "x-requested-with: XMLHttpRequest\r\n";
            sPostData += "Content-Type: application/x-www-form-urlencoded; charset=UTF-8\r\n";

            sPostData += "UA-CPU: x86\r\n";
            sPostData += "Proxy-Connection: Keep-Alive\r\n";
            sPostData += "User-Agent: Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.2)\r\n";
            sPostData += "Host: ebeyanname.gib.gov.tr\r\n";
            sPostData += "Content-Length: " + sBody.Length + "\r\n";
            sPostData += "Pragma: no-cache\r\n";
            sPostData += "\r\n";

            sPostData += sBody;

            pht.ConnectTimeout = 30;
            // At most two attempts, with Util.Pause(200) between them. Only a null response
            // triggers a retry; an error status does not.
            for (int tryCount = 1; tryCount < 3; tryCount++)
            {
                Resp = pht.PostMime(sUrl, sPostData);
                if (Resp != null) break;
                Util.Pause(200);
            }

            if (Resp == null)
            {
                Mesaj(pht.LastErrorText);
            }
            else
            {
                if (Resp.StatusCode == 302)
                {
                    pht.FollowRedirects = true;
                    strPage = pht.QuickGetStr("https://ebeyanname.gib.gov.tr" + Resp.GetHeaderField("Location"));
                    if (pht.LastStatus != 200)
                    {
                        Mesaj(pht.LastErrorText);
                        return false;
                    }
                }
                else if (Resp.StatusCode == 200)
                {
                    strPage = Resp.StatusLine + "\r\n" + Resp.Header + "\r\n\r\n" + Resp.BodyStr;

                    sTokenTemp = findCharBetween(strPage, "<TOKEN>", "</TOKEN>", false, false, 0);
                    if (sTokenTemp != "")
                    {
                        bRetVal = true;
                        sToken = sTokenTemp;
                        // sHTML includes the status line and headers, and Parse_HTML and
                        // GetNextPageNum search it as plain text.
                        sHTML = strPage;
                    }

                    strTemp = findCharBetween(strPage, "<SERVERERROR>", "</SERVERERROR>", false, false, 0);
                    if (strTemp != "")
                        Mesaj("SERVERERROR :" + strTemp);

                    strTemp = findCharBetween(strPage, "<EYEKSERROR>", "</EYEKSERROR>", false, false, 0);
                    if (strTemp != "")
                        Mesaj("EYEKSERROR :" + strTemp);
                }
                else
                {
                    Mesaj("Status : " + Resp.StatusCode.ToString());
                }
            }
            return bRetVal;
        }
        //--------------------------------------
        #endregion

        #region Pdf
        private bool downloadPDF(string folder, string beyan_ID, string tahak_ID, string Beyan_Tahak, string Filename)
        {
            string sURL;
            // "B" selects the declaration image; any other value selects the accrual image, which
            // also needs tahak_ID. Both URLs carry the current sToken.
            if (Beyan_Tahak == "B")
            {
                Filename += "_B.pdf";
                sURL = "https://ebeyanname.gib.gov.tr/dispatch?cmd=IMAJ&subcmd=BEYANNAMEGORUNTULE&TOKEN=" + sToken + "&beyannameOid=" + beyan_ID + "&inline=true";
            }
            else
            {
                Filename += "_T.pdf";
                sURL = "https://ebeyanname.gib.gov.tr/dispatch?cmd=IMAJ&subcmd=TAHAKKUKGORUNTULE&TOKEN=" + sToken + "&beyannameOid=" + beyan_ID + "&tahakkukOid=" + tahak_ID + "&inline=true";
            }

            // An existing file returns true at once, so reruns skip PDFs already on disk.
            if (File.Exists(Filename))
            {
                return true;
            }
            
            bool retVal = false;

            Chilkat.Http pht = new Chilkat.Http();
            bool success = pht.UnlockComponent("CHILKAT-UNLOCK-CODE");
            if (success != true)
            {
                Mesaj(pht.LastErrorText);
                return false;
            }

            pht.CookieDir = "memory";
            pht.SaveCookies = true;
            pht.SendCookies = false;

            // bağlantı hatalarından etkilenilmemesi için 3 kez
            for (int i = 0; i < 3; i++) 
            {
                pht.AcceptLanguage = "tr";
                pht.AcceptCharset = "1254";
                pht.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.2)";
                pht.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-powerpoint, application/vnd.ms-excel, application/msword, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, */*";
                pht.AllowGzip = true;
                pht.AutoAddHostHeader = true;
                // Download saves the response to Filename. There are up to three attempts with no
                // pause, stopping at the first success.
                retVal = pht.Download(sURL, Filename);
                if (retVal == true) break;
            }

                return retVal;
        }


        public static string getFileName(String unvan, String beyanTipi, String vergiNo, String beyan_ID, String basYil, String basAy)
        {
            string sPath = AppParams.PDFPath;

            // Adds a trailing backslash when missing, so the folder names join directly.
            if (sPath.Substring(sPath.Length - 1, 1) != "\\")
            {
                sPath += "\\";
            }

            // "..." is stripped before cleaning, as Bot already does, so both callers end up with
            // the same name.
            unvan = dosyaAdiDuzenle(unvan.Replace("...", ""));
            beyanTipi = dosyaAdiDuzenle(beyanTipi);
            vergiNo = dosyaAdiDuzenle(vergiNo);
            beyan_ID = dosyaAdiDuzenle(beyan_ID.Trim());
            // Single-digit months are padded, so "5" becomes "05" and names sort by year and
            // month.
            if (basAy.Length == 1) basAy = "0" + basAy;
            String basYilAy = basYil + basAy;
            String path0 = sPath + unvan + "_" + vergiNo;
            if (!System.IO.Directory.Exists(path0))
            {
                System.IO.Directory.CreateDirectory(path0);
            }
            path0 += @"\" + beyanTipi;

            if (!System.IO.Directory.Exists(path0))
            {
                System.IO.Directory.CreateDirectory(path0);
            }
            path0 = path0 +@"\"+ basYilAy + "_" + unvan + "_" + vergiNo + "_" + beyanTipi + "_" + beyan_ID;
            return path0;
        }

        /// <summary>
        /// Replaces each character that Path reports as invalid in file names with '_'. A name made
        /// only of dots and spaces, such as "..", has its dots turned into underscores ("__"), so
        /// it cannot refer to the current or parent folder.
        /// </summary>
        private static string dosyaAdiDuzenle(string s)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                s = s.Replace(c, '_');
            if (s.Trim('.', ' ') == "")
                s = s.Replace('.', '_');
            return s;
        }
        #endregion Pdf

        #region Standard Functions
        //
        private string CrLfTemizle(string str)
        {
            // Removes line breaks, trims, then deletes "&nbsp;". Because trimming runs first, "A
            // &nbsp;" ends as "A " with a trailing space.
            str = str.Replace("\r", "");
            str = str.Replace("\n", "");
            str = str.Trim();
            str = str.Replace("&nbsp;", "");
            return str;
        }
        private string HucreKes(ref string sSatir)
        {
            // Takes the first remaining td cell, tags included, and removes its text from sSatir,
            // so repeated calls walk the cells from left to right.
            string sHucre = findCharBetween(sSatir, "<td", "</td>", true, true, 0);
            sSatir = sSatir.Replace(sHucre, "");
            return sHucre;
        }
        //
        private void Parse_HTML(string sHTMLNative, ucGrid grdConn)
        {
            // Walks every row of the form <tr id=...>...</tr> in the page and appends a grid row
            // for each. It fills the row cell by cell and removes it again when its period is not
            // accepted. Once no row is left, it resizes the columns and returns.
            string strXXX, s, sSatir, sHucre;
            int offset = 0;
            int iRow;

            while (true)
            {
                // offset holds the start of the last row found, and the increment at the end of
                // the loop makes the next search begin just past it.
                s = findCharBetween(ref offset, sHTMLNative, "<tr id=", "</tr>", true, true, 0);
                if (s == "")
                {
                    grdConn.AutoResizeColumns();
                    return;
                }

                sSatir = s;
                grdConn.Rows.Add();
                // After Add, the new data row sits at Count - 2; the last grid row is kept out of
                // the data.
                iRow = grdConn.Rows.Count - 2;
                grdConn.SetValue(iRow, 0, iRow.ToString());

                strXXX = findCharBetween(sSatir, "tr id=\"", "\"", false, false, 0);
                // The tr id value loses its first three characters, and the rest is the
                // declaration id used in PDF URLs. An id shorter than three characters throws
                // here.
                grdConn.SetValue(iRow, 1, CrLfTemizle(strXXX.Substring(3)));

                // The first title attribute anywhere in the row goes to column 3.
                strXXX = findCharBetween(s, "title=\"", "\">", false, false, 0);
                grdConn.SetValue(iRow, 3, CrLfTemizle(strXXX));

                // ilk hücre atlanıyor
                HucreKes(ref sSatir);

                // Cell order fixes the columns. Bot later reads columns 4, 5, 7, 9 and 10 as type,
                // vergiNo, unvan, period and status.
                sHucre = HucreKes(ref sSatir);
                grdConn.SetValue(iRow, 4, CrLfTemizle(findCharBetween(sHucre, ">", "<", false, false, 0)));

                sHucre = HucreKes(ref sSatir);
                grdConn.SetValue(iRow, 5, CrLfTemizle(findCharBetween(sHucre, ">", "<", false, false, 0)));

                sHucre = HucreKes(ref sSatir);
                grdConn.SetValue(iRow, 6, CrLfTemizle(findCharBetween(sHucre, "title=\"", "\">", false, false, 0)));
                grdConn.SetValue(iRow, 7, CrLfTemizle(findCharBetween(sHucre, ">", "<", false, false, 0)));

                sHucre = HucreKes(ref sSatir);
                grdConn.SetValue(iRow, 8, CrLfTemizle(findCharBetween(sHucre, ">", "<", false, false, 0)));

                sHucre = HucreKes(ref sSatir);
                String donemTemiz = CrLfTemizle(findCharBetween(sHucre, ">", "<", false, false, 0));
                grdConn.SetValue(iRow, 9, donemTemiz);

                sHucre = HucreKes(ref sSatir);
                // The status text follows a self-closing tag inside the cell, so the search starts
                // after "/>".
                grdConn.SetValue(iRow, 10, CrLfTemizle(findCharBetween(sHucre, "/>", "<", false, false, 0)));

                // The accrual id is the Count 3 match inside the tahakkukGoruntule(...) call,
                // which is its second quoted argument. Rows without that call leave column 2
                // unset.
                sHucre = findCharBetween(sSatir, "tahakkukGoruntule(", ")", true, true, 0);
                if (sHucre.Length > 0)
                {
                    strXXX = findCharBetween(sHucre, "'", "'", false, false, 3);
                    grdConn.SetValue(iRow, 2, CrLfTemizle(strXXX));
                }

                // Filtering happens after the row is filled. After a removal, the next row added
                // takes the same Count - 2 index.
                if (!donemUygunmu(donemTemiz))
                {
                    grdConn.Rows.RemoveAt(iRow);
                }

                offset++;
            }
        }
        /// <summary>
        /// Exact, case-sensitive comparison with each accepted period string.
        /// </summary>
        private bool donemUygunmu(String donem)
        {
            for (int i = 0; i < GecerliTarihler.Count; i++)
            {
                if (donem == GecerliTarihler[i])
                    return true;
            }
            return false;
        }
        #endregion Standard Functions

        #region GetNextPageNum
        /// <summary>
        /// Reads the next-page button and returns the page number to request next, or 0 to stop.
        /// Example: if the text between "'nextPage'," and ",'cmd=BEYANNAMELISTESI" is "1,20", "1"
        /// is taken and 2 is returned. A 0 or non-numeric value reports "HATA" and returns 0.
        /// </summary>
        private int GetNextPageNum(string sHTMLNative)
        {
            int retVal = 0;
            String buttonSatir;
            String strTemp;

            String strPage = sHTMLNative;

            buttonSatir = findCharBetween(strPage, "digerSayfayaGecis(this.form,'nextPage'", "/>", true, false, 0);

            if (buttonSatir == "") 
                return 0;
            
            
            strTemp = findCharBetween(buttonSatir, "'nextPage',", ",'cmd=BEYANNAMELISTESI",  false, false, 0);
            if (strTemp == "")
                return 0;

            // Prefixing "@" gives a known start, so the value before the first comma is taken;
            // with no comma after it the result is empty.
            String sPageNum = findCharBetween("@" + strTemp, "@", ",", false, false, 0);
            if (Util.isNumeric(sPageNum))
            {
                if (Convert.ToInt16(sPageNum) == 0)
                    Mesaj("HATA");
                else
                    retVal = Convert.ToInt16(sPageNum) + 1;
            }
            else
                Mesaj("HATA");

            return retVal;
        }
        #endregion
    }
}
