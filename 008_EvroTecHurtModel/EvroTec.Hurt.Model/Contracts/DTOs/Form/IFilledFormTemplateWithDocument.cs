/*
 * Contract for objects holding a linked document both as a DTO and as a nullable id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form
{
    public interface IFilledFormTemplateWithDocument
    {
        DocumentDto Document { get; set; }
        long? DocumentId { get; set; }
    }
}
