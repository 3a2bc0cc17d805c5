/*
 * A filled form field that holds a chosen address, both as AddressId and as the loaded AddressDto.
 */
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateAddressSelectListFieldDto : FilledFormTemplateFieldDto
{
    public FilledFormTemplateAddressSelectListFieldDto()
    {
    }

    /// <summary>
    /// Copies the base field members from an existing field, and the address members stay unset
    /// until assigned.
    /// </summary>
    public FilledFormTemplateAddressSelectListFieldDto(FilledFormTemplateFieldDto filledFormTemplateFieldDto)
        : base(filledFormTemplateFieldDto)
    {
    }

    public FilledFormTemplateAddressSelectListAddress FilledFormTemplateAddressSelectListAddress { get; set; }

    public long? AddressId { get; set; }
    public AddressDto Address { get; set; }
}
