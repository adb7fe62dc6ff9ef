/*
 * Builds a report of rows of colored cells, one row per entity keyed by VergiNo or TCKimlikNo and
 * one cell per BeyanTip code. BeyanTipleriAta stores the code list. Init turns a table into rows
 * that each hold a red cell for every expected code. Rapor then walks the rows of a supplied grid,
 * matches each to a row by number, and recolors or adds cells. Satirlar is shared state that Init
 * fills and Rapor extends. Init must run before Rapor, and BeyanTipleriAta must also run first so
 * that numbers missing from the table get their expected cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace Beyan.Lib
{
    public class GibRapor
    {
        /// <summary>
        /// Holds one entry per MKL_ID group from Init, followed by rows HucreAta adds for numbers
        /// it could not find. SatirBul and KolonBul work with indexes into this list.
        /// </summary>
        public List<GibRaporSatir> Satirlar = new List<GibRaporSatir>();
        /// <summary>
        /// Codes given to each row HucreAta creates, with one red cell per code.
        /// </summary>
        public List<string> BeyanTipleri = new List<string>();

        /// <summary>
        /// Set by Rapor and read by donemUygunmu, so it stays null until Rapor runs.
        /// </summary>
        List<string> gecerliTarihler = null;

        /// <summary>
        /// Replaces the code list rather than appending to it, taking VK_KOD from each table row in
        /// order.
        /// </summary>
        public void BeyanTipleriAta(Framework.lib.dataTable dt)
        {
            BeyanTipleri.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                BeyanTipleri.Add(dt.getStr(i, "VK_KOD"));
            }
        }

        /// <summary>
        /// Rows must arrive grouped by MKL_ID, because a new GibRaporSatir starts only when MKL_ID
        /// differs from the previous row. For example, ids 5, 5, 7 give two rows, the first with
        /// two cells, while 5, 7, 5 give three rows.
        /// </summary>
        public void Init(Framework.lib.dataTable dt)
        {
            int vkIdEski = 0;
            int gibRow = -1;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int vkId = dt.getInt(i, "MKL_ID");
                if (vkIdEski != vkId)
                {
                    gibRow++;
                    GibRaporSatir k = new GibRaporSatir();
                    k.VergiNo = dt.getStr(i, "MKL_VD_NO");
                    k.MukellefUnvan = dt.getStr(i, "MKL_UNVAN");
                    k.TCKimlikNo = dt.getStr(i, "MKL_TC_KIMLIK_NO");
                    k.MuhtasarTip = (MUHTASAR_TIP)dt.getInt(i, "SOZ_MUHTASAR_TIP");
                    k.DefterTutmaTuru = (DEFTER_TUTMA_TURU)dt.getInt(i, "SOZ_DEFTER_TUTMA_TURU");
                    Satirlar.Add(k);

                }

                // Runs for every table row, including the first row of a group, so a report row
                // gets one red cell per table row.
                Satirlar[gibRow].HucreEkle(dt, i);

                vkIdEski = vkId;

            }
        }

        /// <summary>
        /// First pass: grid rows whose col9 equals one of GecerliTarihler are merged into Satirlar
        /// through HucreAta, and all other grid rows are ignored.
        /// </summary>
        public void Rapor(Winform.UserControls.ucGrid grdGIBdenGelenler, List<string> GecerliTarihler)
        {
            gecerliTarihler = GecerliTarihler;

            for (int i = 0; i < grdGIBdenGelenler.Rows.Count; i++)
            {
                string beyanTip = grdGIBdenGelenler.GetValue(i, "col4");
                string vergiNo = grdGIBdenGelenler.GetValue(i, "col5");
                string unvan = grdGIBdenGelenler.GetValue(i, "col6");

                // When col6 is blank after trimming, col7 supplies the name instead.
                if (unvan.Trim() == "")
                {
                    unvan = grdGIBdenGelenler.GetValue(i, "col7");
                }

                string onayDurum = grdGIBdenGelenler.GetValue(i, "col10");
                string dosya1 = grdGIBdenGelenler.GetValue(i, "col1");
                string dosya2 = grdGIBdenGelenler.GetValue(i, "col2");
                string donem = grdGIBdenGelenler.GetValue(i, "col9");
                if (donemUygunmu(donem))
                {
                    HucreAta(grdGIBdenGelenler, vergiNo, unvan, beyanTip, onayDurum, dosya1, dosya2);
                }
            }

            // Second pass: runs after all grid rows are merged, so its white overrides any color
            // HucreAta set.
            for (int i = 0; i < Satirlar.Count; i++)
            {
                GibRaporSatir k = Satirlar[i];

                // Rows created by HucreAta keep the default BILANCO, so this step skips them. It
                // only forces FORMBA and FORMBS cells, created if missing, to white on Init rows
                // of another type.
                if (k.DefterTutmaTuru != DEFTER_TUTMA_TURU.BILANCO)
                {
                    GibRaporHucre g = k.HucreBul("FORMBA");
                    if (g == null)
                    {
                        g = new GibRaporHucre();
                        g.BeyanTip = "FORMBA";
                        k.Kolonlar.Add(g);
                    }
                    g.Renk = Color.White;

                    g = k.HucreBul("FORMBS");
                    if (g == null)
                    {
                        g = new GibRaporHucre();
                        g.BeyanTip = "FORMBS";
                        k.Kolonlar.Add(g);
                    }
                    g.Renk = Color.White;
                }

                // In rows added for unlisted numbers, red cells came from HucrelerEkle rather than
                // the table, so they are cleared to white; blue cells stay.
                if (k.MukellefListesindeKayitliDegil)
                {
                    for (int j = 0; j < k.Kolonlar.Count; j++)
                    {
                        if (k.Kolonlar[j].Renk == Color.Red)
                        {
                            k.Kolonlar[j].Renk = Color.White;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison against each period. An empty list rejects every grid
        /// row.
        /// </summary>
        private bool donemUygunmu(string donem)
        {
            for (int i = 0; i < gecerliTarihler.Count; i++)
            {
                if (donem == gecerliTarihler[i]) return true;
            }
            return false;
        }
        /// <summary>
        /// Finds or creates the row for vergiNo, then finds or creates the cell for beyanTip and
        /// copies the grid values into it. A status other than İptal gives blue in an unlisted row.
        /// In a listed row it gives green, except FORMBA and FORMBS in non-BILANCO rows, which get
        /// white.
        /// </summary>
        private void HucreAta(Winform.UserControls.ucGrid grd, string vergiNo, string unvan, string beyanTip, string onayDurum, string dosya1, string dosya2)
        {
            int row = SatirBul(vergiNo);
            GibRaporSatir k;
            if (row == -1)//Bu mükellef yok
            {
                k = new GibRaporSatir();
                k.MukellefListesindeKayitliDegil = true;
                // A number of length 11 is stored as TCKimlikNo and any other length as VergiNo.
                // SatirBul checks both fields, so later grid rows with the same number reach this
                // row.
                if (vergiNo.Length == 11)
                {
                    k.TCKimlikNo = vergiNo;
                }
                else
                {
                    k.VergiNo = vergiNo;
                }
                k.MukellefUnvan = unvan;
                // Gives the new row a red cell for every code in BeyanTipleri; if BeyanTipleriAta
                // has not run, the row starts with no cells.
                k.HucrelerEkle(BeyanTipleri);
                Satirlar.Add(k);
                row = Satirlar.Count - 1;
            }

            k = Satirlar[row];
            // KolonBul reads MUH1 and MUH3 cells as MUH, so a grid code of MUH reuses such a cell.
            int col = KolonBul(row, beyanTip);

            GibRaporHucre hucre;
            // A code with no matching cell gets a new blue cell appended; Row is set only in this
            // branch.
            if (col == -1)
            {
                hucre = new GibRaporHucre();
                hucre.BeyanTip = beyanTip;
                hucre.Renk = Color.Blue;
                hucre.Row = row;
                Satirlar[row].Kolonlar.Add(hucre);
            }
            else
            {
                hucre = k.Kolonlar[col];
            }

            hucre.VergiNo = vergiNo;
            hucre.OnayDurum = onayDurum;
            hucre.Dosya1 = dosya1;
            hucre.Dosya2 = dosya2;

            // A status of İptal skips all recoloring, so the cell keeps its earlier color: red for
            // an expected cell, blue for a newly added one.
            if (onayDurum != "İptal")
            {
                if (k.MukellefListesindeKayitliDegil)
                {
                    hucre.Renk = Color.Blue;
                    return;
                }

                hucre.Renk = Color.Green;
                if (k.DefterTutmaTuru != DEFTER_TUTMA_TURU.BILANCO
                    && hucre.BeyanTip == "FORMBA")
                {
                    hucre.Renk = Color.White;
                }
                if (k.DefterTutmaTuru != DEFTER_TUTMA_TURU.BILANCO
                    && hucre.BeyanTip == "FORMBS")
                {
                    hucre.Renk = Color.White;
                }
            }
        }


        /// <summary>
        /// Returns the index of the first cell whose code equals beyanTip after MUH1 or MUH3 is
        /// read as MUH, or -1 if none matches.
        /// </summary>
        private int KolonBul(int satirNo, string beyanTip)
        {
            for (int i = 0; i < Satirlar[satirNo].Kolonlar.Count; i++)
            {
                string tip = Satirlar[satirNo].Kolonlar[i].BeyanTip;
                if (tip == "MUH1") tip = "MUH";
                if (tip == "MUH3") tip = "MUH";

                if (tip == beyanTip) return i;
            }
            return -1;
        }

        /// <summary>
        /// Linear search that returns the first row whose TCKimlikNo or VergiNo equals the number,
        /// or -1. With duplicate numbers, the earlier row wins.
        /// </summary>
        private int SatirBul(string vergiTCNo)
        {
            for (int i = 0; i < Satirlar.Count; i++)
            {
                if (Satirlar[i].TCKimlikNo == vergiTCNo || Satirlar[i].VergiNo == vergiTCNo)
                {
                    return i;
                }
            }
            return -1;
        }
    }


    public class GibRaporSatir
    {
        public string VergiNo;
        public string TCKimlikNo;
        public string MukellefUnvan;
        /// <summary>
        /// BILANCO is the default, and rows created by HucreAta keep it.
        /// </summary>
        public DEFTER_TUTMA_TURU DefterTutmaTuru = DEFTER_TUTMA_TURU.BILANCO;
        public MUHTASAR_TIP MuhtasarTip = MUHTASAR_TIP.AYLIK;
        /// <summary>
        /// Set only by HucreAta, for numbers SatirBul could not find.
        /// </summary>
        public bool MukellefListesindeKayitliDegil;

        public List<GibRaporHucre> Kolonlar = new List<GibRaporHucre>();

        /// <summary>
        /// Returns the first cell with exactly this code, or null. Unlike KolonBul, it does no MUH1
        /// or MUH3 mapping.
        /// </summary>
        public GibRaporHucre HucreBul(string BeyanTipi)
        {
            for (int i = 0; i < Kolonlar.Count; i++)
            {
                if (Kolonlar[i].BeyanTip == BeyanTipi) return Kolonlar[i];
            }
            return null;
        }

        /// <summary>
        /// Adds one red cell carrying the VK_KOD of table row i.
        /// </summary>
        public void HucreEkle(Framework.lib.dataTable dt, int i)
        {
            GibRaporHucre h = new GibRaporHucre();
            h.BeyanTip = dt.getStr(i, "VK_KOD");
            h.Renk = Color.Red;
            Kolonlar.Add(h);

        }
        public void HucrelerEkle(List<string> BeyanTipleri)
        {
            for (int i = 0; i < BeyanTipleri.Count; i++)
            {
                GibRaporHucre h = new GibRaporHucre();
                h.BeyanTip = BeyanTipleri[i];
                h.Renk = Color.Red;
                Kolonlar.Add(h);
            }
        }



    }



    /// <summary>
    /// Renk starts white; GibRapor sets it to red, green, blue or white as rows are built and
    /// matched.
    /// </summary>
    public class GibRaporHucre
    {
        public int Row;
        public int Col;
        public bool PdfOk = false;
        public bool MailOk = false;
        public bool SmsOk = false;
        public Color Renk = Color.White;
        public string BeyanTip;

        public string VergiNo;
        public string OnayDurum;
        public string Dosya1;
        public string Dosya2;

    }

}
