/*
 * Describes a product unit: its id, name, IsInt and active flags, a notification message and the
 * number of rounding places.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class ProductUnitDto
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public bool IsInt { get; set; }

        public bool Active { get; set; }

        public string NotificationMessage { get; set; }

        public int RoundPlaces { get; set; }
    }
}
