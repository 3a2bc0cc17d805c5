/*
 * Describes one cart import format by id, text, example-file URL and additional strings.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Cart
{
    public class CartImportFormat
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string ExampleFileUrl { get; set; }
        public string[] AdditionalData { get; set; }
    }
}
