/*
 * Defines a product's unit with its conversion factor and optional adding step. It also defines a
 * visibility rule that ties a visibility type to nullable client, client category, product,
 * product category or feature ids.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Price;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductUnitDto
    {
        public long ProduktId { get; set; }
        public long JednostkaId { get; set; }
        public bool Podstawowa { get; set; }
        public decimal Przelicznik { get; set; }
        /// <summary>
        /// Nullable; the constructor leaves it null unless a step is passed.
        /// </summary>
        public decimal? KrokDodawania { get; set; }
        public string UnitName { get; set; }

        public ProductUnitDto()
        {
        }

        /// <summary>
        /// UnitName is not set here, so ToString returns null for a unit built this way until
        /// UnitName is filled in.
        /// </summary>
        public ProductUnitDto(bool podstawowa, long jednostkaId, long produktId, decimal przelicznik, decimal? krokDodawania = null)
        {
            Podstawowa = podstawowa;
            JednostkaId = jednostkaId;
            ProduktId = produktId;
            Przelicznik = przelicznik;
            KrokDodawania = krokDodawania;
        }

        public override string ToString() => UnitName;
    }

    public class ProductVisibilityDto
    {
        public long Id { get; set; }
        public TypWidocznosci VisibilityType { get; set; }
        public long? ClientId { get; set; }
        public long? ClientCategoryId { get; set; }
        public long? ProductId { get; set; }
        public long? ProductCategoryId { get; set; }
        public long? ProductFeatureId { get; set; }
        public bool Synchronized { get; set; }
    }
}
