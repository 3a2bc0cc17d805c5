/*
 * Declares add, update, delete and lookup of SzablonAkceptacji, each scoped by a long creator id.
 * Add and update return an int.
 */
#region

using System.Collections.Generic;
using EvroTec.Hurt.Model;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers.AcceptanceTemplate;

public interface IAcceptanceTemplateProvider
{
    int AddAcceptanceTemplate(SzablonAkceptacji entity, long acceptanceTemplateCreatorId);
    int UpdateAcceptanceTemplate(SzablonAkceptacji entity, long acceptanceTemplateCreatorId);
    void DeleteAcceptanceTemplate(int id, long acceptanceTemplateCreatorId);
    SzablonAkceptacji GetAcceptanceTemplate(int id, long acceptanceTemplateCreatorId);
    SzablonAkceptacji[] GetAcceptanceTemplates(long acceptanceTemplateCreatorId);

    /// <summary>
    /// ids defaults to null, so callers may leave it out. The result maps string keys to string
    /// values.
    /// </summary>
    Dictionary<string, string> GetAcceptanceTemplatesDictionaryByCreator(long clientId, int[] ids = null);

    /// <summary>
    /// Because ids is params, ids can be passed one by one or as an array. Unlike the other
    /// lookups, this one takes no creator id.
    /// </summary>
    SzablonAkceptacji[] GetByIds(params int[] ids);
}
