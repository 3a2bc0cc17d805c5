/*
 * Declares storage of acceptance templates (SzablonAkceptacji) and their levels
 * (SzablonAkceptacjiPoziomy). Both can be added, updated, deleted and read, either singly or in
 * bulk.
 */
namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    using System.Collections.Generic;
    using EvroTec.Hurt.Model;

    public interface IAcceptanceTemplateRepo
    {
        void AddAcceptanceTemplate(SzablonAkceptacji acceptanceTemplate);

        void UpdateAcceptanceTemplate(SzablonAkceptacji dto);

        void AddLevelAcceptanceTemplate(SzablonAkceptacjiPoziomy levelAcceptanceTemplate);

        void AddLevelAcceptanceTemplates(IEnumerable<SzablonAkceptacjiPoziomy> entities);

        void UpdateLevelAcceptanceTemplates(IEnumerable<SzablonAkceptacjiPoziomy> dtos);

        /// <summary>
        /// Deletes and single reads take acceptanceTemplateCreatorId alongside the id, so each of
        /// these calls is keyed by both values.
        /// </summary>
        void DeleteAcceptanceTemplate(int id, long acceptanceTemplateCreatorId);

        void DeleteLevelAcceptanceTemplate(int id, long acceptanceTemplateCreatorId);


        void DeleteLevelAcceptanceTemplates(IEnumerable<int> ids, long acceptanceTemplateCreatorId);

        SzablonAkceptacji GetAcceptanceTemplate(int id, long acceptanceTemplateCreatorId);

        /// <summary>
        /// Lists templates by a long client id, unlike the reads by int id.
        /// </summary>
        SzablonAkceptacji[] GetAcceptanceTemplates(long clientId);

        SzablonAkceptacji[] GetAcceptanceTemplatesByIds(IEnumerable<int> ids);

        SzablonAkceptacjiPoziomy GetLevelAcceptanceTemplate(int id, long acceptanceTemplateCreatorId);

        /// <summary>
        /// Takes an int acceptanceTemplateId, the same key type that the template reads use.
        /// </summary>
        SzablonAkceptacjiPoziomy[] GetLevelAcceptanceTemplates(int acceptanceTemplateId);
    }
}
