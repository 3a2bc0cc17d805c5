/*
 * Plain transfer object pairing an attribute's integer Id with its name.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Attribute
{
    public class AttributeDto
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
