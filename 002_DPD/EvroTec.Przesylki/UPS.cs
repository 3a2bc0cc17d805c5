/*
 * Builds a UPS Rate web-service request from sender, recipient and parcel data held on the
 * instance, sends it and returns the quoted delivery cost. The constructor puts the credentials on
 * the service proxy and sets the request option. Callers then set package, recipient and sender
 * data through the three Ustaw methods, in any order, before calling PobierzKosztDostawy. That
 * call checks the required data, fills the shared ShipmentType with shipper, ship-to and packages,
 * sends the request and parses the charge from the first rated shipment. SOAP faults are turned
 * into Polish messages and rethrown as a plain Exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Web.Services.Protocols;
using RateWSSample.RateWebReference;

namespace EvroTec.Przesylki
{
    public class Ups
    {
        #region prywatne

        /// <summary>
        /// These four objects are created once in the constructor and reused by every quote.
        /// Shipment is refilled on each call, so any part that is not overwritten keeps its value
        /// from the previous call.
        /// </summary>
        private RateService Rate { get; }
        private RateRequest RateRequest { get; }
        private UPSSecurity Upss { get; }
        private ShipmentType Shipment { get; }
        private string AdresatKraj { get; set; }
        private string AdresatMiasto { get; set; }
        private string AdresatUlicaNr { get; set; }
        private string AdresatKodPocztowy { get; set; }
        private string NadawcaKraj { get; set; }
        private string NadawcaMiasto { get; set; }
        private string NadawcaUlicaNr { get; set; }
        private string NadawcaKodPocztowy { get; set; }
        private string WalutaPobrania { get; set; }
        private decimal WartoscPobrania { get; set; }
        private string RodzajPaczki { get; set; }
        private bool Ubezpieczenie { get; set; }
        private decimal Narzut { get; set; }
        private decimal WagaPaczki { get; set; }
        private decimal MaxWagaPaczki { get; set; }
        private bool Pobranie { get; set; }
        private decimal NarzutPobrania { get; set; }
        private string NrKontaNadawcy { get; set; }
        /// <summary>
        /// Set only in the constructor. When true, negotiated rates are requested, and the
        /// negotiated total is returned in place of the list total whenever the response contains
        /// one.
        /// </summary>
        private bool Specjalne { get; }

        /// <summary>
        /// Wires the access licence token and the username/password pair into UPSSecurity and
        /// attaches it to the proxy, so every ProcessRate call sends the same credentials.
        /// </summary>
        public Ups(string login, string haslo, string token, bool specjalne)
        {
            Specjalne = specjalne;
            Rate = new RateService();
            RateRequest = new RateRequest();
            Upss = new UPSSecurity();
            Shipment = new ShipmentType();
            UPSSecurityServiceAccessToken upsSecurityServiceAccessToken = new UPSSecurityServiceAccessToken
            {
                AccessLicenseNumber = token
            };
            Upss.ServiceAccessToken = upsSecurityServiceAccessToken;
            UPSSecurityUsernameToken upsSecurityUsernameToken = new UPSSecurityUsernameToken
            {
                Username = login,
                Password = haslo
            };
            Upss.UsernameToken = upsSecurityUsernameToken;
            Rate.UPSSecurityValue = Upss;
            RequestType requestType = new RequestType();
            // Requests a rate for the single service later placed in Shipment.Service.
            string[] rateRequestOption = { "Rate" };
            requestType.RequestOption = rateRequestOption;
            RateRequest.Request = requestType;
        }

        /// <summary>
        /// wartoscPop is used both as the insured declared value and as the cash-on-delivery
        /// amount, and walutaPob is the currency for both. walutaPob is also the currency returned
        /// when no successful response arrives. A maxWaga of zero or less disables splitting the
        /// weight into several packages.
        /// </summary>
        public void UstawParametryPaczki(decimal wartoscPop, string walutaPob, decimal waga, decimal narzut, decimal narzutPobrania, decimal maxWaga, string rodzajPaczki, bool ubezpieczenie, bool pobranie)
        {
            WalutaPobrania = walutaPob;
            WartoscPobrania = wartoscPop;
            WagaPaczki = waga;
            Ubezpieczenie = ubezpieczenie;
            Narzut = narzut;
            NarzutPobrania = narzutPobrania;
            MaxWagaPaczki = maxWaga;
            RodzajPaczki = rodzajPaczki;
            Pobranie = pobranie;

        }

        public void UstawParametryAdresata(string kraj, string miasto, string kodPocz, string ulica)
        {
            // ZamienPolskieZnaki also trims the text; a null argument throws before any field is
            // set.
            AdresatKraj = ZamienPolskieZnaki(kraj);
            AdresatMiasto = ZamienPolskieZnaki(miasto);
            // Only hyphens and outer spaces are removed, so "00-950" becomes "00950".
            AdresatKodPocztowy = kodPocz.Replace("-", "").Trim();
            AdresatUlicaNr = ZamienPolskieZnaki(ulica);
        }

        public void UstawParametryNadawcy(string kraj, string miasto, string kodPocz, string ulica, string nrkonta)
        {
            NadawcaKraj = ZamienPolskieZnaki(kraj);
            NadawcaMiasto = ZamienPolskieZnaki(miasto);
            NadawcaKodPocztowy = kodPocz.Replace("-", "").Trim();
            NadawcaUlicaNr = ZamienPolskieZnaki(ulica);
            // The account number is sent as ShipperNumber. It is not checked before the request.
            NrKontaNadawcy = nrkonta;
        }

        #region metody pomocnicze

        /// <summary>
        /// The same sender address is sent twice, as Shipper and as ShipFrom; both share one
        /// address-line array holding a single line.
        /// </summary>
        private void UstawNadawce()
        {
            ShipperType shipper = new ShipperType
            {
                ShipperNumber = NrKontaNadawcy
            };

            AddressType address = new AddressType();
            string[] shipperAddressLine = { NadawcaUlicaNr };
            address.AddressLine = shipperAddressLine;
            address.City = NadawcaMiasto;
            address.PostalCode = NadawcaKodPocztowy;
            address.StateProvinceCode = "";
            address.CountryCode = NadawcaKraj;

            shipper.Address = address;
            Shipment.Shipper = shipper;

            ShipFromType shipFromAddress = new ShipFromType();
            AddressType ship = new AddressType
            {
                AddressLine = shipperAddressLine,
                City = NadawcaMiasto,
                PostalCode = NadawcaKodPocztowy,
                StateProvinceCode = "",
                CountryCode = NadawcaKraj
            };

            shipFromAddress.Address = ship;
            Shipment.ShipFrom = shipFromAddress;
        }

        /// <summary>
        /// Fills ShipTo with one address line and an empty state/province code, mirroring the
        /// sender.
        /// </summary>
        private void UstawAdresata()
        {
            ShipToType shipTo = new ShipToType();
            ShipToAddressType shipToAddress = new ShipToAddressType();
            string[] shipToAddressLine = { AdresatUlicaNr };
            shipToAddress.AddressLine = shipToAddressLine;
            shipToAddress.City = AdresatMiasto;
            shipToAddress.PostalCode = AdresatKodPocztowy;
            shipToAddress.StateProvinceCode = "";
            shipToAddress.CountryCode = AdresatKraj;

            shipTo.Address = shipToAddress;
            Shipment.ShipTo = shipTo;
        }

        /// <summary>
        /// Sets the service code, splits the total weight into packages, and applies insurance,
        /// cash on delivery and negotiated-rate options to Shipment.
        /// </summary>
        private void PrzygotujPaczke()
        {
            CodeDescriptionType cdesAddService = new CodeDescriptionType
            {
                Code = RodzajPaczki
            };
            //ustawiamy rodzaj paczki
            Shipment.Service = cdesAddService;

            List<PackageType> listaPaczek = new List<PackageType>();

            // Splitting example: weight 45 with max 20 gives packages of 20, 20 and 5. With max 0
            // it gives one package of 45. A weight of 0 or less leaves the loop unrun and sends an
            // empty Package array.
            var pozostalaWaga = WagaPaczki;
            while (pozostalaWaga > 0)
            {
                decimal obecWaga;
                if (MaxWagaPaczki > 0 && pozostalaWaga > MaxWagaPaczki)
                {
                    obecWaga = MaxWagaPaczki;
                }
                else
                {
                    obecWaga = pozostalaWaga;
                }

                PackageType pck = new PackageType();

                PackageWeightType pwtWeight = new PackageWeightType
                {
                    Weight = obecWaga.ToString("0.##").Replace(",", ".")
                };

                CodeDescriptionType cdesUOMWeight = new CodeDescriptionType
                {
                    Code = "KGS",
                    Description = "Kilograms"
                };

                pwtWeight.UnitOfMeasurement = cdesUOMWeight;
                pck.PackageWeight = pwtWeight;

                CodeDescriptionType cdesPackagingType = new CodeDescriptionType { Code = "02" };

                pck.PackagingType = cdesPackagingType;

                if (Ubezpieczenie)
                {
                    // Example: Narzut 23 gives a factor of 1.23, so a value of 100 is declared as
                    // "123.00". Every package from the split gets this same full declared value.
                    var przelicznikUbezpieczenia = 1 + Narzut / 100; //domniemujemy ze w depoeszu wprowadzono cene netto co wymusza przeliczenie na brutto
                    pck.PackageServiceOptions = new PackageServiceOptionsType()
                    {
                        DeclaredValue = new InsuredValueType()
                        {
                            CurrencyCode = WalutaPobrania,
                            MonetaryValue = (przelicznikUbezpieczenia * WartoscPobrania).ToString(CultureInfo.InvariantCulture).Replace(",", ".")
                        }
                    };
                }

                listaPaczek.Add(pck);
                pozostalaWaga -= obecWaga;
            }

            if (Pobranie)
            {
                // Example: NarzutPobrania 10 and a value of 200 give a COD amount of "220.00".
                // Cash on delivery is set once on the shipment, not per package.
                var przelicznikPobrania = 1 + NarzutPobrania / 100; //domniemujemy ze w depoeszu wprowadzono cene netto co wymusza przeliczenie na brutto
                CODType cod = new CODType()
                {
                    CODFundsCode = "1", //gotowka
                    CODAmount = new CODAmountType()
                    {
                        CurrencyCode = WalutaPobrania,
                        MonetaryValue = (przelicznikPobrania * WartoscPobrania).ToString(CultureInfo.InvariantCulture).Replace(",", ".")
                    }
                };

                // Service options are created only when needed, so options already present on the
                // reused Shipment are kept.
                if (Shipment.ShipmentServiceOptions == null)
                {
                    Shipment.ShipmentServiceOptions = new ShipmentServiceOptionsType();
                }
                Shipment.ShipmentServiceOptions.COD = cod;
            }
            else if (Shipment.ShipmentServiceOptions != null)
            {
                // Clears COD left over from an earlier call on the same instance when this quote
                // has no cash on delivery.
                Shipment.ShipmentServiceOptions.COD = null;
            }

            var packages = listaPaczek.ToArray();
            Shipment.Package = packages;

            if (Specjalne)
            {
                Shipment.ShipmentRatingOptions = new ShipmentRatingOptionsType()
                {
                    NegotiatedRatesIndicator = "1"
                };
            }
        }

        /// <summary>
        /// Attaches the prepared Shipment and calls the service synchronously. A fault from the
        /// service surfaces as a SoapException to the caller.
        /// </summary>
        private RateResponse WyslijZapytanie()
        {
            RateRequest.Shipment = Shipment;
            var rateResponse = Rate.ProcessRate(RateRequest);
            return rateResponse;
        }

        #endregion
        /// <summary>
        /// Convenience overload that discards the currency.
        /// </summary>
        public decimal PobierzKosztDostawy()
        {
            string codes;
            return PobierzKosztDostawy(out codes);
        }

        public decimal PobierzKosztDostawy(out string waluta)
        {
            // Only the street fields and the service code are checked. These exceptions are thrown
            // before the try block, so they reach the caller unwrapped.
            if (string.IsNullOrEmpty(NadawcaUlicaNr))
            {
                throw new Exception("Brak danych Nadawcy. Ustaw dane nadawcy za pomocą UstawParametryNadawcy");
            }
            if (string.IsNullOrEmpty(AdresatUlicaNr))
            {
                throw new Exception("Brak danych Adresata. Ustaw dane adresata za pomocą UstawParametryAdresata");
            }
            if (string.IsNullOrEmpty(RodzajPaczki))
            {
                throw new Exception("Brak danych Paczki. Ustaw dane paczki za pomocą UstawParametryPaczki");
            }
            // Stays 0 when the status description does not contain "Success", so 0 is returned
            // without an error.
            decimal koszt = new decimal();
            waluta = WalutaPobrania;
            try
            {
                UstawNadawce();

                UstawAdresata();

                PrzygotujPaczke();

                var response = WyslijZapytanie();
                if (response.Response.ResponseStatus.Description.IndexOf("Success", StringComparison.InvariantCultureIgnoreCase) > -1) //jest jakis odpowiedz
                {
                    decimal d;
                    // The amount and currency come from the first rated shipment only. The
                    // currency is always read from TotalCharges, even when the negotiated amount
                    // replaces the list amount.
                    string wynik = response.RatedShipment[0].TotalCharges.MonetaryValue;
                    if (Specjalne && response.RatedShipment[0].NegotiatedRateCharges != null)
                    {
                        wynik = response.RatedShipment[0].NegotiatedRateCharges.TotalCharge.MonetaryValue;
                    }
                    // The amount is parsed with the current culture, first in dot form and then in
                    // comma form, so one of the two matches that culture's decimal separator. If
                    // both attempts fail, d stays 0 and 0 is returned.
                    if (!decimal.TryParse(wynik.Replace(',', '.'), out d))
                    {
                        decimal.TryParse(wynik.Replace('.', ','), out d);
                    }
                    koszt = d;
                    waluta = response.RatedShipment[0].TotalCharges.CurrencyCode;
                }
            }
            catch (SoapException soapEx)
            {
                // RozpoznajBlad always throws. An exception thrown inside a catch clause is not
                // caught by the later catch clauses, so the Polish message reaches the caller.
                RozpoznajBlad(soapEx);
            }
            catch (CommunicationException ex)
            {
                string errorMsg = "Błąd komunikacji = " + ex.Message + " \r\n CommunicationException-StackTrace= " + ex.StackTrace;
                // Only the message and the stack-trace text are carried over into the new
                // Exception; the original is not kept as its inner exception.
                throw new Exception(errorMsg);
            }
            catch (Exception ex)
            {
                // Any other failure inside the try, including one while reading the response, is
                // rewrapped in the same way.
                string errorMsg = "Ogólny błąd = " + ex.Message + " \r\n General Exception-StackTrace= " + ex.StackTrace;
                throw new Exception(errorMsg);
            }
            return koszt;
        }

        /// <summary>
        /// Searches the text of the fault detail's last child for known codes in a fixed order; the
        /// first match chooses the message, and an unknown code uses the raw text. The SOAP
        /// message, detail text, detail XML and stack trace are then appended, with '*' closing
        /// each leading segment, and the result is always thrown.
        /// </summary>
        private static void RozpoznajBlad(SoapException ex)
        {
            var blad = "";
            if (ex.Detail.LastChild.InnerText.IndexOf("Hard9110003", StringComparison.InvariantCultureIgnoreCase) > -1) //przesylka
            {
                blad += "Niekompletne informacje o przesyłce.*";
            }
            else if (ex.Detail.LastChild.InnerText.IndexOf("Hard9110004", StringComparison.InvariantCultureIgnoreCase) > -1) //nadawca
            {
                blad += "Niekompletne informacje o Nadawcy.*";
            }
            else if (ex.Detail.LastChild.InnerText.IndexOf("Hard111100", StringComparison.InvariantCultureIgnoreCase) > -1) //jakas lokalizcja
            {
                blad += "Usługa nie możliwa do realizaci z podanej lokalizacji.*";
            }
            else if (ex.Detail.LastChild.InnerText.IndexOf("Hard111210", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                blad += "Żądana usługa jest niedostępna między wybranymi lokalizacjami..*";
            }
            else if (ex.Detail.LastChild.InnerText.IndexOf("Hard110601", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                blad += "Niepoprawna waga paczki.*";
            }
            else if (ex.Detail.LastChild.InnerText.IndexOf("Hard111036", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                var wynik = "";
                // Takes the word just before the token "kg." as the weight limit: for text ending
                // "limit is 30 kg." the limit shown is "30". If "kg." is not found, the limit is
                // left empty.
                var listaSlow = ex.Detail.LastChild.InnerText.Split(' ').ToList();
                var indexPodaniaMaxWagi = listaSlow.IndexOf("kg.");
                if (indexPodaniaMaxWagi >= 0)
                    wynik = listaSlow[indexPodaniaMaxWagi - 1];   //z zalozenia przed kg powinna być waga w postaci 9X lub 99X
                blad += "Przekroszona maksymalna waga paczki. Dopuszczalna maksymalna waga dla paczki to: " + wynik + " kg.*";
            }
            else if (ex.Detail.LastChild.InnerText.IndexOf("Hard111031", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                blad += "Waga koszyka musi być większa od 0 kg.*";
            }
            else if (ex.Detail.LastChild.InnerText.IndexOf("Hard111217", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                blad += "Żądana usługa jest niedostępna między wybranymi lokalizacjami.* ";
            }
            else
            {
                blad += ex.Detail.LastChild.InnerText + "*";
            }

            blad += "SoapException Message=  " + ex.Message +
                    "\r\nSoapException Category:Code:Message= " + ex.Detail.LastChild.InnerText +
                    "\r\nSoapException XML String for all=" + ex.Detail.LastChild.OuterXml +
                    " \r\n SoapException StackTrace= = " + ex.StackTrace;

            throw new Exception(blad);
        }

        /// <summary>
        /// Trims the text, then replaces each of the 18 Polish diacritic letters with its plain
        /// Latin letter, for example "Łódź" becomes "Lodz". Other characters pass through
        /// unchanged.
        /// </summary>
        private string ZamienPolskieZnaki(string title)
        {
            var wynik = title.Trim();
            string[,] polskieZnaki = { {"Ą","A"}, {"Ć","C"}, {"Ę","E"}, {"Ł","L"}, {"Ń","N"}, {"Ó","O"}, {"Ś","S"},
                                       {"Ź","Z"}, {"Ż","Z"}, {"ą","a"}, {"ć","c"}, {"ę","e"}, {"ł","l"}, {"ń","n"},
                                       {"ó","o"}, {"ś","s"}, {"ź","z"}, {"ż","z"} };
            for (int i = 0; i < polskieZnaki.GetLength(0); i++)
            {
                wynik = wynik.Replace(polskieZnaki[i, 0], polskieZnaki[i, 1]);
            }
            return wynik;
        }
        #endregion
    }
}
