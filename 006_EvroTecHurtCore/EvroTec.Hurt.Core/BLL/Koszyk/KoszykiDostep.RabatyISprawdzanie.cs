/*
 * Applies extra per-item discount rules to cart items, checks cart items and checkout choices, and
 * stores files attached to cart fields. For discounts, each rule on an item goes through
 * PrzetworzRabatDlaPozycji: it picks a base price, turns the rule value into a percentage,
 * computes a candidate discount, compares it with the current one and then sets or adds it. Rule
 * objects are changed in place, and each item's RabatDodatkowy builds up across rules, so the
 * order in which rules run changes the result. Item checks sort items into lists the caller passes
 * by ref, and SprawdzPoprawnosc returns false at the first failed checkout condition. UploadFile
 * and CheckIfFileIsValidForCurrentCartAndField look up the basket and the cart field in the same
 * way, so a stored file can be checked against the cart and field it was uploaded for.
 */
namespace EvroTec.Hurt.Core.BLL.Koszyk
{
  using EvroTec.Hurt.Api.SdkModel.SdkEnum;
  using EvroTec.Hurt.Core.BLL.Exceptions;
  using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
  using EvroTec.Hurt.Core.BLL.Web;
  using EvroTec.Hurt.Core.ModelBLL;
  using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
  using EvroTec.Hurt.Model;
  using EvroTec.Hurt.Model.Contracts.DTOs.Cart;
  using EvroTec.Hurt.Model.Contracts.DTOs.File;
  using EvroTec.Hurt.Model.Enums;
  using EvroTec.Hurt.Model.Exceptions;
  using EvroTec.Hurt.Model.Extensions;
  using EvroTec.Hurt.Model.Helpers;
  using EvroTec.Hurt.Model.Interfaces;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.RegularExpressions;
  using AkcjeKoszyka = EvroTec.Hurt.Model.Enums.AkcjeKoszyka;

  public partial class KoszykiDostep : IKoszykiDostep
  {
    /// <summary>
    /// Turns a relative offset such as "+3d" or "-2m" into a date counted from today: "+3d" gives
    /// three days ahead and "-2m" gives two months back.
    /// </summary>
    private DateTime HandleDateRange(string dateRange)
    {
      var rx = "^([-,+])([0-9]*)([d,m,y])$";

      var match = Regex.Match(dateRange, rx);

      if (!match.Success)
      {
        // Input that does not match the pattern is reported with the pattern itself in the
        // message.
        throw new RegexValidationException(dateRange, "DateRange", $"Specified format does not match regex: {rx}.");
      }

      {
        // Any sign other than "+" counts as negative.
        var offsetSign = match.Groups[1].Value == "+" ? 1 : -1;
        var offsetValue = int.Parse(match.Groups[2].Value) * offsetSign;
        var offsetType = match.Groups[3].Value;

        // DateTime.Today has no time part, so the result is always midnight of the computed day.
        DateTime contrastDate = DateTime.Today;

        switch (offsetType)
        {
          case "d":
            contrastDate = contrastDate.AddDays(offsetValue);
            break;

          case "m":
            contrastDate = contrastDate.AddMonths(offsetValue);
            break;

          case "y":
            contrastDate = contrastDate.AddYears(offsetValue);
            break;
        }

        return contrastDate;
      }
    }

    /// <summary>
    /// Applies every extra rule of each item, then caps the item's total extra discount at 100 so
    /// the price cannot go below zero.
    /// </summary>
    public void UstawRabatDodatkowyDlaPozycjiKoszykowych(List<IKoszykPozycja> pozycjeKoszyka, int languageId)
    {
      foreach (IKoszykPozycja pozycjaKoszyka in pozycjeKoszyka)
      {
        if (pozycjaKoszyka.DodatkoweRabaty != null && pozycjaKoszyka.DodatkoweRabaty.Any())
        {
          // Rules run by Kolejnosc, then by IdModulu. Order matters because later rules can read
          // the RabatDodatkowy that earlier ones have already set.
          foreach (var rabatDodatkowyDlaPozycji in pozycjaKoszyka.DodatkoweRabaty.OrderBy(x => x.Kolejnosc).ThenBy(x => x.IdModulu))
          {
            PrzetworzRabatDlaPozycji(pozycjaKoszyka, rabatDodatkowyDlaPozycji, languageId);
          }

          // Applies only to items that had rules, and only caps the top: a discount of 130 becomes
          // 100, while negative values stay as they are.
          if (pozycjaKoszyka.RabatDodatkowy >= 100)
          {
            pozycjaKoszyka.RabatDodatkowy = 100;
          }
        }
      }
    }

    /// <summary>
    /// Zaokrągla cenę netto do precyzji ustawionej w konfiguracji dla cen klienta.
    /// </summary>
    /// <param name="cena">Cena netto w procesie wyliczeń ceny brutto, albo samej ceny netto (np. rabaty)</param>
    public decimal ZaoraglijCeneNettoWzgledemProvideraKsiegowego(decimal cena)
    {
      // decimal.Round uses banker's rounding by default, so with precision 2 the value 1.005
      // becomes 1.00 and 1.015 becomes 1.02.
      return decimal.Round(cena, this._config.RoundingPrecisionForCustomerPrices);
    }

    /// <summary>
    /// Picks the price a rule's discount is based on, according to JakLiczyc. Any other JakLiczyc
    /// value leaves the price at 0.
    /// </summary>
    protected decimal PobierzCeneOdKtorejLiczycRabat(IKoszykPozycja pozycjaKoszyka, RabatDodatkowyDlaPozycji rabatDodatkowyDlaPozycji)
    {
      decimal cenaProduktu = default;
      switch (rabatDodatkowyDlaPozycji.JakLiczyc)
      {
        case AkcjeKoszyka.OdCzegoLiczyc.CenaBezRabatowZGradacjami:
          cenaProduktu = pozycjaKoszyka.Produkt.FlatCeny.CenaNettoBezGradacji;
          break;

        case AkcjeKoszyka.OdCzegoLiczyc.CenaHurtowa:
          cenaProduktu = pozycjaKoszyka.Produkt.FlatCeny.CenaHurtowaNetto.Wartosc;
          break;

        case AkcjeKoszyka.OdCzegoLiczyc.CenaObecna:
          cenaProduktu = pozycjaKoszyka.Produkt.FlatCeny.CenaNettoDokladna;
          break;
      }

      // With this flag the base price is reduced by the item's current extra discount: a base of
      // 200 with RabatDodatkowy 10 gives 180.
      if (rabatDodatkowyDlaPozycji.RozpatrujCenePoRabacieDodatkowym)
        cenaProduktu *= 1 - (pozycjaKoszyka.RabatDodatkowy / 100);

      return cenaProduktu;
    }
    /// <summary>
    /// Evaluates one rule for one item and, if its condition holds, applies the rule's discount to
    /// the item.
    /// </summary>
    private void PrzetworzRabatDlaPozycji(IKoszykPozycja pozycjaKoszyka, RabatDodatkowyDlaPozycji rabatDodatkowyDlaPozycji, int languageId)
    {
      if (pozycjaKoszyka.Produkt.NiePodlegaRabatowaniu)
        return;

      // The CenaTowaru form makes PoliczWartoscRabatu start from the wholesale price, and the
      // condition is tested on the rule's own value rather than on the computed one.
      var nowaRegula = rabatDodatkowyDlaPozycji.FormaRabatowania == AkcjeKoszyka.FormaRabatowania.CenaTowaru;
      decimal cenaProduktu = PobierzCeneOdKtorejLiczycRabat(pozycjaKoszyka, rabatDodatkowyDlaPozycji);

      // Changes the rule object in place so that its Rabat holds a percentage before it is used
      // below.
      UstaWartoscRabatuWedlugSposobuRabatowania(rabatDodatkowyDlaPozycji, cenaProduktu);

      decimal rabatAktualny = pozycjaKoszyka.Produkt.FlatCeny.Rabat;
      // When a price-gradation level is marked as current, the current discount is taken between
      // the wholesale price and that level's price instead of FlatCeny.Rabat.
      var aktualnaCena = pozycjaKoszyka.Produkt.FlatCeny.GradacjaUzytaDoLiczeniaCeny_Poziomy?.FirstOrDefault(x => x.AktualnaCena);
      if (aktualnaCena != null)
      {
        rabatAktualny = Kwoty.WyliczRabatDlaUzyskaniaCeny(pozycjaKoszyka.Produkt.FlatCeny.CenaHurtowaNetto, aktualnaCena.CenaNetto);
      }

      var nowyRabat = PoliczWartoscRabatu(pozycjaKoszyka, rabatDodatkowyDlaPozycji.Rabat, cenaProduktu, nowaRegula);

      var zwiekszonyRabat = nowyRabat;
      if (nowaRegula)
      {
        zwiekszonyRabat = rabatDodatkowyDlaPozycji.Rabat;
      }

      // The test is made with the rule's WarunekNaliczeniaRabatu against the current discount.
      if (zwiekszonyRabat.PorownajWartosc(rabatAktualny, rabatDodatkowyDlaPozycji.WarunekNaliczeniaRabatu))
      {
        // With an active gradation level, the new discount is recalculated relative to the level's
        // price. The target price is CenaNettoDokladna reduced by nowyRabat percent, so 100 with
        // nowyRabat 10 gives a target of 90.
        if (aktualnaCena != null)
        {
          decimal cenaNowa = pozycjaKoszyka.Produkt.FlatCeny.CenaNettoDokladna * ((100 - nowyRabat) / 100);
          nowyRabat = Kwoty.WyliczRabatDlaUzyskaniaCeny(aktualnaCena.CenaNetto, cenaNowa); ;
        }

        UstawRabatDodatkowy(pozycjaKoszyka, nowyRabat, rabatDodatkowyDlaPozycji, languageId);
      }
    }
    /// <summary>
    /// Converts a rule's Rabat into a percentage of cenaProduktu once. After that SposobRabatowania
    /// is set to NieSkalkuluj, so later passes over the same rule object leave it unchanged.
    /// </summary>
    private void UstaWartoscRabatuWedlugSposobuRabatowania(RabatDodatkowyDlaPozycji rabatDodatkowyDlaPozycji, decimal cenaProduktu)
    {
      if (rabatDodatkowyDlaPozycji.SposobRabatowania != RabatSposob.NieSkalkuluj)
      {
        switch (rabatDodatkowyDlaPozycji.SposobRabatowania)
        {
          // Rabat is an amount: with a price of 200 and an amount of 30, the values 200 and 170
          // are passed to WyliczRabatDlaUzyskaniaCeny.
          case RabatSposob.KwotaOdczytana:
            decimal wyliczonaCenaZKwoty = cenaProduktu - rabatDodatkowyDlaPozycji.Rabat;
            rabatDodatkowyDlaPozycji.Rabat = Kwoty.WyliczRabatDlaUzyskaniaCeny(cenaProduktu, wyliczonaCenaZKwoty);
            break;
          // Here Rabat is passed to WyliczRabatDlaUzyskaniaCeny as the target price.
          case RabatSposob.ProcentOdczytany:
            rabatDodatkowyDlaPozycji.Rabat = Kwoty.WyliczRabatDlaUzyskaniaCeny(cenaProduktu, rabatDodatkowyDlaPozycji.Rabat);
            break;
        }

        rabatDodatkowyDlaPozycji.SposobRabatowania = RabatSposob.NieSkalkuluj;
      }
    }
    /// <summary>
    /// Writes the discount to the item and attaches the rule's message, if it has one, to the
    /// item's messages.
    /// </summary>
    private void UstawRabatDodatkowy(IKoszykPozycja pozycjaKoszyka, decimal wartoscRabatu, RabatDodatkowyDlaPozycji rabatDodatkowyDlaPozycji, int languageId)
    {
      if (pozycjaKoszyka.KomunikatyUstawionePrzezZadaniaDlaPozycji == null)
        pozycjaKoszyka.KomunikatyUstawionePrzezZadaniaDlaPozycji = new List<Model.Web.Komunikat>();

      // Nadpisz replaces the discount and drops messages from earlier rules. Any other mode adds
      // to the existing discount, so two rules of 5 give 10.
      if (rabatDodatkowyDlaPozycji.TypLiczeniaRabatu == TrybLiczeniaRabatuWKoszyku.Nadpisz)
      {
        pozycjaKoszyka.RabatDodatkowy = wartoscRabatu;

        pozycjaKoszyka.KomunikatyUstawionePrzezZadaniaDlaPozycji.Clear();
      }
      else pozycjaKoszyka.RabatDodatkowy += wartoscRabatu;

      if (string.IsNullOrEmpty(rabatDodatkowyDlaPozycji.Komunikat))
      {
        return;
      }

      pozycjaKoszyka.KomunikatyUstawionePrzezZadaniaDlaPozycji.Add(this.CreateNotification(rabatDodatkowyDlaPozycji.Komunikat, rabatDodatkowyDlaPozycji.Rodzaj, languageId, new object[] { KomunikatAutor.System, rabatDodatkowyDlaPozycji.KomunikatPozycja }));
    }
    /// <summary>
    /// Rescales a percentage discount from base price cena to the item's exact net price. A zero
    /// exact price returns 0 before any division by it.
    /// </summary>
    public decimal PoliczWartoscRabatu(IKoszykPozycja pozycja, decimal wartoscRabatu, decimal cena, bool pomijajRabatKlienta)
    {
      if (pozycja.Produkt.FlatCeny.CenaNettoDokladna == 0) return 0;
      // Applies the discount to the wholesale price and expresses the gap to the exact price as a
      // percentage. Wholesale 100 with 20 gives 80, and an exact price of 90 then gives (1 -
      // 80/90)*100 = 11.11.
      if (pomijajRabatKlienta)
      {
        var porownanieCenHurtowaZCena = (pozycja.Produkt.FlatCeny.CenaHurtowaNetto.Wartosc * ((100 - wartoscRabatu) / 100)) / pozycja.Produkt.FlatCeny.CenaNettoDokladna;
        return (1 - porownanieCenHurtowaZCena) * 100;
      }

      var cenaBezRabatu = pozycja.Produkt.FlatCeny.CenaNettoDokladna;
      // These steps come down to wartoscRabatu * cena / CenaNettoDokladna. For cena 200, exact
      // price 160 and 10: cenaPoRabacie is 20, nowyRabat is 87.5, and the result is 12.5.
      var cenaPoRabacie = cena - (cena * (100 - wartoscRabatu) / 100);
      var nowyRabat = (cenaBezRabatu - cenaPoRabacie) * 100 / cenaBezRabatu;
      nowyRabat = (1 - (nowyRabat / 100)) * 100;

      return nowyRabat;
    }

    /// <summary>
    /// An option that has no choices counts as valid. Otherwise the chosen id must be one of the
    /// keys, and a null choice fails.
    /// </summary>
    private bool WybranoPoprawnaOpcjeParametrowModulu(IEnumerable<ParametrModulu<long, string>> parametryModulu, long? wartosc)
    {
      if (parametryModulu.IsNullOrEmpty())
      {
        return true;
      }

      if (wartosc.HasValue)
      {
        return parametryModulu.Select(x => x.Klucz).Contains(wartosc.Value);
      }

      return false;
    }

    /// <summary>
    /// Replaces the item's quantity with the value the quantity check service allows, then records
    /// the item in the lists the caller passed in.
    /// </summary>
    private bool PoprawnaIloscPozycjiKoszyka(IKoszykPozycja pozycja, ref List<IKoszykPozycja> zmienioneilosci, ref List<IKoszykPozycja> przekroczoneLimity)
    {
      if (zmienioneilosci == null)
      {
        throw new ExceptionKoszykiDostep($"Błąd w klasie KoszykiDostep podczas sprawdzania ilości pozycji koszyka. Przekazana kolekcja 'zmienioneilosci' nie może być nullem");
      }

      if (przekroczoneLimity == null)
      {
        throw new ExceptionKoszykiDostep($"Błąd w klasie KoszykiDostep podczas sprawdzania ilości pozycji koszyka. Przekazana kolekcja 'przekroczoneLimity' nie może być nullem");
      }

      /// Uwaga! Jeśli <paramref name="poprawnaIlosc"/> == false to ilość w tym miejscu ulegnie zmianie!
      var ilosc = pozycja.Ilosc;

      pozycja.Ilosc = SprawdzIlosc(pozycja);

      var poprawnaIlosc = true;
      // A quantity that changed in either direction goes to zmienioneilosci. Only a reduction also
      // counts as exceeding a limit: a request of 7 corrected to 5 goes to both lists, and 7
      // corrected to 10 goes only to the first.
      if (ilosc != pozycja.Ilosc)
      {
        zmienioneilosci.Add(pozycja);
        poprawnaIlosc = false;
      }

      if (ilosc > pozycja.Ilosc)
      {
        przekroczoneLimity.Add(pozycja);
        poprawnaIlosc = false;
      }

      return poprawnaIlosc;
    }

    private bool NiePrzekroczonoStanuPozycjiKoszyka(KoszykBll koszyk, IKoszykPozycja pozycja, IKlient zadajacy, ref List<IKoszykPozycja> przekroczoneStany)
    {
      if (przekroczoneStany == null)
      {
        throw new ExceptionKoszykiDostep($"Błąd w klasie KoszykiDostep podczas sprawdzania stanu produktu pozycji koszyka. Przekazana kolekcja 'przekroczoneStany' nie może być nullem");
      }

      // Stock is checked only for product items; items of other types always pass.
      if (pozycja.TypPozycji == TypPozycjiKoszyka.Produkt && CzyJestPrzekroczonyStan(koszyk, pozycja, zadajacy))
      {
        przekroczoneStany.Add(pozycja);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Sorts one incoming item into the caller's result lists. Each list must be non-null, and the
    /// helpers check the lists they use.
    /// </summary>
    public void SprawdzPozycje(KoszykBll koszyk, IKoszykPozycja pozycja, IKlient zadajacy, ref List<IKoszykPozycja> dodane, ref List<IKoszykPozycja> zmienioneilosci, ref List<IKoszykPozycja> przekroczoneStany, ref List<IKoszykPozycja> przekroczoneLimity, ref List<IProduktKlienta> nowe)
    {
      if (nowe == null)
      {
        throw new ExceptionKoszykiDostep($"Błąd w klasie KoszykiDostep podczas sprawdzania pozycji koszyka. Przekazana kolekcja 'nowe' nie może być nullem");
      }

      if (dodane == null)
      {
        throw new ExceptionKoszykiDostep($"Błąd w klasie KoszykiDostep podczas sprawdzania pozycji koszyka. Przekazana kolekcja 'dodane' nie może być nullem");
      }

      // An item matches an existing basket entry on product id, item type and Hash together.
      var produktWKoszyku = koszyk.BasketItems.FirstOrDefault(p => p.ProduktId == pozycja.ProduktId && p.TypPozycji == pozycja.TypPozycji && p.Hash == pozycja.Hash);

      // The product is reported as new when there is no such entry, or when the entry belongs to a
      // batch (PartiaId set).
      if (produktWKoszyku == null || produktWKoszyku.PartiaId != null)
      {
        nowe.Add(pozycja.Produkt);
      }

      // The quantity check runs first and adjusts Ilosc, so the stock check sees the corrected
      // quantity. Because of &&, the stock check is skipped when the quantity was changed.
      if (PoprawnaIloscPozycjiKoszyka(pozycja, ref zmienioneilosci, ref przekroczoneLimity) && NiePrzekroczonoStanuPozycjiKoszyka(koszyk, pozycja, zadajacy, ref przekroczoneStany))
      {
        dodane.Add(pozycja);
      }
    }

    /// <summary>
    /// Fails when a required individualization has no values, or when any of its values is null,
    /// empty or only whitespace.
    /// </summary>
    protected bool PoprawneIndywidualizacje(List<KoszykPozycje> pozycjeKoszyka)
    {
      foreach (var pozycjaKoszyka in pozycjeKoszyka)
      {
        if (pozycjaKoszyka.Indywidualizacja != null && pozycjaKoszyka.Indywidualizacja.Any())
        {
          if (pozycjaKoszyka.Indywidualizacja.Any(x => x.Individualization.Required && (x.Wartosc.IsNullOrEmpty() || x.Wartosc.Any(y => string.IsNullOrEmpty(y?.Trim())))))
          {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Checkout conditions are checked in order, and the method returns false at the first failure
    /// without saying which one failed.
    /// </summary>
    public bool SprawdzPoprawnosc(KoszykBll koszyk, ParametrModulu<long, string>[] adresy, ParametrModulu<long, string>[] platnosci, ParametrySposobuDostawy[] dostawy, DodatkowePolaKoszykaPogrupowane[] polaWlasne, IKlient zadajacy)
    {
      // The address is checked only when addresses are shown. It must then be set and be one of
      // the offered keys.
      if (!koszyk.UkryjAdresy)
      {
        if (koszyk.AdresId == null || !adresy.Select(x => x.Klucz).Contains(koszyk.AdresId.Value))
        {
          return false;
        }
      }

      if (!WybranoPoprawnaOpcjeParametrowModulu(platnosci, koszyk.PlatnoscId))
      {
        return false;
      }

      if (!WybranoPoprawnaOpcjeParametrowModulu(dostawy, koszyk.KosztDostawyId))
      {
        return false;
      }

      // A required custom field with a blank value blocks checkout.
      if (polaWlasne.Any(x => x.Pola.Any(y => y.Wymagane && string.IsNullOrWhiteSpace(y.Wartosc))))
      {
        return false;
      }

      if (!_subaccountAccess.MoznaFinalizowacKoszykPrzezLimity(koszyk, zadajacy))
      {
        return false;
      }

      if(!PoprawneIndywidualizacje(koszyk.BasketItems))
      {
        return false;
      }

      return true;
    }

    public decimal SprawdzIlosc(IProduktKlienta produkt, long jednostka, decimal ilosc)
    {
      return _basketProductQuantityCheckService.SprawdzIlosc(produkt, jednostka, ilosc);
    }

    public decimal SprawdzIlosc(IKoszykPozycja pozycjaBLL)
    {
      // A missing unit id is passed on as 0.
      return _basketProductQuantityCheckService.SprawdzIlosc(pozycjaBLL.Produkt, pozycjaBLL.JednostkaId.GetValueOrDefault(), pozycjaBLL.Ilosc);
    }

    /// <summary>
    /// Sprawdza czy ilość pozycji w koszyku przekracza łączny stan produktu, gdy klient ma sposoby pokazywania stanów i włączony jest moduł przekroczonych stanów
    /// </summary>
    public bool CzyJestPrzekroczonyStan(KoszykBll koszyk, IKoszykPozycja pozycja, IKlient zadajacy)
    {
      // The exception message includes the basket id.
      if (pozycja == null)
      {
        throw new ExceptionKoszykiDostep($"Błąd podczas sprawdzania przekroczonego stanu. Pozycja koszyka nie może być nullem. Id koszyka: {koszyk.Id}");
      }
      
      // Quantity is compared in base units with the product's total stock. When stock covers it,
      // the customer's display options are not looked up.
      if (pozycja.IloscWJednostcePodstawowej <= pozycja.Produkt.IloscLaczna)
        return false;

      var sposobyKlienta = productStockVisualizer.WszystkieSposobyKlienta(koszyk.Klient(zadajacy));

      // An excess counts only when the customer has at least one stock display option and the
      // over-stock module is on.
      if (sposobyKlienta != null && sposobyKlienta.Any() && CzyJestWlaczonyModulPrzekroczonychStanow)
        return true;

      return false;
    }

    /// <summary>
    /// Stores an uploaded file for a cart field and returns the id that _uploadProvider.UploadFile
    /// gives back.
    /// </summary>
    public int UploadFile(UploadCartFileRequestModel requestModel, IKlient client)
    {
      if (requestModel == null)
      {
        throw new ArgumentNullException("requestModel");
      }

      // The basket is looked up through the client's id and the cart id from the request.
      KoszykBll basket = GetBasketForUploadFile(client.Id, requestModel.CartId);
      if (basket == null)
      {
        throw new ArgumentNullException(string.Format("Nie znaleziono koszyka o podanym ID: {0}", requestModel.CartId));
      }

      // The field must be an active RegulaCalegoKoszyka with that id. SingleOrDefault throws if
      // more than one matches.
      RegulaCalegoKoszyka cartField = zadaniaDostep
        .PobierzAktywneModuly<RegulaCalegoKoszyka>()
        .SingleOrDefault(x => x.Id == requestModel.CartFieldId);

      if (cartField == null)
      {
        throw new ArgumentNullException(string.Format("Nie znaleziono pola koszyka o podanym ID: {0}", requestModel.CartFieldId));
      }

      (var fileUploadType, var fileType) = zadaniaDostep.GetUploadAndFileType(cartField);

      // Uploads of type TemplateFromCart are allowed only when the basket has a delivery method
      // listed in AllowedOrderDeliveries.
      if ((!basket.KosztDostawyId.HasValue
        || !_config.AllowedOrderDeliveries.Contains(basket.KosztDostawyId.Value))
        && fileUploadType == TypUploadu.TemplateFromCart)
      {
        throw new InvalidOperationException("Nie można przesłać pliku dla koszyka z wybranym sposobem dostawy");
      }


      var fileToUpload = _uploadProvider.ReturnValidFileToUpload(fileUploadType,
        requestModel.InputStream,
        requestModel.ContentLength,
        requestModel.FileName);

      // Files are grouped under "cartId/fieldId", for example "15/3".
      fileToUpload.SubDirectory = $"{requestModel.CartId}/{requestModel.CartFieldId}";
      fileToUpload.FileType = fileType;

      return _uploadProvider.UploadFile(fileToUpload);
    }

    /// <summary>
    /// Returns false rather than throwing when the basket, field or file is missing.
    /// </summary>
    public bool CheckIfFileIsValidForCurrentCartAndField(int fileId, long cartId, long cartFieldId, IKlient client)
    {
      if (GetBasketForUploadFile(client.Id, cartId) == null)
        return false;

      RegulaCalegoKoszyka cartField = zadaniaDostep
        .PobierzAktywneModuly<RegulaCalegoKoszyka>()
        .SingleOrDefault(x => x.Id == cartFieldId);

      if (cartField == null)
        return false;

      (var fileUploadType, var fileType) = zadaniaDostep.GetUploadAndFileType(cartField);

      var file = _fileProvider.GetSingle(fileId);
      // The stored path must equal the one CreatePath builds from the upload type, cart id and
      // field id, and the file type must match as well.
      var validPath = CreatePath(fileUploadType, cartId, cartFieldId);

      if (file != null && file.Path.Equals(validPath) && file.FileType == fileType)
      {
        return true;
      }

      return false;
    }
  }
}
