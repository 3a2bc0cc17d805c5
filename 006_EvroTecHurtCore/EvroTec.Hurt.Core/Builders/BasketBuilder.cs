using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Builders;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.Builders
{
    /// <summary>
    /// Uzupełnia koszyk: pozycje z tabeli KoszykPozycje z produktami klienta, adres, sposoby dostawy i płatności.
    /// Sposoby dostawy i płatności to reguły koszyka (zadania) będące ISposobDostawy / ISposobPlatnosci.
    /// </summary>
    public class BasketBuilder : IBasketBuilder
    {
        private readonly IDaneDostep daneDostep;
        private readonly IZadaniaDostep zadaniaDostep;
        private readonly IAddress2Provider address2Provider;
        private readonly Func<IKoszykiDostep> koszykiDostep;

        /// <param name="koszykiDostep"> Logika koszyków, która sama używa tego budowniczego - pobierana dopiero przy użyciu. </param>
        public BasketBuilder(IDaneDostep daneDostep, IZadaniaDostep zadaniaDostep, IAddress2Provider address2Provider, Func<IKoszykiDostep> koszykiDostep)
        {
            this.koszykiDostep = koszykiDostep;
            this.daneDostep = daneDostep;
            this.zadaniaDostep = zadaniaDostep;
            this.address2Provider = address2Provider;
        }

        /// <summary> Pozycje koszyka w kolejności dodania, z produktami klienta koszyka (KoszykiDostep.UzupelnijPozycjePoSelect). </summary>
        public void BasketItems(KoszykBll basket, IKlient basketClient)
        {
            var pozycje = daneDostep.Pobierz<KoszykPozycje>(basketClient, x => x.KoszykId == basket.Id).OrderBy(x => x.Id).ToList();
            basket.BasketItems = koszykiDostep().UzupelnijPozycjePoSelect(basketClient.JezykId, basketClient, pozycje, basket).ToList();
        }

        public void Address(KoszykBll basket, IKlient basketClient)
        {
            basket.Adres = basket.AdresId.HasValue ? address2Provider.GetSingle(basket.AdresId.Value, basketClient.JezykId) : null;
        }

        /// <summary>
        /// Sprawdza adres regułą koszyka z zewnętrznym walidatorem (IZewnetrznyWalidatorAdresuKoszyka), gdy taka pasuje do koszyka:
        /// jej komunikat trafia do komunikatów koszyka, a niepoprawny adres wyłącza możliwość finalizowania koszyka.
        /// </summary>
        public void AddressValidator(KoszykBll basket, IKlient basketClient)
        {
            var regula = zadaniaDostep.PobierzZewnetrznyWalidatorAdresuDlaKoszyka(basket, basketClient);
            if (regula == null)
            {
                return;
            }

            var komunikaty = basket.Komunikaty?.ToList() ?? new List<Komunikat>();
            DodanieKomunikatuEventHandler dodaj = (sender, args) => komunikaty.AddIfUniqueMessage(args.Komunikat);
            regula.DodajWiadomosc += dodaj;
            if (!regula.Wykonaj(basket, basketClient))
            {
                basket.MoznaFinalizowacKoszyk = false;
            }
            regula.DodajWiadomosc -= dodaj;
            basket.Komunikaty = komunikaty.ToArray();
        }

        public void Deliveries(KoszykBll basket, IKlient basketClient)
        {
            basket.Deliveries = zadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<ISposobDostawy>();
        }

        public void Delivery(KoszykBll basket, IKlient basketClient)
        {
            basket.Delivery = basket.Deliveries?.FirstOrDefault(x => x.Id == basket.KosztDostawyId);
        }

        public void Payments(KoszykBll basket, IKlient basketClient)
        {
            basket.Payments = zadaniaDostep.PobierzRegulyKoszykaNaPodstawieElementuBazowego<ISposobPlatnosci>();
        }

        public void Payment(KoszykBll basket, IKlient basketClient)
        {
            basket.Payment = basket.Payments?.FirstOrDefault(x => x.Id == basket.PlatnoscId);
        }

        /// <summary> Nazwa płatności to nazwa zadania reguły wybranego sposobu płatności. </summary>
        public void PaymentName(KoszykBll basket, IKlient basketClient)
        {
            basket.PaymentName = (basket.Payment as ModulStworzonyNaPodstawieZadania)?.ZadanieBazowe?.Nazwa;
        }
    }
}
