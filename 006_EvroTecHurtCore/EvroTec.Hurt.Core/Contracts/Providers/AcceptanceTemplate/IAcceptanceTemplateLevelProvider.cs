/*
 * Declares storage and lookup of SzablonAkceptacjiPoziomy records: single and batch add and
 * delete, batch update, and reads. Every member also takes a long acceptanceTemplateCreatorId, so
 * each call is scoped by that value as well as the record or template id.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.AcceptanceTemplate;

using System.Collections.Generic;
using EvroTec.Hurt.Model;

public interface IAcceptanceTemplateLevelProvider
{
    void AddLevelAcceptanceTemplate(SzablonAkceptacjiPoziomy entity, long acceptanceTemplateCreatorId);
    void AddLevelAcceptanceTemplates(IEnumerable<SzablonAkceptacjiPoziomy> entities, long acceptanceTemplateCreatorId);
    void UpdateLevelAcceptanceTemplates(IEnumerable<SzablonAkceptacjiPoziomy> entities, long acceptanceTemplateCreatorId);
    void DeleteLevelAcceptanceTemplate(int id, long acceptanceTemplateCreatorId);
    void DeleteLevelAcceptanceTemplates(IEnumerable<int> ids, long acceptanceTemplateCreatorId);
    /// <summary>
    /// Parameter order differs from the other members. The creator id comes first here but last
    /// everywhere else, so swapped arguments of the same type can compile unnoticed. The level is a
    /// nullable int.
    /// </summary>
    SzablonAkceptacjiPoziomy GetLevelAcceptanceTemplate(long acceptanceTemplateCreatorId, int acceptanceTemplateId, int? level);
    IEnumerable<SzablonAkceptacjiPoziomy> GetLevelAcceptanceTemplates(int acceptanceTemplateId, long acceptanceTemplateCreatorId);
    IEnumerable<SzablonAkceptacjiPoziomy> GetAllAcceptanceTemplateLevelsByAcceptanceTemplateId(int levelAcceptanceTemplateId, long acceptanceTemplateCreatorId);
}
