/*
 * Supplies default field names for configurable fields, based on the ERP provider given at
 * construction and grouped by parser type. PobierzPolaDomyslneDlaKonfigurowalnychPol builds the
 * result on each call. Its keys are ParsyType values, and each inner dictionary maps a name on the
 * left to the provider's field name on the right, for example KlientEu to KlientEU for Momentum. A
 * provider adds at most one TowarParser and one KlientParser entry, and providers without a case
 * get an empty result.
 */
using EvroTec.Hurt.Api.SdkModel.Sync.Connector;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Synchronizacja
{
    public class SyncFieldHelper : ISyncFieldHelper
    {
        private readonly ERPProviderzy _erpProvider;

        /// <summary>
        /// The provider is fixed for the helper's lifetime, so every call returns the same mapping.
        /// </summary>
        public SyncFieldHelper(ERPProviderzy erpProvider)
        {
            _erpProvider = erpProvider;
        }

        /// <summary>
        /// A new dictionary is built on each call, so callers can change the result without
        /// affecting later calls.
        /// </summary>
        public Dictionary<ParsyType, Dictionary<string, string>> PobierzPolaDomyslneDlaKonfigurowalnychPol()
        {
            var result = new Dictionary<ParsyType, Dictionary<string, string>>();

            // Each case adds a given ParsyType key only once, so Add does not meet a duplicate
            // key.
            switch(_erpProvider)
            {

                // Momentum maps client fields only. IdKlientaZKtoregoPobieracCeny has the same
                // name on both sides.
                case ERPProviderzy.Momentum:
                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "PoziomCenowyId", "Podmiot_PoziomCen_Id" },
                        { "KlientEu", "KlientEU" },
                        { "KrajEu", "KrajEU" },
                        { "OpiekunId", "Opiekun" },
                        { "DrugiOpiekunId", "DrugiOpiekun" },
                        { "KlientNadrzednyId", "KlientNadrzedny" },
                        { "IndywidualnaStawaVat", "IndywidualnaStawkaVat" },
                        { "IloscDniPlatnosciOdroczonej", "TerminPlatnosciOdroczonej" },
                        { "LimitKredytu", "LimitKredytuKupieckiego" },
                        { "IdKlientaZKtoregoPobieracCeny", "IdKlientaZKtoregoPobieracCeny" },
                        { "ExtendedPriceLevelId", "CennikRozszerzony" },
                    });
                    break;

                // Subiekt_Nexo falls through to Enova, so both providers get identical product and
                // client mappings.
                case ERPProviderzy.Subiekt_Nexo:
                case ERPProviderzy.Enova:
                    result.Add(ParsyType.TowarParser, new Dictionary<string, string>() {
                        { "Objetosc", "tw_Objetosc" },
                        { "Waga", "tw_Masa" },
                        { "KaucjaCenaPLN", "kaucja_cena_pln" },
                        { "Dostawa", "data_dostawy" },
                    });
                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "IloscWykorzystanegoKredytu", "nzf_Wartosc" },
                        { "IloscPozostalegoKredytu", "kredytPozostalo" },
                        { "KlientEu", "kh_PodVATZarejestrowanyWUE" },
                        { "KrajEu", "krajeu" },
                        { "WalutaId", "walutaKlienta" },
                        { "OpiekunId", "opiekun" },
                        { "Email", "kh_EMail" },
                        { "PoziomCenowyId", "kh_Cena" },
                        { "IloscDniPlatnosciOdroczonej", "TerminPlatnosciKredytKupiecki" }
                    });
                    break;

                // Navireo takes product visibility from one field, and its client mapping includes
                // Eksport, which no other provider here maps.
                case ERPProviderzy.Navireo:
                    result.Add(ParsyType.TowarParser, new Dictionary<string, string>() {
                        { "Widoczny", "Twr_UdostepniajWCenniku" }
                    });

                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "OpiekunId", "opiekun" },
                        { "Email", "Knt_Email" },
                        { "LimitKredytu", "Knt_LimitKredytu" },
                        { "PoziomCenowyId", "PoziomCenowy" },
                        { "KlientEu", "klientEu" },
                        { "IloscWykorzystanegoKredytu", "Knt_LimitKredytuWykorzystany" },
                        { "Eksport", "klientEksport" }
                    });
                    break;

                // VAPI maps client fields only, including WalutaId and IloscWykorzystanegoKredytu.
                case ERPProviderzy.VAPI:
                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "KontrahentEU" },
                        { "KrajEu", "KrajEU" },
                        { "Email", "Email" },
                        { "IloscWykorzystanegoKredytu", "Zadluzenie" },
                        { "WalutaId", "DomyslnaWaluta" },
                        { "OpiekunId", "PracownikOpiekun" },
                        { "PoziomCenowyId", "GrupaCen" },
                        { "LimitKredytu", "LimitKredytowy" }
                    });
                    break;

                // Verlo also maps CenaWPunktach and PoleTekst1 for products; no other case maps
                // these two.
                case ERPProviderzy.Verlo:
                    result.Add(ParsyType.TowarParser, new Dictionary<string, string>() {
                        { "Waga", "WAGA" },
                        { "CenaWPunktach", "PoleCenaWPunktach" },
                        { "PoleTekst1", "INDEKS_KATALOGOWY" }
                    });

                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "KontrahentUE" },
                        { "KrajEu", "KRAJUE" },
                        { "Email", "ADRES_EMAIL" },
                        { "IloscWykorzystanegoKredytu", "kredyt_wykorzystano" },
                        { "OpiekunId", "opiekun" },
                        { "LimitKredytu", "kredyt_limit" }
                    });
                    break;

                // Symfonia maps IloscMinimalna and OpZbiorczeIloscWOpakowaniu for products;
                // Subiekt_iFSC also maps IloscMinimalna.
                case ERPProviderzy.Symfonia:
                    result.Add(ParsyType.TowarParser, new Dictionary<string, string>() {
                        { "IloscMinimalna", "min" },
                        { "OpZbiorczeIloscWOpakowaniu", "opk" },
                        { "Waga", "Twr_WagaBrutto" }
                    });

                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "czyKontrahentEu" },
                        { "KrajEu", "czyKrajEu" },
                        { "Email", "Knt_EMail" },
                        { "IndywidualnaStawaVat", "IndywidualnaStawkaVat" },
                        { "LimitKredytu", "limit_klienta" },
                        { "IloscWykorzystanegoKredytu", "limit_wykorzystany" }
                    });
                    break;

                // Optimum_Torrelio keeps WalutaId and PoziomCenowyId under the same name on both
                // sides.
                case ERPProviderzy.Optimum_Torrelio:
                    result.Add(ParsyType.TowarParser, new Dictionary<string, string>() {
                        { "Waga", "MasaNetto" }
                    });

                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "klientEu" },
                        { "KrajEu", "krajEu" },
                        { "Email", "EMAIL" },
                        { "WalutaId", "WalutaId" },
                        { "PoziomCenowyId", "PoziomCenowyId" }
                    });
                    break;

                // Subiekt_iFSC maps lowercase field names for the credit limit and the two EU
                // flags.
                case ERPProviderzy.Subiekt_iFSC:
                    result.Add(ParsyType.TowarParser, new Dictionary<string, string>() {
                        { "Waga", "SWeight1" },
                        { "IloscMinimalna", "minimum" }
                    });

                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "LimitKredytu", "creditline" },
                        { "KrajEu", "krajue" },
                        { "KlientEu", "kontrahentue" }
                    });
                    break;

                // Optima_Rzeszow uses a dotted name, Country.IsEu, for KrajEu.
                case ERPProviderzy.Optima_Rzeszow:
                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "IsVatUe" },
                        { "KrajEu", "Country.IsEu" }
                    });
                    break;

                // ElroZo shares the kaucja_cena_pln product field with Subiekt_Nexo and Enova.
                case ERPProviderzy.ElroZo:
                    result.Add(ParsyType.TowarParser, new Dictionary<string, string>() {
                        { "KaucjaCenaPLN", "kaucja_cena_pln" },
                    });

                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "CzyPodatnikUE" },
                        { "KrajEu", "CzyUE" }
                    });
                    break;

                // PantheonMIP and Quick_Hand map only the two EU flags for clients.
                case ERPProviderzy.PantheonMIP:
                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "IS_EU_VAT" },
                        { "KrajEu", "IS_EU" }
                    });
                    break;

                case ERPProviderzy.Quick_Hand:
                    result.Add(ParsyType.KlientParser, new Dictionary<string, string>() {
                        { "KlientEu", "KLIENTUE" },
                        { "KrajEu", "KRAJ_KRAJUE" }
                    });
                    break;
            }
            // A provider without a case skips the switch and gets an empty dictionary, not null.
            return result;
        }
    }
}
