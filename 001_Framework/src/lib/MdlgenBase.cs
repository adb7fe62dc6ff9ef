/***
***
*** Bu dosya, mdlgen tarafindan kullanilacak temmplate dosyalarini icerir.
***
***/

namespace Framework.lib
{
public class MdlgenBase
{
   
}

}
