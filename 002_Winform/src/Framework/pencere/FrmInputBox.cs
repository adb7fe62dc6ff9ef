using System;
using System.Windows.Forms;
using Framework.lib;

namespace Framework.pencere
{
	/// <summary>
	/// The dialog of InputBox: a text (or date) box with Tamam / Vazgeç; fills InputBox.Res, ResDate and DialogResult.
	/// </summary>
	public class FrmInputBox : Form
	{
		public Label lblTitle;
		public TextBox txtInput;
		public MaskedTextBox txtTarih;
		private Button btnTamam;
		private Button btnVazgec;
		private bool tarihMod;

		public FrmInputBox()
		{
			lblTitle = new Label();
			txtInput = new TextBox();
			txtTarih = new MaskedTextBox();
			btnTamam = new Button();
			btnVazgec = new Button();

			lblTitle.SetBounds(12, 9, 360, 20);
			txtInput.SetBounds(12, 32, 360, 21);
			txtTarih.SetBounds(12, 32, 100, 21);
			txtTarih.Mask = "00/00/0000";
			txtTarih.Visible = false;
			btnTamam.Text = "Tamam";
			btnTamam.SetBounds(216, 64, 75, 23);
			btnTamam.Click += new EventHandler(btnTamam_Click);
			btnVazgec.Text = "Vazgeç";
			btnVazgec.SetBounds(297, 64, 75, 23);
			btnVazgec.Click += new EventHandler(btnVazgec_Click);

			Controls.AddRange(new Control[] { lblTitle, txtInput, txtTarih, btnTamam, btnVazgec });
			AcceptButton = btnTamam;
			CancelButton = btnVazgec;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new System.Drawing.Size(384, 96);
		}

		public bool Multiline
		{
			set
			{
				if (!value) return;
				txtInput.Multiline = true;
				txtInput.ScrollBars = ScrollBars.Vertical;
				txtInput.Height = 120;
				btnTamam.Top = btnVazgec.Top = 160;
				ClientSize = new System.Drawing.Size(384, 192);
			}
		}

		public bool TarihMod
		{
			get { return tarihMod; }
			set
			{
				tarihMod = value;
				txtTarih.Visible = value;
				txtInput.Visible = !value;
			}
		}

		private void btnTamam_Click(object sender, EventArgs e)
		{
			if (tarihMod)
			{
				InputBox.ResDate = TarihUtil.ConvertToDateTime(txtTarih.Text);
				InputBox.Res = txtTarih.Text;
			}
			else
				InputBox.Res = txtInput.Text;
			InputBox.DialogResult = DialogResult.OK;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnVazgec_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
