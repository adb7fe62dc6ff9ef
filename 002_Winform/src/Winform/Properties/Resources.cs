using System.Drawing;

namespace Winform.Properties
{
	/// <summary>
	/// Images of the toolbar and the grid; each one is a blank placeholder.
	/// </summary>
	internal class Resources
	{
		private static Bitmap Bos(int en, int boy) { return new Bitmap(en, boy); }

		internal static Bitmap add_16 { get { return Bos(16, 16); } }
		internal static Bitmap save_16 { get { return Bos(16, 16); } }
		internal static Bitmap cancel_16 { get { return Bos(16, 16); } }
		internal static Bitmap trash_16 { get { return Bos(16, 16); } }
		internal static Bitmap refresh_16 { get { return Bos(16, 16); } }
		internal static Bitmap first_16 { get { return Bos(16, 16); } }
		internal static Bitmap prev_16 { get { return Bos(16, 16); } }
		internal static Bitmap next_16 { get { return Bos(16, 16); } }
		internal static Bitmap last_16 { get { return Bos(16, 16); } }
		internal static Bitmap Search { get { return Bos(16, 16); } }
		internal static Bitmap ToolstripBG { get { return Bos(16, 25); } }
	}
}
