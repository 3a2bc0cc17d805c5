/*
 * Changes basket contents and derives values for basket positions. One path adds a single product
 * by id with its options and individualization values. Another applies a batch of position changes
 * while the basket is flagged as being edited, then saves it and reloads it. Other members set
 * offer base and client prices, check per client whether the over-stock module applies, clear
 * cached baskets, and build readable descriptions of individualization values. The over-stock
 * check caches its answer per client id in _czyJestWlaczonyModulPrzekroczonychStanow, so later
 * calls for the same client skip the stock visualizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka;
using EvroTec.Hurt.Core.Contracts.BusinessLogic;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Visualizers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Individualization;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep : IKoszykiDostep
    {
        /// <summary>
        /// Builds a new position from the add parameters and passes it to the overload that does
        /// the actual adding and fills the ref result lists. Returns the saved position id, or null
        /// when the product is rejected or was not saved. The ref flag is shared across calls, so a
        /// batch of additions reports the position-limit message only once.
        /// </summary>
        private long? DodajProduktDoKoszyka(KoszykBll koszyk, IKlient klient, int jezykId, ParametryDodawaniaProduktuDoKoszyka parametryDodawaniaProduktuDoKoszyka, ref bool dodanyKomunikatOPrzekroczonejIlosci, List<OdpowiedzKoszykaDlaPozycji> komunikaty, ref List<IKoszykPozycja> przekroczoneStany, ref List<IKoszykPozycja> przekroczoneLimity, ref List<IProduktKlienta> nowe, ref List<IKoszykPozycja> zmienioneilosci, ref List<IKoszykPozycja> dodane)
        {
            var basketItems = koszyk.BasketItems;

            //widac jakie pozycje sa w tym koszyku

            if (basketItems.Count >= _config.MaksymalnaIloscPozycjiWKoszyku && basketItems.All(x => x.ProduktId != parametryDodawaniaProduktuDoKoszyka.IdProduktu))
            {
                if (!dodanyKomunikatOPrzekroczonejIlosci)
                {
                    komunikaty.Add(new OdpowiedzKoszykaDlaPozycji
                    {
                        Tekst = $"W koszyku można mieć maksymalnie {_config.MaksymalnaIloscPozycjiWKoszyku} produktów",
                        Typ = KomunikatRodzaj.Error.ToString()
                    });
                    // Later calls that receive the same flag skip this message.
                    dodanyKomunikatOPrzekroczonejIlosci = true;
                }

                return null;
            }

            // The product is loaded in the client's context and language, so null means the
            // product is not available to this client.
            var produkt = daneDostep.PobierzPojedynczy<ProduktKlienta>(parametryDodawaniaProduktuDoKoszyka.IdProduktu,
                jezykId, klient);
            if (produkt == null)
            {
                komunikaty.Add(new OdpowiedzKoszykaDlaPozycji
                {
                    Tekst = "Produkt jest niedostępny dla klienta",
                    Typ = KomunikatRodzaj.Error.ToString()
                });
                return null;
            }

            var nowyEl = new KoszykPozycje(produkt.Id, produkt.bazoweID, parametryDodawaniaProduktuDoKoszyka.Ilosc,
                parametryDodawaniaProduktuDoKoszyka.IdJednostki, koszyk.Id)
            {
                Produkt = produkt
            };

            if (!string.IsNullOrEmpty(parametryDodawaniaProduktuDoKoszyka.Opis))
            {
                nowyEl.Opis = parametryDodawaniaProduktuDoKoszyka.Opis;
            }

            if (!parametryDodawaniaProduktuDoKoszyka.Indywidualizacje.IsNullOrEmpty())
            {
                // Only the individualization id and values are stored here. Values become a set,
                // which drops duplicates, and null values stay null.
                nowyEl.Indywidualizacja = parametryDodawaniaProduktuDoKoszyka.Indywidualizacje.Select(x =>
                {
                    var individualizationValue = new IndividualizationValue();
                    individualizationValue.Wartosc = x.Wartosc?.ToHashSet();
                    individualizationValue.IndywidualizacjaID = x.IdIndywidualizacji;
                    return individualizationValue;
                }).ToArray();
            }

            nowyEl.TypPozycji = parametryDodawaniaProduktuDoKoszyka.TypPozycji;

            // When the constructor left no unit on the position, the product's base unit is used.
            if (!nowyEl.JednostkaId.HasValue) // jak jednostka jeszcze nie ustawiona przez worker

                nowyEl.JednostkaId = produkt.JednostkaPodstawowa.Id;

            DodajProduktDoKoszyka(koszyk, klient, nowyEl, ref przekroczoneStany, ref przekroczoneLimity, ref nowe,
                ref zmienioneilosci, ref dodane);

            // An id of 0 means the position never got a database row, so the caller receives null.
            return nowyEl.Id != 0 ? (long?)nowyEl.Id : null;
        }

        /// <summary>
        /// Appends one value per requested individualization to the caller's list, each tied to the
        /// given basket item id. Ids missing from the int-keyed dictionary are logged and skipped.
        /// </summary>
        public void GetIndividualizationValues(long basketItemId,
            ref List<IndividualizationValue> individualizationValue,
            ParametryDodawaniaProduktuDoKoszyka parametryDodawaniaProduktuDoKoszyka,
            Dictionary<int, IndividualizationDto> slownikIndywidualizacji)
        {
            foreach (var item in parametryDodawaniaProduktuDoKoszyka.Indywidualizacje)
            {
                if (!slownikIndywidualizacji.TryGetValue(item.IdIndywidualizacji, out var indywidualizacja))
                {
                    log.ErrorFormat(
                        $"Problem z dodaniem indywidualizacji która nie istnieje. Jej id: {item.IdIndywidualizacji}");
                    continue;
                }

                var individualizationValue1 = new IndividualizationValue()
                {
                    IndywidualizacjaID = indywidualizacja.Id,
                    BasketItemId = basketItemId,
                    Wartosc = item.Wartosc?.ToHashSet()
                };
                individualizationValue.Add(individualizationValue1);
            }
        }

        /// <summary>
        /// Unlike GetIndividualizationValues, this stores the full individualization object on each
        /// value and uses a long-keyed dictionary. The position's list is replaced only when at
        /// least one id matched, so a request with only unknown ids keeps the previous values.
        /// </summary>
        private void DodajIndywidualizacjeNaPozycje(ParametryDodawaniaProduktuDoKoszyka parametryDodawaniaProduktuDoKoszyka, Dictionary<long, IndividualizationDto> slownikIndywidualizacji, KoszykPozycje pozycja)
        {
            var individualizationValues = new List<IndividualizationValue>();
            foreach (var item in parametryDodawaniaProduktuDoKoszyka.Indywidualizacje)
            {
                if (!slownikIndywidualizacji.TryGetValue(item.IdIndywidualizacji, out var indywidualizacja))
                {
                    log.ErrorFormat(
                        $"Problem z dodaniem indywidualizacji która nie istnieje. Jej id: {item.IdIndywidualizacji}");
                    continue;
                }
                var individualizationValue = new IndividualizationValue()
                {
                    Individualization = indywidualizacja,
                    BasketItemId = pozycja.Id,
                    Wartosc = item.Wartosc?.ToHashSet()
                };

                individualizationValues.Add(individualizationValue);
            }

            if (individualizationValues.Any())
            {
                pozycja.Indywidualizacja = individualizationValues.ToArray();
            }
        }

        /// <summary>
        /// The module counts as on when at least one PrzekroczoneStany task exists. The tasks are
        /// queried again on every access.
        /// </summary>
        public virtual bool CzyJestWlaczonyModulPrzekroczonychStanow =>
            zadaniaDostep.PobierzKonkretneZadania<PrzekroczoneStany>().Any();

        /// <summary>
        /// If the module is off globally, this returns false without caching. Otherwise the
        /// client's answer is cached by client id, and the first call sets it to true only if the
        /// stock visualizer returns a non-null, non-empty set of ways for that client.
        /// </summary>
        public bool CzyJestWlaczonyModulPrzekroczonychStanowDlaKlienta(IKlient klient)
        {
            if (!CzyJestWlaczonyModulPrzekroczonychStanow) return false;

            if (_czyJestWlaczonyModulPrzekroczonychStanow.TryGetValue(klient.Id,
                    out bool czyJestWlaczonyModulPrzekroczonychStanow)) return
                czyJestWlaczonyModulPrzekroczonychStanow;

            var wszystkieSposobyKlienta = productStockVisualizer.WszystkieSposobyKlienta(klient);

            if (wszystkieSposobyKlienta != null && wszystkieSposobyKlienta.Any()) czyJestWlaczonyModulPrzekroczonychStanow = true;
            else czyJestWlaczonyModulPrzekroczonychStanow = false;

            _czyJestWlaczonyModulPrzekroczonychStanow.Add(klient.Id, czyJestWlaczonyModulPrzekroczonychStanow);
            return czyJestWlaczonyModulPrzekroczonychStanow;
        }

        /// <summary>
        /// With an explicit basket id, the current client must have an acceptance record whose id
        /// is generated from the basket id and the client id. The basket is then loaded for that
        /// client. Without an id, the helper's current basket is used. Any missing record or basket
        /// ends in UnauthorizedAccessException.
        /// </summary>
        public KoszykBll PobierzKoszykDoPrzetwarzania(long? idKoszyka, IEvrotecHelper evrotecHelper)
        {
            if (idKoszyka.HasValue)
            {
                var akceptacja = new AkceptacjaKoszykow();
                long akceptacjaId = akceptacja.WygenerujIdAkceptacji(idKoszyka.Value, evrotecHelper.AktualnyKlient.Id);
                var akceptacjaKoszykow =
                    daneDostep.PobierzPojedynczy<AkceptacjaKoszykow>(akceptacjaId, evrotecHelper.AktualnyKlient);
                if (akceptacjaKoszykow == null)
                {
                    throw new UnauthorizedAccessException(
                        "Nie masz uprawnień do wykonywania oparacji na tym koszyku");
                }
            }

            KoszykBll aktualnyKoszyk = idKoszyka.HasValue ? GetBasket(evrotecHelper.AktualnyKlient, idKoszyka.Value) : (KoszykBll)evrotecHelper.AktualnyKoszyk;
            if (aktualnyKoszyk == null)
            {
                throw new UnauthorizedAccessException(
                    "Nie masz uprawnień do wykonywania oparacji na tym koszyku");
            }

            return aktualnyKoszyk;
        }

        /// <summary>
        /// Does nothing for baskets without an offer price level. For each position it finds a base
        /// price, copies the basket's markup where the position has none, and computes the client
        /// price only when none is set yet.
        /// </summary>
        public void UstawCeneBazowaOferty(List<KoszykPozycje> pozycje, KoszykBll aktualnyKoszyk, int aktualnyJezykId, IKlient aktualnyKlient)
        {
            if (!aktualnyKoszyk.OfertaPoziomCenowy.HasValue)
            {
                return;
            }

            foreach (var pozycja in pozycje)
            {
                // Both lookups must succeed: the configured price level for the basket's level id,
                // and the product's price for that level's id.
                if (_config.SlownikPoziomowCenowych.TryGetValue(aktualnyKoszyk.OfertaPoziomCenowy.Value,
                        out PoziomCenowy poziom) && pozycja.Produkt.CenyPoziomy.TryGetValue(poziom.Id, out var cenaPoziom)
                   )
                {
                    pozycja.OfertaPozycjaCenaBazowa = cenaPoziom.Netto;
                }
                else
                {
                    // Only these two codes have a fallback. Any other code that fails the lookup
                    // leaves the base price as it was.
                    switch (aktualnyKoszyk.OfertaPoziomCenowy.Value)
                    {
                        // UWAGA te wartosci są ustawione we wtyczce i musza sie zgadzaćZ KLASĄ Id_Poziomu_Cenowy

                        // cena detaliczna z cennika
                        case 999998:
                            pozycja.OfertaPozycjaCenaBazowa = pozycja.Produkt.FlatCeny.CenaHurtowaNetto.Wartosc;
                            break;
                        // cena firmowa
                        case 999999:
                            pozycja.OfertaPozycjaCenaBazowa = pozycja.Produkt.FlatCeny.CenaNetto.Wartosc;
                            break;
                    }
                }

                // A markup already on the position takes precedence over the basket-wide one.
                if (!pozycja.OfertaPozycjaNarzut.HasValue)
                {
                    pozycja.OfertaPozycjaNarzut = aktualnyKoszyk.OfertaNarzutRabat;
                }

                if (!pozycja.OfertaPozycjaCenaDlaKlienta.HasValue)
                {
                    // The markup is a percentage. A base price of 100 with a markup of 15 gives
                    // 100 * 1.15 = 115.00, rounded to two decimals.
                    if (pozycja.OfertaPozycjaCenaBazowa.HasValue)
                        pozycja.OfertaPozycjaCenaDlaKlienta = Math.Round(pozycja.OfertaPozycjaCenaBazowa.Value * (1 + (pozycja.OfertaPozycjaNarzut.Value / 100)), 2);
                }
            }
        }

        /// <summary>
        /// Removes every cache entry whose key starts with the basket's key, so entries derived
        /// from that key are dropped along with it.
        /// </summary>
        public void UsunZCacheKoszyki(IList<KoszykBll> koszyki)
        {
            foreach (var item in koszyki)
            {
                var klucz = _cache.GetCacheKey<KoszykBll>(item.Id);
                _cache.UsunGdzieKluczRozpoczynaSieOd(klucz);
            }
        }

        /// <summary>
        /// Saves the basket and, optionally, its positions. A new basket (Id 0) is saved first so
        /// it has an id before positions copy it into KoszykId. An existing basket is saved after
        /// its positions.
        /// </summary>
        public virtual void UaktualnijKoszyk(KoszykBll koszyk, IKlient zadajacy, bool aktualizujPozycje = true)
        {
            var nowyKoszyk = koszyk.Id == 0;
            var k = koszyk.Klient(zadajacy);
            if (nowyKoszyk)
            {
                daneDostep.AktualizujPojedynczy(koszyk, k);
            }

            if (aktualizujPozycje)
            {
                // zapisanie pozycji
                var doAktualizacjiPozycji = new List<KoszykPozycje>();
                var pozycje = koszyk.BasketItems;
                for (var i = 0; i < pozycje.Count; i++)
                {
                    var pozycja = pozycje[i];
                    // Positions with zero or negative quantity are not saved. Saved ones are
                    // deleted from the database and from the list, while unsaved ones stay in the
                    // list untouched.
                    if (pozycja.Ilosc <= 0)
                    {
                        if (pozycja.Id != 0)
                        {
                            daneDostep.UsunPojedynczy<KoszykPozycje>(pozycja.Id);
                            pozycje.RemoveAt(i);
                            // Steps the index back after RemoveAt so the item that moved into this
                            // slot is not skipped.
                            i--;
                        }

                        continue;
                    }

                    pozycja.Hash = WygenerujTyp(pozycja);
                    pozycja.KoszykId = koszyk.Id;
                    // The quantity is rewritten by SprawdzIlosc before saving, so the stored
                    // quantity can differ from the requested one.
                    pozycja.Ilosc = SprawdzIlosc(pozycja);
                    doAktualizacjiPozycji.Add(pozycja);
                }

                if (doAktualizacjiPozycji.Count > 0)
                    daneDostep.AktualizujListe(doAktualizacjiPozycji);
                // Quantity discount gradations for the client are cleared after any position
                // change.
                discount.WyczyscGradacjePoZmianieKoszyka(k);
            }

            if (!nowyKoszyk)
            {
                daneDostep.AktualizujPojedynczy(koszyk, k);
            }
        }

        private void AddAndUpdateIndividualizationValu(List<IndividualizationValue> individualizationValues)
        {
            _individualizationProvider.AddIndividulizationValue(individualizationValues);
        }

        /// <summary>
        /// Checks and sets WEdycji inside a lock named after the basket id, so two concurrent edits
        /// of the same basket cannot both pass. The second one throws.
        /// </summary>
        private void KoszykWEdycji(KoszykBll koszyk)
        {
            var nazwaLocka = $"DodajProduktDoKoszyka_edycja_{koszyk.Id}";

            lockHelper.UruchomKodWLocku_BezUzywaniaCache(nazwaLocka, () =>
            {
                if (koszyk.WEdycji)
                {
                    throw new Exception($"Koszyk id: {koszyk.Id} podczas modyfikacji");
                }

                koszyk.WEdycji = true;
            }, 15);
        }

        /// <summary>
        /// Applies a batch of position changes and returns the freshly loaded basket, or null when
        /// the list is empty or any step throws. The out lists are always created, so callers get
        /// empty lists rather than null.
        /// </summary>
        public KoszykBll ZmienPozycjeKoszyka(List<KoszykPozycje> pozycje, IKlient k, out List<IKoszykPozycja> przekroczoneStany, out List<IKoszykPozycja> przekroczoneLimity, out List<IProduktKlienta> nowe, out List<IKoszykPozycja> zmienioneilosci, out List<IKoszykPozycja> dodane, KoszykBll item)
        {
            nowe = new List<IProduktKlienta>();
            przekroczoneLimity = new List<IKoszykPozycja>();
            przekroczoneStany = new List<IKoszykPozycja>();
            zmienioneilosci = new List<IKoszykPozycja>();
            dodane = new List<IKoszykPozycja>();

            if (pozycje.Count > 0)
            {
                try
                {
                    // If the basket is already being edited this throws before the inner try, so
                    // the finally block is skipped and the other edit's flag is left in place.
                    KoszykWEdycji(item);
                    try
                    {
                        foreach (var pozycja in pozycje)
                        {
                            if (CzyMoznaDodacDoKoszyka(item, pozycja, k))
                            {
                                var dbItem = DodajPozycje(item, pozycja, k);
                                SprawdzPozycje(item, dbItem, k, ref dodane, ref zmienioneilosci, ref przekroczoneStany,
                                    ref przekroczoneLimity, ref nowe);
                            }
                        }
                    }
                    finally
                    {
                        // Runs even when a position fails, so changes made so far are saved and
                        // the edit flag is released.
                        item.DataModyfikacji = DateTime.Now;
                        UaktualnijKoszyk(item, k);
                        item.WEdycji = false;
                    }
                }
                catch (Exception)
                {
                    // On failure the four position lists are emptied, so the caller never sees
                    // partial results next to a null basket.
                    dodane.Clear();
                    przekroczoneLimity.Clear();
                    przekroczoneStany.Clear();
                    zmienioneilosci.Clear();
                    return null;
                }

                return GetBasket(k,item.Id);
            }
            return null;
        }

        /// <summary>
        /// Returns null when the position has no individualizations, otherwise one "; "-separated
        /// entry per value that has content. Each entry may start with "Name: ". Its values are
        /// trimmed and joined with ", ", so values "red" and "blue" under a name shown in
        /// descriptions give "Kolor: red, blue". Feature-type values tied to an attribute are
        /// replaced by feature names, and product-based values by product codes when a product
        /// dictionary is given.
        /// </summary>
        public string GenerateIndividualizationDescriptionForCartItem(KoszykPozycje basketItem, Dictionary<long, ProduktKlienta> clientProducts)
        {
            if (basketItem.Indywidualizacja == null) return null;

            var indyvidiualizationNames = new List<string>();
            foreach (var item in basketItem.Indywidualizacja)
            {
                string name = item.Individualization.AddNameToDescription ? item.Individualization.Name + ": " : "";
                if (item.Wartosc != null && item.Wartosc.Any())
                {
                    string result = string.Join(", ", item.Wartosc.Select(x => x.Trim()));

                    if (!string.IsNullOrEmpty(result))
                    {
                        if (item.Individualization.IndividualizationType == IndividualizationType.Feature &&
                            item.Individualization.AttributeId != null)
                        {
                            var cechyOId = GetFeatureIdsFromIndividualization(basketItem, item);
                            var f = BllBaza<EvrotecBllCalosc>.PobierzInstancje.CechyAtrybuty.PobierzCechyOId(cechyOId,
                                basketItem.Produkt.Klient.JezykId);
                            result = string.Join(", ", f.Select(x => x.Nazwa));
                        }
                        else if (IndyvidualizationBaseOnProduct(item) && clientProducts != null)
                        {
                            result = GetProductIndividualizationDescription(clientProducts, item);
                        }

                        indyvidiualizationNames.Add(name + result);
                    }
                }
            }

            return string.Join("; ", indyvidiualizationNames);
        }

        /// <summary>
        /// Every value must parse as a long, otherwise this throws. Only ids that belong to the
        /// product's own feature ids are returned, so a value naming a feature of another product
        /// is dropped.
        /// </summary>
        public long[] GetFeatureIdsFromIndividualization(KoszykPozycje basketItem, IndividualizationValue indywidualizacjaWartosc)
        {
            List<long> cechyOIdListToGetName = new List<long>();
            foreach (var item in indywidualizacjaWartosc.Wartosc)
            {
                if (!long.TryParse(item, out long cechyOId))
                {
                    throw new Exception($"Cannot convert value: {item} to long");
                }

                if (basketItem.Produkt.IdCechPRoduktu.Contains(cechyOId))
                {
                    cechyOIdListToGetName.Add(cechyOId);
                }
            }

            return cechyOIdListToGetName.ToArray();
        }

        /// <summary>
        /// Values are product ids that must parse as long, otherwise this throws. Ids missing from
        /// the client's products are skipped. The result is their codes joined by ", ", or an empty
        /// string if none matched.
        /// </summary>
        public string GetProductIndividualizationDescription(Dictionary<long, ProduktKlienta> clientProducts, IndividualizationValue indywidualizacjaWartosc)
        {
            string result = string.Empty;
            List<string> sybols = new List<string>();
            foreach (var item in indywidualizacjaWartosc.Wartosc)
            {
                if (!long.TryParse(item, out long produktId))
                {
                    throw new Exception($"Cannot convert value: {item} to long");
                }

                if (clientProducts.TryGetValue(produktId, out var clientProduct))
                {
                    sybols.Add(clientProduct.Kod);
                }
            }

            if (!sybols.IsNullOrEmpty())
            {
                result = string.Join(", ", sybols);
            }

            return result;
        }

        /// <summary>
        /// True for the two individualization types whose values are product ids, which
        /// GetProductIndividualizationDescription turns into product codes.
        /// </summary>
        private bool IndyvidualizationBaseOnProduct(IndividualizationValue individualizationValue)
        {
            var individualization = individualizationValue.Individualization;
            var individualizationType = individualization.IndividualizationType;
            return individualizationType == IndividualizationType.BaseProductOnList ||
                   individualizationType == IndividualizationType.BaseProductOnListColor;
        }

        /// <summary>
        /// Returns null when no position has a product-based individualization, so the client's
        /// full product list is loaded only when it is needed. Otherwise it returns every product
        /// for the client in the client's language, keyed by id.
        /// </summary>
        private Dictionary<long, ProduktKlienta> GetIndividualizationProducts(IKoszykiBLL koszyk, IKlient basketClient)
        {
            if (!koszyk.BasketItems.Any(x =>
                    x.Indywidualizacja != null && x.Indywidualizacja.Any(IndyvidualizationBaseOnProduct)))
            {
                return null;
            }


            return daneDostep.Pobierz<ProduktKlienta>(basketClient.JezykId,
                    basketClient)
                .ToDictionary(x => x.Id, x => x);
        }
    }
}
