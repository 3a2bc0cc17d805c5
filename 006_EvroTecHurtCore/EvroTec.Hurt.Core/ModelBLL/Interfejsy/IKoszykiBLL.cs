using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Koszyk klienta w warstwie logiki.
    /// </summary>
    public interface IKoszykiBLL
    {
        List<KoszykPozycje> BasketItems { get; }

        long KlientId { get; }

        WartoscLiczbowa TotalNetValue { get; }

        WartoscLiczbowa TotalGrossValue { get; }

        /// <summary> Id reguł koszyka uruchomionych w bieżącym przeliczeniu koszyka. </summary>
        HashSet<long> IdRegulKtoreZostalyUruchomione { get; }

        bool MoznaFinalizowacKoszyk { get; set; }

        /// <summary> Klient, do którego należy koszyk, widziany przez żądającego. </summary>
        IKlient Klient(IKlient zadajacy);

        /// <summary> Adres dostawy wybrany w koszyku. </summary>
        AddressDto Adres { get; }
    }
}
