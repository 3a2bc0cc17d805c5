/*
 * Declares menu create, read, update and delete, a filtered menu dictionary, a check before
 * removal, and product group and category lookups for a client.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Menu;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IMenuProvider
    {
        void Create(MenuDto menu);
        void Delete(long id);
        void Update(long id, MenuDto menu);
        MenuDto GetSingleMenu(long id);
        Dictionary<string, string> GetAllMenusDictionary(List<string> keyFilter, string valueFilter);
        /// <summary>
        /// The result type matches the last parameter of ProductCategoryDictionary, so a caller
        /// obtains it here and passes it in there.
        /// </summary>
        Dictionary<long, Grupa> AllAvailableProductGroupsForClient(int? languageId, IKlient client, Expression<Func<Grupa, bool>> expression, IEvrotecHelper evrotecHelper);

        /// <summary>
        /// Each value pairs a KategoriaProduktu with an int, keyed by long.
        /// </summary>
        Dictionary<long, KeyValuePair<KategoriaProduktu, int>> ProductCategoryDictionary(string actualGlobalSearching, IKlient client, int languageId, Dictionary<int, HashSet<long>> fixedFilters, long? offerId, Dictionary<long, Grupa> allAvailableProductGroupsForClient);

        /// <summary>
        /// Returns a bool, while Delete returns nothing, so the check is a separate call from the
        /// removal.
        /// </summary>
        bool ValidateMenuBeforeRemove(long id);
    }
}
