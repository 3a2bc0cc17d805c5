/*
 * Builds CSV text from a list of objects of one type, one row per object and one or more string
 * columns per requested field. Plain fields are read by property name through a FastMember
 * accessor. Fields that have a custom action for export to Excel are instead filled by a delegate,
 * which may split one field into several sub-columns. Each delegate returns a map from sub-column
 * key to a map from row index to cell text, and an empty key stands for a single column.
 * WygenerujDelegatyEksportu registers these delegates, using methods taken from the shared
 * PobierzInstancje object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using FastMember;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using Refleksja = EvroTec.Hurt.Model.Helpers.Refleksja;

namespace EvroTec.Hurt.Core.Importy
{
    public partial class EksportObiektow : ImportEksportObiektowBaza
    {
        /// <summary>
        /// Built once with the parameterless constructor. The delegates registered in
        /// WygenerujDelegatyEksportu point at this object, so its resolved dependencies serve every
        /// custom export, whichever instance did the registering.
        /// </summary>
        public static EksportObiektow PobierzInstancje { get; } = new EksportObiektow();

        private readonly ICechyAtrybuty _cechyAtrybuty;
        private readonly IPriceLevelProvider _priceLevelProvider;

        public EksportObiektow(IDaneDostep daneDostep, ICechyAtrybuty cechyAtrybuty, IConfigBLL configBLL,
            IPriceLevelProvider priceLevelProvider)
            : base(daneDostep, configBLL)
        {
            _cechyAtrybuty = cechyAtrybuty;
            _priceLevelProvider = priceLevelProvider;
        }

        public EksportObiektow()
        {
            // The dependencies are taken from the global resolver, because this constructor gets
            // nothing passed in.
            _cechyAtrybuty = Model48.Dependency.Resolver.Resolve<ICechyAtrybuty>();
            _priceLevelProvider = Model48.Dependency.Resolver.Resolve<IPriceLevelProvider>();
        }

        public string StworzZawartoscPliku(Type typDanych, List<object> obiekty, IList<PoleObiektu_Opis> kolumny)
        {
            // Only the field names (keys) are kept. They decide which columns go through a custom
            // delegate rather than a direct property read.
            var customowePola = PobierzPolaZCustomowymiAkcjami(AkcjaMigracjiDanych.EksportDoExcel, typDanych, true).Keys.ToArray();

            DataTable customGrid = StworzDataTablesNaPodstawiePliku(typDanych, obiekty, kolumny, customowePola);

            return DataTableToCsv(customGrid);
        }

        /// <summary>
        /// The table holds string columns only. Row i always stands for obiekty[i], and columns are
        /// appended in the order of kolumny.
        /// </summary>
        public DataTable StworzDataTablesNaPodstawiePliku(Type typDanych, List<object> obiekty, IList<PoleObiektu_Opis> kolumny, string[] customowePola)
        {
            TypeAccessor typeAccessor = Refleksja.PobierzInstancje.PobierzRefleksja(typDanych);

            DataTable customGrid = new DataTable("EksportCSV");

            // All rows are created empty up front, so each column can then be filled by row index.
            for (int i = 0; i < obiekty.Count; i++)
            {
                DataRow customRow = customGrid.NewRow();
                customGrid.Rows.Add(customRow);
            }

            foreach (PoleObiektu_Opis columnDescription in kolumny)
            {
                Dictionary<string, Dictionary<object, string>> customColumn = new Dictionary<string, Dictionary<object, string>>();

                if (customowePola.Contains(columnDescription.NazwaPola))
                {
                    // The delegate may return several sub-columns, or none at all. An empty map
                    // adds no column for this field.
                    customColumn = UruchomCustomowaMetodeEksportu(typDanych, columnDescription.NazwaPola, obiekty);
                }
                else
                {
                    // The empty key marks one plain column, which keeps the display name unchanged
                    // at the header step below.
                    customColumn.Add(string.Empty, new Dictionary<object, string>());
                    for (int i = 0; i < obiekty.Count; i++)
                    {
                        // A null property value becomes an empty cell.
                        string value = (typeAccessor[obiekty[i], columnDescription.NazwaPola])?.ToString() ?? string.Empty;
                        customColumn[string.Empty].Add(i, value);
                    }
                }

                foreach (KeyValuePair<string, Dictionary<object, string>> column in customColumn)
                {
                    // Sub-columns get the key in brackets. For example, display name "Ceny" with
                    // key "Detal" gives the header "Ceny[Detal]".
                    var nazwa = string.IsNullOrEmpty(column.Key) ? columnDescription.NazwaWyswietlana : $"{columnDescription.NazwaWyswietlana}[{column.Key}]";
                    // DataTable rejects a column name that is already present, so two fields with
                    // the same display name make this call throw.
                    customGrid.Columns.Add(nazwa, typeof(string));
                    int idKolumny = customGrid.Columns.Count - 1;

                    for (int i = 0; i < obiekty.Count; i++)
                    {
                        // Every sub-column map must hold each index from 0 to Count-1, or this
                        // lookup throws. The keys are boxed ints, which compare equal to i.
                        customGrid.Rows[i][idKolumny] = column.Value[i];
                    }

                }
            }

            return customGrid;
        }

        public void WygenerujDelegatyEksportu()
        {
            var typProduktu = new ProduktBazowy().GetType();
            var typKlienta = new Klient().GetType();
            var typRabatu = new Rabat().GetType();

            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzKategorieProduktow, "Kategorie", typProduktu);
            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzCechyProduktow, "IdCechPRoduktu", typProduktu);
            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzCenyProduktow, "CenyPoziomy", typProduktu);
            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzJednostkiProduktow, "Jednostki", typProduktu);
            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzStanyProduktow, "IloscLaczna", typProduktu);

            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzKategorieKlientow, "Kategorie", typKlienta);
            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzAdresyKlientow, "Adresy", typKlienta);
            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobierzWartosciRabatow, "Wartosc", typRabatu);
            DodajDelegateExportu<List<object>, Dictionary<string, Dictionary<object, string>>>(PobierzInstancje.PobieranieTypuWartosci, "TypWartosci", typRabatu);
        }

        public string DataTableToCsv(DataTable table)
        {
            var sb = new StringBuilder();

            // The header names are joined with ';' and are not quoted, unlike the data cells.
            sb.AppendLine(string.Join(";", table.Columns.OfType<DataColumn>().Select(c => c.ColumnName)));

            foreach (DataRow row in table.Rows)
            {
                // Every cell is quoted, and inner quotes are doubled. For example, a"b becomes
                // "a""b".
                sb.AppendLine(string.Join(";", row.ItemArray.Select(x => "\"" + x.ToString().Replace("\"", "\"\"") + "\"")));
            }

            return sb.ToString();
        }

        public Dictionary<string, Dictionary<object, string>> PobierzAdresyKlientow(List<object> klienci)
        {
            Dictionary<string, Dictionary<object, string>> adresyPol = new Dictionary<string, Dictionary<object, string>>();

            // Maps each output sub-column key to the AddressDto property it reads. Region and
            // Country export the stored IDs, not names.
            var mapowaniePol = new Dictionary<string, string>()
            {
                {"Street", nameof(AddressDto.Street)},
                {"HomeNumber", nameof(AddressDto.HomeNumber)},
                {"PostalCode", nameof(AddressDto.PostalCode)},
                {"City", nameof(AddressDto.City)},
                {"Region", nameof(AddressDto.RegionId)},
                {"Country", nameof(AddressDto.CountryId)},
            };

            for (int i = 0; i < klienci.Count; i++)
            {
                Klient klient = (Klient)klienci[i];
                // The main company address is preferred, then the first address that is not
                // one-time. If neither exists, every address cell of this row is empty.
                AddressDto adres = klient.AdresGlownyFirmy ?? klient.Adresy.FirstOrDefault(x => !x.OneTimeAddress);

                var fastMemberAddress = TypeAccessor.Create(typeof(AddressDto));

                foreach (var pole in mapowaniePol)
                {
                    // Sub-columns are created while handling the first client. With an empty list
                    // the result is empty, so no address column appears at all.
                    if (!adresyPol.ContainsKey(pole.Key))
                    {
                        adresyPol.Add(pole.Key, new Dictionary<object, string>());
                    }
                    var wartosc = adres != null ? Convert.ToString(fastMemberAddress[adres, pole.Value]) : string.Empty;
                    adresyPol[pole.Key].Add(i, wartosc);
                }
            }

            return adresyPol;
        }

        public Dictionary<string, Dictionary<object, string>> PobierzKategorieProduktow(List<object> produkty)
        {
            Dictionary<string, Dictionary<object, string>> listyKategorii = new Dictionary<string, Dictionary<object, string>>();

            // One sub-column is made per category group, keyed by group name, including groups
            // that a given product does not use.
            var grupyKategorii = _daneDostep.Pobierz<Grupa>();

            foreach (var grupaKategorii in grupyKategorii)
            {
                listyKategorii.Add(grupaKategorii.Nazwa, new Dictionary<object, string>());
                for (int i = 0; i < produkty.Count; i++)
                {
                    var produkt = (produkty[i] as ProduktBazowy);

                    // Groups the product's categories by group name into sets of category names,
                    // which drops duplicates. This is rebuilt for every group and product pair.
                    var kategorieProduktu = produkt.Kategorie?.GroupBy(x => x.Grupa.Nazwa)
                                    .ToDictionary(x => x.Key,
                                    y => y.Select(x => x.Nazwa).ToHashSet());

                    if (kategorieProduktu == null)
                    {
                        kategorieProduktu = new Dictionary<string, HashSet<string>>();
                    }

                    // A product with no categories in this group gets an empty cell.
                    if (!kategorieProduktu.TryGetValue(grupaKategorii.Nazwa, out var wartosci))
                    {
                        wartosci = new HashSet<string>();
                    }

                    // For example, categories A and B in the same group are joined with the
                    // multi-value separator. Their order follows HashSet enumeration.
                    var wartosc = string.Join(SeparatorWartosciMultiwartosci.ToString(), wartosci);

                    listyKategorii[grupaKategorii.Nazwa].Add(i, wartosc);
                }
            }

            return listyKategorii;
        }

        public Dictionary<string, Dictionary<object, string>> PobierzCenyProduktow(List<object> produkty)
        {
            var listaCen = new Dictionary<string, Dictionary<object, string>>();
            // Each price level becomes one sub-column, named after the level.
            var poziomyCen = _priceLevelProvider.GetPriceLevels();

            foreach (var poziomCenowy in poziomyCen)
            {
                // Level names become column keys, so a repeated name stops the export with an
                // exception instead of merging columns.
                if (listaCen.ContainsKey(poziomCenowy.Name))
                {
                    throw new Exception($"Błąd zdublowanych nazwa dla poziomów cenowych zdublowane nazwy to: {poziomCenowy.Name}");
                }
                listaCen.Add(poziomCenowy.Name, new Dictionary<object, string>());
                for (int i = 0; i < produkty.Count; i++)
                {
                    var produkt = produkty[i] as ProduktBazowy;
                    // The net price is written with invariant culture, so 12.5 always becomes
                    // "12.5". Prices are keyed by level Id, and a level the product lacks gives an
                    // empty cell.
                    var ceny = produkt?.CenyPoziomy?.ToDictionary(x => x.Key, y => y.Value.Netto.ToString(CultureInfo.InvariantCulture));

                    if (ceny == null || !ceny.TryGetValue(poziomCenowy.Id, out var wartosc))
                    {
                        wartosc = string.Empty;
                    }

                    listaCen[poziomCenowy.Name].Add(i, wartosc);
                }
            }

            return listaCen;
        }

        public Dictionary<string, Dictionary<object, string>> PobierzWartosciRabatow(List<object> rabaty)
        {
            Dictionary<string, Dictionary<object, string>> wartosciRabatow = new Dictionary<string, Dictionary<object, string>>();
            // A single plain column, marked by the empty key.
            wartosciRabatow.Add(string.Empty, new Dictionary<object, string>());

            for (int i = 0; i < rabaty.Count; i++)
            {
                var rabat = rabaty[i] as Rabat;

                // A percentage discount gets a "%" suffix, so Wartosc 10 becomes "10%". Other
                // types show the bare value, formatted with the current culture through
                // interpolation.
                string znak = rabat.TypWartosci == RabatSposob.Procentowo ? "%" : string.Empty;
                wartosciRabatow[string.Empty].Add(i, $"{rabat.Wartosc}{znak}");
            }

            return wartosciRabatow;
        }

        public Dictionary<string, Dictionary<object, string>> PobieranieTypuWartosci(List<object> rabaty)
        {
            // An empty map, so the TypWartosci field adds no CSV column.
            Dictionary<string, Dictionary<object, string>> wartosciRabatow = new Dictionary<string, Dictionary<object, string>>();
            return wartosciRabatow;
        }
    }
}
