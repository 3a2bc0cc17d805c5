using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Rabat klienta (tabela Rabat): wartość procentowa albo kwotowa wg TypWartosci.
    /// </summary>
    public class Rabat
    {
        public RabatSposob TypWartosci { get; set; }

        public decimal? Wartosc { get; set; }
    }
}
