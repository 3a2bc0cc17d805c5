/*
 * Fetches a single acceptance template from SzablonAkceptacji through IDaneDostep, limited to
 * templates whose Tworca is the given creator. The other IAcceptanceTemplateProvider members throw
 * NotSupportedException.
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
    /// Szablony akceptacji koszyków subkont (tabela SzablonAkceptacji); twórcą jest główne konto nadrzędne.
    /// </summary>
    public class AcceptanceTemplateProvider : IAcceptanceTemplateProvider
    {
        private readonly IDaneDostep daneDostep;

        public AcceptanceTemplateProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public SzablonAkceptacji GetAcceptanceTemplate(int id, long acceptanceTemplateCreatorId)
        {
            // Both Id and Tworca must match, so a template owned by another creator comes back as
            // null, just like a missing one; callers have to handle null.
            return daneDostep.Pobierz<SzablonAkceptacji>(null, x => x.Id == id && x.Tworca == acceptanceTemplateCreatorId).FirstOrDefault();
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Adding, updating, deleting and listing templates are not served here; each of these
        /// calls throws NotSupportedException.
        /// </summary>
        int IAcceptanceTemplateProvider.AddAcceptanceTemplate(SzablonAkceptacji entity, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        int IAcceptanceTemplateProvider.UpdateAcceptanceTemplate(SzablonAkceptacji entity, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        void IAcceptanceTemplateProvider.DeleteAcceptanceTemplate(int id, long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        SzablonAkceptacji[] IAcceptanceTemplateProvider.GetAcceptanceTemplates(long acceptanceTemplateCreatorId) => throw new NotSupportedException();
        Dictionary<string, string> IAcceptanceTemplateProvider.GetAcceptanceTemplatesDictionaryByCreator(long clientId, int[] ids) => throw new NotSupportedException();
        SzablonAkceptacji[] IAcceptanceTemplateProvider.GetByIds(params int[] ids) => throw new NotSupportedException();

        #endregion
    }
}
