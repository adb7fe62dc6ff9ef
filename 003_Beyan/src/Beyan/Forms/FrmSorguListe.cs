/*
 * Lists stored declaration query records in a grid, filtered by member, taxpayer, period and
 * declaration type, and lets the user tick rows to print their PDFs, e-mail them to the taxpayer
 * or delete the records. The load handler fills the filter combos. The list handler runs the
 * query, adds two tick columns and records where the status columns sit. The print, e-mail and
 * delete handlers each commit pending grid edits, walk every row and act only on ticked ones. On
 * success, printing and e-mail update the database record and tick the row's status column, and
 * both loops check the pause flag at the start of each row.
 */
using System;
using System.Windows.Forms;
using Gen.Lib;
using Framework.lib;
using Beyan.Lib;
using Winform.lib;

namespace beyan.Forms
{
    public partial class FrmSorguListe : Form
    {
        /// <summary>
        /// Set by the pause button and read at the top of each row in the print and e-mail loops.
        /// Only the print handler clears it again when it finishes.
        /// </summary>
        private bool pause = false;
        /// <summary>
        /// Grid index of the "Beyan Yazdırıldı" column, written by btnListele_Click and used by
        /// Yazdir to tick printed rows. It keeps its default of 0 until the first listing.
        /// </summary>
        private int beyanYazCol;
        private int tahYazCol;
        /// <summary>
        /// Index of the "Beyan EPosta" column, which the e-mail loop ticks after a successful send;
        /// it is also set in btnListele_Click.
        /// </summary>
        private int beyanEPostaCol;
        private int tahEPostaCol;
        public FrmSorguListe()
        {
            InitializeComponent();
            
        }

        private void FrmSorguListe_Load(object sender, EventArgs e)
        {
            btnPause.Visible = true;
            // Row 0 is blank in both period combos, and the loops below give each item the same
            // number as its value and its text.
            cboBasAy.AddBlankRow(0);
            cboBasYil.AddBlankRow(0);

            for (int i = 1; i < 13; i++)
            {
                cboBasAy.AddItem(i, i.ToString());
            }

            for (int i = 2011; i <= DateTime.Today.Year; i++)
            {
                cboBasYil.AddItem(i, i.ToString());
            }

            cboUye.LoadData(Uye.SelectSql(), true);
            // When the member list has exactly one entry, it is picked automatically. Index 1
            // skips the blank row that LoadData adds at index 0.
            if (cboUye.ItemCount == 2)
            {
                cboUye.SelectedIndex = 1;
            }

            // The period defaults to the month before today, so in January it rolls back to
            // December of the previous year.
            DateTime date = DateTime.Today.AddMonths(-1);
            cboBasYil.ValueInt = date.Year;
            cboBasAy.ValueInt = date.Month;

            cboMukellef.LoadData(Mukellef.VergiTCNoListe(), true);

            cboBeyanTip.LoadData(VergiKod.SelectSql(), "VK_KOD", "VK_KOD", true);

            // Values 1 to 3 for the two print-status filters; none of the handlers shown reads
            // these combos.
            cboPrintBeyan.AddBlankRow(0);
            cboPrintBeyan.AddItem(1, "Hepsi");
            cboPrintBeyan.AddItem(2, "Yazdırılmışları Listele");
            cboPrintBeyan.AddItem(3, "Yazdırılmamışları Listele");

            cboPrintTah.AddBlankRow(0);
            cboPrintTah.AddItem(1, "Hepsi");
            cboPrintTah.AddItem(2, "Yazdırılmışları Listele");
            cboPrintTah.AddItem(3, "Yazdırılmamışları Listele");
        }

        private void btnListele_Click(object sender, EventArgs e)
        {
            // Columns are cleared first so that repeated listings, including the one run after a
            // delete, do not pile up the tick columns inserted below.
            grdListe.Columns.Clear();

            // The selected period is moved back one more month before the query runs. For example,
            // month 1 of year Y queries month 12 of year Y-1, and month 5 queries month 4 of the
            // same year.
            DateTime date = new DateTime(cboBasYil.ValueInt, cboBasAy.ValueInt,1);
            date = date.AddMonths(-1);
            string sql = Sorgu.SorguSql(cboUye.ValueInt,cboMukellef.ValueData,date.Month,date.Year,cboBeyanTip.ValueData);
            
            
            dataTable dt = DBObject.DB.dataTable(sql);
            grdListe.RefreshGrid(dt);
            // The grid has already taken the rows, so the data table is closed right away.
            dataTable.CloseDataTable(ref dt);

            grdListe.ColumnVisible("SORGU_ID",false);
            grdListe.ColumnVisible("SORGU_UYE_ID",false);
            grdListe.ColumnVisible("SORGU_MKL_ID",false);
            grdListe.ColumnVisible("SORGU_BEY_ID",false);

            // Tick columns are added only when the query returned columns. "secbeyan" goes at
            // index 1 and "sectah" at index 2, and every later column shifts right by two.
            if (grdListe.Columns.Count>0)
            {
                DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                col.Name = "secbeyan";
                col.HeaderText = "Beyan";
                grdListe.Columns.Insert(1, col);

                 col = new DataGridViewCheckBoxColumn();
                col.Name = "sectah";
                col.HeaderText = "Tahakkuk";
                grdListe.Columns.Insert(2, col);

                if(!AppParams.DebugMode)
                {
                grdListe.ColumnVisible("SORGU_BEYAN_ID",false);
            grdListe.ColumnVisible("SORGU_TAHAKKUK_ID",false);
            grdListe.ColumnVisible("SORGU_DOSYA_AD",false);
                }
            }

            
            // The indexes are read after the inserts so they account for the two-column shift.
            // Reading them earlier would make Yazdir and the e-mail loop tick the wrong cells.
            beyanYazCol= grdListe.GetColIndex("Beyan Yazdırıldı");
            tahYazCol= grdListe.GetColIndex("Tahakkuk Yazdırıldı");
            beyanEPostaCol = grdListe.GetColIndex("Beyan EPosta");
            tahEPostaCol = grdListe.GetColIndex("Tahakkuk EPosta");

           

            // Only the two tick columns are made editable, and they are unlocked after
            // SetUpdateMode is called.
            grdListe.SetUpdateMode();
            grdListe.ColumnReadOnly("secbeyan",false);
            grdListe.ColumnReadOnly("sectah",false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Committing the cell being edited makes a checkbox the user just clicked count when
            // GetValueBool reads it. The same call opens every handler that reads the ticks.
            grdListe.grid.EndEdit(); 
            
            int top1 = 0;
            int top2 = 0;
            lblInfo.Text = "";
            btnPrint.Enabled = false;
            btnPause.Visible = true;
            for (int i = 0; i < grdListe.Rows.Count; i++)
            {
                bool beyanSec = grdListe.GetValueBool(i, "secbeyan");
                bool tahSec = grdListe.GetValueBool(i, "sectah");
                int sorguID = grdListe.GetValueInt(i, "SORGU_ID");

                // When a pause has been asked for, the user is asked on every later row until they
                // confirm the stop, because the flag stays set.
                if (pause)
                {
                    if (WinUtil.DevamOnayi("Yazdırma işlemini kesmek istediğinize emin misiniz?"))
                    {
                        break;
                    }
                }

                if (beyanSec || tahSec)
                {
                    string dosyaAd = grdListe.GetValue(i,"SORGU_DOSYA_AD");
                    string unvan = grdListe.GetValue(i, "Unvan");
                    string beyanTip = grdListe.GetValue(i, "Beyan Tipi");
                    bool yazdirildi = false;
                    int retVal = 0;
                    // If both ticks are set on a row, the return is printed first and then the
                    // accrual slip. Each successful print is counted and saved to the database
                    // before moving on.
                    if(beyanSec == true )
                    {
                        yazdirildi = Yazdir(i, true);
                        if (yazdirildi)
                        {
                            top1++;
                            retVal = Sorgu.Update(DBObject.DB, sorguID, 1); // 1 : Beyan Kaydi
                            // When the database update fails, the loop stops but the summary below
                            // still shows.
                            if (retVal < 0)
                            {
                                MessageBox.Show("Kayıt yapılamıyor");
                                break;
                            }
                        }
                    }

                    if (tahSec == true)
                    {
                        yazdirildi = Yazdir(i, false);
                        if (yazdirildi)
                        {
                            top2++;
                            retVal = Sorgu.Update(DBObject.DB, sorguID, 2);// 2 : Tahakkuk Kaydi
                            if (retVal < 0)
                            {
                                MessageBox.Show("Kayıt yapılamıyor");
                                break;
                            }
                        }
                    }

                    // yazdirildi holds the result of the last print tried on this row, which is
                    // the accrual slip when both are ticked. The loop ends when that attempt
                    // failed.
                    if(!yazdirildi)
                    {
                        break;
                    }

                    lblInfo.Text = top1 + " adet Beyan " + top2 + " adet Tahakkuk yazıcıya gönderildi";
                }
            }
            // The counts reflect only prints that succeeded. The button is re-enabled, the pause
            // button hidden and the flag cleared whether the loop finished or broke.
            MessageBox.Show(top1 + " adet Beyan " + top2 + " adet Tahakkuk yazıcıya gönderildi");
            btnPrint.Enabled = true;
            btnPause.Visible = false;
            pause = false;
        }

        /// <summary>
        /// Prints one row's PDF and returns whether it printed. On success it ticks that row's
        /// matching "Yazdırıldı" cell using the index saved at listing time.
        /// </summary>
        private bool Yazdir(int row, bool beyan)
        {
            string dosyaAd = grdListe.GetValue(row, "SORGU_DOSYA_AD");
            string beyanTipStr = "Beyan ";
            if (beyan == false)
            {
                beyanTipStr = "Tahakkuk ";
            }
            bool yazdirildi = false;
            if(beyan)
            {
                // The stored file name has no extension. The return PDF ends in _B.pdf and the
                // accrual slip in _T.pdf, as GibBot writes them and the e-mail loop reads them.
                yazdirildi = Lib.PdfPrint.PrintPDF(dosyaAd + "_B.pdf");
            }
            else
            {
                yazdirildi = Lib.PdfPrint.PrintPDF(dosyaAd + "_T.pdf");
            }

            // On failure the user sees the row number (index plus one), type and title, but the
            // answer is not used and false is returned either way.
            if(yazdirildi == false)
            {
                string unvan = grdListe.GetValue(row, "Unvan");
                string beyanTip = grdListe.GetValue(row, "Beyan Tipi");
                WinUtil.DevamOnayi(beyanTipStr + "yazdırılamadı. Yazdırma işlemine devam edilsin mi? ( Satır No:" + (row+1) + beyanTip + " " + unvan + ")");
                return false;
            }

            if(beyan)
            {
                grdListe.SetValue(row,beyanYazCol,true);
            }
            else
            {
                grdListe.SetValue(row,tahYazCol,true);
            }
            WinUtil.Pause(1);
            return yazdirildi;
        }
        private void btnHepsiniSec_Click(object sender, EventArgs e)
        {
            grdListe.grid.EndEdit(); 
            // Ticks or clears both tick columns on every row together.
            grdListe.SelectUnselectAll("secbeyan", true);
            grdListe.SelectUnselectAll("sectah", true);
        }

        private void btnHepsiniBirak_Click(object sender, EventArgs e)
        {
            grdListe.grid.EndEdit(); 
            grdListe.SelectUnselectAll("secbeyan", false);
            grdListe.SelectUnselectAll("sectah", false);
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            pause = true;
        }
        
        private void btnYazilmamisTahSec_Click(object sender, EventArgs e)
        {
            grdListe.grid.EndEdit(); 
            // Passes the status column name and the text "False" so that only some rows get the
            // accrual tick; the other tick column stays as it is.
            grdListe.SelectUnselectAll("sectah", true ,"Tahakkuk Yazdırıldı","False");
        }

        private void btnYazilmamisBeyanSec_Click(object sender, EventArgs e)
        {
            grdListe.grid.EndEdit(); 
            grdListe.SelectUnselectAll("secbeyan", true,"Beyan Yazdırıldı","False");
        }

        private void btnEPosta_Click(object sender, EventArgs e)
        {
            grdListe.grid.EndEdit();

            // Nothing is sent unless the user confirms.
            if(!WinUtil.DevamOnayi("Bu işlem seçili satırlardaki beyan ve tahakkukları E-Posta olarak Mükellefe gönderecektir?"))
            {
                return;
            }

            string errStr = "";
            // These three objects are reused across rows. Each ID is assigned only when the row's
            // value differs from the one loaded last, so consecutive rows for the same member,
            // taxpayer or e-mail settings reuse them.
            Uye uye = new Uye();
            EPostaParams mPostaParams = new EPostaParams();
            Mukellef mkl = new Mukellef();
            for (int i = 0; i < grdListe.Rows.Count; i++)
            {
                bool beyanSec = grdListe.GetValueBool(i, "secbeyan");
                bool tahSec = grdListe.GetValueBool(i, "sectah");
                int sorguID = grdListe.GetValueInt(i, "SORGU_ID");
                

                if (pause)
                {
                    if (WinUtil.DevamOnayi("EPosta gönderme işlemini kesmek istediğinize emin misiniz?"))
                    {
                        break;
                    }
                }
                if (beyanSec || tahSec)
                {
                    Sorgu sorgu = new Sorgu();
                    
                    // The record is found from the grid's hidden SORGU_ID, and its fields supply
                    // the taxpayer, member, file base name, period and code.
                    sorgu.ID = sorguID;

                    if(sorgu.MklId <= 0)
                    {
                        errStr += mkl.Unvan + " için mükellef tanımı sistemden yapılmamış. Mükellef tanımını yapıp o dönemin kontrolünü tekrar yapınız\r\n";
                        continue;
                    }

                    // The file names follow the same _B.pdf and _T.pdf suffixes that Yazdir
                    // prints.
                    string beyanDosyaAd = sorgu.DosyaAd + "_B.pdf";
                    string tahakkukDosyaAd = sorgu.DosyaAd + "_T.pdf";

                    // The return PDF must exist even when only the accrual tick is set; without it
                    // the row is skipped and an error line is added.
                    if(!System.IO.File.Exists(beyanDosyaAd))
                    {
                        errStr += mkl.Unvan + " " + sorgu.VkKod  +" için beyan dosyası bulunamadı\r\n";
                        continue;
                    }
                    if(tahSec)
                    {
                        // A missing accrual PDF does not skip the row. The name is emptied, so
                        // only the return is attached and the accrual is not marked as sent later.
                        if (!System.IO.File.Exists(tahakkukDosyaAd))
                        {
                            errStr += mkl.Unvan + " " + sorgu.VkKod + " için tahakkuk dosyası bulunamadı. Sadece Beyan Gönderildi.\r\n";
                            tahakkukDosyaAd = "";
                        }
                    }
                    else
                    {
                        tahakkukDosyaAd = "";
                    }

                    if (uye.ID != sorgu.UyeId)
                    {
                        uye.ID = sorgu.UyeId;
                    }

                    if(mkl.ID != sorgu.MklId)
                    {
                        mkl.ID = sorgu.MklId;
                    }

                    // Rows whose taxpayer has no e-mail address are skipped with a message that
                    // shows the row number counted from 1.
                    if(string.IsNullOrEmpty(mkl.Eposta))
                    {
                        errStr += "Satır " + (i + 1) + ". " + mkl.Unvan + " için Eposta adresi tanımlanmadığı için gönderim yapılamadı\r\n";
                        mkl = new Mukellef();
                        continue;
                    }
                    
                    


                    if(uye.EmailParamId <= 0)
                    {
                        errStr += "Meslek mensubu tanım ekranında " + uye.Ad + " " + uye.Soyad + " için EPosta Parametresi atanmamış\r\n";
                        continue;
                    }

                    if (mPostaParams.ID != uye.EmailParamId)
                    {
                        mPostaParams.ID = uye.EmailParamId;
                    }

                    string subject = sorgu.Donem + " dönemi için " + sorgu.VkKod + " kodlu beyanname ";
                    if(tahakkukDosyaAd!= "")
                    {
                        subject += " ve tahakkuk ";
                    }

                    // The body is HTML, joined with br tags, and the message is also sent as a
                    // blind copy to the member's own address.
                    string body = " İyi Günler<br><br>" + subject + " ektedir.<br><br>İyi çalışmalar<br>" + uye.Ad + " " + uye.Soyad + "<br>";

                    
                    pEPosta ePosta = new pEPosta();
                    ePosta.fromAdres = uye.Eposta;
                    ePosta.toAdres = mkl.Eposta;
                    ePosta.body = body;
                    ePosta.subject = subject;
                    ePosta.attachments.Add(beyanDosyaAd);
                    if(tahakkukDosyaAd != "")
                    {
                        ePosta.attachments.Add(tahakkukDosyaAd);
                    }

                    ePosta.bccAdres = uye.Eposta;
                    ePosta.IsBodyHtml = true;
                    string gonderErr = Gonder(ePosta,mPostaParams);
                    // Gonder returns an empty string on success. Only then are record codes 3 and
                    // 4 written and the e-mail status cells ticked, and the accrual is marked only
                    // if its file was attached.
                    if (gonderErr == "")
                    {
                        if (beyanSec)
                        {
                            Sorgu.Update(DBObject.DB, sorguID, 3);
                            grdListe.SetValue(i, beyanEPostaCol, true);
                        }
                        if (tahSec && tahakkukDosyaAd!="")
                        {
                            Sorgu.Update(DBObject.DB, sorguID, 4);
                            grdListe.SetValue(i, tahEPostaCol, true);
                        }
                        
                    }
                    else
                    {
                        errStr += gonderErr + "\r\n";
                    }
                }
            }

            // All skipped rows and send errors are gathered into one text and shown in a single
            // dialog at the end, instead of stopping the loop.
            if(errStr!="")
            {
                FrmHataMesaj f = new FrmHataMesaj("E-posta Gönderimi", "Gönderim sırasında oluşan hatalar : ", errStr);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("İşlem sona erdi");
            }
           
        }

        /// <summary>
        /// Sets up the SMTP sender from the chosen parameter record, with the password taken from
        /// GetPassAcik, and returns SendMail's result text unchanged.
        /// </summary>
        private string Gonder(pEPosta ePosta, EPostaParams epostaParams)
        {
            SendEMail mail = new SendEMail();
            mail.SetEMailParams(epostaParams.SmtpServer, epostaParams.Port, epostaParams.UserName, epostaParams.GetPassAcik());
            string retval = mail.SendMail(ePosta);
            return retval;
        }
        private void btnSil_Click(object sender, EventArgs e)
        {
            grdListe.grid.EndEdit();

            // Only the "secbeyan" tick decides which rows are deleted. The accrual tick is ignored
            // here.
            if(!WinUtil.DevamOnayi("Bu işlem beyan kutusu işaretlenmiş listedeki tüm satırların sorgu kaydını silecektir.\r\n Not : İndirilmiş PDF dosyaları silinmez.\r\n Tekrar kontrol yaparak bu satırları güncelleyebilirsiniz."))
            {
                return;
            }

            string silIds = "";
            int adet = 0;
            
            // Builds a comma list of record IDs, e.g. ticked rows with IDs 5, 9 and 12 give "5, 9,
            // 12", while adet counts them for the second confirmation.
            for (int i = 0; i < grdListe.Rows.Count; i++)
            {
                bool secili = grdListe.GetValueBool(i, "secbeyan");
                if (secili)
                {
                    int sorguID = grdListe.GetValueInt(i, "SORGU_ID");
                    adet++;
                    if(silIds!="")
                    {
                        silIds+=", ";
                    }
                    silIds += sorguID;
                }
            }

            if(silIds=="")
            {
                MessageBox.Show("Hiç seçili satır yok!");
                return;
            }

            if(!WinUtil.DevamOnayi(adet + " adet satır silinecek!"))
            {
                return;
            }
            // A negative result from Execute counts as failure. On success the list is rebuilt by
            // calling the list handler directly, which also drops all ticks.
            int ret = sorguSil(silIds);
            if (ret <0)
            {
                MessageBox.Show("Sorgu kayıtları silinemedi");
                return;
            }
            
            btnListele_Click(null,null);
            MessageBox.Show("Sorgu kayıtları silindi. ");
        }

        private int sorguSil(string idler)
        {
            // The ID list is placed straight into the IN clause, so it must be a non-empty
            // comma-separated list; btnSil_Click returns early when nothing is ticked.
            string del = " delete from BEY_SORGU where SORGU_ID in(" + idler + ")";
            int retVal = DBObject.DB.Execute(del);
            return retVal;    
        }
    }
}
