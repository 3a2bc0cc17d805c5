namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Pola koszyka ustawiane jak dodatkowe parametry (nazwa wartości = nazwa pola).
    /// </summary>
    public enum DodatkowePolaWKoszyku
    {
        PlatnoscId,
        AdresId,
        MagazynRealizujacy,
        KosztDostawyId,
        MiejsceKosztow,
        Uwagi,
        CouponCode,
        WaybillFileId
    }
}
