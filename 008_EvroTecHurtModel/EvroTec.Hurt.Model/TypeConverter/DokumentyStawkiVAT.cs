namespace EvroTec.Hurt.Model.TypeConverter
{
    /// <summary> Sumy netto, brutto i VAT pozycji dokumentu o jednej stawce VAT. </summary>
    public class DokumentyStawkiVAT
    {
        public DokumentyStawkiVAT(string waluta)
        {
            WartoscNetto = new WartoscLiczbowa(0, waluta);
            WartoscBrutto = new WartoscLiczbowa(0, waluta);
            WartoscVAT = new WartoscLiczbowa(0, waluta);
        }

        public decimal Stawka { get; set; }

        public WartoscLiczbowa WartoscNetto { get; set; }

        public WartoscLiczbowa WartoscBrutto { get; set; }

        public WartoscLiczbowa WartoscVAT { get; set; }
    }
}
