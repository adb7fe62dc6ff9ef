/*
 * Saves, lists, loads and deletes named sets of filter values (criteria) for one form and one
 * table, and clears the form's input controls. SaveKriter writes a header record and then one
 * detail record for each filled-in control and each row of grdListele. All of these writes share
 * one database transaction, which is committed only if every save succeeds. LoadKriter and
 * DeleteKriter open a Search list of the sets saved for tabloID and do their work in OnSelect
 * handlers. Loading writes the stored values back into controls found by name and fills
 * ListelenecekSahalar from the rows flagged as list fields.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Framework.lib;
using Framework.lib.baseLib;

namespace Winform.lib
{
    public class RaporKriterWin : RaporKriter
    {
        private UserControls.ucGrid grdListele;
        Control mainForm;
        int tabloID;
        /// <summary>
        /// Filled by loadKriter with the detail entries saved from grdListele, the ones flagged
        /// with ListelenecekSaha = 1.
        /// </summary>
        public ArrayList ListelenecekSahalar;
        /// <summary>
        /// Controls listed here are matched by reference and left out of both SaveKriter and
        /// ClearForm.
        /// </summary>
        public ArrayList HaricKontroller = new ArrayList();

        public RaporKriterWin(Control MainForm, int TabloID, UserControls.ucGrid GrdListele)
        {
            mainForm = MainForm;
            tabloID = TabloID;
            grdListele = GrdListele;
        }

        public void SaveKriter()
        {
            // An empty name stops the save before any database work starts.
            string adi = InputBox.Show("Kriter için isim veriniz", "", "");
            if (adi == "")
            {
                MessageBox.Show("Kriter adı boş bırakılamaz!");
                return;
            }
            DBObject DB = new DBObject();
            RaporKriter kriter = new RaporKriter();
            kriter.DB = DB;
            kriter.Ad = adi;
            kriter.TabloId = tabloID;
            kriter.FormAd = mainForm.Name;
            int sonuc = 0;
            // The header is saved first because its ID becomes the HeaderId of every detail row;
            // on any failed save the connection is closed without Commit.
            DB.BeginTransaction("");
            sonuc = kriter.save(DB);
            if (sonuc < 0)
            {
                MessageBox.Show(kriter.HataMesaji);
                DataUtil.closeDB(ref DB);
                return;
            }

            ArrayList allControls = new ArrayList();
            // Collects the form's controls through WinUtil.GetAllControls, starting at mainForm.
            WinUtil.GetAllControls(allControls, mainForm);

            WinUtil win = new WinUtil();
            for (int i = 0; i < allControls.Count; i++)
            {
                Control ctrl = (Control)allControls[i];
                String contolValue = win.getControlValue(ctrl);
                // Controls whose value is empty, the string "-999" or null are not stored.
                if (contolValue == "" || contolValue == "-999" || contolValue == null)
                    continue;

                Boolean dmden = false;
                for (int j = 0; j < HaricKontroller.Count; j++)
                {
                    Control ctrl1 = (Control)HaricKontroller[j];
                    if (ctrl == ctrl1)
                    {
                        dmden = true;
                        break;
                    }
                }
                if (dmden == true)
                {
                    continue;
                }
                // An unchecked ucCheckBox is skipped, so only checked boxes end up in the set.
                if (ctrl is UserControls.ucCheckBox)
                {
                    UserControls.ucCheckBox ctrl1 = (UserControls.ucCheckBox)ctrl;
                    if (ctrl1.Checked == false)
                        continue;
                }

                RaporKriterDetay kDetay = new RaporKriterDetay();
                kDetay.DB = DB;
                kDetay.HeaderId = kriter.ID;
                kDetay.CtrlName = ctrl.Name;
                kDetay.CtrlValue = contolValue;
                sonuc = kDetay.save(DB);
                if (sonuc < 0)
                {
                    MessageBox.Show(kDetay.HataMesaji);
                    DataUtil.closeDB(ref DB);
                    return;
                }
            }

            // Each grid row becomes a detail with ListelenecekSaha = 1, which keeps list fields
            // apart from filter values on loading; both the name and the value are read from
            // column 1.
            for (int rowno = 0; rowno < grdListele.RowCount; rowno++)
            {
                String gDeger = grdListele.GetValue(rowno, 1);
                String cName = grdListele.GetValue(rowno, 1);
                RaporKriterDetay kDetay = new RaporKriterDetay();
                kDetay.DB = DB;
                kDetay.HeaderId = kriter.ID;
                kDetay.CtrlName = cName;
                kDetay.CtrlValue = gDeger;
                kDetay.ListelenecekSaha = 1;
                sonuc = kDetay.save(DB);
                if (sonuc < 0)
                {
                    MessageBox.Show(kDetay.HataMesaji);
                    DataUtil.closeDB(ref DB);
                    return;
                }
            }

            // Commit is reached only after the header, every control detail and every grid detail
            // saved without error.
            DB.Commit("");
            DataUtil.closeDB(ref DB);
            MessageBox.Show("Kayıt yapıldı");
        }

        /// <summary>
        /// Search over SYS_RAP_KRIT limited to this tabloID, with no criteria panel; its grid
        /// columns are KRITER_ID then KRITER_AD, so the handlers read the id from dataRow[0] and
        /// the name from dataRow[1].
        /// </summary>
        private Search KriterSearch()
        {
            Search mySearch = new Search();
            mySearch.addCrit("Ad", "KRITER_AD", CONTROLTYPE.TEXT, false);
            mySearch.From = "SYS_RAP_KRIT ";
            mySearch.WhereSql = " KRITER_TABLO_ID=" + tabloID;
            mySearch.addGridField("KRITER_ID", "Ref");
            mySearch.addGridField("KRITER_AD", "Ad");
            mySearch.showCrit = false;
            return mySearch;
        }

        public void LoadKriter()
        {
            Search mySearch = KriterSearch();
            mySearch.OnSelect += new Search.selectEventHandler(this.searchKriter_OnSelect);
            mySearch.Show();
        }

        public void DeleteKriter()
        {
            Search mySearch = KriterSearch();
            mySearch.OnSelect += new Search.selectEventHandler(this.search_Delete);
            mySearch.Show();
        }

        void search_Delete(object sender, selectEventArgs e)
        {
            // Nothing is deleted unless the user confirms; the delete runs in its own transaction
            // and is committed only when Delete returns zero or more.
            int id = DataUtil.zeroOrInt(e.dataRow[0]);
            String kriterAdi=e.dataRow[1].ToString();
            if (!WinUtil.DevamOnayi(kriterAdi+" isimli kriteri silmek istediğinize emin misiniz"))
                return;
            DBObject DB = new DBObject();
            RaporKriter kriter = new RaporKriter();
            kriter.DB = DB;
            kriter.ID = id;
            DB.BeginTransaction("");
            int sonuc = kriter.Delete(DB);
            if (sonuc < 0)
            {
                MessageBox.Show(kriter.HataMesaji);
                DataUtil.closeDB(ref DB);
                return;
            }
            DB.Commit("");
            DataUtil.closeDB(ref DB);
            MessageBox.Show("Kayıt silindi");
        }

        void searchKriter_OnSelect(object sender, selectEventArgs e)
        {
            int id = DataUtil.zeroOrInt(e.dataRow[0]);
            loadKriter(id);
        }

        private void loadKriter(int idsi)
        {
            DBObject DB = new DBObject();
            RaporKriter kriter = new RaporKriter();
            kriter.DB = DB;
            kriter.ID = idsi;
            // Both lists are read before the connection is closed: false returns the control
            // values, and true returns the list fields saved from the grid.
            ArrayList kriterler = kriter.GetKritList(false);
            ListelenecekSahalar = kriter.GetKritList(true);
            DataUtil.closeDB(ref DB);
            kriter = null;

            ArrayList allControls = new ArrayList();
            WinUtil.GetAllControls(allControls, mainForm);

            // Each entry's Label is a control name and its Data is the value; names with no
            // matching control are ignored, and controls not in the set keep their current values.
            for (int i = 0; i < kriterler.Count; i++)
            {
                ListItem li = (ListItem)kriterler[i];
                Control ctrl = WinUtil.GetControl(allControls, li.Label);
                if (ctrl != null)
                    WinUtil.SetControlValue(ctrl, li.Data.ToString());
            }
        }

        /// <summary>
        /// Sets every control under mainForm to an empty string through WinUtil.SetControlValue,
        /// except those in HaricKontroller; null entries are skipped.
        /// </summary>
        public static void ClearForm(Control mainForm,ArrayList HaricKontroller)
        {
            ArrayList allControls1 = new ArrayList();
            WinUtil.GetAllControls(allControls1, mainForm);
            for (int i = 0; i < allControls1.Count; i++)
            {
                Control ctrl = (Control)allControls1[i];
                if (ctrl != null)
                {
                    Boolean dmden = false;
                    for (int j = 0; j < HaricKontroller.Count; j++)
                    {
                        Control ctrl1 = (Control)HaricKontroller[j];
                        if (ctrl == ctrl1)
                        {
                            dmden = true;
                            break;
                        }
                    }
                    if (dmden == false)
                    {
                        WinUtil.SetControlValue(ctrl, "");
                    }
                }
            }
        }

    }
}
