/*
 * Declares ARAMATIPI with two members, ID_AD and ID_KOD_AD, valued 0 and 1.
 */
using System.Windows.Forms;

namespace Winform.UserControls
{
	public enum ARAMATIPI{ID_AD, ID_KOD_AD};

}
