using System.Windows.Forms;

namespace Winform.UserControls
{
	/// <summary>
	/// A Button whose Style picks its look.
	/// </summary>
	public class ucButton : Button
	{
		public enum ButtonStyle { Normal, Flat }

		private ButtonStyle mStyle = ButtonStyle.Normal;
		public ButtonStyle Style
		{
			get { return mStyle; }
			set
			{
				mStyle = value;
				FlatStyle = value == ButtonStyle.Flat ? FlatStyle.Flat : FlatStyle.Standard;
			}
		}
	}
}
