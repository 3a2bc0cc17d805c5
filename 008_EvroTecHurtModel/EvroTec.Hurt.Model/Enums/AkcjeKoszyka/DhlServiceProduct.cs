/*
 * Five enums configure cart actions: DHL service products, how discounts are handled, where a
 * client's country symbol is read from, which price a calculation starts from, and whether any or
 * all chosen rules must match. Each member has a FriendlyName text label and an explicit number,
 * so reordering members does not change the integers they convert to.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.AkcjeKoszyka
{
    public enum DhlServiceProduct
    {
        [FriendlyName("przesyłka krajowa")] AH = 1,
        [FriendlyName("przesyłka Premium")] PR = 10,
        [FriendlyName("Domestic 09")] Domestic09 = 20,
        [FriendlyName("Domestic 12")] Domestic12 = 30,
        [FriendlyName("evening delivery shipment")] DW = 40,
        [FriendlyName("przesyłka Connect")] EK = 50,
        [FriendlyName("przesyłka International")] PI = 60,
        [FriendlyName("przesyłka Connect Plus")] CP = 70,
        [FriendlyName("przesyłka Connect Plus Pallet")] CM = 80,
        /// <summary>
        /// LM and SP share the same label, so a lookup by FriendlyName text cannot tell them apart,
        /// though their numbers 100 and 110 differ.
        /// </summary>
        [FriendlyName("doręczenie do punktu")] LM = 100,
        [FriendlyName("doręczenie do punktu")] SP = 110
    }

    public enum FormaRabatowania
    {
        [FriendlyName("Bierz pod uwagę rabat klienta")]
        BierzPodUwageRabatKlienta = 1,
        [FriendlyName("Pomijaj rabat klienta")]
        PomijajRabatKlienta = 10,
        [FriendlyName("Cena towaru")]
        CenaTowaru = 20,
    }

    public enum MiejsceZKtoregoPobracSymbolKraju
    {
        [FriendlyName("Adres główny klienta")]
        AdresGłownyKlienta=0,
        [FriendlyName("Adresy klienta dodane ręcznie")]
        AdresyKlientaDodaneRecznie=1,
        [FriendlyName("Adresy klienta z synchronizacji")]
        AdresyKlientaSynchronizacja=2,
        [FriendlyName("Pole klienta")]
        PoleKlienta=3
    }

    /// <summary>
    /// Values 0–2 count from a price relative to the discount, 10–12 name a price kind directly,
    /// and 3–9 are unused.
    /// </summary>
    public enum OdCzegoLiczyc
    {
        [FriendlyName("Od ceny przed rabatem")]
        OdCenyPrzedRabatem = 0,
        [FriendlyName("Od ceny po rabacie")]
        OdCenyPoRabacie = 1,
        [FriendlyName("Od ceny po rabacie bez gradacji")]
        OdCenyPoRabacieBezGradacji = 2,
        [FriendlyName("Cena hurtowa")]
        CenaHurtowa = 10,
        [FriendlyName("Cena obecna")]
        CenaObecna = 11,
        [FriendlyName("Cena bez rabatów, z gradacjami")]
        CenaBezRabatowZGradacjami = 12,
    }
    /// <summary>
    /// Neither member is 0, so default(SposobSprawdzaniaAkcji) names no member.
    /// </summary>
    public enum SposobSprawdzaniaAkcji
    {
        [FriendlyName("Którakolwiek z wybranych reguł")] Ktorakolwiek = 1,
        [FriendlyName("Wszystkie wybrane reguły")] Wszystkie = 10
    }
}
