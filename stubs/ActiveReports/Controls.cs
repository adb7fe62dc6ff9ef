/*
 * Stand-in for the ActiveReports report controls (ARControl, TextBox, Label, RichTextBox, Picture,
 * PageBreak and their ControlCollection): positions in inches, a DataField the report fills from
 * the current row, and the plain text each one shows, which Document and XlsExport keep.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DataDynamics.ActiveReports
{
    public enum LineStyle { Transparent, Solid, Dash, Dot, DashDot, DashDotDot }

    public enum SizeModes { Clip, Stretch, Zoom }

    public abstract class ARControl : ISupportInitialize
    {
        public ARControl()
        {
            Visible = true;
        }

        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; }
        public string DataField { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        // The value of DataField in the current row.
        internal virtual void VeriAta(object deger) { }

        // What the control shows, as plain text.
        internal virtual string Metin { get { return ""; } }
    }

    public class TextBox : ARControl
    {
        public string Text { get; set; }
        internal override void VeriAta(object deger) { Text = Convert.ToString(deger); }
        internal override string Metin { get { return Text ?? ""; } }
    }

    public class Label : ARControl
    {
        public string Text { get; set; }
        internal override void VeriAta(object deger) { Text = Convert.ToString(deger); }
        internal override string Metin { get { return Text ?? ""; } }
    }

    /// <summary>Holds text, HTML or RTF; the last one set is what the control shows.</summary>
    public class RichTextBox : ARControl
    {
        private string text = "", html, rtf;

        public bool CanShrink { get; set; }
        public Font Font { get; set; }

        /// <summary>
        /// Text here is only a plain-text reading of the HTML or RTF: tags and control words are
        /// dropped and no formatting is kept. The ActiveReports control renders the formatted
        /// content.
        /// </summary>
        public string Text
        {
            get
            {
                if (html != null) return HtmlMetin(html);
                if (rtf != null) return RtfMetin(rtf);
                return text;
            }
            set { text = value ?? ""; html = null; rtf = null; }
        }

        public string Html
        {
            get { return html; }
            set { html = value; rtf = null; }
        }

        public string RTF
        {
            get { return rtf; }
            set { rtf = value; html = null; }
        }

        internal override void VeriAta(object deger) { Text = Convert.ToString(deger); }
        internal override string Metin { get { return Text; } }

        private static string HtmlMetin(string s)
        {
            s = Regex.Replace(s, @"<\s*br\s*/?\s*>|</\s*(p|div|tr)\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</\s*t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = WebUtility.HtmlDecode(s);
            return Regex.Replace(s, @"[ \t]*\n[ \t]*", "\n").Trim();
        }

        private static string RtfMetin(string s)
        {
            Encoding kod = Encoding.GetEncoding(1254);
            StringBuilder sb = new StringBuilder();
            Stack<bool> atla = new Stack<bool>();
            bool gizli = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '{') { atla.Push(gizli); continue; }
                if (c == '}') { if (atla.Count > 0) gizli = atla.Pop(); continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\') { if (!gizli) sb.Append(c); continue; }
                if (i + 1 >= s.Length) break;
                char d = s[i + 1];
                if (d == '\\' || d == '{' || d == '}') { if (!gizli) sb.Append(d); i++; continue; }
                if (d == '\'' && i + 3 < s.Length)
                {
                    if (!gizli) sb.Append(kod.GetString(new byte[] { Convert.ToByte(s.Substring(i + 2, 2), 16) }));
                    i += 3;
                    continue;
                }
                if (d == '*') { gizli = true; i++; continue; }
                Match m = Regex.Match(s.Substring(i + 1), @"^([a-zA-Z]+)(-?\d+)? ?");
                if (!m.Success) { i++; continue; }
                string kelime = m.Groups[1].Value;
                i += m.Length;
                if (kelime == "fonttbl" || kelime == "colortbl" || kelime == "stylesheet" || kelime == "info" || kelime == "pict")
                    gizli = true;
                else if (!gizli && (kelime == "par" || kelime == "line"))
                    sb.Append('\n');
                else if (!gizli && kelime == "tab")
                    sb.Append('\t');
                else if (!gizli && kelime == "u" && m.Groups[2].Success)
                {
                    sb.Append((char)int.Parse(m.Groups[2].Value));
                    if (i + 1 < s.Length && s[i + 1] == '?') i++;
                }
            }
            return sb.ToString().Trim();
        }
    }

    public class Picture : ARControl
    {
        private Stream imageData;

        public Image Image { get; set; }
        public Color LineColor { get; set; }
        public LineStyle LineStyle { get; set; }
        public float LineWeight { get; set; }
        public SizeModes SizeMode { get; set; }

        public Stream ImageData
        {
            get { return imageData; }
            set
            {
                imageData = value;
                Image = value == null ? null : Image.FromStream(value);
            }
        }

        internal override void VeriAta(object deger)
        {
            byte[] b = deger as byte[];
            ImageData = b == null ? null : new MemoryStream(b);
        }
    }

    public class PageBreak : ARControl
    {
        public SizeF Size
        {
            get { return new SizeF(Width, Height); }
            set { Width = value.Width; Height = value.Height; }
        }
    }

    public class ControlCollection : List<ARControl>
    {
    }
}
