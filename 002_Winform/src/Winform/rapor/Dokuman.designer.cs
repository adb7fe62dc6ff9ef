namespace Winform.rapor {
    using System;
    using System.ComponentModel;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    
    /// <summary>
    /// Summary description for Dokuman.
    /// </summary>
    partial class Dokuman {
		#region ActiveReport Designer generated code
		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dokuman));
			this.Detail = new DataDynamics.ActiveReports.Detail();
			this.rtb = new DataDynamics.ActiveReports.RichTextBox();
			this.txtStajyerID = new DataDynamics.ActiveReports.TextBox();
			this.txtKisiID = new DataDynamics.ActiveReports.TextBox();
			this.Picture1 = new DataDynamics.ActiveReports.Picture();
			this.rtfListe = new DataDynamics.ActiveReports.RichTextBox();
			this.PageBreak = new DataDynamics.ActiveReports.PageBreak();
			((System.ComponentModel.ISupportInitialize)(this.txtStajyerID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKisiID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.ColumnSpacing = 0F;
			this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.rtb,
            this.txtStajyerID,
            this.txtKisiID,
            this.Picture1,
            this.rtfListe,
            this.PageBreak});
			this.Detail.Height = 4.145833F;
			this.Detail.Name = "Detail";
			// 
			// rtb
			// 
			this.rtb.CanShrink = true;
			this.rtb.Font = new System.Drawing.Font("Arial", 10F);
			this.rtb.Height = 3.026575F;
			this.rtb.Left = 0F;
			this.rtb.Name = "rtb";
			this.rtb.RTF = resources.GetString("rtb.RTF");
			this.rtb.Top = 0F;
			this.rtb.Width = 7.652563F;
			// 
			// txtStajyerID
			// 
			this.txtStajyerID.DataField = "STAJYER_ID";
			this.txtStajyerID.Height = 0.2F;
			this.txtStajyerID.Left = 1.181102F;
			this.txtStajyerID.Name = "txtStajyerID";
			this.txtStajyerID.Text = "STAJYER_ID";
			this.txtStajyerID.Top = 0.3937007F;
			this.txtStajyerID.Visible = false;
			this.txtStajyerID.Width = 1F;
			// 
			// txtKisiID
			// 
			this.txtKisiID.DataField = "gosterme_KISIID";
			this.txtKisiID.Height = 0.2F;
			this.txtKisiID.Left = 2.362205F;
			this.txtKisiID.Name = "txtKisiID";
			this.txtKisiID.Text = "txtKisiID";
			this.txtKisiID.Top = 0.3937007F;
			this.txtKisiID.Visible = false;
			this.txtKisiID.Width = 1F;
			// 
			// Picture1
			// 
			this.Picture1.Height = 2F;
			this.Picture1.ImageData = null;
			this.Picture1.Left = 8.636812F;
			this.Picture1.LineColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.Picture1.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
			this.Picture1.LineWeight = 0F;
			this.Picture1.Name = "Picture1";
			this.Picture1.SizeMode = DataDynamics.ActiveReports.SizeModes.Stretch;
			this.Picture1.Top = 0.9596459F;
			this.Picture1.Width = 1.614173F;
			// 
			// rtfListe
			// 
			this.rtfListe.CanShrink = true;
			this.rtfListe.Font = new System.Drawing.Font("Arial", 10F);
			this.rtfListe.Height = 0.7874014F;
			this.rtfListe.Left = 0.0246063F;
			this.rtfListe.Name = "rtfListe";
			this.rtfListe.RTF = resources.GetString("rtfListe.RTF");
			this.rtfListe.Top = 3.321851F;
			this.rtfListe.Visible = false;
			this.rtfListe.Width = 7.652563F;
			// 
			// PageBreak
			// 
			this.PageBreak.Height = 0.05555556F;
			this.PageBreak.Left = 0F;
			this.PageBreak.Name = "PageBreak";
			this.PageBreak.Size = new System.Drawing.SizeF(10.28125F, 0.05555556F);
			this.PageBreak.Top = 3.1875F;
			this.PageBreak.Visible = false;
			this.PageBreak.Width = 10.28125F;
			// 
			// Dokuman
			// 
			this.MasterReport = false;
			this.PageSettings.DefaultPaperSize = false;
			this.PageSettings.Margins.Bottom = 0.9840278F;
			this.PageSettings.Margins.Left = 0.9840278F;
			this.PageSettings.Margins.Right = 0F;
			this.PageSettings.Margins.Top = 0.9840278F;
			this.PageSettings.PaperHeight = 11.69306F;
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.PageSettings.PaperWidth = 8.268056F;
			this.PrintWidth = 10.28125F;
			this.Sections.Add(this.Detail);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold;" +
                    " font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weight" +
                    ": bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold;" +
                    " font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtStajyerID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKisiID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.Detail.Format += new System.EventHandler(this.Detail_Format);
			this.ReportStart += new System.EventHandler(this.dokuman_ReportStart);
			this.PageStart += new System.EventHandler(this.Dokuman_PageStart);

		}

		#endregion
    }
}
