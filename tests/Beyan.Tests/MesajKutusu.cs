using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Beyan.Tests
{
    /// <summary>
    /// Runs an action that may show MessageBoxes and closes each one from a timer, keeping their
    /// texts.
    /// </summary>
    public static class MesajKutusu
    {
        public static List<string> Calistir(Action is_)
        {
            List<string> mesajlar = new List<string>();
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    mesajlar.Add(fi == null ? f.Text : (string)fi.GetValue(f));
                    f.Close();
                }
            };
            t.Start();
            try { is_(); }
            finally { t.Stop(); t.Dispose(); }
            return mesajlar;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
