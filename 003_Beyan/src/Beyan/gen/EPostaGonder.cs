/*
 * Sends an e-mail through Framework.lib.SendEMail, using the SMTP server, port and credentials
 * from an EPostaParams record, and keeps the string that SendMail returns in HataMesaji.
 */
using Framework.lib;
using Sys.Lib;
using System;
using Gen.Lib;

namespace beyan.gen
{
    public class EPostaGonder
    {
        public String HataMesaji = "";

        private void Gonder(Framework.lib.pEPosta ePosta, Gen.Lib.EPostaParams epostaParams)
        {
            Framework.lib.SendEMail sendMail = new Framework.lib.SendEMail();
            sendMail.SetEMailParams(epostaParams.SmtpServer, epostaParams.Port, epostaParams.UserName, epostaParams.Password);
            HataMesaji = sendMail.SendMail(ePosta);
        }

    }
}
