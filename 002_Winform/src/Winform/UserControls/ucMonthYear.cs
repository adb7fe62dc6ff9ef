/*
 * Shows twelve ucMonthViewer children as consecutive months. Init, which the Yil and Ay setters
 * also call, starts them from a given year and month. A selection change in any child copies that
 * child's SonSeciliKayit and raises ChangeSelectedDate. SeciliGunAta routes a date to the child
 * showing its month, and SeciliGunler gathers the selected days from all children. The shared
 * tumKontroller list is filled only by TumKontroller, which Init and SeciliGunAta call, so
 * SeciliGunler and SilinmisGunler need one of those to have run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Winform.lib;
using System.Collections;
using Winform;

namespace Winform.UserControls
{
    public class ucMonthYear : System.Windows.Forms.UserControl
    {
        private Winform.UserControls.ucMonthViewer ucMonthViewer1;
        private Winform.UserControls.ucMonthViewer ucMonthViewer2;
        private Winform.UserControls.ucMonthViewer ucMonthViewer3;
        private Winform.UserControls.ucMonthViewer ucMonthViewer4;
        private Winform.UserControls.ucMonthViewer ucMonthViewer5;
        private Winform.UserControls.ucMonthViewer ucMonthViewer6;
        private Winform.UserControls.ucMonthViewer ucMonthViewer7;
        private Winform.UserControls.ucMonthViewer ucMonthViewer8;
        private Winform.UserControls.ucMonthViewer ucMonthViewer9;
        private Winform.UserControls.ucMonthViewer ucMonthViewer10;
        private Winform.UserControls.ucMonthViewer ucMonthViewer11;
        private Winform.UserControls.ucMonthViewer ucMonthViewer12;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each raise passes a new saveEventArgs built from null, 0 and null.
        /// </summary>
        public event ClsForm.saveEventHandler ChangeSelectedDate;
        public TarihSecimDurumu SonSeciliKayit = new TarihSecimDurumu();
        /// <summary>
        /// Returns -1 when a handler sets Cancel, and 0 otherwise, including when there are no
        /// handlers.
        /// </summary>
        public int OnChangeSelectedDate()
        {
            if (ChangeSelectedDate != null)
            {
                saveEventArgs e = new saveEventArgs(null, 0, null);
                ChangeSelectedDate(this, e);
                if (e.Cancel)
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Stays null until TumKontroller first runs.
        /// </summary>
        ArrayList tumKontroller;
        public ucMonthYear()
        {
            InitializeComponent();
        }
        private int yil;

        public int Yil
        {
            get { return yil; }
            set
            {
                // A zero value is ignored, so zero cannot reset the year.
                if (value == 0)
                    return;
                yil = value;
                // When only the year is set, the month defaults to 1; for example, Yil = 2024 with
                // ay still 0 calls Init(2024, 1) and shows January to December 2024.
                if (ay == 0)
                    ay = 1;
                Init(yil, ay);
            }
        }
        private int ay;

        public int Ay
        {
            get { return ay; }

            set
            {
                if (value == 0)
                    return;
                ay = value;
                // When only the month is set, the year defaults to the current year.
                if (yil == 0)
                    yil = DateTime.Today.Year;
                Init(yil, ay);
            }
        }
        /// <summary>
        /// Child i shows the first of Month plus i months; for example, Init(2024, 11) gives
        /// November 2024, December 2024, January 2025 and so on up to October 2025. A Month outside
        /// 1..12 makes the DateTime constructor throw.
        /// </summary>
        public void Init(int Year, int Month)
        {
            yil = Year;
            ay = Month;
            ArrayList ucc = TumKontroller();
            for (int i = 0; i < ucc.Count; i++)
            {
                DateTime date = new DateTime(Year, Month, 1);
                ucMonthViewer ucw = (ucMonthViewer)ucc[i];
                date =  date.AddMonths(i);
                ucw.RefreshForm(date);
            }
        }
        /// <summary>
        /// Rebuilds the list on every call in the order 1..12, and Init uses that order as each
        /// child's month offset.
        /// </summary>
        ArrayList TumKontroller()
        {
            ArrayList ret = new ArrayList();
            ret.Add(ucMonthViewer1);
            ret.Add(ucMonthViewer2);
            ret.Add(ucMonthViewer3);
            ret.Add(ucMonthViewer4);
            ret.Add(ucMonthViewer5);
            ret.Add(ucMonthViewer6);
            ret.Add(ucMonthViewer7);
            ret.Add(ucMonthViewer8);
            ret.Add(ucMonthViewer9);
            ret.Add(ucMonthViewer10);
            ret.Add(ucMonthViewer11);
            ret.Add(ucMonthViewer12);
            tumKontroller = ret;
            return ret;
        }
        /// <summary>
        /// Matches each child by its Ay and Yil, so a date outside the twelve shown months is
        /// ignored; it always returns 0.
        /// </summary>
        public int SeciliGunAta(DateTime dt)
        {
            TumKontroller();
            for (int i = 0; i < tumKontroller.Count; i++)
            {
                ucMonthViewer ucMV = (ucMonthViewer)tumKontroller[i];
                if (ucMV.Ay == dt.Month && ucMV.Yil == dt.Year)
                {
                    ucMV.SeciliGunAta(dt.Day);
                }
            }
            return 0;
        }
        /// <summary>
        /// The days come out in child order 1..12.
        /// </summary>
        public ArrayList SeciliGunler()
        {
            ArrayList ret = new ArrayList();
            for (int i = 0; i < tumKontroller.Count; i++)
            {
                ucMonthViewer ucMV = (ucMonthViewer)tumKontroller[i];
                ArrayList tumGunler = ucMV.SeciliGunler();
                for (int j = 0; j < tumGunler.Count; j++)
                {
                    ret.Add(tumGunler[j]);
                }
            }
            return ret;
        }
        /// <summary>
        /// Collects each child's SeciliGunler results in child order.
        /// </summary>
        public ArrayList SilinmisGunler()
        {
            ArrayList ret = new ArrayList();
            for (int i = 0; i < tumKontroller.Count; i++)
            {
                ucMonthViewer ucMV = (ucMonthViewer)tumKontroller[i];
                ArrayList tumGunler = ucMV.SeciliGunler();
                for (int j = 0; j < tumGunler.Count; j++)
                {
                    ret.Add(tumGunler[j]);
                }
            }
            return ret;
        }

        private void ucMonthViewer1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This one handler receives DateSelectedChange from all twelve children. It copies the
        /// sender's SonSeciliKayit before raising, so handlers read the new value, and the cancel
        /// result is ignored.
        /// </summary>
        private void ucMonthViewer1_DateSelectedChange(object sender, EventArgs e)
        {
            ucMonthViewer mon = (ucMonthViewer)sender;
            SonSeciliKayit = mon.SonSeciliKayit;
            OnChangeSelectedDate();
        }

        #region component Designer generated code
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
        /// <summary>
        /// Lays the children out in a 4x3 grid of 191x140 cells with rows at y=0, 144 and 291. Tags
        /// run from "1" to "12", and every DateSelectedChange goes to the shared handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucMonthViewer9 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer10 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer11 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer12 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer5 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer6 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer7 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer8 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer4 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer3 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer2 = new Winform.UserControls.ucMonthViewer();
            this.ucMonthViewer1 = new Winform.UserControls.ucMonthViewer();
            this.SuspendLayout();
            // 
            // ucMonthViewer9
            // 
            this.ucMonthViewer9.Location = new System.Drawing.Point(0, 291);
            this.ucMonthViewer9.Name = "ucMonthViewer9";
            this.ucMonthViewer9.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer9.TabIndex = 11;
            this.ucMonthViewer9.Tag = "9";
            this.ucMonthViewer9.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer10
            // 
            this.ucMonthViewer10.Location = new System.Drawing.Point(197, 291);
            this.ucMonthViewer10.Name = "ucMonthViewer10";
            this.ucMonthViewer10.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer10.TabIndex = 10;
            this.ucMonthViewer10.Tag = "10";
            this.ucMonthViewer10.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer11
            // 
            this.ucMonthViewer11.Location = new System.Drawing.Point(394, 291);
            this.ucMonthViewer11.Name = "ucMonthViewer11";
            this.ucMonthViewer11.Size = new System.Drawing.Size(191, 139);
            this.ucMonthViewer11.TabIndex = 9;
            this.ucMonthViewer11.Tag = "11";
            this.ucMonthViewer11.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer12
            // 
            this.ucMonthViewer12.Location = new System.Drawing.Point(591, 291);
            this.ucMonthViewer12.Name = "ucMonthViewer12";
            this.ucMonthViewer12.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer12.TabIndex = 8;
            this.ucMonthViewer12.Tag = "12";
            this.ucMonthViewer12.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer5
            // 
            this.ucMonthViewer5.Location = new System.Drawing.Point(0, 144);
            this.ucMonthViewer5.Name = "ucMonthViewer5";
            this.ucMonthViewer5.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer5.TabIndex = 7;
            this.ucMonthViewer5.Tag = "5";
            this.ucMonthViewer5.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer6
            // 
            this.ucMonthViewer6.Location = new System.Drawing.Point(197, 144);
            this.ucMonthViewer6.Name = "ucMonthViewer6";
            this.ucMonthViewer6.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer6.TabIndex = 6;
            this.ucMonthViewer6.Tag = "6";
            this.ucMonthViewer6.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer7
            // 
            this.ucMonthViewer7.Location = new System.Drawing.Point(395, 144);
            this.ucMonthViewer7.Name = "ucMonthViewer7";
            this.ucMonthViewer7.Size = new System.Drawing.Size(191, 139);
            this.ucMonthViewer7.TabIndex = 5;
            this.ucMonthViewer7.Tag = "7";
            this.ucMonthViewer7.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer8
            // 
            this.ucMonthViewer8.Location = new System.Drawing.Point(592, 144);
            this.ucMonthViewer8.Name = "ucMonthViewer8";
            this.ucMonthViewer8.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer8.TabIndex = 4;
            this.ucMonthViewer8.Tag = "8";
            this.ucMonthViewer8.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer4
            // 
            this.ucMonthViewer4.Location = new System.Drawing.Point(591, 0);
            this.ucMonthViewer4.Name = "ucMonthViewer4";
            this.ucMonthViewer4.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer4.TabIndex = 3;
            this.ucMonthViewer4.Tag = "4";
            this.ucMonthViewer4.Click += new System.EventHandler(this.ucMonthViewer1_Click);
            this.ucMonthViewer4.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer3
            // 
            this.ucMonthViewer3.Location = new System.Drawing.Point(394, 0);
            this.ucMonthViewer3.Name = "ucMonthViewer3";
            this.ucMonthViewer3.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer3.TabIndex = 2;
            this.ucMonthViewer3.Tag = "3";
            this.ucMonthViewer3.Click += new System.EventHandler(this.ucMonthViewer1_Click);
            this.ucMonthViewer3.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer2
            // 
            this.ucMonthViewer2.Location = new System.Drawing.Point(197, 0);
            this.ucMonthViewer2.Name = "ucMonthViewer2";
            this.ucMonthViewer2.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer2.TabIndex = 1;
            this.ucMonthViewer2.Tag = "2";
            this.ucMonthViewer2.Click += new System.EventHandler(this.ucMonthViewer1_Click);
            this.ucMonthViewer2.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthViewer1
            // 
            this.ucMonthViewer1.Location = new System.Drawing.Point(0, 0);
            this.ucMonthViewer1.Name = "ucMonthViewer1";
            this.ucMonthViewer1.Size = new System.Drawing.Size(191, 140);
            this.ucMonthViewer1.TabIndex = 0;
            this.ucMonthViewer1.Tag = "1";
            this.ucMonthViewer1.Click += new System.EventHandler(this.ucMonthViewer1_Click);
            this.ucMonthViewer1.DateSelectedChange += new System.EventHandler(this.ucMonthViewer1_DateSelectedChange);
            // 
            // ucMonthYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucMonthViewer9);
            this.Controls.Add(this.ucMonthViewer10);
            this.Controls.Add(this.ucMonthViewer11);
            this.Controls.Add(this.ucMonthViewer12);
            this.Controls.Add(this.ucMonthViewer5);
            this.Controls.Add(this.ucMonthViewer6);
            this.Controls.Add(this.ucMonthViewer7);
            this.Controls.Add(this.ucMonthViewer8);
            this.Controls.Add(this.ucMonthViewer4);
            this.Controls.Add(this.ucMonthViewer3);
            this.Controls.Add(this.ucMonthViewer2);
            this.Controls.Add(this.ucMonthViewer1);
            this.Name = "ucMonthYear";
            this.Size = new System.Drawing.Size(783, 440);
            this.ResumeLayout(false);

        }
        #endregion component Designer generated code
    }


}
