using System;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Pozycja zamówienia w warstwie logiki.
    /// </summary>
    public class ZamowieniaProduktyBLL : IPozycjaDokumentuBll
    {
        public long Id { get; set; }

        public long DokumentId { get; set; }

        public long ProduktId { get; set; }

        public ProduktBazowy ProduktBazowy { get; set; }

        public string KodProduktu { get; set; }

        public long? JednostkaMiary { get; set; }

        public string Opis { get; set; }

        public DateTime DataDodaniaProduktu { get; set; }

        public TypPozycjiZamowienia TypPozycji { get; set; }

        public decimal Ilosc { get; set; }

        public decimal CenaNetto { get; set; }

        public decimal CenaBrutto { get; set; }

        public decimal Vat { get; set; }

        public string walutaB2b { get; set; }
    }
}
