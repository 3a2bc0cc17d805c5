/*
 * Implicit numbering from zero makes CommonField the default value.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Client
{
    public enum ClientFieldType
    {
        CommonField,
        TextField,
        NumberField,
        FieldInheritedBySubaccount
    }
}
