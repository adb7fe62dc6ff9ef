/*
 * Pairs a DateTime with a Secili flag; TarihMod names its two values, 0 and 1.
 */
using System;

namespace Winform.UserControls
{
	public struct TarihSecimDurumu
	{
		public DateTime Tarih;
		public int Secili;
	}

	/// <summary>
	/// Values of TarihSecimDurumu.Secili.
	/// </summary>
	public class TarihMod
	{
		public const int Secilmemis = 0;
		public const int Secili = 1;
	}
		
	}
