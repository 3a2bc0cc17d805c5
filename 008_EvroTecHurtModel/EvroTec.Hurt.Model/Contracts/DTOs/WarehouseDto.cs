/*
 * Describes a warehouse by id, symbol and name, with a flag for import from the ERP.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class WarehouseDto
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public bool ImportFromErp { get; set; }
    }
}
