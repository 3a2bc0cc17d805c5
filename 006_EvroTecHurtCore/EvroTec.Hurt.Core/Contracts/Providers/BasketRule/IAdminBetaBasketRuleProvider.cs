/*
 * Declares the contract for admin basket rules, organised by GrupaRegulyKoszyka. It builds a
 * filtered, ordered table of rules for one group, requesting client and language. It gives a
 * group's display name and the rule kinds available in a group, and supports create, read, update
 * and delete by int id.
 */
using EvroTec.Hurt.Model.AdminBeta.BasketRule;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.Model.Web;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.BasketRule
{
    public interface IAdminBetaBasketRuleProvider
    {
        /// <summary>
        /// Combines group, filter model, requesting client and language into one table result.
        /// </summary>
        AdminBetaObjectTable<AdminBetaBasketRuleTableModel> GetFilteredAndOrderedBasketRuleAdminTable(
            GrupaRegulyKoszyka group, AdminBetaBasketRuleTableFilter filterModel, ClientLightDto requestingClient, int languageId);

        string GetGroupFriendlyName(GrupaRegulyKoszyka group, int languageId);

        AdminBetaDynamicBasketRule[] GetDynamicBasketRulesByGroup(GrupaRegulyKoszyka group);

        /// <summary>
        /// A rule kind is looked up by its System.Type.
        /// </summary>
        AdminBetaDynamicBasketRule GetDynamicBasketRule(Type ruleType);

        RegulaKoszykaBaza GetBasketRuleById(int id, int languageId);

        int CreateBasketRule(RegulaKoszykaBaza rule);

        /// <summary>
        /// Update takes a language id while create does not, since language-specific values are
        /// handled on update.
        /// </summary>
        void UpdateBasketRule(RegulaKoszykaBaza rule, int languageId);

        void DeleteBasketRule(int id);

        /// <summary>
        /// Type names are narrowed to one group and then filtered by keys and value.
        /// </summary>
        Dictionary<string, string> GetBasketRuleTypesDictionary(GrupaRegulyKoszyka group, List<string> keyFilter, string valueFilter);
    }
}
