/*
 * Attaches a file id to a product, with a flag for the main file.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductFileDto
    {
        public long ProductId { get; set; }
        public int FileId { get; set; }
        public bool Main { get; set; }
    }
}
