namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Cena, za którą moduł gratisów udostępnia produkt.
    /// </summary>
    public class CenaGratisu
    {
        public decimal CenaNetto { get; set; }
    }
}
