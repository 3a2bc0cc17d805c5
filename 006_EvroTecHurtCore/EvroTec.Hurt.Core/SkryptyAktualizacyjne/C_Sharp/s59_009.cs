/*
 * Runs as an update script that retypes point-rule conditions. Raw SQL picks the Id of each
 * Zadanie row whose TypWlasciwy contains PointRuleTypeToUpdate and whose TypZadania is
 * 'WarunekRegulyKoszyka'. All Zadanie entities are then loaded and filtered to those ids. Each
 * match gets TypZadania set to WybraneProduktyPunkty and is saved under SztucznyAdministrator.
 */
using System;
using System.Linq;
using EvroTec.Hurt.UnityDependencyResolver;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_009 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Matched with LIKE '%…%', so any TypWlasciwy containing this text qualifies, whatever
        /// comes before or after it.
        /// </summary>
        readonly string PointRuleTypeToUpdate = "EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow.WybraneProduktyPunkty, EvroTec.Hurt.Core";
        readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();
        
        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdatePointRules();
        }

        private void UpdatePointRules()
        {
            var rules = GetPointRulesToUpdate();

            foreach (var rule in rules)
            {
                rule.TypZadania = TypZadania.WybraneProduktyPunkty;
                _dataAccess.AktualizujPojedynczy(rule, _clientManager.SztucznyAdministrator());
            }
        }

        private Zadanie[] GetPointRulesToUpdate()
        {
            // The SQL yields int ids, which are widened to long so that Contains can compare them
            // with Zadanie.Id.
            var ids = _dataAccess.PobierzWgSql<int>(
                    $@"
                    SELECT Id from Zadanie 
                    WHERE TypWlasciwy LIKE '%{PointRuleTypeToUpdate}%'
                    AND TypZadania LIKE 'WarunekRegulyKoszyka'
                    ")?.Select(x => (long)x)?.ToArray();

            // Covers both null (either ?. step) and an empty result, returning before the full
            // Zadanie load runs.
            if (ids.IsNullOrEmpty())
            {
                return Array.Empty<Zadanie>();
            }

            // Every Zadanie is fetched and filtered in memory. With ids {3, 7}, only those two
            // entities are returned and updated.
            return _dataAccess.Pobierz<Zadanie>(_clientManager.SztucznyAdministrator())
                .Where(x => ids.Contains(x.Id))
                .ToArray();
        }
    }
}
