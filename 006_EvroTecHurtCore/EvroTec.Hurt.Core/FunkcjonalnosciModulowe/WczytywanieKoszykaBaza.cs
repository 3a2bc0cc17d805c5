/*
 * Serves as an abstract base for basket file readers. It supplies overridable lists of accepted
 * column names for the product identifier and the quantity, the product fields used for matching,
 * and a case-insensitive membership test. Its constructor resolves two helper services from the
 * static Model48 resolver. Subclasses implement PobierzDanePozycjiWczytywanych, which turns a
 * stream into a map from identifier to quantity and may add messages to komunikaty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Importy;
using EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.FunkcjonalnosciModulowe
{
    public abstract class WczytywanieKoszykaBaza : IWczytywanieKoszyka
    {
        /// <summary>
        /// Joins the candidate identifier names into one string, e.g. "kod_kreskowy, kod kreskowy,
        /// symbol, ...", and reflects any override of NazwaKolumnyZIdentyfikatorem.
        /// </summary>
        protected string NazwyKolumnZIdentyfikatorem
        {
            get { return string.Join(", ", NazwaKolumnyZIdentyfikatorem); }
        }
        protected string NazwyKolumnZIloscia
        {
            get { return string.Join(", ", NazwaKolumnyIlosc); }
        }

        /// <summary>
        /// Returns a new set on each read, so changes a caller makes do not carry over. nameof
        /// keeps the entries in step with Produkt's property names.
        /// </summary>
        public HashSet<string> PolaProduktuDoParowania
        {
            get { return new HashSet<string> { nameof(Produkt.KodKreskowy) , nameof(Produkt.DodatkoweKodyString) , nameof(Produkt.Kod) , nameof(Produkt.Id)  }; }
        }
        /// <summary>
        /// Virtual, so a subclass can replace the accepted quantity headers; each read builds a new
        /// array.
        /// </summary>
        public virtual string[] NazwaKolumnyIlosc
        {
            get
            {
                return new[]
                {
                    "ilosc" ,
                    "qty" ,
                    "quantity",
                    "ilość",
                    "Order quantity",
                    "order"
                };
            }
        }
        public virtual string[] NazwaKolumnyZIdentyfikatorem
        {
            get
            {
                return new[]
                {
                    "kod_kreskowy",
                    "kod kreskowy",
                    "symbol" ,
                    "kod",
                    "EAN",
                    "barcode",
                    "sku",
                    "kod_kre"
                };
            }
        }

        public ITworzenieSlownikaProduktowZIloscia TworzenieSlownikaProduktowZIloscia;
        public IKomunikatBll KomunikatyBll;

        /// <summary>
        /// Resolves both helpers when the object is created, so the resolver must already be
        /// configured by the time a subclass is instantiated, for example when a Lazy export's
        /// Value is first read.
        /// </summary>
        protected WczytywanieKoszykaBaza()
        {
            TworzenieSlownikaProduktowZIloscia = Model48.Dependency.Resolver.Resolve<ITworzenieSlownikaProduktowZIloscia>();
            KomunikatyBll = Model48.Dependency.Resolver.Resolve<IKomunikatBll>();
        }

        public abstract Dictionary<string, decimal> PobierzDanePozycjiWczytywanych(Stream dane,ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty);

        /// <summary>
        /// Compares case-insensitively under the invariant culture, so "Qty" matches "qty" and
        /// "ean" matches "EAN". A null nazwa matches nothing.
        /// </summary>
        protected bool NalezyDoKolekcji(string nazwa, IEnumerable<string> kolekcja)
        {
            return kolekcja.Any(x => x.Equals(nazwa, StringComparison.InvariantCultureIgnoreCase));
        }

    }
}
