using System;

namespace Winform.UserControls
{
	public struct TarihSecimDurumu
	{
		public DateTime Tarih;
		public int Secili;
	}
		
	}
