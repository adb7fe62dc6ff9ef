using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Beyan.Tests
{
    /// <summary>
    /// Answers the message boxes that a form's handler opens and collects their texts.
    /// </summary>
    public static class TestUi
    {
        /// <remarks>Other modal windows that the action opens (FrmHataMesaj) are closed with OK and
        /// give their title and text box; tik, when given, runs on every tick.</remarks>
        public static List<string> Mesajlar(Action islem, DialogResult cevap = DialogResult.OK, Action tik = null)
        {
            Pencere.Durdur();
            List<string> mesajlar = new List<string>();
            List<Form> acikti = new List<Form>(EnumerableForms());
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                if (tik != null) tik();
                foreach (Form f in new List<Form>(EnumerableForms()))
                {
                    if (f.DialogResult != DialogResult.None) continue;
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        if (!f.Modal || acikti.Contains(f)) continue;
                        Control[] kutu = f.Controls.Find("textBox1", true);
                        mesajlar.Add(f.Text + ": " + (kutu.Length > 0 ? kutu[0].Text : ""));
                        f.DialogResult = DialogResult.OK;
                        continue;
                    }
                    mesajlar.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = cevap;
                }
            };
            t.Start();
            try { islem(); }
            finally { t.Stop(); t.Dispose(); }
            return mesajlar;
        }

        private static IEnumerable<Form> EnumerableForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>Calls a form's non-public handler.</summary>
        public static object Cagir(object nesne, string metot, params object[] args)
        {
            return nesne.GetType().GetMethod(metot, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(nesne, args);
        }
    }
}
