using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Koszyk klienta w warstwie logiki.
    /// </summary>
    public class KoszykBll : IKoszykiBLL
    {
        public long Id { get; set; }

        public long KlientId { get; set; }

        public WartoscLiczbowa TotalNetValue { get; set; }

        public WartoscLiczbowa TotalGrossValue { get; set; }

        public List<KoszykPozycje> BasketItems { get; set; } = new List<KoszykPozycje>();

        public HashSet<long> IdRegulKtoreZostalyUruchomione { get; set; } = new HashSet<long>();

        public bool MoznaFinalizowacKoszyk { get; set; }

        public AddressDto Adres { get; set; }

        /// <summary> Żądający, gdy to właściciel koszyka; inaczej właściciel pobrany przez IClientManager. </summary>
        public IKlient Klient(IKlient zadajacy)
        {
            if (zadajacy != null && zadajacy.Id == KlientId)
            {
                return zadajacy;
            }
            return Resolver.Resolve<IClientManager>().Pobierz(KlientId, zadajacy);
        }
    }
}
