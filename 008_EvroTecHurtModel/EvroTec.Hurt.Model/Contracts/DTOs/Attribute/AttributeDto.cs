namespace EvroTec.Hurt.Model.Contracts.DTOs.Attribute
{
    public class AttributeDto
    {
    }
}
