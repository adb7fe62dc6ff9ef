/*
 * Lays out a label and its input control within a total width. With the label shown, the control
 * starts after it: width 150 and label 50 give a control 100 wide at left 50. Otherwise the
 * control fills the whole width.
 */
using System.Windows.Forms;
using Framework.lib;

namespace Winform.UserControls
{
	/// <summary>
	/// Tüm usercontrollerin ortaklaşa ihtiyaç duyduğu ortak metodlar
	/// </summary>
	public class userControls
	{
     	public static void setSize( Label label1, Control ctrl, bool LabelVisible, int LabelWidth, int _Width)
		{
			label1.Width= LabelWidth;
			label1.Visible = LabelVisible;
			if ( LabelVisible)
			{
				ctrl.Width = _Width - LabelWidth;
				ctrl.Left = LabelWidth;
			}
			else
			{
				ctrl.Width = _Width;
				ctrl.Left = 0;
			}
		}
    }
}
