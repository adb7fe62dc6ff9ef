/*
 * Kinds of permission that can be granted, from control visibility and enablement through data
 * changes to opening forms and granting permissions.
 */
namespace Framework.yetki
{
    /// <summary>
    /// Values are implicit from zero, so reordering or inserting members shifts their numbers.
    /// </summary>
    public enum YETKI_TIPI
    {
        [System.ComponentModel.Description("Görme")]
        VISIBLE,
        [System.ComponentModel.Description("Etkin")]
        ENABLED,
        [System.ComponentModel.Description("Ekleme")]
        INSERT,
        [System.ComponentModel.Description("Güncelleme")]
        UPDATE,
        [System.ComponentModel.Description("Silme")]
        DELETE,
        [System.ComponentModel.Description("Form Açma")]
        FORM_OPEN,
        [System.ComponentModel.Description("Okuma")]
        OKU,
        [System.ComponentModel.Description("Yetki Ekleme")]
        YETKI_EKLE
    }
}
