/*
 * Permission states where negative values deny and positive values grant, each with a user and a
 * group variant.
 */
namespace Framework.yetki
{
    public enum YETKI_DURUMU
    {
        [System.ComponentModel.Description("Yetki Yok")]
        USER_DENIED = -2,
        [System.ComponentModel.Description("Yetki Yok")]
        GRUP_DENIED = -1,
        /// <summary>
        /// Zero means no own setting, so the group's permission applies.
        /// </summary>
        [System.ComponentModel.Description("Grup Yetkisini Kullan")]
        TANIMSIZ = 0,
        [System.ComponentModel.Description("Yetki Var")]
        GRUP_GRANTED = 1,
        [System.ComponentModel.Description("Yetki Var")]
        USER_GRANTED = 2
    }
}
