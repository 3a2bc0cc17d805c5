/*
 * Holds two long ids and a string product code, each labelled by a FriendlyName attribute, as is
 * the class. The two-argument constructor fills both ids and leaves KodProduktu null, while the
 * empty one leaves the ids at 0.
 */
namespace EvroTec.Hurt.Model.Web
{
    [AtrybutyKlas.FriendlyName("Pola, które można użyć we własnym zapytaniu SQL")]
    public class PolaWlasnegoZapytaniaSQL
    {
        public PolaWlasnegoZapytaniaSQL() { }
        public PolaWlasnegoZapytaniaSQL(long klientId, long koszykId)
        {
            KlientID = klientId;
            KoszykID = koszykId;
        }

        [AtrybutyKlas.FriendlyName("Id klienta aktualnie zalogowanego")]
        public long KlientID { get; set; }

        [AtrybutyKlas.FriendlyName("Id aktualnego koszyka")]
        public long KoszykID { get; set; }

        [AtrybutyKlas.FriendlyName("Kod produktu w koszyku")]
        public string KodProduktu { get; set; }
    }
}
