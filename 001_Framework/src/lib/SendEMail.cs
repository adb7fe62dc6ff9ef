using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace Framework.lib
{
    /// <summary>
    /// One e-mail: addresses, subject, body and the paths of the files to attach.
    /// </summary>
    public class pEPosta
    {
        public string fromAdres = "";
        public string toAdres = "";
        public string bccAdres = "";
        public string subject = "";
        public string body = "";
        public bool IsBodyHtml;
        public List<string> attachments = new List<string>();
    }

    /// <summary>
    /// Sends e-mail through SMTP. Without SetEMailParams the system.net/mailSettings of the config
    /// file are used.
    /// </summary>
    public class SendEMail
    {
        private SmtpClient smtp = new SmtpClient();

        public void SetEMailParams(string smtpServer, string port, string userName, string password)
        {
            smtp.Host = smtpServer;
            if (DataUtil.zeroOrInt(port) > 0)
                smtp.Port = DataUtil.zeroOrInt(port);
            if (!string.IsNullOrEmpty(userName))
                smtp.Credentials = new NetworkCredential(userName, password);
        }

        /// <summary>
        /// Returns "" when the mail is sent, else the error text.
        /// </summary>
        public string SendMail(pEPosta ePosta)
        {
            try
            {
                using (MailMessage msg = new MailMessage())
                {
                    msg.From = new MailAddress(ePosta.fromAdres);
                    msg.To.Add(ePosta.toAdres.Replace(';', ','));
                    if (!string.IsNullOrEmpty(ePosta.bccAdres))
                        msg.Bcc.Add(ePosta.bccAdres.Replace(';', ','));
                    msg.Subject = ePosta.subject;
                    msg.Body = ePosta.body;
                    msg.IsBodyHtml = ePosta.IsBodyHtml;
                    foreach (string dosya in ePosta.attachments)
                        msg.Attachments.Add(new Attachment(dosya));
                    smtp.Send(msg);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
            }
        }
    }
}
