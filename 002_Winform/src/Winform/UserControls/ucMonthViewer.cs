/*
 * Shows one month as a Monday-to-Sunday grid of six rows and seven columns and lets the user
 * toggle single days. RefreshForm fills the grid for the month of a given date, and it must run
 * before the other members because it creates the rows and sets Yil and Ay. Cell background
 * colours act as state: silver marks a cell with no day and LemonChiffon a selected day, while
 * SeciliGunler treats a bold font as selected. Each toggle updates SonSeciliKayit and raises
 * DateSelectedChange.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Framework.lib;

namespace Winform.UserControls
{
    /// <summary>
    /// Summary description for ucMonthViewer.
    /// </summary>
    public class ucMonthViewer : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Bold marks a selected day, and SeciliGunler finds selected days by this Bold flag, so
        /// the two fonts must differ in boldness.
        /// </summary>
        private Font seciliFont = new Font("Arial", 8, FontStyle.Bold);
        private Font normalFont = new Font("Arial", 8, FontStyle.Regular);
        private Color normalBackColor = Color.White;
        private Color normalForeColor = Color.Black;
        private Color seciliForeColor = Color.Black;
        /// <summary>
        /// grid_CellMouseClick compares these colours to decide whether a cell is disabled, normal
        /// or selected, so changing one changes which cells fall into which state.
        /// </summary>
        private Color seciliBackColor = Color.LemonChiffon;
        private Color disableGunBackColor = Color.Silver;
        private Color haftaSonuForeColor = Color.DarkRed;
        /// <summary>
        /// Holds the date and state of the day toggled most recently, for DateSelectedChange
        /// handlers to read.
        /// </summary>
        public TarihSecimDurumu SonSeciliKayit = new TarihSecimDurumu();
        private System.Windows.Forms.DataGridView grid;
        private System.ComponentModel.IContainer components;

        //EVETLER



        private event EventHandler ev_DateSelectedChange;
        /// <summary>
        /// The explicit accessors sit over a private event field, so only OnDateSelectedChange
        /// raises the event.
        /// </summary>
        public event EventHandler DateSelectedChange
        {
            add { ev_DateSelectedChange += value; }
            remove { ev_DateSelectedChange -= value; }
        }

        /// <summary>
        /// Tarih seçildiğinde tetiklenen event
        /// </summary>
        public void OnDateSelectedChange()
        {
            if (ev_DateSelectedChange != null)
                ev_DateSelectedChange(this, EventArgs.Empty);
        }
        //EVETLER

        
        public int Yil;
        /// <summary>
        /// The year and month of the grid on display, set by RefreshForm and combined with a cell's
        /// day number to build dates.
        /// </summary>
        public int Ay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pazartesi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sali;
        private System.Windows.Forms.DataGridViewTextBoxColumn Carsamba;
        private System.Windows.Forms.DataGridViewTextBoxColumn Persembe;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cuma;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cumartesi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pazar;
        private System.Windows.Forms.Label lblHeader;

        public ucMonthViewer()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private void ucMonthViewer_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Silver cells are ignored, normal cells become selected, and a cell of any other colour
        /// goes back to normal. The day number is then read from the cell: for example, 15 in March
        /// 2024 gives SonSeciliKayit.Tarih = 2024-03-15, and the event is raised.
        /// </summary>
        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor == disableGunBackColor)
                return;

            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor == normalBackColor)
            {
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = seciliBackColor;
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = seciliFont;

                SonSeciliKayit.Secili = TarihMod.Secili;
            }
            else
            {
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = normalBackColor;
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = normalFont;

                SonSeciliKayit.Secili = TarihMod.Secilmemis;
            }
            // RefreshForm stores cell values as boxed ints, and Convert reads them back.
            int gun = Convert.ToInt32(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            DateTime tarih = new DateTime(Yil, Ay, gun);

            SonSeciliKayit.Tarih = tarih;


            OnDateSelectedChange();
        }


        /// <summary>
        /// Seçili Tarihin grid üzerindeki haftanın ve ayın hangi dimagında olduğunu hesaplar
        /// Oluşturacagı grid çıktısı kesinlikle 
        /// pzartesi-pazar şeklindedir.
        /// İlk satırda en az 3 tane boşluk olacaktır.
        /// İlk satırda olabilecek en fazla boşluk gerektiği kadardır.
        /// örneğin (son satır hariç) Kayan ay dahil aylar 
        /// 1 Ocak Cumartesi ise ___1
        /// 1 Ocak Pazartesi ise ____________________________1  (4 tab ile)
        /// 
        /// </summary>
        /// <param name="tarih">Tarihi bulunacak ayın herhangi bir tarihi</param>
        public void RefreshForm(DateTime tarih)
        {
            // Rows are created and the handler attached only on the first call, so later refreshes
            // reuse the rows and never subscribe the handler twice.
            if (grid.Rows.Count == 0)
            {
                grid.Rows.Add(6);
                // The toggle handler is wired to double-click, so a single click only moves the
                // grid's current cell.
                grid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(grid_CellMouseClick);
                for (int i = 0; i < 6; i++)
                {
                    grid.Rows[i].Height = 17;
                }
            }
            Yil = tarih.Year;
            Ay = tarih.Month;
            lblHeader.Text = tarih.ToString("MMMM") + " " + Yil.ToString();
            for (int i = 0; i < 7; i++)
            {
                grid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns[i].ReadOnly = true;

                // Rows 2 and 3 are not cleared because every month fills them completely: row 2
                // starts no earlier than day 9, and row 3 ends at day 28 minus the number of
                // leading blanks.
                grid.Rows[0].Cells[i].Value = "";
                grid.Rows[1].Cells[i].Value = "";
                grid.Rows[4].Cells[i].Value = "";
                grid.Rows[5].Cells[i].Value = "";
            }

            DateTime ayinIlkTarihi = new DateTime(tarih.Year, tarih.Month, 1);
            int ayGunSayisi = TarihUtil.AydakiGunSayisi(ayinIlkTarihi);
            int boslukAdedi = 0;
            // The switch maps the weekday to a Monday-first column index, which is also the number
            // of blank cells before day 1.
            DayOfWeek dw = ayinIlkTarihi.DayOfWeek;
            //Ayin ilk tarihinin grid tarihine göre kaçıncı sahaya düştüğü boşluk adedi bulunur
            switch (dw)
            {
                case DayOfWeek.Monday: boslukAdedi = 0; break;
                case DayOfWeek.Tuesday: boslukAdedi = 1; break;
                case DayOfWeek.Wednesday: boslukAdedi = 2; break;
                case DayOfWeek.Thursday: boslukAdedi = 3; break;
                case DayOfWeek.Friday: boslukAdedi = 4; break;
                case DayOfWeek.Saturday: boslukAdedi = 5; break;
                case DayOfWeek.Sunday: boslukAdedi = 6; break;
            }
            //Ayin ilk tarihinin grid çizgisi üzerinde satır ve sütün değerleri bulunur
            int row = 0;
            // This starts one column to the left so that the first increment lands on day 1's
            // column. For example, 1 March 2024 is a Friday: day 1 goes to row 0 column 4, days 2
            // and 3 fill columns 5 and 6, and day 4 wraps to row 1 column 0.
            int col = boslukAdedi - 1;
            int sayac = 0;
            // A 31-day month starting on a Sunday uses cell positions 6 to 36, reaching row 5,
            // which is why the grid has six rows.
            for (int i = 0; i < ayGunSayisi; i++)
            {
                col = col + 1;
                sayac = sayac + 1;
                if (col > 6)
                {
                    col = 0;
                    row = row + 1;
                }

                grid.Rows[row].Cells[col].Value = sayac;
                // Back colour and font are reset on every day cell, so each day of the new month
                // starts unselected.
                grid.Rows[row].Cells[col].Style.BackColor = normalBackColor;
                grid.Rows[row].Cells[col].Style.Font = normalFont;

                // Columns 5 and 6 are Saturday and Sunday, which get the weekend text colour.
                if (col == 5 || col == 6)
                    grid.Rows[row].Cells[col].Style.ForeColor = haftaSonuForeColor;
                else
                    grid.Rows[row].Cells[col].Style.ForeColor = normalForeColor;

            }

            for (int j = 0; j < 7; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    // A cell still holding "" has no day, and painting it silver makes
                    // grid_CellMouseClick ignore it.
                    if (grid.Rows[i].Cells[j].Value.ToString() == "")
                        grid.Rows[i].Cells[j].Style.BackColor = disableGunBackColor;
                }
            }

        }
        /// <summary>
        /// Marks a day as selected without raising DateSelectedChange or touching SonSeciliKayit; a
        /// day that is not in the grid is ignored.
        /// </summary>
        public void SeciliGunAta(int gun)
        {
            DataGridViewCell cell = gunBul(gun);
            if (cell == null)
                return;
            cell.Style.BackColor = seciliBackColor;
            cell.Style.Font = seciliFont;
        }

        /// <summary>
        /// Scans column by column for the cell whose boxed int equals the day, and returns null
        /// when no cell matches, e.g. 31 in a 30-day month.
        /// </summary>
        private DataGridViewCell gunBul(int bulunacakGun)
        {
            for (int j = 0; j < 7; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (grid.Rows[i].Cells[j].Value.ToString() != "")
                    {
                        int g = (int)grid.Rows[i].Cells[j].Value;
                        if (g == bulunacakGun)
                        {
                            return grid.Rows[i].Cells[j];
                        }
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Builds a date from Yil, Ay and each cell drawn in a bold font. The list comes out in
        /// column order (all Mondays, then all Tuesdays), not in date order.
        /// </summary>
        public ArrayList SeciliGunler()
        {
            ArrayList secilenler = new ArrayList();
            for (int j = 0; j < 7; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (grid.Rows[i].Cells[j].Style.Font != null)
                        if (grid.Rows[i].Cells[j].Style.Font.Bold == true)
                        {
                            int gun = (int)grid.Rows[i].Cells[j].Value;
                            DateTime dt = new DateTime(Yil, Ay, gun);
                            secilenler.Add(dt);
                        }
                }
            }

            return secilenler;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.Pazartesi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sali = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Carsamba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Persembe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cumartesi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pazar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblHeader = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();

            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.ColumnHeadersHeight = 19;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new DataGridViewColumn[] {
            this.Pazartesi,
            this.Sali,
            this.Carsamba,
            this.Persembe,
            this.Cuma,
            this.Cumartesi,
            this.Pazar});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle1;
            this.grid.Location = new System.Drawing.Point(0, 18);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new System.Drawing.Size(195, 145);
            this.grid.TabIndex = 0;



            this.Pazartesi.HeaderText = "Pzt";
            this.Pazartesi.Name = "Pazartesi";
            this.Pazartesi.ReadOnly = true;


            this.Sali.HeaderText = "Sal";
            this.Sali.Name = "Sali";
            this.Sali.ReadOnly = true;


            this.Carsamba.HeaderText = "Çar";
            this.Carsamba.Name = "Carsamba";
            this.Carsamba.ReadOnly = true;


            this.Persembe.HeaderText = "Per";
            this.Persembe.Name = "Persembe";
            this.Persembe.ReadOnly = true;


            this.Cuma.HeaderText = "Cum";
            this.Cuma.Name = "Cuma";
            this.Cuma.ReadOnly = true;


            this.Cumartesi.HeaderText = "Cts";
            this.Cumartesi.Name = "Cumartesi";
            this.Cumartesi.ReadOnly = true;


            this.Pazar.HeaderText = "Paz";
            this.Pazar.Name = "Pazar";
            this.Pazar.ReadOnly = true;

            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(162)));
            this.lblHeader.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(195, 15);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "OCAK 2007";
            this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.grid);
            this.Name = "ucMonthViewer";
            this.Size = new System.Drawing.Size(195, 166);
            this.Load += new System.EventHandler(this.ucMonthViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
