/*
 * Permission levels run from 0 to 2, and STANDART at 0 is the default.
 */
using System.ComponentModel;

namespace Sys.Lib
{
    public enum YETKI_TIP {
	   [Description("Standart")]
	   STANDART = 0,
	   [Description("Üye")]
	   UYE = 1,
	   [Description("Admin")]
	   ADMIN = 2 
    }
}
