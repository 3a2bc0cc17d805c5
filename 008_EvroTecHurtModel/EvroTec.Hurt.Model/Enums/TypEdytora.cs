/*
 * Admin form editor kinds, numbered from 0 in declaration order, so PoleTekstowe is the default.
 */
namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Edytor pola w formularzach admina
    /// </summary>
    public enum TypEdytora
    {
        PoleTekstowe,
        CzystyTekst,
        Password,
        Liczba,
        PoleBool,
        PoleDatowe,
        DateRange,
        DecimalValueRange,
        PoleZeSlownikiem,
        SelectListModel,
        CharArray,
        StringArray,
        PoleHidden,
        PoleKolor,
        PoleZdjecie,
        WidocznoscDlaKlientow,
        MarginesyPaddingi,
        TresciUklad,
        /// <summary>
        /// Inserting members before this one renumbers every later member.
        /// </summary>
        Admin
    }
}
