namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Produkt gratisowy udostępniany przez moduł wyboru gratisów, z jego ceną.
    /// </summary>
    public class OpisProduktuGratisowego
    {
        public long IdProduktu { get; set; }

        public CenaGratisu Cena { get; set; }
    }
}
