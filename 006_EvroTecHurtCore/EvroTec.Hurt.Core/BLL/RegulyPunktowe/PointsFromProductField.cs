/*
 * Point rule for one document line: the number stored in a configurable product property is
 * multiplied by the quantity bought. WyliczPunkty checks the property name against ProduktBazowy,
 * loads the product through IDaneDostep and passes it to GetPointsFromPosition.
 * GetPointsFromPosition reads the value with FastMember and first converts the quantity to the
 * product's base unit when the line uses another unit.
 */
using FastMember;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model48;
using System;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Core.BLL.RegulyPunktowe
{
    [FriendlyName(FriendlyNazwa = "Punkty z pola produktu", FriendlyOpis = "Dodaje określoną liczbę punktów na podstawie pola produktu")]
    public class PointsFromProductField : RegulaPunktowaPozycjiDokumentu
    {
        #region Konstruktory
        IDaneDostep _dataAcces;
        /// <summary>
        /// The data access is resolved once, here, so the dependency resolver must already be set
        /// up when the rule is created.
        /// </summary>
        public PointsFromProductField()
        {
            _dataAcces = Dependency.Resolver.Resolve<IDaneDostep>();
        }
        #endregion

        #region Deklaracja Wlasciwosci
        [FriendlyName(FriendlyNazwa = "Pole produktu w którym jest wpisana ilość pkt, która zostanie dodana względem kupionej ilości")]
        [WidoczneListaAdmin(UkryjNaListach: true)]
        [PobieranieSlownika_PolaObiektu(typeof(Produkt))]
        public string ProductField { get; set; }
        #endregion

        #region Deklaracja Metod
        public override decimal WyliczPunkty(HistoriaDokumentuProdukt pozycjaWyliczna, IDokumentBazowy dokumentNaKtorymJestPozycja, decimal punktyPoprzednieReguly, IKlient zadajacy)
        {
            // Fails early with a plain Exception when ProductField names no public property of
            // ProduktBazowy; a null ProductField makes GetProperty throw ArgumentNullException
            // instead.
            if (typeof(ModelBLL.ProduktBazowy).GetProperty(ProductField) == null)
            {
                throw new Exception("Product doesnt have a field with name: " + ProductField);
            }
            ModelBLL.ProduktBazowy product = _dataAcces.PobierzPojedynczy<ModelBLL.ProduktBazowy>(pozycjaWyliczna.ProduktIdBazowy, zadajacy);
            return GetPointsFromPosition(pozycjaWyliczna, product);
        }
        public decimal GetPointsFromPosition(HistoriaDokumentuProdukt pozycjaWyliczna, Core.ModelBLL.ProduktBazowy product)
        {
            var accessor = TypeAccessor.Create(typeof(Core.ModelBLL.ProduktBazowy));
            var fieldValue = accessor[product, ProductField];
            // An empty property value, such as an unset nullable field, yields zero points rather
            // than an error.
            if (fieldValue == null)
            {
                return 0;
            }
            // Convert.ChangeType throws when the stored value cannot be converted to decimal.
            decimal points = (decimal)Convert.ChangeType(fieldValue, TypeCode.Decimal);
            decimal quantity = pozycjaWyliczna.Ilosc;
            if (pozycjaWyliczna.JednostkaMiary != product.JednostkaPodstawowa.Id)
            {
                JednostkaProduktu jednostkaProduktu = product.Jednostki
                                                             .Where(x => x.Id == pozycjaWyliczna.JednostkaMiary)
                                                             .FirstOrDefault();

                // A line unit that is not among the product's units gives no points.
                if (jednostkaProduktu == null)
                {
                    return 0;
                }

                // Example: 3 packs with Przelicznik 12 give 36 base units, rounded to the base
                // unit's Zaokraglenie decimal places.
                quantity = Math.Round(pozycjaWyliczna.Ilosc * jednostkaProduktu.Przelicznik, product.JednostkaPodstawowa.Zaokraglenie);
            }

            // With 2 points per base unit, those 36 units give 72 points.
            return points * quantity;
        }
        #endregion
    }
}
