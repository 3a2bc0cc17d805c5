/*
 * Retypes point-rule conditions kept as Zadanie rows from the old WybraneProdukty condition type
 * to WybraneProduktyPunkty. GetPointRulesToUpdate picks Ids with a SQL query on type and parent
 * type, then loads every Zadanie under the SztucznyAdministrator user and keeps only those Ids.
 * UpdatePointRules sets the new type and the WarunekReguliPunktow task kind on each one and saves
 * them one by one.
 */
using System;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_006 : ISkryptAktualizujacy
    {
        /// <summary>
        /// The quotes belong to the pattern, so only a TypWlasciwy stored in quoted form matches;
        /// without a wildcard this compares for equality.
        /// </summary>
        private readonly string OldPointRuleType = "\"EvroTec.Hurt.WarunkiKoszyka.WybraneProdukty, EvroTec.Hurt.WarunkiKoszyka\"";
        /// <summary>
        /// The wildcard is placed before the closing quote, so any quoted parent type beginning
        /// with the RegulyPunktowe namespace qualifies.
        /// </summary>
        private readonly string PointRuleParentTypeStartWith = "\"EvroTec.Hurt.Core.BLL.RegulyPunktowe%\"";
        private readonly string NewPointRuleType = "EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow.WybraneProduktyPunkty, EvroTec.Hurt.Core";
        private readonly IDaneDostep _dataAccess = UnityDependencyResolver.Resolver.Resolve<IDaneDostep>();
        private readonly IClientManager _clientManager = UnityDependencyResolver.Resolver.Resolve<IClientManager>();

        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdatePointRules();
        }

        private void UpdatePointRules()
        {
            foreach (var pointRuleCondition in GetPointRulesToUpdate())
            {
                // The name includes its assembly so Type.GetType can resolve it; if it cannot, the
                // result is null.
                pointRuleCondition.TypWlasciwy = Type.GetType(NewPointRuleType);
                pointRuleCondition.TypZadania = Model.Enums.TypZadania.WarunekReguliPunktow;
                _dataAccess.AktualizujPojedynczy(pointRuleCondition, _clientManager.SztucznyAdministrator());
            }
        }
        private ModelBLL.ZadaniaBazoweKlasy.Zadanie[] GetPointRulesToUpdate()
        {
            var ids = _dataAccess.PobierzWgSql<int>(@$"
                    SELECT Id from Zadanie 
                    WHERE TypWlasciwy like '{OldPointRuleType}'
                    AND ParentTyp like '{PointRuleParentTypeStartWith}'
                    ")?.Select(x => (long)x).ToArray();

            // A null or empty Id list returns an empty array, so the loop saves nothing.
            if (ids.IsNullOrEmpty())
            {
                return Array.Empty<ModelBLL.ZadaniaBazoweKlasy.Zadanie>();
            }

            return _dataAccess.Pobierz<ModelBLL.ZadaniaBazoweKlasy.Zadanie>(_clientManager.SztucznyAdministrator()).
                Where(x => ids.Contains(x.Id)).ToArray();
        }
    }
}
