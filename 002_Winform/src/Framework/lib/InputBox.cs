/*
 * Shows a modal text-entry dialog in plain, password, multi-line or date mode and returns the
 * answer through shared static fields. The four public entry points differ only in the flags they
 * pass to the private Show. That method resets Res, ResDate and DialogResult, fills the form,
 * blocks in ShowDialog and then returns Res, so the answer must be written to Res before the
 * dialog closes.
 */
using System;
using System.Windows.Forms;
using Framework;
using Framework.lib;
using Framework.pencere;

namespace Framework.lib
{
    public class InputBox
    {
        /// <summary>
        /// These results are static, so they are shared by every dialog and each call overwrites
        /// the previous answer.
        /// </summary>
        public static DateTime ResDate = DateTime.MinValue;
        public static string Res = "";
        public static DialogResult DialogResult = System.Windows.Forms.DialogResult.Cancel;
        public static string Show(string Title, string Header, string DefaultText)
        {
            return Show(Title, Header, DefaultText, false, false, false);

        }
        public static string ShowDate(string Title, string Header, string DefaultText)
        {
            return Show(Title, Header, DefaultText, false, false, true);
        }

        public static string ShowPassword(string Title, string Header, string DefaultText)
        {
            return Show(Title, Header, DefaultText, true, false, false);
        }

        public static string ShowMultiLine(string Title, string Header, string DefaultText)
        {
            return Show(Title, Header, DefaultText, false, true, false);
        }

        static String Show(string Title, string Header, string DefaultText, bool password, bool multiline, bool tarihMod)
        {
            // The reset means a dialog that closes without writing Res returns an empty string.
            InputBox.Res = "";
            ResDate = DateTime.MinValue;
            DialogResult = DialogResult.Cancel;

            FrmInputBox frm = new FrmInputBox();

            frm.lblTitle.Text = Title;
            frm.Text = Header;
            frm.txtInput.Text = DefaultText;
            frm.Multiline = multiline;

            frm.TarihMod = tarihMod;
            // In date mode the default text also goes into the form's date box.
            if (tarihMod)
                frm.txtTarih.Text = DefaultText;

            if (password)
                frm.txtInput.PasswordChar = '*';

            // ShowDialog blocks until the form closes, so Res is read only after the user has
            // finished.
            frm.ShowDialog();
            return Res;
        }
    }
}
