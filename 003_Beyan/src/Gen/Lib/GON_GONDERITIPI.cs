/*
 * Sending channel choices, and EPOSTA at 0 is the default value.
 */
using System.ComponentModel;

namespace Gen.Lib
{
    public enum GON_GONDERITIPI {
	   [Description("EPOSTA")]
	   EPOSTA = 0,
	   [Description("SMS")]
	   SMS = 1 
    }
}
