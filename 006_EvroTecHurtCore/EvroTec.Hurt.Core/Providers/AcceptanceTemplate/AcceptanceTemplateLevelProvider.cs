/*
 * Reads the levels of an acceptance template from SzablonAkceptacjiPoziomy, but only after
 * confirming in SzablonAkceptacji that the template exists with the given creator as Tworca.
 * GetLevelAcceptanceTemplate reuses that checked list and picks one level by its number. Writes
 * and other reads are implemented explicitly and throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Providers.AcceptanceTemplate;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Providers.AcceptanceTemplate
{
    /// <summary>
    /// Poziomy szablonów akceptacji (tabela SzablonAkceptacjiPoziomy) szablonów utworzonych przez dane główne konto nadrzędne.
    /// </summary>
    public class AcceptanceTemplateLevelProvider : IAcceptanceTemplateLevelProvider
    {
        private readonly IDaneDostep daneDostep;

        public AcceptanceTemplateLevelProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Poziom szablonu o danym numerze; null, gdy go nie ma albo szablon nie należy do twórcy. </summary>
        public SzablonAkceptacjiPoziomy GetLevelAcceptanceTemplate(long acceptanceTemplateCreatorId, int acceptanceTemplateId, int? level)
        {
            // The level is picked from the returned sequence by Poziom; if several share that
            // value, the first one wins. A missing template, or one owned by another creator,
            // yields an empty list and so null.
            return GetAllAcceptanceTemplateLevelsByAcceptanceTemplateId(acceptanceTemplateId, acceptanceTemplateCreatorId)
                .FirstOrDefault(x => x.Poziom == level);
        }

        public IEnumerable<SzablonAkceptacjiPoziomy> GetAllAcceptanceTemplateLevelsByAcceptanceTemplateId(int levelAcceptanceTemplateId, long acceptanceTemplateCreatorId)
        {
            // Ownership check: a template that exists but belongs to another creator is treated as
            // missing; e.g. template 5 created by 10, asked for with creator 11, returns no
            // levels.
            if (!daneDostep.Pobierz<SzablonAkceptacji>(null, x => x.Id == levelAcceptanceTemplateId && x.Tworca == acceptanceTemplateCreatorId).Any())
            {
                return new SzablonAkceptacjiPoziomy[0];
            }
            // The creator is not part of this query, because the check above already tied the
            // template to it; levels are matched by SzablonAkceptacjiId alone.
            return daneDostep.Pobierz<SzablonAkceptacjiPoziomy>(null, x => x.SzablonAkceptacjiId == levelAcceptanceTemplateId);
        }

        #region Niewołane przez zadania tego wydania

        void IAcceptanceTemplateLevelProvider.AddLevelAcceptanceTemplate(SzablonAkceptacjiPoziomy entity, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        void IAcceptanceTemplateLevelProvider.AddLevelAcceptanceTemplates(IEnumerable<SzablonAkceptacjiPoziomy> entities, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        void IAcceptanceTemplateLevelProvider.UpdateLevelAcceptanceTemplates(IEnumerable<SzablonAkceptacjiPoziomy> entities, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        void IAcceptanceTemplateLevelProvider.DeleteLevelAcceptanceTemplate(int id, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        void IAcceptanceTemplateLevelProvider.DeleteLevelAcceptanceTemplates(IEnumerable<int> ids, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        IEnumerable<SzablonAkceptacjiPoziomy> IAcceptanceTemplateLevelProvider.GetLevelAcceptanceTemplates(int acceptanceTemplateId, long acceptanceTemplateCreatorId) => throw new NotSupportedException();

        #endregion
    }
}
