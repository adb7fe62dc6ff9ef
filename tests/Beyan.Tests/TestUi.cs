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
        /// <remarks>tik, when given, runs on every tick (e.g. to press a button mid-run).</remarks>
        public static List<string> Mesajlar(Action islem, DialogResult cevap = DialogResult.OK, Action tik = null)
        {
            Pencere.Durdur();
            List<string> mesajlar = new List<string>();
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                if (tik != null) tik();
                foreach (Form f in new List<Form>(EnumerableForms()))
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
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
