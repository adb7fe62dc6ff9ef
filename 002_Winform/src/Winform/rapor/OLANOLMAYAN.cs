/*
 * HEPSI is -999; OLANLAR is 2, the next three 3, 4, 5.
 */
using System.Windows.Forms;

namespace Winform.rapor
{
	public enum OLANOLMAYAN {HEPSI=-999,OLANLAR=2, OLMAYANLAR, GECERLIOLANLAR,GECERSIZOLANLAR}
}
