namespace Framework.yetki
{
    /// <summary>
    /// Which kind of element a permission covers; no explicit values, so numbering follows
    /// declaration order.
    /// </summary>
    public enum YETKI_BILESEN_TURU
    { 
        /// <summary>
        /// Hangi ekran üzerinde dallanır.
        /// </summary>
        [System.ComponentModel.Description("Menü")]
        MENU,
        /// <summary>
        /// Form seviyesinde (Frame) dallanır
        /// </summary>
        [System.ComponentModel.Description("Form")]
        FORM,
        /// <summary>
        /// Diğer, genel (Kontrol, method vs.)
        /// </summary>
        [System.ComponentModel.Description("Diğer")]
        DIGER
    }
}
