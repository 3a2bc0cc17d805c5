/*
 * Courier record: an id, a name and a link string.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Courier
{
    public class CourierDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
    }
}
