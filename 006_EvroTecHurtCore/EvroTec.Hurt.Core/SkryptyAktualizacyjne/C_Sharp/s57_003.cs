/*
 * Migrates columns of the old documents summary control to the new summary control. Each column
 * whose stored type contains the old name gets a new parameter dictionary, with old keys renamed
 * where needed. The new type is then set, and the column is saved as the account returned by
 * SztucznyAdministrator().
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Model;
using System.Collections.Generic;
using System.Linq;
using System;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_003 : ISkryptAktualizujacy
    {
        readonly IDaneDostep _dataAccess = Model48.Dependency.Resolver.Resolve<IDaneDostep>();
        readonly IClientManager _clientManager = Model48.Dependency.Resolver.Resolve<IClientManager>();
        readonly string OldDocumentsSummaryControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DokumentyPodsumowanie";
        readonly string NewDocumentsSummaryControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.DocumentsSummaryControl,EvroTec.Hurt.Web.Site2";
        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdateDocumentListControls();
        }

        private void UpdateDocumentListControls()
        {
            foreach (var control in GetDocumentListControls())
            {
                SetParameters(control);

                _dataAccess.AktualizujPojedynczy(control, _clientManager.SztucznyAdministrator());
            }
        }

        private TrescKolumna[] GetDocumentListControls()
        {
            // The wildcard LIKE matches the old name anywhere in the stored type text; ids are
            // widened to long for the in-memory filter below.
            var ids = _dataAccess.PobierzWgSql<int>("SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%" + OldDocumentsSummaryControlType + "%'").Select(x => (long)x).ToArray();

            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator()).ToArray().Where(x => ids.Contains(x.Id)).ToArray();
        }

        private void SetParameters(TrescKolumna control)
        {
            var parameters = control.ParametryDynamiczne;
            var newParameters = new Dictionary<string, object>();

            // Maps old key to new key; only UkryjKredytKupiecki is renamed, and the other three
            // keep their names.
            var paramsMatch = new Dictionary<string, string>();
            paramsMatch.Add("UkryjKredytKupiecki", "HideClientCredit");
            paramsMatch.Add("WyswietlajOpakowanieKiedyKontrolkaPusta", "WyswietlajOpakowanieKiedyKontrolkaPusta");
            paramsMatch.Add("SposobGrupowania", "SposobGrupowania");
            paramsMatch.Add("AcordionZwiniety", "AcordionZwiniety");

            foreach (var item in paramsMatch)
            {
                if (parameters.TryGetValue(item.Key, out object value))
                {
                    // Keys missing from the old parameters are left out, and any old key not in
                    // the map is dropped when the dictionary is replaced.
                    newParameters[item.Value] = value;
                }

            }

            // Type.GetType returns null if the new type cannot be loaded, and that null is stored.
            control.TypWlasciwy = Type.GetType(NewDocumentsSummaryControlType);
            control.ParametryDynamiczne = newParameters;
        }
    }
}
